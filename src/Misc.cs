/*
 * Holds unrelated helpers: loading a chart from a SOAP file, pluralising day counts, writing
 * serial-port settings to an XML file, reading ListView selections, marking an XML message as
 * read, and sizing a control to its text. The Report* methods send a one-way HTTP GET on a
 * background thread. Each one stores its message, and for some overloads a cookie container, in
 * the glbErrorStr and glbCC fields and then starts a thread. That thread's entry method reads the
 * fields when it runs, so it sends whatever the most recent call stored.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Net;
using System.Runtime.Serialization;
using System.Threading;
using System.CodeDom.Compiler;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Xml;

namespace Smarcha
{
    public class Misc
    {
        private const uint GENERIC_READ = 0x80000000;
        private const uint GENERIC_WRITE = 0x40000000;
        private const int CREATE_NEW = 1;
        private const int CREATE_ALWAYS = 2;
        private const int OPEN_EXISTING = 3;
        private const int OPEN_ALWAYS = 4;
        private const int FILE_SHARE_READ = 1;
        private const int FILE_SHARE_WRITE = 2;

        private const uint FILE_ATTRIBUTE_READONLY = 0x00000001;
        private const uint FILE_ATTRIBUTE_HIDDEN = 0x00000002;
        private const uint FILE_ATTRIBUTE_SYSTEM = 0x00000004;
        private const uint FILE_ATTRIBUTE_DIRECTORY = 0x00000010;
        private const uint FILE_ATTRIBUTE_ARCHIVE = 0x00000020;
        private const uint FILE_ATTRIBUTE_NORMAL = 0x00000080;
        private const uint FILE_ATTRIBUTE_TEMPORARY = 0x00000100;
        private const uint FILE_ATTRIBUTE_COMPRESSED = 0x00000800;
        private const uint FILE_FLAG_NO_BUFFERING = 0x20000000;
        private const uint FILE_FLAG_WRITE_THROUGH = 0x80000000;
        private const int INVALID_HANDLE_VALUE = -1;

        /// <summary>
        /// Holds the text the next report thread will send, whatever kind of report it is.
        /// </summary>
        private string glbErrorStr;
        /// <summary>
        /// Set only by the overloads that take a CookieContainer.
        /// </summary>
        private CookieContainer glbCC;

		public Misc()
		{
        }

        /// <summary>
        /// Any failure is caught and printed, and null is returned, so callers must check the
        /// result. Failures include a missing file, a malformed stream, a type rejected by
        /// ChartBinder, or a root object that is not a ChartImage.
        /// </summary>
        public ChartImage LoadSmcSoap(string _filename)
        {
            ChartImage ci = null;

            try
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(_filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                {
                    System.Runtime.Serialization.Formatters.Soap.SoapFormatter sf = new System.Runtime.Serialization.Formatters.Soap.SoapFormatter();
                    // The binder is set before Deserialize so that every type the stream names
                    // goes through BindToType.
                    sf.Binder = new ChartBinder();
                    ci = (ChartImage)sf.Deserialize(fs);
                }
            }
            catch (Exception e)
            {
                Debug.PrintInfo(e.Message);
            }

            return ci;
        }


        /// <summary>
        /// Lets a chart file name only the types that a chart is made of: the program's own and
        /// the drawing and collection types that their fields hold.
        /// </summary>
        private class ChartBinder : SerializationBinder
        {
            /// <summary>
            /// These framework types are matched by full name and by the simple name of their
            /// assembly.
            /// </summary>
            private static readonly Type[] CHART_TYPES = { typeof(ArrayList), typeof(Color), typeof(Font), typeof(FontStyle),
                typeof(GraphicsUnit), typeof(PointF), typeof(Rectangle), typeof(Bitmap) };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Cuts the assembly display name down to its simple name, so version, culture and
                // key token play no part in the match.
                string asm = new System.Reflection.AssemblyName(assemblyName).Name;
                foreach (Type t in CHART_TYPES)
                {
                    if (t.FullName == typeName && t.Assembly.GetName().Name == asm)
                    {
                        return t;
                    }
                }
                System.Reflection.Assembly own = typeof(ChartImage).Assembly;
                // Other types are looked up only in the assembly that defines ChartImage. A name
                // that is not found there, or one from another assembly, throws
                // SerializationException, which LoadSmcSoap catches.
                Type type = (asm == own.GetName().Name ? own.GetType(typeName) : null);
                if (type == null)
                {
                    throw new SerializationException("Not a chart: " + typeName);
                }
                return type;
            }
        }

        /// <summary>
        /// Only 0 and 1 take the singular: 1 gives "1 day", 0 gives "0 day" and 5 gives "5 days".
        /// </summary>
        public string FormatDays(int d)
        {
            if (d == 0 || d == 1)
            {
                return d.ToString() + " day";
            }
            else
            {
                return d.ToString() + " days";
            }
        }

        /// <summary>
        /// Creates the file or overwrites it. On any exception it shows a message box, sends an
        /// error report and returns false.
        /// </summary>
        public bool WriteConfig2File(string filename, string appname, string port, string baud, string pc, string db, string sb, string timeout, string delay) // create a config xml file
        {
            bool ifsucc = false;

            try
            {
                XmlTextWriter writer = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
                // The true argument writes standalone="yes" in the XML declaration.
                writer.WriteStartDocument(true);
                writer.WriteStartElement("Configuration");
                writer.WriteAttributeString("att", "value");

                writer.WriteElementString("Port", port);
                // In this overload appname is the namespace URI. Baud and the elements after it
                // are therefore namespace-qualified, while Port is not, and a reader must use the
                // same namespace.
                writer.WriteElementString("Baud", appname, baud);
                writer.WriteElementString("ParityCheck", appname, pc);
                writer.WriteElementString("DataBit", appname, db);
                writer.WriteElementString("StopBit", appname, sb);
                writer.WriteElementString("ReceivingTimeout", appname, timeout);
                writer.WriteElementString("Delay", appname, delay);

                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Close();
                ifsucc = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ReportError(e.Message + "--Error in writing config to file!");
                ifsucc = false;
            }

            return ifsucc;
        }
        /// <summary>
        /// Returns the boxed positions of the selected items in SelectedItems order, or an empty
        /// list when nothing is selected.
        /// </summary>
        public ArrayList GetSelectedIndex(ListView lv)
        {
            ArrayList a = new ArrayList();

            for (int i = 0; i < lv.SelectedItems.Count; i++)
            {
                a.Add(lv.Items.IndexOf(lv.SelectedItems[i]));
            }

            return a;
        }

        /// <summary>
        /// Replaces the first Message under the named folder whose Time matches with a new element,
        /// then saves the file. The new element keeps only Number, Time and the Content text and
        /// sets Indicator to "Read". If the message or the folder is not found, a
        /// NullReferenceException is thrown before anything is saved.
        /// </summary>
        public void SetRead(string timestr, string foldername, string fpath)
        {
            string s = "/Folders/" + foldername;
            string s0 = "/Folders/" + foldername + "/Message[@Time='" + timestr + "']";
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(fpath);
            XmlElement rootNode = xmldoc.DocumentElement;
            XmlNode oldNode = rootNode.SelectSingleNode(s0);
            XmlNode pNode = rootNode.SelectSingleNode(s);
            XmlElement newNode = xmldoc.CreateElement("Message");
            newNode.SetAttribute("Number", oldNode.Attributes["Number"].Value);
            newNode.SetAttribute("Time", oldNode.Attributes["Time"].Value);
            newNode.SetAttribute("Indicator", "Read");
            XmlElement contentNode = xmldoc.CreateElement("Content");
            contentNode.InnerText = oldNode.SelectSingleNode("Content").InnerText;
            newNode.AppendChild(contentNode);
            // ReplaceChild keeps the message at the same position among its siblings.
            pNode.ReplaceChild(newNode, oldNode);
            xmldoc.Save(fpath);
        }

        public void AutoSizeControl(Control control, int textPadding)
        {
            // text in Graphics units
            Graphics g = control.CreateGraphics();
            // ToSize truncates, so text measured as 60.7 by 13.4 with a padding of 4 gives a
            // client size of 68 by 21.
            Size size = g.MeasureString(control.Text, control.Font).ToSize();
            control.ClientSize = new Size(size.Width + (textPadding * 2),
                                          size.Height + (textPadding * 2));
            g.Dispose();
        }
        /// <summary>
        /// Stores the message for ReportErrorMain and runs it on a background thread, which does
        /// not keep the process alive on exit.
        /// </summary>
        public void ReportError(string str)
        {
            glbErrorStr = str;
            
            Thread th = new Thread(new ThreadStart(ReportErrorMain));
            th.IsBackground = true;
            if ( ! th.IsAlive )
            {
                th.Start();
            }
        }
        public void ReportErrorMain()
        {
            // Copies the shared field first, so a later ReportError call cannot change the text
            // once this thread has read it.
            string str = glbErrorStr;

            try
            {
                string ostring = Glb.URL_COLLECTINFO + "?infocode=" + str + "&cmd=collect" + "&hostname=" + Glb.HOSTNAME + "&fromuser=" + Glb.USERNAME + "&make=" + Glb.Make + "&model=" + Glb.Model + "&infotype=" + "error";
            
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(ostring);
                // GetResponse sends the request; an error status arrives as a WebException. The
                // response is closed without reading its body.
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                res.Close();
                req.Abort();
            }
            catch (Exception e)
            {
                return ;
            }
        }
        /// <summary>
        /// Works like ReportError but also hands a cookie container to the thread, so the request
        /// carries its cookies.
        /// </summary>
        public void ReportError(string str, CookieContainer cc)
        {
            glbErrorStr = str;
            glbCC = cc;
            
            Thread th = new Thread(new ThreadStart(ReportErrorMainCC));
            th.IsBackground = true;
            if (!th.IsAlive)
            {
                th.Start();
            }
        }
        public void ReportErrorMainCC()
        {
            string str = glbErrorStr;
            CookieContainer cc = glbCC;

            try
            {
                string ostring = Glb.URL_COLLECTINFO + "?infocode=" + str + "&cmd=collect" + "&hostname=" + Glb.HOSTNAME + "&fromuser=" + Glb.USERNAME + "&make=" + Glb.Make + "&model=" + Glb.Model + "&infotype=" + "error";

                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(ostring);
                // Sends the cookies held by the stored container with the request.
                req.CookieContainer = cc;
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                res.Close();
                req.Abort();
            }
            catch (Exception e)
            {
                return;
            }
        }

        /// <summary>
        /// Sends the same query as the error reports, with infotype "succ".
        /// </summary>
        public void ReportSucc(string str, CookieContainer cc)
        {
            glbErrorStr = str;
            glbCC = cc;

            Thread th = new Thread(new ThreadStart(ReportSuccMain));
            th.IsBackground = true;
            if (!th.IsAlive)
            {
                th.Start();
            }
        }
        public void ReportSuccMain()
        {
            string str = glbErrorStr;
            CookieContainer cc = glbCC;

            try
            {
                string ostring = Glb.URL_COLLECTINFO + "?infocode=" + str + "&cmd=collect" + "&hostname=" + Glb.HOSTNAME + "&fromuser=" + Glb.USERNAME + "&make=" + Glb.Make + "&model=" + Glb.Model + "&infotype=" + "succ";

                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(ostring);
                req.CookieContainer = cc;
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                res.Close();
                req.Abort();
            }
            catch (Exception e)
            {
                return;
            }
        }

        /// <summary>
        /// Sends the same query as the error reports, with infotype "reg".
        /// </summary>
        public void ReportReg(string str, CookieContainer cc)
        {
            glbErrorStr = str;
            glbCC = cc;

            Thread th = new Thread(new ThreadStart(ReportRegMainCC));
            th.IsBackground = true;
            if (!th.IsAlive)
            {
                th.Start();
            }
        }
        public void ReportRegMainCC()
        {
            CookieContainer cc = glbCC;
            try
            {
                // Unlike the other report threads, this one reads glbErrorStr at the moment it
                // builds the URL instead of copying it at the start.
                string ostring = Glb.URL_COLLECTINFO + "?infocode=" + glbErrorStr + "&cmd=collect" + "&hostname=" + Glb.HOSTNAME + "&fromuser=" + Glb.USERNAME + "&make=" + Glb.Make + "&model=" + Glb.Model + "&infotype=" + "reg";

                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(ostring);
                req.CookieContainer = cc;
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                res.Close();
                req.Abort();
            }
            catch (Exception e)
            {
                return;
            }
        }




    }
}
