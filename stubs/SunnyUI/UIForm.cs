// Stand-in for the Sunny.UI control library, which NuGet does not serve here: UIForm is a plain
// Windows Forms window with none of the library's styling.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIForm : Form
    {
    }
}
