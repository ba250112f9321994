/*
 * Provides the Windows Forms start-up paths: RunInstance always opens the entry form, while
 * RunOneInstance first looks for another process with the same name and, if one exists, brings its
 * main window forward instead of starting a second copy. The entry form is built by reflection
 * from the first public constructor of the given type, using the supplied parameters. It is then
 * run as the main message loop. Exceptions raised during construction or the run are caught and
 * shown in an error box rather than ending the process silently.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

using System.Reflection;
using System.Threading;
using System.Runtime.InteropServices;

using Cobweb.CommonUtility.UI;


namespace Cobweb.GeneralInstaller.Assistant
{
    /// <summary>
    /// 应用程序运行支持
    /// </summary>
    public class AppSupport
    {
        /// <summary>
        /// 运行一个实例
        /// </summary>
        /// <param name="typeEntryForm"></param>
        /// <param name="parameters"></param>
        public static void RunInstance(Type typeEntryForm, params object[] parameters)
        {
            try
            {
                // These subscriptions add to any handlers the caller already registered; every
                // registered handler is invoked when the event fires.
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                // The first public constructor is used, so parameters must match its count and
                // types. A mismatch throws in Invoke, and the catch shows it in an error box.
                ConstructorInfo constructorInfo = typeEntryForm.GetConstructors()[0];
                if (constructorInfo != null)
                {

                    Application.Run((Form)constructorInfo.Invoke(parameters));

                }
            }
            catch (Exception ex)
            {
                // Invoke wraps a constructor exception in a TargetInvocationException, so the
                // inner exception's message is shown when there is one; only one level is
                // unwrapped.
                WinMessageBox.ShowErrorMessageBox((ex.InnerException ?? ex).Message);
            }
        }
        /// <summary>
        /// 运行一个实例
        /// </summary>
        /// <param name="typeEntryForm"></param>
        /// <param name="parameters"></param>
        public static void RunOneInstance(Type typeEntryForm, params object[] parameters)
        {
            try
            {
                Process instance = GetAppInstance();

                // When another process is found, this process opens no form and returns once that
                // window has been activated.
                if (instance == null)//没有已启动实例
                {
                    Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                    AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                    ConstructorInfo constructorInfo = typeEntryForm.GetConstructors()[0];
                    if (constructorInfo != null)
                    {

                        Application.Run((Form)constructorInfo.Invoke(parameters));

                    }
                }
                else//只激活原有实例
                {
                    // Works only on the process returned by GetAppInstance; if several same-named
                    // processes exist, the first other one in the list is chosen.
                    HandleRunningInstance(instance);

                }
            }
            catch (Exception ex)
            {
                WinMessageBox.ShowErrorMessageBox((ex.InnerException ?? ex).Message);
            }
        }
        /// <summary>
        /// Registered by both run methods; its body is empty.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {

        }
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {

        }

        // ================== 以下是内部代码 ==================

        // Win32 constants
        private const int SW_SHOWNORMAL = 1;
        private const int SW_SHOWMINIMIZED = 2;
        private const int SW_SHOWMAXIMIZED = 3;

        [DllImport("User32.dll")]
        private static extern Boolean SetForegroundWindow(IntPtr hWnd);

        [DllImport("User32.dll")]
        private static extern Boolean ShowWindowAsync(IntPtr hWnd, int cmdShow);

        /// <summary>
        /// Both Win32 calls act on the handle directly and their Boolean results are not checked.
        /// </summary>
        private static void HandleRunningInstance(Process instance)
        {
            // If the other process has no main window yet, MainWindowHandle is IntPtr.Zero and
            // nothing is brought forward. A minimized window is restored first.
            ShowWindowAsync(instance.MainWindowHandle, SW_SHOWNORMAL);
            SetForegroundWindow(instance.MainWindowHandle);
        }

        /// <summary>
        /// Matches by process name alone, so any running process with the same executable name
        /// counts as an instance, whatever its path. The current process is excluded by Id. Returns
        /// null when it is the only one.
        /// </summary>
        private static Process GetAppInstance()
        {
            //引用命名空间System.Diagnostics;
            Process current = Process.GetCurrentProcess();
            //通过进程名在当前系统进程列表中寻找同名的进程
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            foreach (Process process in processes)
            {
                if (process.Id != current.Id)
                {
                    return process;
                }
            }

            return null;
        }
    }
}
