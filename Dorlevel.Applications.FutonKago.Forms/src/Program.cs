/*
 * Starts the application: shows a splash screen, turns on JIT profile optimization, builds the
 * main form and passes its window handle to CheckProtect before the message loop starts.
 * CheckProtect ends the process with Environment.Exit in four cases: a required DLL file is
 * missing, the protection check fails, the temporary-directory check fails, or no key serial code
 * is returned. It logs out first in the last three cases. When every check passes, it starts an
 * update checker program on a background task, passing the serial code as an argument.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Reflection;

using System.Diagnostics;


namespace Dorlevel.Applications.FutonKago.Forms
{
    static class Program
    {
        private static MainForm _mainFormObj;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            SplashForm splashForm = new SplashForm();
            splashForm.Show();
            // Processes pending messages so the splash screen paints before the slower form
            // construction below.
            Application.DoEvents();

            // The profile is stored beside the executable, and later launches use it to compile
            // methods in the background at startup.
            System.Runtime.ProfileOptimization.SetProfileRoot(AppDomain.CurrentDomain.BaseDirectory);
            System.Runtime.ProfileOptimization.StartProfile(System.IO.Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".JIT.Profile");

            _mainFormObj = new MainForm();

            // Reading Handle forces the form's window to be created, so a valid handle can be
            // passed to the check.
            CheckProtect(_mainFormObj.Handle);

            if (splashForm != null)
            {
                splashForm.Close();
            }
            Application.Run(_mainFormObj);
        }

        public static void CheckProtect(IntPtr hwnd)
        {
            // Checks only that the file exists in the application directory; if it is absent,
            // shows a message and exits with code 0.
            if (!System.IO.File.Exists(Path.Combine(
                AppDomain.CurrentDomain.BaseDirectory, "G_ProchB.dll")))
            {
                System.Windows.Forms.MessageBox.Show(
                    "G_ProchB.dll が見つからなかったため、このアプリケーションを開始できませんでした。アプリケーションをインストールし直すとこの問題は解決される場合があります。",
                    System.Windows.Forms.Application.ProductName);
                Environment.Exit(0);
            }

            Dorlevel.Protect.Protect prt = new Dorlevel.Protect.Protect();

            MainForm.FuttonKagero kagero
                = new MainForm.FuttonKagero();

            // On failure, logs out before exiting; on success, nothing more is done here.
            if (prt.ProtectCheck(hwnd))
            {
            }
            else
            {
                prt.ProtectLogout();
                Environment.Exit(0);
            }

            kagero.CheckTempDir();
            // Only the result of CheckTempDir2 decides whether to exit.
            if (kagero.CheckTempDir2() == false)
            {
                prt.ProtectLogout();
                Environment.Exit(0);
                return;
            }

            Dorlevel.Protect.Protect protect = new Dorlevel.Protect.Protect();

            StringBuilder keyCode = protect.GetKeySerialCode();
            // An empty serial code ends the process, so the update checker only ever starts with a
            // non-empty code.
            if (keyCode.Length == 0)
            {
                prt.ProtectLogout();
                Environment.Exit(0);
                return;
            }
            var asm = Assembly.GetEntryAssembly();
            // Without an entry assembly the update check is skipped, but the application keeps
            // running.
            if (asm == null)
            {
                return;
            }
            // Runs on a pool thread, so WaitForExit blocks that thread rather than startup, and
            // Main goes on to Application.Run meanwhile.
            Task.Factory.StartNew(() =>
            {
                Process updatChecker = new Process();
                ProcessStartInfo psInfo = new ProcessStartInfo();
                var dir = Path.GetDirectoryName(asm.Location);
                if (dir == null)
                {
                    return;
                }

                var exeFileName = Path.Combine(dir,
                    "UpdateChecker.exe ");
                psInfo.FileName = exeFileName;
                // The arguments are the product name and the serial code, separated by spaces.
                psInfo.Arguments =
                    " Futonkago " + keyCode;
                psInfo.UseShellExecute = false;
                psInfo.CreateNoWindow = false;
                psInfo.WorkingDirectory = dir;
                updatChecker.StartInfo = psInfo;
                updatChecker.Start();
                updatChecker.WaitForExit();
                return;
                
            });
        }
    }
}
