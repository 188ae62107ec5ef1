using System.Windows.Forms;

namespace Launcher
{
    /// <summary>
    /// The Welcome dialog shown before the main window.
    /// </summary>
    internal class Welcome : Form
    {
        public Welcome()
        {
            Text = "Welcome";
        }
    }
}
