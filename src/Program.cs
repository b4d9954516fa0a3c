/*
 * Starts the editor on a single-threaded apartment thread and runs the main form. An exception
 * that escapes the form's message loop is logged through Debug.PrintInfo, and the program ends.
 */
using System;
using System.Windows.Forms;

namespace Smarcha
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmMain());
            }
            catch (Exception e)
            {
                Debug.PrintInfo(e.Message);
            }
        }
    }
}
