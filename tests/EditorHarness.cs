using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Smarcha.Tests
{
    /// <summary>
    /// Starts the editor as Program.Main does, in a Mono registry of the tests' own (so the
    /// machine's trial key is never touched), and reaches the form's private controls and handlers.
    /// </summary>
    static class Editor
    {
        static Editor()
        {
            string reg = Path.Combine(Path.GetTempPath(), "smarcha-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(reg, "LocalMachine", "software", "microsoft"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", reg);
        }

        public static Microsoft.Win32.RegistryKey TrialKey()
        {
            return Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true).OpenSubKey("Microsoft", true).OpenSubKey("Dbpath1", true);
        }

        public static void ClearTrialKey()
        {
            Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true).OpenSubKey("Microsoft", true).DeleteSubKeyTree("Dbpath1", false);
        }

        /// <summary>Shows the main window; the trial reminder it opens is answered with Later.</summary>
        public static frmMain Start()
        {
            ClearTrialKey();
            string reminder = null;
            OnDialog(delegate (Form f)
            {
                frmReminder r = f as frmReminder;
                reminder = r.lblInfo.Text;
                r.btnLater.PerformClick();
            });
            frmMain main = new frmMain();
            main.Show();
            Application.DoEvents();
            main.Tag = reminder;
            return main;
        }

        /// <summary>Runs answer on the next modal form that opens over the running loop.</summary>
        public static void OnDialog(Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal && f.Visible)
                    {
                        timer.Dispose();
                        answer(f);
                        return;
                    }
                }
            };
            timer.Start();
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            try
            {
                return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static void Click(frmMain main, string item)
        {
            Get<ToolStripItem>(main, item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Presses the left button on the canvas at from, moves to to and releases it.</summary>
        public static void Drag(frmMain main, int x, int y, int tox, int toy)
        {
            Call(main, "picMain_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            Call(main, "picMain_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, tox, toy, 0));
            Call(main, "picMain_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, tox, toy, 0));
        }

        /// <summary>Drops the shape at index j of palette panel i onto the canvas at (x, y).</summary>
        public static ElementModel Drop(frmMain main, int i, int j, int x, int y)
        {
            Control panel = Get<Control>(main, "xpp" + i);
            Call(main, "xpp" + i + "_CaptionClick", panel, null);
            main.ecl.DisplayElementIntoOnePanel(-1, main.emPanel[i], panel.CreateGraphics(), panel.Width);
            System.Drawing.PointF p = main.emPanel[i][j].pPos[8];
            Call(main, "xpp" + i + "_MouseDown", panel, new MouseEventArgs(MouseButtons.Left, 1, (int)p.X, (int)p.Y, 0));
            System.Drawing.Point up = panel.PointToClient(Get<Control>(main, "picMain").PointToScreen(new System.Drawing.Point(x, y)));
            Call(main, "xpp" + i + "_MouseUp", panel, new MouseEventArgs(MouseButtons.Left, 1, up.X, up.Y, 0));
            return main.eleCurrent;
        }
    }

    /// <summary>
    /// Plays the vendor site for one request on 127.0.0.1, reached through the proxy setting as
    /// start.sh does, and answers with the given body.
    /// </summary>
    sealed class VendorSite : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly IWebProxy proxy = WebRequest.DefaultWebProxy;
        public string Request;

        public VendorSite(string body)
        {
            listener.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            Thread t = new Thread(delegate ()
            {
                using (TcpClient c = listener.AcceptTcpClient())
                {
                    NetworkStream s = c.GetStream();
                    Request = new StreamReader(s).ReadLine();
                    byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
                    s.Write(reply, 0, reply.Length);
                }
            });
            t.IsBackground = true;
            t.Start();
        }

        public void Dispose()
        {
            listener.Stop();
            WebRequest.DefaultWebProxy = proxy;
        }
    }
}
