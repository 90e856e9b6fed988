/*
 * Pops up a short-lived warning that doesn't block the caller; HelperWs uses it when the server
 * can't be reached.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Wormhole.Helpers
{
    public class HelperUI
    {
        /// <summary>
        /// Shows the text in a small borderless top-most window that closes itself after ms
        /// milliseconds.
        /// </summary>
        public static void ShowWarningTip(string text, int ms)
        {
            var tip = new Form
            {
                Text = text,
                FormBorderStyle = FormBorderStyle.None,
                TopMost = true,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.CenterScreen,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                BackColor = Color.LightYellow,
            };
            tip.Controls.Add(new Label { Text = text, AutoSize = true, ForeColor = Color.DarkRed, Padding = new Padding(16) });
            // A Windows Forms timer ticks on the UI thread, so closing the form from its handler
            // is allowed; ms must be at least 1 or setting Interval throws.
            var timer = new Timer { Interval = ms };
            timer.Tick += (s, e) =>
            {
                // Disposing the timer on its first tick makes it fire only once.
                timer.Dispose();
                tip.Close();
            };
            timer.Start();
            tip.Show();
        }
    }
}
