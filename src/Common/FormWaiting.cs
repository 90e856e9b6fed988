using System;
using Sunny.UI;
using Wormhole.Lang;

namespace Wormhole.Common
{
    public partial class FormWaiting : UIForm
    {
        /// <summary>
        /// Set to true to close the waiting dialog; its timer looks at the flag.
        /// </summary>
        public static bool isHide = false;

        public FormWaiting()
        {
            InitializeComponent();
            lblWait.Text = Language.GetString("Arg_Wait");
        }

        private void timerHide_Tick(object sender, EventArgs e)
        {
            if (isHide) Close();
        }
    }
}
