/*
 * Entry point that first registers the .cbins file association under ClassesRoot and then starts
 * either the editor or the installer window through AppSupport.RunOneInstance. The association
 * writes are chained, each running only if the previous one succeeded. If any of them fails, the
 * program shows an error and exits. Unhandled exceptions are appended to a log file in the
 * application's base directory.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Cobweb.GeneralInstaller.Assistant;
using Cobweb.CommonUtility.UI;


namespace Cobweb.GeneralInstaller
{
    /// <summary>
    /// 程序主入口
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args )
        {
            // The three keys map the extension to a type name, give that type an icon, and set an
            // open command that passes the opened file as "%1".
            bool mRet = RegistryHelper.WriteRegKey(ERegPath.ClassesRoot, @".cbins\", "cobweb_install_file");
            if (mRet)
            {
                mRet = RegistryHelper.WriteRegKey(ERegPath.ClassesRoot, @"cobweb_install_file\DefaultIcon\", AppDomain.CurrentDomain.BaseDirectory + "cobweb_installer.ico");
            }
            if (mRet)
            {
                mRet = RegistryHelper.WriteRegKey(ERegPath.ClassesRoot, @"cobweb_install_file\shell\open\command\", AppDomain.CurrentDomain.BaseDirectory + "CobwebInstaller.exe \"%1\"");
            }
            if (!mRet)
            {
                WinMessageBox.ShowErrorMessageBox("Error: need administrator permission to run CobwebInstaller!");
                return;
            }


            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // With no arguments the program stops here after registering, without opening a
            // window.
            if (args == null || args.Length == 0)
            {
                return;
            }

            if (args.Length == 1)
            {
                if (args[0] == "Editor")
                {
                    AppSupport.RunOneInstance(typeof(FrmEditor));
                }
                else
                {
                    // A single argument other than "Editor", such as a path to a .cbins file,
                    // starts the installer with an empty second parameter.
                    AppSupport.RunOneInstance(typeof(FrmInstall), args[0], "");
                }

            }
            else if (args.Length > 1)//包括启动路径
            {
                // Only the first two arguments are used; any further ones are ignored.
                AppSupport.RunOneInstance(typeof(FrmInstall), args[0], args[1]);
            }


        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Appends with the system default encoding; if writing fails, WriteFile returns false
            // and the exception is not logged.
            CommonMethod.WriteFile(AppDomain.CurrentDomain.BaseDirectory + "autoUpdateErr.log", e.ExceptionObject.ToString(), System.Text.Encoding.Default, true);
        }



        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {

            CommonMethod.WriteFile(AppDomain.CurrentDomain.BaseDirectory + "autoUpdateErr.log", e.Exception.ToString(), System.Text.Encoding.Default, true);

        }
    }
}
