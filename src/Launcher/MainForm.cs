using System.Windows.Forms;

namespace Launcher
{
    /// <summary>
    /// The main window.
    /// </summary>
    internal class MainForm : Form
    {
        public MainForm()
        {
            Text = "Program";
        }
    }
}
