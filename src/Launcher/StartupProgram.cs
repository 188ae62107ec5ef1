/*
 * Starts the WinForms app, exits with a message if a named mutex shows another instance is
 * running, and shows a modal welcome dialog before the main form.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ZENLARIX;

namespace Launcher
{
    static class StartupProgram
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            AppBootstrapper.BootstrapStarter.Start();

            # region "允许一个应用"

            bool createNew;

            // The name joins both app IDs, and createNew is false when another process already
            // holds that name.
            Mutex mutex = new Mutex(true, $"{ZENLARIX.Base.Conv.DefAppID}EmailWorker{App.AppID}", out createNew);
            if (!createNew)
            {
                MessageBox.Show("已经有一模一样的程序在运行了！");
                return;
            }
            #endregion

            Welcome welcomeWin = new Welcome();
            welcomeWin.ShowDialog();

            Application.Run(new MainForm());
            // Keeps the mutex reachable until the main form closes, so the name stays held.
            GC.KeepAlive(mutex);
        }
    }
}
