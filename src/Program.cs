/*
 * Lets only one copy of the program run by holding a named mutex. It then runs the login form as a
 * first message loop. The main form opens as a second loop only when the login form reports a
 * successful login.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace TelleTro {
    static class Program {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main() {
            bool createdNew;

            // createdNew is false when a mutex with this name already exists, meaning another
            // instance is running.
            Mutex mutex = new Mutex(true, "TelleTro", out createdNew);
            if (!createdNew)  //软件有实例在运行
            {
                MessageBox.Show("卓信税务管家正在运行中!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else {
                Control.CheckForIllegalCrossThreadCalls = false; //在跨线程访问控件时不进行合法性检查！
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                
                frmLogin frm = new frmLogin();
                Application.Run(frm);
                
                if (frm.IsLogin) {
                    frmMain frmMain = new frmMain();
                    // userInit runs before the main form's message loop starts.
                    frmMain.userInit(); 
                    Application.Run(frmMain);
                }
            }
            // Keeps the mutex reachable until Main returns, so garbage collection cannot release
            // the name while the forms are open.
            GC.KeepAlive(mutex);
        }
    }
}
