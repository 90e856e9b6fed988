namespace Wormhole.Lang
{
    public class Language
    {
        /// <summary>
        /// The text of the key in the program's language strings.
        /// </summary>
        public static string GetString(string name)
        {
            return Lang_EN.ResourceManager.GetString(name, Lang_EN.Culture);
        }
    }
}
