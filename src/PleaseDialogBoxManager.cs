using System.Drawing;
using System.Windows.Forms;

using DD.SysDev.Architecture;

namespace ATV71FunctionsTools
{
    /// <summary>
    /// Shows a "please wait" box while the device is busy, for instance while its topology is reapplied.
    /// </summary>
    public class PleaseDialogBoxManager
    {
        private Form waitDialogBox;

        public PleaseDialogBoxManager(SystemDeviceBrick systemDevice)
        {
        }

        /// <summary>
        /// Shows the wait box and paints it at once, since the thread stays busy until the box is closed.
        /// </summary>
        public void LaunchWaitDialogBox()
        {
            waitDialogBox = new Form
            {
                Text = "Please wait",
                ClientSize = new Size(260, 60),
                FormBorderStyle = FormBorderStyle.FixedDialog,
                ControlBox = false,
                StartPosition = FormStartPosition.CenterScreen
            };
            waitDialogBox.Controls.Add(new Label { Text = "Please wait while the mode changes...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            waitDialogBox.Show();
            Application.DoEvents();
        }

        public void CloseWaitDialogBox()
        {
            waitDialogBox.Close();
        }
    }
}
