/*
 * Shows messages in a message box only while the static bDebug is true; by default it is false, so
 * PrintInfo, which the save and draw code calls with caught exception messages, does nothing.
 */
using System;
using System.Windows.Forms;

namespace Smarcha
{
    public class Debug
    {
        public static bool bDebug = false;
        
        public Debug()
        {
        }

        public static void PrintInfo(string _info)
        {
            try
            {
                if (!bDebug)
                {
                    return;
                }
                else
                {
                    MessageBox.Show(_info);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }
    }
}
