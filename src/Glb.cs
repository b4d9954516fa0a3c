/*
 * Holds the editor's shared settings and helpers: string settings, layout sizes, shared brushes
 * and pens, the editor status codes, and static routines that the element classes and forms call
 * directly. Initialize must run once at start-up, because it gives the dashed pen its dash style
 * and loads the rotate-handle image. CreateElement turns a shape name into the matching element
 * subclass, and DrawGrid paints the canvas background. SetResizeStatus turns a handle index into a
 * status code, and the angle routines convert between degrees and radians and rotate points about
 * a centre. LoadFont fills a toolbar drop-down with installed font names.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Resources;
using System.Reflection;
using System.Drawing.Drawing2D;

namespace Smarcha
{
    public class Glb
    {
        //basic info
        public static string NAME_APP = "Smarcha";
        public static string NAME_COMPANY = "Nornefen Studio";
        public static string VERSION = "1.5";
        public static string URL = "http://www.nornefen.example";
        public static string EMAIL = "service@nornefen.example";
        public static string AUTHOR = "John Doe";

        public static string LicensedTo;
        public static string Reminder;
        public static string LicenseKey;


        /// <summary>
        /// Static initialisers run in textual order, so each of these links is built from URL's
        /// value when the type loads; assigning URL later leaves them unchanged.
        /// </summary>
        public static string URL_ORDERPAGE = URL + "/order.aspx";
        public static string URL_HALF_QUERY4AD = URL + "/note1";
        public static string URL_QUERY4VERSION = URL + "/query4version.aspx?prod=smarcha";
        public static string URL_QUERY4PAYMENT = URL + "/query4payment.aspx?prod=smarcha";
        public static string URL_COLLECTINFO = URL + "/mgm_collectinfo.aspx";
        public static string URL_DOWNLOAD = URL + "/downloadstart.aspx?prod=smarcha&ver=lite";
        public static string YEAR = "2008";
    
        //host info
        public static string HOSTNAME = "localhost";
        public static string USERNAME = "NA";
        
        #region initialize path

        public static int ADNUMBER = 5;
        public static string CULTURE = "";
        public static string PathFolderFile = null;
        public static string PathApp = null;
        /// <summary>
        /// Must be called once before drawing. It sets PEN_DASHED to a dashed style and reads the
        /// image stored under pngRotate in the assembly's embedded resources into imgRotateHandle.
        /// Any exception is only logged through Debug.PrintInfo, so if the load fails
        /// imgRotateHandle stays null and no error reaches the caller.
        /// </summary>
        public static void Initialize()
        {
            try
            {
                PEN_DASHED.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                ResourceManager rm = new ResourceManager("Smarcha.smarcha", System.Reflection.Assembly.GetExecutingAssembly());
                imgRotateHandle = (System.Drawing.Image)rm.GetObject("pngRotate");
            }
            catch (Exception ex)
            {
                Debug.PrintInfo(ex.Message);
            }
        }
        
	    #endregion 
    
        #region information
 
        public static string Imei = "Unknown";
        public static string Imsi = "Unknown";
        public static string Version = "Unknown";
        public static string CSCANumber = "Unknown";
        public static string LocalNumber = "Unknown";
        public static string Model = "Unknown";
        public static string Make = "Unknown";

        public static int TRIAL_DAYS = 15;
        public static int RemainingDays = 15;

        #endregion 

        #region sysetminfo
        public static bool IsRegistered = true;
        
        public static string FOLDER_ELEMENT = "Element";
        #endregion
        
        #region size
        /// <summary>
        /// enum of size
        /// </summary>
        public static int PIC_WIDTH = 600;
        public static int PIC_HEIGHT = 450;
        public static int PIC_MARGIN = 10;
        public static int GRID_DISTANCE = 10;
        /// <summary>
        /// The SetInitialSize overrides use these pairs as width and height: 80 by 60 for "main"
        /// and 40 by 30 for "panel".
        /// </summary>
        public static int ELE_SHORT_ON_PANEL = 30;
        public static int ELE_LONG_ON_PANEL = 40;
        public static int ELE_LONG_ON_MAIN = 80;
        public static int ELE_SHORT_ON_MAIN = 60;
        public static int CHA_DISTANCE = 50;
        public static int CHA_MARGIN = 10;
        public static int CHA_NAMESIZE = 15;
        /// <summary>
        /// index level of z
        /// </summary>
        public static int IDX_Z = 1000;
        public static int INC_Z = 10;
        /// <summary>
        /// the width of handlers on highlighting element
        /// </summary>
        public static int HDL_POINT_WIDTH = 6;

        public static int SHADOW_OFFSET = 6;
        #endregion

        /// <summary>
        /// enum of color
        /// </summary>
        public static Brush BRH_WHITE = new SolidBrush(Color.White);
        public static Brush BRH_BLACK = new SolidBrush(Color.Black);
        public static Brush BRH_SHINNING = new SolidBrush(Color.Tomato);
        public static Brush BRH_TRANSPARENT = new SolidBrush(Color.FromArgb(0, Color.White));
        /// <summary>
        /// An alpha of 100 out of 255 lets the shape behind show through the shadow. Each of these
        /// brushes and pens is one shared instance, so code that disposes or alters one changes
        /// every later draw that uses it.
        /// </summary>
        public static Brush BRH_SHADOW = new SolidBrush(Color.FromArgb(100, Color.Gray));

        /// <summary>
        /// Created solid. Its dash style is set only in Initialize, so lines drawn with it before
        /// that call come out solid.
        /// </summary>
        public static Pen PEN_DASHED = new Pen(Color.Gray, 0.5f);
        public static Pen PEN_HANDLER = new Pen(Color.Gray, 1);
        public static Pen PEN_PANEL = new Pen(Color.Black, 1);
        public static Pen PEN_SHINNING = new Pen(Color.Red, 1);
        public static Pen PEN_WHITE = new Pen(Color.White, 1);

        public static string FONT_FAMILY = "Verdana";
        public static int FONT_SIZE = 10;

        public static string CATNAME_BASICSHAPE = "Basic Shape";
        public static string CATNAME_FLOWCHART = "Flow Chart";
        public static string CATNAME_BASCITOOL = "Basic Tool";
        public static string CATNAME_UML = "UML";

        public static string NAME_ECLIPSE = "";
        public static string NAME_RECTANGLE = "Rectangle";

        #region Main Form
        /// <summary>
        /// status of main form's picture box
        /// </summary>
        public enum Status
        {
            /// <summary>
            /// Resize0 to Resize7 match handle indices 0 to 7 in SetResizeStatus. Resize10 (0x81)
            /// and Resize11 (0x82) repeat the bits of Resize7 combined with Resize0 or Resize1, so
            /// compare these values with == rather than by testing bits.
            /// </summary>
            Resize0 = 0x0001,
            Resize1 = 0x0002,
            Resize2 = 0x0004,
            Resize3 = 0x0008,
            Resize4 = 0x0010,
            Resize5 = 0x0020,
            Resize6 = 0x0040,
            Resize7 = 0x0080,
            Resize10 = 0x0081,
            Resize11 = 0x0082,
            Rotate = 0x0100,
            MoveIntoMain = 0x0200,
            MoveOnMain = 0x0400,
            Idle = 0x0800,
            EditText = 0x1000,
            DrawText = 9192,
            MouseDown = 9193,
            Selecting = 9194,
            Selected = 9195,
            SelectedGroup = 9196,
            Closed = 9197,
            Closing = 9198,
            SettingClrImageBg = 9199,
            SettingClrBegin = 9200,
            SettingClrEnd = 9201,
            InsertPicture = 9203,
            OpeningChart = 9204
        }
        /// <summary>
        /// status of display properties
        /// </summary>
        public enum StatusDisplayProperty
        {
            Idle,
            Displaying,
            ManualEditing
        }
        #endregion

        #region Panel
        public enum PanelIndex
        {
            IdxBasicshape,
            IdxFlowchart,
            IdxUml
        }
        /// <summary>
        /// Null until Initialize loads it, and still null if that load fails.
        /// </summary>
        public static System.Drawing.Image imgRotateHandle;

        #endregion

        #region GLB_ELEMENTS
        #region GLB
        /// <summary>
        /// Matches _name exactly and case-sensitively against the known shape names and builds that
        /// subclass. For a known name the caller's _category and _imgindicator are ignored, and a
        /// fixed category with indicator "none" is used instead. For example, "Decision" gives an
        /// ElementDecision in "Flowchart" whatever category was passed.
        /// </summary>
        public static ElementModel CreateElement(string _name, string _category, string _imgindicator)
        {
            switch (_name)
            {
                case "Rectangle":
                    return new ElementRectangle("Rectangle", "Basicshape", "none");
                case "Triangle":
                    return new ElementTriangle("Triangle", "Basicshape", "none");
                case "Right Triangle":
                    return new ElementRightTriangle("Right Triangle", "Basicshape", "none");
                case "Ellipse":
                    return new ElementEllipse("Ellipse", "Basicshape", "none");
                case "Circle":
                    return new ElementCircle("Circle", "Basicshape", "none");
                case "Pentagon":
                    return new ElementPentagon("Pentagon", "Basicshape", "none");
                case "Hexagon":
                    return new ElementHexagon("Hexagon", "Basicshape", "none");
                case "Octagon":
                    return new ElementOctagon("Octagon", "Basicshape", "none");
                case "Arrow Left":
                    return new ElementArrowLeft("Arrow Left", "Basicshape", "none");
                case "Arrow Right":
                    return new ElementArrowRight("Arrow Right", "Basicshape", "none");
                case "Rounded Rectangle":
                    return new ElementRoundedRectangle("Rounded Rectangle", "Basicshape", "none");
                case "Cylinder":
                    return new ElementCylinder("Cylinder", "Basicshape", "none");
                case "Preparation":
                    return new ElementPreparation("Preparation", "Flowchart", "none");
                case "Process":
                    return new ElementProcess("Process", "Flowchart", "none");
                case "Decision":
                    return new ElementDecision("Decision", "Flowchart", "none");
                case "Document":
                    return new ElementDocument("Document", "Flowchart", "none");
                case "Merge":
                    return new ElementMerge("Merge", "Flowchart", "none");
                case "Input":
                    return new ElementInput("Input", "Flowchart", "none");
                case "Manual Operation":
                    return new ElementManualOperation("Manual Operation", "Flowchart", "none");
                case "Line":
                    return new ElementLine("Line", "Flowchart", "none");
                case "Arrow Line":
                    return new ElementLineArrow("Arrow Line", "Flowchart", "none");
                case "Package":
                    return new ElementPackage("Package", "UML", "none");
                case "Object":
                    return new ElementObject("Object", "UML", "none");
                case "Note":
                    return new ElementNote("Note", "UML", "none");
                case "Generalization":
                    return new ElementGeneralization("Generalization", "UML", "none");
                case "Aggregation":
                    return new ElementAggregation("Aggregation", "UML", "none");
                case "Composition":
                    return new ElementComposition("Composition", "UML", "none");
                case "Use Case":
                    return new ElementUseCase("Use Case", "UML", "none");
                case "Message":
                    return new ElementMessage("Message", "UML", "none");
                case "Text":
                    return new ElementText("Text", "Basic Tool", "none");
                // An unknown name yields a plain ElementModel that keeps the caller's name,
                // category and indicator.
                default:
                    return new ElementModel(_name, _category, _imgindicator);
            }
        }

        /// <summary>
        /// Draws two interleaved sets of lines across the whole box: a pale pass at odd multiples
        /// of iSpace, then a darker pass at even multiples starting from 0. With iSpace 10, the
        /// pale lines fall at 10, 30, 50 and the darker ones at 0, 20, 40, so the line shade
        /// alternates every iSpace pixels. iSpace must be positive, or the loops never advance.
        /// </summary>
        public static void DrawGrid(int iSpace, PictureBox box, Graphics g)
        {
            Pen pen = new Pen(Color.FromArgb(255, 232, 236, 250));
            pen.Width = 1;
            for (int i = iSpace; i < box.Width; i += iSpace * 2)
            {
                g.DrawLine(pen, i, 0, i, box.Height);
            }
            for (int i = iSpace; i < box.Height; i += iSpace * 2)
            {
                g.DrawLine(pen, 0, i, box.Width, i);
            }

            pen.Color = Color.FromArgb(255, 204, 204, 255);
            for (int i = 0; i < box.Width; i += iSpace * 2)
            {
                g.DrawLine(pen, i, 0, i, box.Height);
            }
            for (int i = 0; i < box.Height; i += iSpace * 2)
            {
                g.DrawLine(pen, 0, i, box.Width, i);
            }
            pen.Dispose();
        }

        /// <summary>
        /// Turns a handle index into the matching Status in _ms. Indices 0 to 7 give Resize0 to
        /// Resize7, paired with a diagonal cursor on even indices and a vertical or horizontal one
        /// on odd indices. Index 9 gives Rotate, and 10 and 11 give Resize10 and Resize11, which
        /// ElementComposition.Resize treats as the line's start and end points. Any other index, 8
        /// included, leaves _ms and _cur as they were.
        /// </summary>
        public static void SetResizeStatus(int _idx, ref Status _ms, ref Cursor _cur)
        {
            switch (_idx)
            {
                case 0:
                    _ms = Status.Resize0;
                    _cur = Cursors.SizeNWSE;
                    break;

                case 1:
                    _ms = Status.Resize1;
                    _cur = Cursors.SizeNS;
                    break;

                case 2:
                    _ms = Status.Resize2;
                    _cur = Cursors.SizeNESW;
                    break;

                case 3:
                    _ms = Status.Resize3;
                    _cur = Cursors.SizeWE;
                    break;

                case 4:
                    _ms = Status.Resize4;
                    _cur = Cursors.SizeNWSE;
                    break;

                case 5:
                    _ms = Status.Resize5;
                    _cur = Cursors.SizeNS;
                    break;

                case 6:
                    _ms = Status.Resize6;
                    _cur = Cursors.SizeNESW;
                    break;

                case 7:
                    _ms = Status.Resize7;
                    _cur = Cursors.SizeWE;
                    break;

                case 9:
                    _ms = Status.Rotate;
                    _cur = Cursors.Hand;
                    break;

                case 10:
                    _ms = Status.Resize10;
                    _cur = Cursors.SizeWE;
                    break;

                case 11:
                    _ms = Status.Resize11;
                    _cur = Cursors.SizeWE;
                    break;
            }            
        }

        /// <summary>
        /// Rotates p1 about p2 by b degrees, turning anticlockwise on screen. y is flipped so the
        /// maths runs with y pointing up, the standard rotation is applied, and the result is
        /// flipped back. Example: p2 (0,0), p1 (10,0) and b 90 give x 10, y 0 and arc -π/2, so the
        /// result is (0,-10), straight above p2. This is the same turn direction that
        /// RotateTransform(-fAngle) gives in ElementDecision.Show.
        /// </summary>
        public static PointF PRotate(PointF p1, PointF p2, float b)
        {
            float a = -1 * b;
            float x = p1.X - p2.X;
            float y = p2.Y - p1.Y;
            float arc = System.Convert.ToSingle(
                Math.PI * a / 180);

            return new PointF(
                System.Convert.ToSingle(
                y * Math.Sin(arc) + x * Math.Cos(arc)
                ) + p2.X,
                System.Convert.ToSingle(
                p2.Y - (y * Math.Cos(arc) - x * Math.Sin(arc))));
        }
        /// <summary>
        /// Returns the angle whose cosine is _acos, in degrees from 0 to 180; for example, _acos
        /// 0.5 gives 60. _acos must lie between -1 and 1, or Math.Acos returns NaN.
        /// </summary>
        public static double GetAngleByValue(double _acos, double _asin)
        {
            double ang = Math.Acos(_acos) * 180 / Math.PI;
            byte xiangxian = 0x00;

            if (_acos > 0 && _asin > 0)
                xiangxian |= 0x04;

            if (_acos < 0 && _asin > 0)
                xiangxian |= 0x03;

            if (_acos < 0 && _asin < 0)
                xiangxian |= 0x02;

            if (_acos > 0 && _asin < 0)
                xiangxian |= 0x01;

            return TrimAngleByXiangxian(xiangxian, ang);
            
        }

        public static double TrimAngleByXiangxian(int _xiangxian, double _ang)
        {
            return _ang;
        }

        /// <summary>
        /// Degrees to radians: 90 gives π/2, about 1.5708.
        /// </summary>
        public static double Angle2Arc(double _ang)
        {
            double arc = 0;
            try
            {
                arc = _ang / 180 * Math.PI;
                return arc;
            }
            catch(Exception e)
            {
                Debug.PrintInfo(e.Message);
                return arc;
            }
        }

        /// <summary>
        /// Radians to degrees: π gives 180.
        /// </summary>
        public static double Arc2Angle(double _arc)
        {
            double ang = 0;
            try
            {
                ang = _arc / Math.PI * 180;
                return ang;
            }
            catch(Exception e)
            {
                Debug.PrintInfo(e.Message + " --- !");
                return ang;
            }
        }

        /// <summary>
        /// Returns the direction from p1 to p2 in radians, from 0 to 2π. It is measured in screen
        /// coordinates with y pointing down, so the angle grows clockwise on screen. Atan of
        /// |dy|/|dx| gives the reference angle, and the quadrant of p2 relative to p1 picks the
        /// final value. Example: p1 (0,0) and p2 (-10,10) give a reference angle of π/4, and the
        /// second branch turns that into 3π/4.
        /// </summary>
        public static float GetAngle(PointF p1, PointF p2)
        {
            float result = 0;
            float angle = 0;
            float dis;
            float xyl;

            dis = Math.Abs(p2.X - p1.X);

            // A vertical pair would divide by zero, so the gap is set to 0.0001, which makes the
            // reference angle just under π/2.
            if (p2.X == p1.X)
                dis = (float)0.0001;

            xyl = Math.Abs(p2.Y - p1.Y) / dis;
            angle = (float)Math.Atan(xyl);

            // The tests overlap on the axes, and later ones win. When p2 lies straight to the
            // right of p1, the last branch sets 2π rather than 0, and p2 equal to p1 also gives
            // 2π.
            if (p2.X >= p1.X && p2.Y >= p1.Y)
                result = angle;
            if (p2.X <= p1.X && p2.Y >= p1.Y)
                result = (Convert.ToSingle(Math.PI)) - angle;
            if (p2.X <= p1.X && p2.Y <= p1.Y)
                result = Convert.ToSingle(Math.PI) + angle;
            if (p2.X >= p1.X && p2.Y <= p1.Y)
                result = Convert.ToSingle(2 * Math.PI) - angle;

            return result;
        }
        
        /// <summary>
        /// Rotates Pos about baseP by angle radians using the plain rotation matrix in screen
        /// coordinates. This turns clockwise on screen, the opposite of PRotate, which also takes
        /// degrees instead of radians. Example: baseP (0,0), Pos (10,0) and angle π/2 give (0,10),
        /// below the centre.
        /// </summary>
        public static PointF pRotate(PointF baseP, PointF Pos, float angle)
        {
           PointF rPos = new PointF();
           float cos = (float)Math.Cos(angle);
           float sin = (float)Math.Sin(angle);

           rPos.X = Pos.X * cos - Pos.Y * sin + (1 - cos) * baseP.X +baseP.Y * sin;
           rPos.Y = sin * Pos.X + cos * Pos.Y + (1 - cos) * baseP.Y -sin * baseP.X;

           return rPos;
        }
        #endregion

        #region TOOLMENU
        /// <summary>
        /// Adds the name of each installed font family that supports the regular style to _ddl. The
        /// list is not cleared first, so a second call lists every name twice.
        /// </summary>
        public static void LoadFont(ToolStripComboBox _ddl)
        {
            using (InstalledFontCollection iFont = new InstalledFontCollection())
            {
                foreach (FontFamily ffm in iFont.Families)
                {
                    if (ffm.IsStyleAvailable(FontStyle.Regular))
                        _ddl.Items.Add(ffm.Name);
                }
            }
        }
        #endregion TOOLMENU
        #endregion
    }
}
