/*
 * Runs the main window of a diagram editor, with shape palettes on the left, a drawing canvas in
 * the middle, a property pane on the right, menus, toolbars and an ad browser pane. Pressing on a
 * palette template creates a new element in eleCurrent, and releasing over picMain adds it to the
 * ChartImage held in ciImg. Canvas mouse handlers run a state machine stored in staPresent. Each
 * state change should go through SetStatus, which sets cursor and tool checks and then calls
 * SetUIStatus to enable or disable commands. Open, insert, save and close share two file dialogs
 * whose FileOk handlers branch on staPresent, so the state must be set before a dialog is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Globalization;
using System.Resources;
using System.Threading;
using Microsoft.Win32;
using BSE.Windows.Forms;
using PictureBoxBuffered;
namespace Smarcha
{
    /// <summary>
    /// Canvas, palette and property state lives in instance fields, and the handlers below talk to
    /// each other only through them. On the canvas the mouse-down, move and up handlers must run in
    /// that order, because each one reads what the previous one left in staPresent, pDown and
    /// eleCurrent.
    /// </summary>
    public class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the text last read from the version address; "none" means no response has been
        /// read yet. Query4Version and tmAd_Tick both test it, so once a response is stored no
        /// further version request is made.
        /// </summary>
        private string glbLatestver = "none";
        /// <summary>
        /// The About window is created in frmMain_Load and created again by mnuHelpAbout_Click once
        /// the old one has been disposed.
        /// </summary>
        private frmAbout wndAbout;
        private frmProperty wndProperty;
        /// <summary>
        /// Helper used to format the remaining trial days and to read chart files in
        /// openFileDialog1_FileOk.
        /// </summary>
        private Misc misc;
        /// <summary>
        /// Template elements for each palette, indexed [panel][slot], where the row number matches
        /// glb_idxcurrpanel for panels 0 to 2. Templates are never placed on the canvas;
        /// Glb.CreateElement builds a separate element from a template's name, category and
        /// imgIndicator.
        /// </summary>
        public ElementModel[][] emPanel;
        /// <summary>
        /// The element the canvas handlers act on: the one being dragged in from a palette, the one
        /// hit by the last canvas press, or null. The property boxes, colour labels and
        /// context-menu commands all read or change it.
        /// </summary>
        public ElementModel eleCurrent;
        /// <summary>
        /// Hit-tests palette templates and paints them for the palette Paint and MouseMove
        /// handlers.
        /// </summary>
        public ElementController ecl;
        /// <summary>
        /// The chart being edited. Null means no chart is open, which CloseChart sets and
        /// SetUIStatus, the file handlers and the property handlers test.
        /// </summary>
        public ChartImage ciImg;

        /// <summary>
        /// Index of the palette whose caption was clicked last. Each palette's Paint and MouseMove
        /// handler returns early unless this equals its own index, so only the active palette draws
        /// and tracks templates.
        /// </summary>
        public int glb_idxcurrpanel;
        public int glb_offsetx;
        public int glb_offsety;
        /// <summary>
        /// Canvas point of the last mouse press. It anchors the rubber-band rectangle and the move
        /// offset, and is reset to Point.Empty on release.
        /// </summary>
        public Point pDown;
        public int glb_idxjustshinned;

        /// <summary>
        /// Current interaction state, which sets both how mouse events are read and which commands
        /// are enabled. Some tests compare it with &lt; or &gt;, so they depend on the declaration
        /// order of Glb.Status.
        /// </summary>
        public Glb.Status staPresent;
        /// <summary>
        /// Name shown in the title bar. SetUIStatus shows only the application name while this is
        /// empty.
        /// </summary>
        public string strFilename;
        /// <summary>
        /// File that SaveChart writes. An empty string means the chart has never been saved or
        /// opened, which makes SaveChart open the Save As dialog instead.
        /// </summary>
        public string strFilepath;

        /// <summary>
        /// Counts ad-timer ticks. Tick 1 is skipped and tick 2 also starts the one-time version
        /// check.
        /// </summary>
        public int glbTmTick;

        /// <summary>
        /// Handle index returned by PointOnHandler at mouse down. It is passed to Resize on every
        /// move of the drag that follows.
        /// </summary>
        public int glb_resizeindex;
        /// <summary>
        /// Index of the palette template under the pointer as returned by MouseOverElement, and
        /// passed to DisplayElementIntoOnePanel for highlighting. It is set to -1000 while dragging
        /// into the canvas and when the pointer leaves palette 0.
        /// </summary>
        public int glb_shinningj;

        /// <summary>
        /// One cookie container shared by every HTTP request, so cookies set by one response are
        /// sent with later requests.
        /// </summary>
        private CookieContainer glb_cc;

        /// <summary>
        /// Set to Displaying while DispProperty fills the element boxes. EditElementSize and
        /// EditElementPos return early then, so filling txtW, txtH, txtX and txtY does not write
        /// the rounded values back into the element.
        /// </summary>
        public Glb.StatusDisplayProperty enuStatusDisplayProperty;

        /// <summary>
        /// Resource manager for the current UI culture. SelectLanguage replaces it after switching
        /// culture and reapplies each control's resources from it.
        /// </summary>
        private ComponentResourceManager resources;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MenuStrip mnuMain;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuChart;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private XPanderPanelList xPanderPanelList1;
        private BSE.Windows.Forms.XPanderPanel xpp0;
        private BSE.Windows.Forms.XPanderPanel xpp1;
        private BSE.Windows.Forms.XPanderPanel xpp2;
        private BSE.Windows.Forms.XPanderPanel xpp3;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picSpace;
        private System.Windows.Forms.PictureBox picShadow;
        private System.Windows.Forms.ToolStripMenuItem mnuFileOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuFileNew;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSave;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSaveas;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private PictureBoxBuffered.PictureBoxBuffered picMain;
        private ContextMenuStrip mnuCtx;
        private ToolStripMenuItem mnuCtxBringtofront;
        private ToolStripMenuItem mnuCtxSendtoback;
        private ToolStripMenuItem mnuCtxCut;
        private ToolStripMenuItem mnuCtxCopy;
        private ToolStripMenuItem mnuCtxPaste;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mnuCtxEdittext;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem moveUpToolStripMenuItem;
        private ToolStripMenuItem moveDownToolStripMenuItem;
        private RichTextBox rchText;
        private ToolStripMenuItem mnuCtxDelete;
        private ToolStripMenuItem mnuFileClose;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem mnuEditCut;
        private ToolStripMenuItem mnuEditCopy;
        private ToolStripMenuItem mnuEditPaste;
        private ToolStripMenuItem mnuEditSelectall;
        private ToolStripMenuItem mnuViewToolbar;
        private ToolStripMenuItem mnuViewStatusbar;
        private ToolStripMenuItem mnuChartProperty;
        private ToolStripMenuItem mnuHelpOnline;
        private ToolStripMenuItem mnuHelpAbout;
        private ToolStripMenuItem mnuEditDelete;
        private ToolStripContainer toolStripContainer1;
        private ToolStrip toolStripFile;
        private ToolStripButton tsbNew;
        private ToolStripButton tsbOpen;
        private ToolStripButton tsbSave;
        private ToolStrip toolStripFont;
        private ToolStripComboBox tsDDBFont;
        private ToolStripComboBox tsDDBSize;
        private ToolStripButton tsbBold;
        private ToolStripButton tsbItalic;
        private ToolStripButton tsbUnderline;
        private ToolStrip toolStripOp;
        private ToolStripButton tsbArrow;
        private ToolStripButton tsbText;
        private System.Windows.Forms.Timer tmAd;
        private ToolStripMenuItem mnuCtxSelectall;
        private ToolStripStatusLabel tslLabel;
        private ToolStripStatusLabel tssLabel;
        private XPanderPanelList xPanderPanelList2;
        private BSE.Windows.Forms.XPanderPanel xppRight0;
        private Splitter splitter2;
        private Splitter splitter3;
        private ColorDialog clrDlg;
        private GroupBox groupBox1;
        private Label label2;
        private Label label1;
        private TextBox txtImageHeight;
        private GroupBox groupBox2;
        private TextBox txtH;
        private Label label3;
        private Label label4;
        private TextBox txtW;
        private Label label5;
        private Label label6;
        private TextBox txtX;
        private Label label8;
        private Label label7;
        private Label label9;
        private Label lblElementEnd;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private TextBox txtRotation;
        private Label label15;
        private TextBox txtElementWeight;
        private Label lblImageColor;
        private Label lblElementBegin;
        private Label lblElementMain;
        private ToolStripMenuItem mnuViewProperty;
        private TextBox txtY;
        private ToolStripMenuItem mnuTool;
        private ToolStripMenuItem mnuToolLanguage;
        private ToolStripMenuItem mnuToolLanCn;
        private ToolStripMenuItem mnuToolLanEn;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbCut;
        private ToolStripButton tsbCopy;
        private ToolStripButton tsbPaste;
        private ToolStripSplitButton tsbFontColor;
        private ToolStripButton tsbImage;
        private TextBox txtImageWidth;
        

        
        /// <summary>
        /// The culture has to be set before InitializeComponent, because the designer code reads
        /// every localizable text and image through a resource manager that resolves against
        /// CurrentUICulture.
        /// </summary>
        public frmMain()
        {
            //
            // Required for Windows Form Designer support
            //
            Glb.CULTURE = GetRegisteredCulture();
            // An empty registered value, such as the one GetRegisteredCulture returns on any
            // failure, creates the invariant culture, so the neutral resources are used.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Glb.CULTURE);
            resources = new ComponentResourceManager(typeof(frmMain));
            InitializeComponent();
            // Brings the language checkmarks in line with the culture just applied, because the
            // designer always checks the English item.
            SetMenuLanguage(Glb.CULTURE);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Components placed in the container, such as the context menu and the ad timer, are
            // disposed only on an explicit Dispose and not from a finalizer.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region My customized starts
        private void mnuMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }


        /// <summary>
        /// Runs once when the form first loads. It records host, user and working directory in Glb
        /// and builds the palette templates. Then it creates an empty chart of Glb.PIC_WIDTH by
        /// Glb.PIC_HEIGHT, handles registration, and finally creates the About and property windows
        /// and fills the font list.
        /// </summary>
        private void frmMain_Load(object sender, System.EventArgs e)
        {
            Glb.Initialize();
            Glb.HOSTNAME = Dns.GetHostName();
            Glb.USERNAME = Environment.UserName;
            // This is the process's current directory, which depends on how the program was
            // started and is not necessarily the executable's folder.
            Glb.PathApp = Directory.GetCurrentDirectory();
            strFilepath = strFilename = "";
            glb_idxcurrpanel = 0;
            glb_idxjustshinned = 0;

            //add in elements
            emPanel = new ElementModel[3][];
            // Row sizes are fixed here at 12, 9 and 8. Adding a template means enlarging its row
            // too, and every slot must be filled, because the loop below dereferences each one.
            emPanel[0] = new ElementModel[12];
            emPanel[0][0] = new ElementTriangle("Triangle", "Basicshape", "none");
            emPanel[0][1] = new ElementEllipse("Ellipse", "Basicshap", "none");
            emPanel[0][2] = new ElementRectangle("Rectangle", "Basicshap", "none");
            emPanel[0][3] = new ElementCircle("Circle", "Basicshap", "none");
            emPanel[0][4] = new ElementModel("Square", "Basicshap", "none");
            emPanel[0][5] = new ElementPentagon("Pentagon", "Basicshap", "none");
            emPanel[0][6] = new ElementHexagon("Hexagon", "Basicshap", "none");
            emPanel[0][7] = new ElementOctagon("Octagon", "Basicshap", "none");
            emPanel[0][8] = new ElementRightTriangle("Right Triangle", "Basicshap", "none");
            emPanel[0][9] = new ElementCylinder("Cylinder", "Basicshap", "none");
            emPanel[0][10] = new ElementRoundedRectangle("Rounded Rectangle", "Basicshap", "none");
            emPanel[0][11] = new ElementArrowLeft("Arrow Left", "Basicshap", "none");
            emPanel[1] = new ElementModel[9];
            emPanel[1][0] = new ElementPreparation("Preparation", "Flowchart", "none");
            emPanel[1][1] = new ElementProcess("Process", "Flowchart", "none");
            emPanel[1][2] = new ElementDecision("Decision", "Flowchart", "none");
            emPanel[1][3] = new ElementDocument("Document", "Flowchart", "none");
            emPanel[1][4] = new ElementMerge("Merge", "Flowchart", "none");
            emPanel[1][5] = new ElementInput("Input", "Flowchart", "none");
            emPanel[1][6] = new ElementManualOperation("Manual Operation", "Flowchart", "none");
            emPanel[1][7] = new ElementLine("Line", "Flowchart", "none");
            emPanel[1][8] = new ElementLineArrow("Arrow Line", "Flowchart", "none");
            emPanel[2] = new ElementModel[8];
            emPanel[2][0] = new ElementPackage("Package", "UML", "none");
            emPanel[2][1] = new ElementObject("Object", "UML", "none");
            emPanel[2][2] = new ElementNote("Note", "UML", "none");
            emPanel[2][3] = new ElementGeneralization("Generalization", "UML", "none");
            emPanel[2][4] = new ElementAggregation("Aggregation", "UML", "none");
            emPanel[2][5] = new ElementComposition("Composition", "UML", "none");
            emPanel[2][6] = new ElementUseCase("Use Case", "UML", "none");
            emPanel[2][7] = new ElementMessage("Message", "UML", "none");
            // Tags every template as belonging to a palette ("panel") rather than to the canvas.
            for (int i = 0; i < emPanel.Length; i++)
            {
                for (int j = 0; j < emPanel[i].Length; j++)
                {
                    emPanel[i][j].strWhere = "panel";
                }
            }

            ((ElementLineArrow)emPanel[1][8]).eleArrow.strWhere = "panel";

            ecl = new ElementController();

            
            //build canvas

            NewChart(Glb.PIC_WIDTH, Glb.PIC_HEIGHT);
         
            SetStatus(Glb.Status.Idle);
            misc = new Misc();
            glb_cc = new CookieContainer();
            // Registration chooses between two start-ups. An unregistered copy gets a modal
            // reminder and an ad page; a registered one reads its licence values and hides the ad
            // pane with its timer.
            Registration reg = new Registration();
            frmReminder wndReminder = new frmReminder(Glb.VERSION, this);
            reg.RegisterWhenFirstRun();
            Glb.IsRegistered = reg.IsRegistered();
            Glb.RemainingDays = reg.ComputeRemainingDays();
            if (!Glb.IsRegistered)
            {
                // Within the trial the reminder's Later button is enabled and the text gives the
                // days left through misc.FormatDays. After the trial has ended, Later is disabled.
                if (reg.IsWithinTrial())
                {
                    wndReminder.btnLater.Enabled = true;
                    Glb.Reminder = "You have " + misc.FormatDays(Glb.RemainingDays) + " remaining for trial!";
                }
                else
                {
                    wndReminder.btnLater.Enabled = false;
                    Glb.Reminder = "Your trial time has expired! Please register!";
                }
                wndReminder.lblInfo.Text = Glb.Reminder+"\nNote:for unregistered version, there will be one pop-up AD window at startup.";
                // The ad page is requested on a background thread before the reminder opens.
                // IsBackground lets the process end without waiting for that thread.
                Thread thrQuery = new Thread(new ThreadStart(GetAd));
                thrQuery.IsBackground = true;
                thrQuery.Start();                                
                // ShowDialog blocks Load until the reminder closes, so the About window, the
                // property window and the font list are created only afterwards.
                wndReminder.ShowDialog();
            }
            else
            {
                // Runs only for a registered copy; the unregistered branch leaves Opacity
                // unchanged.
                this.Opacity = 100;
                Glb.LicensedTo = reg.GetRegIE("LT");
                Glb.LicenseKey = reg.GetRegIE("LK");
                // Hides the browser pane and stops tmAd, so no ad refresh ticks run for a
                // registered copy.
                SetAd(false);
            }
            wndAbout = new frmAbout();
            wndProperty = new frmProperty(this);
            // Fills tsDDBFont, which EraseProperty and DispProperty later search by family name.
            Glb.LoadFont(tsDDBFont);


        }

        //functions for selecting language

        #region Language selection functions

        public void SelectLanguage(string _cul)
        {
            // Switches language at run time. A new resource manager is created after
            // CurrentUICulture changes, so each ApplyResources call below reloads that control's
            // text, images and other localizable values for the new culture. A control missing
            // from this list keeps its old language until the next start.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_cul);
            resources = new ComponentResourceManager(typeof(frmMain));
            resources.ApplyResources(tsbArrow, "tsbArrow");
            resources.ApplyResources(tsbText, "tsbText");
            resources.ApplyResources(tsbImage, "tsbImage");
            resources.ApplyResources(tsbNew, "tsbNew");
            resources.ApplyResources(tsbOpen, "tsbOpen");
            resources.ApplyResources(tsbSave, "tsbSave");
            resources.ApplyResources(tsbCut, "tsbCut");
            resources.ApplyResources(tsbCopy, "tsbCopy");
            resources.ApplyResources(tsbPaste, "tsbPaste");
            resources.ApplyResources(tsbBold, "tsbBold");
            resources.ApplyResources(tsbItalic, "tsbItalic");
            resources.ApplyResources(tsbUnderline, "tsbUnderline");
            resources.ApplyResources(tsbFontColor, "tsbFontColor");

            resources.ApplyResources(mnuMain, "mnuMain");
            resources.ApplyResources(mnuFile, "mnuFile");
            resources.ApplyResources(mnuFileNew, "mnuFileNew");
            resources.ApplyResources(mnuFileOpen, "mnuFileOpen");
            resources.ApplyResources(mnuFileClose, "mnuFileClose");
            resources.ApplyResources(mnuFileSave, "mnuFileSave");
            resources.ApplyResources(mnuFileSaveas, "mnuFileSaveas");
            resources.ApplyResources(mnuFileExit, "mnuFileExit");

            resources.ApplyResources(mnuEdit, "mnuEdit");
            resources.ApplyResources(mnuEditCut, "mnuEditCut");
            resources.ApplyResources(mnuEditCopy, "mnuEditCopy");
            resources.ApplyResources(mnuEditPaste, "mnuEditPaste");
            resources.ApplyResources(mnuEditDelete, "mnuEditDelete");
            resources.ApplyResources(mnuEditSelectall, "mnuEditSelectall");

            resources.ApplyResources(mnuView, "mnuView");
            resources.ApplyResources(mnuViewToolbar, "mnuViewToolbar");
            resources.ApplyResources(mnuViewProperty, "mnuViewProperty");
            resources.ApplyResources(mnuViewStatusbar, "mnuViewStatusbar");

            resources.ApplyResources(mnuChart, "mnuChart");
            resources.ApplyResources(mnuChartProperty, "mnuChartProperty");

            resources.ApplyResources(mnuTool, "mnuTool");
            resources.ApplyResources(mnuToolLanguage, "mnuToolLanguage");
            resources.ApplyResources(mnuToolLanCn, "mnuToolLanCn");
            resources.ApplyResources(mnuToolLanEn, "mnuToolLanEn");

            resources.ApplyResources(mnuHelp, "mnuHelp");
            resources.ApplyResources(mnuHelpOnline, "mnuHelpOnline");
            resources.ApplyResources(mnuHelpAbout, "mnuHelpAbout");


            resources.ApplyResources(panel1, "panel1");
            resources.ApplyResources(mnuCtx, "mnuCtx");
            resources.ApplyResources(mnuCtxCut, "mnuCtxCut");
            resources.ApplyResources(mnuCtxCopy, "mnuCtxCopy");
            resources.ApplyResources(mnuCtxPaste, "mnuCtxPaste");
            resources.ApplyResources(mnuCtxDelete, "mnuCtxDelete");
            resources.ApplyResources(mnuCtxSelectall, "mnuCtxSelectall");
            resources.ApplyResources(mnuCtxEdittext, "mnuCtxEdittext");
            resources.ApplyResources(mnuCtxBringtofront, "mnuCtxBringtofront");
            resources.ApplyResources(mnuCtxSendtoback, "mnuCtxSendtoback");
            resources.ApplyResources(moveUpToolStripMenuItem, "moveUpToolStripMenuItem");
            resources.ApplyResources(moveDownToolStripMenuItem, "moveDownToolStripMenuItem");
            resources.ApplyResources(groupBox2, "groupBox2");
            resources.ApplyResources(groupBox1, "groupBox1");
            resources.ApplyResources(txtY, "txtY");
            resources.ApplyResources(txtX, "txtX");
            resources.ApplyResources(lblElementMain, "lblElementMain");
            resources.ApplyResources(lblElementBegin, "lblElementBegin");
            resources.ApplyResources(lblElementEnd, "lblElementEnd");
            resources.ApplyResources(txtElementWeight, "txtElementWeight");
            resources.ApplyResources(label15, "label15");
            resources.ApplyResources(label14, "label14");
            resources.ApplyResources(label12, "label12");
            resources.ApplyResources(label11, "label11");
            resources.ApplyResources(label9, "label9");
            resources.ApplyResources(label8, "label8");
            resources.ApplyResources(label7, "label7");
            resources.ApplyResources(label6, "label6");
            resources.ApplyResources(label5, "label5");
            resources.ApplyResources(label3, "label3");
            resources.ApplyResources(label4, "label4");
            resources.ApplyResources(txtH, "txtH");
            resources.ApplyResources(lblImageColor, "lblImageColor");
            resources.ApplyResources(label13, "label13");
            resources.ApplyResources(label2, "label2");
            resources.ApplyResources(label1, "label1");
            resources.ApplyResources(txtW, "txtW");


            resources.ApplyResources(this.xpp0, "xpp0");
            resources.ApplyResources(this.xpp1, "xpp1");
            resources.ApplyResources(this.xpp2, "xpp2");
            resources.ApplyResources(this.xpp3, "xpp3");
            resources.ApplyResources(this.xppRight0, "xppRight0");
            // "$this" is the designer's resource key for the form's own properties, such as its
            // caption.
            resources.ApplyResources(this, "$this");

            // Keeps the Language submenu checks in step with the culture just applied.
            SetMenuLanguage(_cul);
        }
        public void SetMenuLanguage(string _cul)
        {
            // Only "zh-CN" checks the Chinese item. "en-US", the empty invariant name and any
            // other value check the English item; for example, a stored "fr-FR" shows English as
            // checked.
            switch (_cul)
            {
                case "en-US":
                    this.mnuToolLanCn.Checked = false;
                    this.mnuToolLanEn.Checked = true;
                    break;
                case "zh-CN":
                    this.mnuToolLanCn.Checked = true;
                    this.mnuToolLanEn.Checked = false;
                    break;
                default:
                    this.mnuToolLanCn.Checked = false;
                    this.mnuToolLanEn.Checked = true;
                    break;
            }
        }
        public void RegisterCulture(string _cul)
        {
            try
            {
                // Writes the chosen culture as value CUL under a subkey of
                // HKEY_LOCAL_MACHINE\SOFTWARE opened for writing. If a key is missing, OpenSubKey
                // returns null and the next call throws; if write access is refused it throws too.
                // Either way the error is logged and the choice is not remembered at the next
                // start.
                RegistryKey localKey = Registry.LocalMachine;
                RegistryKey softwareKey = localKey.OpenSubKey("SOFTWARE", true);
                RegistryKey microsoftKey = softwareKey.OpenSubKey("Microsoft", true);
                RegistryKey smarchaKey = microsoftKey.OpenSubKey("Dbpath1", true);
                smarchaKey.SetValue("CUL", _cul);
                softwareKey.Close();

            }
            catch (Exception err)
            {
                Debug.PrintInfo(err.Message);
            }
        }
        public string GetRegisteredCulture()
        {
            // Reads the CUL value that RegisterCulture writes. A missing value gives an empty
            // string through Convert.ToString, and any exception, such as a missing key, also
            // returns the empty string, which the constructor turns into the invariant culture.
            string rs = "";
            try
            {                
                RegistryKey localKey = Registry.LocalMachine;
                RegistryKey softwareKey = localKey.OpenSubKey("SOFTWARE", false);
                RegistryKey microsoftKey = softwareKey.OpenSubKey("Microsoft", false);
                RegistryKey smarchaKey = microsoftKey.OpenSubKey("Dbpath1", true);
                rs = Convert.ToString(smarchaKey.GetValue("CUL"));
                return rs;
            }
            catch (Exception err)
            {
                Debug.PrintInfo(err.Message);
                return rs;
            }
        }
        private void mnuToolLanCn_Click(object sender, EventArgs e)
        {
            // Applies the Chinese resources at once. The registry is written only when the choice
            // differs from Glb.CULTURE, so repeated clicks do not write again.
            SelectLanguage("zh-CN");
            if (Glb.CULTURE != "zh-CN")
            {
                Glb.CULTURE = "zh-CN";
                RegisterCulture(Glb.CULTURE);
            }
        }

        private void mnuToolLanEn_Click(object sender, EventArgs e)
        {
            // English is stored as the empty culture name, so the neutral resources are used both
            // now and at the next start.
            SelectLanguage("");
            if (Glb.CULTURE != "")
            {
                Glb.CULTURE = "";
                RegisterCulture(Glb.CULTURE);
            }
        }
        #endregion Language selection functions

        /// <summary>
        /// Response for contect menu of canvas
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MoveUp changes eleCurrent's place in the chart's element order; Invalidate makes the
            // new stacking visible on the next paint.
            if (eleCurrent != null)
            {
                ciImg.MoveUp(eleCurrent);
                picMain.Invalidate();
            }
        }

        private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Moves eleCurrent the other way in the element order and repaints the canvas.
            if (eleCurrent != null)
            {
                ciImg.MoveDown(eleCurrent);
                picMain.Invalidate();
            }
        }
       


        #region query and visit
        public string QueryGeneral(string _url)
        {
            // Makes a blocking GET with a 10-second timeout (Timeout is in milliseconds) and
            // returns the whole body as text. Timeouts and HTTP errors throw to the caller. glb_cc
            // keeps cookies between calls.
            string rs = "";
            
            //create a request
            HttpWebRequest request =(HttpWebRequest)WebRequest.Create(_url);
            request.Timeout = 10000;
            request.CookieContainer = glb_cc;
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream rsresponsestream = response.GetResponseStream();
            StreamReader readstream = new StreamReader(rsresponsestream);
            rs = readstream.ReadToEnd();
            // The reader, stream and response are closed in that order, which releases the
            // connection before the request object is aborted.
            readstream.Close();
            rsresponsestream.Close();
            response.Close();
            request.Abort();
            return rs;
        }
        /* below function build query with the html returned, yes returned, no not
         * return true if the payment done*/
        public bool Query4Payment(string _email)
        {
            // Only a body of exactly "no" counts as unpaid. Any other body, "yes" for example,
            // returns true, and any exception, such as a timeout, returns false.
            try
            {
                string base_path=Glb.URL_QUERY4PAYMENT + "&email=" + _email.Trim();
                string rsinfo = QueryGeneral(base_path);
                if (rsinfo == "no")
                {

                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /* below function build query with the html returned, yes returned, no not
         *  should be done only once at startup*/
        public void Query4Version()
        {
            // Runs only while glbLatestver is still "none". The response is stored before the
            // comparison, so a later call returns at once even if parsing below throws.
            if (this.glbLatestver == "none")
            {
                
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Glb.URL_QUERY4VERSION);
                request.CookieContainer = glb_cc;
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream rsresponsestream = response.GetResponseStream();
                StreamReader readstream = new StreamReader(rsresponsestream);
                glbLatestver = readstream.ReadToEnd();
                readstream.Close();
                rsresponsestream.Close();
                response.Close();
                request.Abort();

                if (Convert.ToDouble(glbLatestver.Trim()) > Convert.ToDouble(Glb.VERSION))
                {
                    if (DialogResult.Yes == MessageBox.Show("There is a newer version available, would you like to download it now?", "New version available!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly))
                    {
                        // The download address is Glb.URL plus the version text just read.
                        // Process.Start hands it to the shell, which opens the default handler for
                        // it.
                        System.Diagnostics.Process.Start(Glb.URL + "/smarcha-" + glbLatestver + "-lite.zip");
                    }
                }
            }
        }
        /*get ad and put it into web control*/
        public void GetAd()
        {
            // Runs on a worker thread started from frmMain_Load and tmAd_Tick. r.Next(99) yields 0
            // to 98 and the modulo folds that onto 0 to ADNUMBER-1. With ADNUMBER at 5, a draw of
            // 47 gives page 2, that is Glb.URL_HALF_QUERY4AD followed by "2.htm".
            Random r = new Random();

            int num = r.Next(99);
            num %= Glb.ADNUMBER;
            string adurl = Glb.URL_HALF_QUERY4AD + num + ".htm";

            // Runs on a worker thread, so the browser is given the address on the UI thread.
            this.BeginInvoke((MethodInvoker)delegate { webBrowser1.Url = new Uri(adurl, UriKind.Absolute); });

        }

        /* determine if to set ad window visible*/
        public void SetAd(bool stat)
        {
            // The browser's visibility and the refresh timer are switched together, so a hidden ad
            // pane never keeps loading new pages.
            webBrowser1.Visible = stat;
            tmAd.Enabled = stat;
        }

        #endregion

        #region others

        #region side panel


        private void xPanderPanel1_Move(object sender, System.EventArgs e)
        {

        }

        private void xPanderPanel1_MouseEnter(object sender, System.EventArgs e)
        {

        }
        private void openToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void mnuFileSaveas_Click(object sender, System.EventArgs e)
        {
            // The save itself happens in saveFileDialog1_FileOk, which fires only when a name is
            // confirmed; cancelling leaves the chart and its path unchanged.
            saveFileDialog1.ShowDialog();
        }

        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {

            // Shared by Save As, a first Save and the Yes branch of CloseChart. After writing, the
            // path and the title name are both taken from the dialog.
            ciImg.Save(saveFileDialog1.FileName);
            strFilepath = saveFileDialog1.FileName;
            strFilename = saveFileDialog1.FileName;

            // Only when CloseChart has set Closing and the save has set blSaved is the chart
            // discarded and the canvas hidden. CloseChart then sees ciImg as null and knows the
            // close finished.
            if (staPresent == Glb.Status.Closing && ciImg.blSaved)
            {
                ciImg = null;
                picMain.Visible = false;
                picSpace.Visible = false;
                picShadow.Visible = false;
                strFilename = strFilepath = "";
                SetStatus(Glb.Status.Closed);
            }
            else
            {
                // In any other case the chart stays open, and the title and save button are
                // refreshed from the new name and blSaved.
                SetUIStatus();
            }


        }
        #endregion


        #region xp localized panel operations


        #region response of panel selection
        private void xpp0_CaptionClick(object sender, BSE.Windows.Forms.XPanderPanelClickEventArgs e)
        {
            // Each caption click makes that palette the active one, so the Paint and MouseMove
            // handlers of the other palettes return early.
            glb_idxcurrpanel = 0;
            glb_idxjustshinned = 0;
        }

        private void xpp1_CaptionClick(object sender, BSE.Windows.Forms.XPanderPanelClickEventArgs e)
        {
            glb_idxcurrpanel = 1;
            glb_idxjustshinned = 0;
        }

        private void xpp2_CaptionClick(object sender, BSE.Windows.Forms.XPanderPanelClickEventArgs e)
        {
            glb_idxcurrpanel = 2;
            glb_idxjustshinned = 0;
        }

        private void xpp3_CaptionClick(object sender, BSE.Windows.Forms.XPanderPanelClickEventArgs e)
        {
            // Panel 3 has no row in emPanel; its Paint handler draws nothing, and
            // InitializeComponent wires no mouse handlers to it.
            glb_idxcurrpanel = 3;
            glb_idxjustshinned = 0;
        }
        #endregion


        #region display image in localized panel
        #region default panel responses - elementController
        //default panels00: basic shape which should always be here
        private void xpp1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Draws row 1 with the template at glb_shinningj highlighted, laid out for the panel
            // width read from XPanderPanels at the same index. The order of panels in
            // xPanderPanelList1 must therefore match the emPanel rows.
            if (this.glb_idxcurrpanel != 1)
            {
                return;
            }
            ecl.DisplayElementIntoOnePanel(glb_shinningj, emPanel[glb_idxcurrpanel], e.Graphics, xPanderPanelList1.XPanderPanels[glb_idxcurrpanel].Width);

        }
        private void xpp0_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Tracks the pointer over the templates. During a drag into the canvas (MoveIntoMain)
            // the highlight is cleared with -1000 instead of hit-testing. Otherwise
            // MouseOverElement returns the slot under the pointer and the panel and its children
            // are repainted.
            if (this.glb_idxcurrpanel != 0)
            {
                return;
            }
            if (staPresent == Glb.Status.Closed)
            {
                return;
            }
            if (staPresent == Glb.Status.MoveIntoMain)
            {
                glb_shinningj = -1000;
                return;
            }

            this.glb_shinningj = this.ecl.MouseOverElement(e.Location, emPanel[this.glb_idxcurrpanel]);

            this.xpp0.Invalidate(true);
        }
        private void xpp1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Same tracking as xpp0_MouseMove for row 1, except that it does not check for a
            // closed chart.
            if (this.glb_idxcurrpanel != 1)
            {
                return;
            }
            if (staPresent == Glb.Status.MoveIntoMain)
            {
                glb_shinningj = -1000;
                return;
            }
            this.glb_shinningj = this.ecl.MouseOverElement(e.Location, emPanel[this.glb_idxcurrpanel]);

            this.xpp1.Invalidate(true);
        }
        private void xpp0_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Draws row 0 directly by index, with the width still taken from the panel at
            // glb_idxcurrpanel, which is 0 whenever this runs.
            if (this.glb_idxcurrpanel != 0)
            {
                return;
            }
            ecl.DisplayElementIntoOnePanel(glb_shinningj, emPanel[0], e.Graphics, xPanderPanelList1.XPanderPanels[glb_idxcurrpanel].Width);
        }

        private void xpp0_Click(object sender, System.EventArgs e)
        {
        }





        #endregion

        #endregion
        #region UML panel operations----------------------
        private void xpp3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
          
        }

        private void xpp2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Draws the UML row when palette 2 is active, in the same way as the other palettes.
            if (this.glb_idxcurrpanel != 2)
            {
                return;
            }
            ecl.DisplayElementIntoOnePanel(glb_shinningj, emPanel[this.glb_idxcurrpanel], e.Graphics, xPanderPanelList1.XPanderPanels[glb_idxcurrpanel].Width);


        }

        #endregion

        #region handler mouse in panel

        private void xpp0_MouseDown(object sender, MouseEventArgs e)
        {
            // Presses in the caption plus a 5-pixel margin are ignored. For example, with
            // CaptionHeight at 25 a press at y=30 does nothing and a press at y=31 is hit-tested.
            if (e.Y <= xpp0.CaptionHeight + 5)
            {
                return;
            }
            if (staPresent == Glb.Status.Closed)
            {
                return;
            }

            // A hit creates a new element from the template's name, category and image indicator,
            // so the template stays in the palette. The state becomes MoveIntoMain until the
            // release.
            ElementModel element = ecl.GetElementByPositionOnPanel(new PointF(e.X, e.Y), emPanel[this.glb_idxcurrpanel]);
            if (element != null)
            {
                SetStatus(Glb.Status.MoveIntoMain);
                eleCurrent = Glb.CreateElement(element.strName, element.strCategory, element.imgIndicator);
            }
        }

        private void xpp0_MouseUp(object sender, MouseEventArgs e)
        {
            // The panel captures the mouse from the press, so the release arrives here even over
            // the canvas. Any release that did not start a template drag is ignored.
            if (staPresent != Glb.Status.MoveIntoMain)
            {
                return;
            }
            if (staPresent == Glb.Status.Closed)
            {
                return;
            }
            // The release point is converted from panel coordinates to screen coordinates and then
            // to picMain client coordinates, so the test below works in canvas pixels.
            Point pScreen = this.xpp0.PointToScreen(e.Location);

            Point pPicOnUp = picMain.PointToClient(pScreen);

            // For example, on an 800x600 canvas a release at canvas point (820, 40) lies outside,
            // so nothing is added and the state returns to Idle.
            if (this.picMain.ClientRectangle.Contains(pPicOnUp))
            {
                // Inside the canvas the element takes its canvas size, is positioned through
                // SetPosition(8, ...), added, re-sorted and selected.
                eleCurrent.SetInitialSize("main");
                eleCurrent.SetPosition(8, pPicOnUp);
                ciImg.Add(eleCurrent);
                ciImg.SortElement();
                SetStatus(Glb.Status.Selected);
            }
            else
                SetStatus(Glb.Status.Idle);

            // Runs whether or not the element was dropped on the canvas; the pane shows the
            // element just created from the template.
            DispProperty(eleCurrent);
            picMain.Invalidate(true);
        }

        private void picMain_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// The order of steps matters. A running text edit is closed first; a left press with the
        /// Text tool then creates a text element and starts editing it. Only after that does
        /// hit-testing run, followed by handling for the right button and for the current state.
        /// </summary>
        private void picMain_MouseDown(object sender, MouseEventArgs e)
        {
            pDown = e.Location;
            if (staPresent == Glb.Status.EditText)
            {
                // Hides the shared rich text box that was opened for eleCurrent, before the press
                // is handled any further.
                eleCurrent.ShowHideTextBox("hide", ref rchText, this.picMain);
            }
            if (staPresent == Glb.Status.DrawText && e.Button == MouseButtons.Left)
            {
                eleCurrent = Glb.CreateElement("Text", Glb.CATNAME_BASCITOOL, "none");
                eleCurrent.SetInitialSize("main");
                eleCurrent.SetPosition(8, pDown);
                this.ciImg.Add(eleCurrent);
                this.ciImg.SortElement();
                SetStatus(Glb.Status.EditText);
                eleCurrent.ShowHideTextBox("show", ref rchText, this.picMain);
            }

            //determine if mouse over element if eleCurrent=null
            if (eleCurrent == null || eleCurrent.PointOnHandler(pDown) < 0)
            {
                // The current element is kept when the press lands on one of its handles
                // (PointOnHandler >= 0), so a resize or rotate can start. Otherwise the element at
                // the press point, or null, replaces it.
                eleCurrent = ciImg.FindElementByPosition(pDown);
            }

            // A press on empty canvas in any state declared after Glb.Status.Rotate starts a
            // rubber-band selection. Everything is unselected and the rectangle and move offsets
            // are anchored at the press point.
            if (eleCurrent == null && staPresent > Glb.Status.Rotate)
            {
                this.ciImg.UnselectAll();
                SetStatus(Glb.Status.Selecting);

                ciImg.recSelect.Location = pDown;
                ciImg.SetAllMoveOffset(pDown);

            }
            // A right press selects the element under the pointer, if any, and opens the context
            // menu at the press point in screen coordinates. The menu does not open while the Text
            // tool is active.
            if (e.Button == MouseButtons.Right)
            {
                //show menu
                if (eleCurrent != null)
                {
                    ciImg.Select(eleCurrent);
                    SetStatus(Glb.Status.Selected);
                }
                if (staPresent != Glb.Status.DrawText)
                {
                    this.mnuCtx.Show(picMain.PointToScreen(pDown));
                }
            }
            if (staPresent == Glb.Status.Idle)
            {
                // In Idle, a press on an element that is not highlighted only selects it and
                // returns. Dragging or resizing needs a further press once it is Selected.
                if (eleCurrent != null && !this.eleCurrent.blHighlight)
                {
                    ciImg.Select(eleCurrent);
                    SetStatus(Glb.Status.Selected);
                    return;
                }
            }

            if (staPresent == Glb.Status.Selected && this.eleCurrent.blHighlight)
            {
                // With the element already selected, a press on a handle passes the handle index
                // to Glb.SetResizeStatus, which sets staPresent and a cursor for that handle. The
                // cursor goes through a local variable because a property cannot be passed by ref.
                glb_resizeindex = this.eleCurrent.PointOnHandler(pDown);
                if (glb_resizeindex >= 0)
                {
                    Cursor cur = this.picMain.Cursor;
                    Glb.SetResizeStatus(glb_resizeindex, ref staPresent, ref cur);
                    this.picMain.Cursor = cur;
                    this.picMain.Invalidate(true);
                    return;
                }

            }


            if (staPresent == Glb.Status.SelectedGroup || staPresent == Glb.Status.Selected)
            {
                // A left press inside the current selection gives SetAllMoveOffset the press point
                // before MoveOnMain starts, so ciImg.MoveTo in MouseMove has a reference point.
                if (ciImg.PointWithinSelected(pDown) && e.Button == MouseButtons.Left)
                {
                    ciImg.SetAllMoveOffset(pDown);
                    SetStatus(Glb.Status.MoveOnMain);
                }
                // A press on a different, unhighlighted element passes it to ciImg.Select and
                // marks it Selected.
                if (eleCurrent != null && this.eleCurrent.blHighlight == false)
                {
                    ciImg.Select(eleCurrent);
                    SetStatus(Glb.Status.Selected);
                }

            }
            this.picMain.Invalidate(true);
        }

        private void picMain_MouseMove(object sender, MouseEventArgs e)
        {
            // Applies the current drag according to staPresent: resizing the rubber band, moving
            // the selection, updating the cursor over handles, resizing or rotating. Exceptions
            // are logged and swallowed, so a failing step does not end the program while the
            // pointer keeps moving.
            try
            {
                if (staPresent == Glb.Status.Selecting && e.Button == MouseButtons.Left)
                {
                    // Width and height are signed, so dragging up and left from (100,100) to
                    // (60,80) gives a rectangle of -40 by -20.
                    ciImg.recSelect.Width = e.Location.X - pDown.X;
                    ciImg.recSelect.Height = e.Location.Y - pDown.Y;
                }
                if (staPresent == Glb.Status.MoveOnMain)
                {
                    ciImg.MoveTo(e.Location);
                }

                if (staPresent == Glb.Status.Selected)
                {
                    // The cursor is updated only while no button is held. Handles 1 and 5 show
                    // north-south; 3, 7, 10 and 11 show east-west; 0 and 4 show NW-SE; 2 and 6
                    // show NE-SW; 9 shows a hand; a negative result shows the default. For line
                    // elements (blLine), handles 0, 1, 2, 4, 5, 6 and 9 leave the cursor as it
                    // was.
                    if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right && eleCurrent != null)
                    {
                        int result = eleCurrent.PointOnHandler(e.Location);
                        if (result < 0)
                        {
                            picMain.Cursor = Cursors.Default;
                        }
                        else if (result == 1 || result == 5)
                        {
                            if (!eleCurrent.blLine)
                                picMain.Cursor = Cursors.SizeNS;
                        }
                        else if (result == 3 || result == 7)
                        {
                            picMain.Cursor = Cursors.SizeWE;
                        }
                        else if (result == 0 || result == 4)
                        {
                            if (!eleCurrent.blLine)
                                picMain.Cursor = Cursors.SizeNWSE;
                        }
                        else if (result == 2 || result == 6)
                        {
                            if (!eleCurrent.blLine)
                                picMain.Cursor = Cursors.SizeNESW;
                        }
                        else if (result == 9)
                        {
                            if (!eleCurrent.blLine)
                                picMain.Cursor = Cursors.Hand;
                        }
                        else if (result == 10 || result == 11)
                        {
                            picMain.Cursor = Cursors.SizeWE;
                        }
                    }
                }

                // Every state declared up to Resize11 counts as a resize drag. Resize gets the
                // handle index saved at mouse down and a Graphics object that the using block
                // disposes, and the chart is marked unsaved.
                if (staPresent <= Glb.Status.Resize11 && e.Button == MouseButtons.Left)
                {
                    using (Graphics g = picMain.CreateGraphics())
                    {
                        eleCurrent.Resize(glb_resizeindex, e.Location, g);
                    }
                    ciImg.blSaved = false;
                }
                if (staPresent == Glb.Status.Rotate && e.Button == MouseButtons.Left)
                {
                    // The angle returned by the rotate call is shown in txtRotation while the drag
                    // runs, and the chart is marked unsaved.
                    this.txtRotation.Text = Convert.ToString(eleCurrent.RotateByHandler9_new(e.Location));
                    ciImg.blSaved = false;
                }
                picMain.Invalidate(true);
            }
            catch (Exception err)
            {
                Debug.PrintInfo(err.Message);
            }
        }


        private void picMain_MouseUp(object sender, MouseEventArgs e)
        {
            pDown = Point.Empty;
            // SelectByRec runs on every release, but its count is used only when the state is
            // Selecting: 0 gives Idle, 1 gives Selected and more gives SelectedGroup.
            int hwmSelect = ciImg.SelectByRec();
            if (staPresent == Glb.Status.Selecting)
            {
                switch (hwmSelect)
                {
                    case 0:
                        SetStatus(Glb.Status.Idle);
                        break;
                    case 1:
                        SetStatus(Glb.Status.Selected);
                        break;
                    default:
                        SetStatus(Glb.Status.SelectedGroup);
                        break;
                }
            }
            else if (staPresent == Glb.Status.MouseDown)
            {
                SetStatus(Glb.Status.Idle);
            }
            else if (staPresent == Glb.Status.MoveOnMain)
            {
                // After a move the new state follows the number of selected elements in the same
                // way: 0, 1, or more.
                switch (ciImg.HowManySelected())
                {
                    case 0:
                        SetStatus(Glb.Status.Idle);
                        break;
                    case 1:
                        SetStatus(Glb.Status.Selected);
                        break;
                    default:
                        SetStatus(Glb.Status.SelectedGroup);
                        break;
                }
            }
            else if (staPresent <= Glb.Status.Rotate)
            {
                // Any state declared up to Rotate, meaning the resize and rotate drags, returns to
                // Selected.
                SetStatus(Glb.Status.Selected);
            }
            // The pane shows eleCurrent only when the state is Selected. In EditText the boxes are
            // left alone, so they keep the element's values while its text is edited.
            if (eleCurrent == null && staPresent != Glb.Status.Selected)
            {
                EraseProperty("element");
            }
            else
            {
                if (staPresent == Glb.Status.Selected)
                {
                    DispProperty(eleCurrent);
                }
                else if (staPresent != Glb.Status.EditText)
                {
                    EraseProperty("element");
                }
            }
            picMain.Invalidate(true);
        }

        private void picMain_Paint(object sender, PaintEventArgs e)
        {
            // The drawing order sets the stacking: background, grid, elements, watermark, and the
            // rubber band last so it appears above everything else.
            if (ciImg != null)
            {
                ciImg.DrawBg(e.Graphics);
            }
            Glb.DrawGrid(Glb.GRID_DISTANCE, this.picMain, e.Graphics);
            this.ciImg.ShowAllElement(e.Graphics, true);
            this.ciImg.DrawWatermark(e.Graphics);
            if (this.staPresent == Glb.Status.Selecting)
            {
                ciImg.DrawSelectingRectangle(e.Graphics);
            }
        }



        private void xpp0_MouseLeave(object sender, System.EventArgs e)
        {
            // Clears the hover highlight so palette 0 shows no highlighted template after the
            // pointer leaves.
            this.glb_shinningj = -1000;
        }
        #endregion





        #region mouse for works other than panel operation
        private void picMain_Click(object sender, System.EventArgs e)
        {

        }

        private void mnuCtxBringtofront_Click(object sender, System.EventArgs e)
        {
            if (eleCurrent != null)
            {
                ciImg.BringToFront(eleCurrent);
            }
        }

        private void mnuCtxSendtoback_Click(object sender, System.EventArgs e)
        {
            if (eleCurrent != null)
            {
                ciImg.SendToBack(eleCurrent);
            }
        }

        private void mnuCtxEdittext_Click(object sender, System.EventArgs e)
        {
            // Lines (blLine) have no text. For other elements the shared rich text box is shown
            // through ShowHideTextBox, and the next canvas press in EditText hides it again.
            if (eleCurrent == null || eleCurrent.blLine)
            {
                return;
            }
            SetStatus(Glb.Status.EditText);
            eleCurrent.ShowHideTextBox("show", ref rchText, this.picMain);
        }

        private void picMain_DoubleClick(object sender, EventArgs e)
        {
            if (eleCurrent == null)
            {
                return;
            }
            // Unlike the context-menu command, this assigns staPresent directly and does not check
            // blLine, so SetUIStatus does not run here.
            staPresent = Glb.Status.EditText;
            eleCurrent.ShowHideTextBox("show", ref rchText, this.picMain);

        }

        private void mnuCtxDelete_Click(object sender, System.EventArgs e)
        {
            Delete();
        }
        #endregion
        #endregion
        private void tsbText_Click(object sender, System.EventArgs e)
        {
            // With DrawText set, the next left press on the canvas creates a text element at that
            // point.
            SetStatus(Glb.Status.DrawText);
        }


        #region global status change and display

        /*set status and status related elements*/
        public void SetStatus(Glb.Status _sta)
        {
            // Stores the state, then sets the canvas cursor and the checked tool (Arrow, Text or
            // Image) for the states that have one. Other states, such as the resize states, leave
            // the cursor and buttons as they were, and SetUIStatus always runs last.
            staPresent = _sta;
            switch (staPresent)
            {
                case Glb.Status.DrawText:
                    this.picMain.Cursor = Cursors.IBeam;
                    this.tsbArrow.Checked = false;
                    this.tsbText.Checked = true;
                    this.tsbImage.Checked = false;
                    break;
                case Glb.Status.EditText:
                    this.picMain.Cursor = Cursors.Default;
                    break;
                case Glb.Status.Idle:
                    this.picMain.Cursor = Cursors.Default;
                    this.tsbArrow.Checked = true;
                    this.tsbText.Checked = false;
                    this.tsbImage.Checked = false;
                    break;
                case Glb.Status.InsertPicture:
                    this.picMain.Cursor = Cursors.Default;
                    this.tsbArrow.Checked = true;
                    this.tsbText.Checked = false;
                    this.tsbImage.Checked = false;
                    break;
                case Glb.Status.MouseDown:
                    this.picMain.Cursor = Cursors.Default;
                    break;
                case Glb.Status.MoveOnMain:
                    this.picMain.Cursor = Cursors.SizeAll;
                    break;
                case Glb.Status.Selected:
                    this.picMain.Cursor = Cursors.Default;
                    break;
                case Glb.Status.SelectedGroup:
                    this.picMain.Cursor = Cursors.Default;
                    break;
                case Glb.Status.MoveIntoMain:
                    break;

                default:

                    break;
            }
            SetUIStatus();
        }

        //set statuses for UI controls
        public void SetUIStatus()
        {
            // Enables commands from the state and from whether a chart is open. Cut, Copy and
            // Delete are on only in Selected and SelectedGroup, and Edit Text only in Selected.
            // States not listed in the switch keep whatever was set before.
            mnuChartProperty.Enabled = true;

            switch (staPresent)
            {
                case Glb.Status.Idle:
                    mnuFileClose.Enabled = true;
                    mnuCtxCut.Enabled = tsbCut.Enabled = mnuEditCut.Enabled = false;
                    mnuCtxCopy.Enabled = tsbCopy.Enabled = mnuEditCopy.Enabled = false;
                    mnuCtxDelete.Enabled = mnuEditDelete.Enabled = false;
                    mnuCtxEdittext.Enabled = false;
                    break;

                case Glb.Status.Closed:
                    mnuFileClose.Enabled = false;
                    mnuCtxCut.Enabled = tsbCut.Enabled = mnuEditCut.Enabled = false;
                    mnuCtxCopy.Enabled = tsbCopy.Enabled = mnuEditCopy.Enabled = false;
                    mnuCtxDelete.Enabled = mnuEditDelete.Enabled = false;
                    mnuCtxEdittext.Enabled = false;
                    mnuChartProperty.Enabled = false;


                    break;
                case Glb.Status.Selected:
                    mnuFileClose.Enabled = true;
                    mnuCtxCut.Enabled = tsbCut.Enabled = mnuEditCut.Enabled = true;
                    mnuCtxCopy.Enabled = tsbCopy.Enabled = mnuEditCopy.Enabled = true;
                    mnuCtxDelete.Enabled = mnuEditDelete.Enabled = true;
                    mnuCtxEdittext.Enabled = true;
                    break;
                case Glb.Status.SelectedGroup:
                    mnuFileClose.Enabled = true;
                    mnuCtxCut.Enabled = tsbCut.Enabled = mnuEditCut.Enabled = true;
                    mnuCtxCopy.Enabled = tsbCopy.Enabled = mnuEditCopy.Enabled = true;
                    mnuCtxDelete.Enabled = mnuEditDelete.Enabled = true;
                    mnuCtxEdittext.Enabled = false;
                    break;
            }
            // With no chart, paste, select-all, save and the Text and Image tools are off. With a
            // chart, Paste needs a non-empty clipboard list and Save needs unsaved changes; for
            // example, right after a save tsbSave is greyed out.
            if (ciImg == null)
            {
                mnuCtxPaste.Enabled = mnuEditPaste.Enabled = tsbPaste.Enabled = false;
                mnuEditSelectall.Enabled = false;
                tsbSave.Enabled = false;
                tsbText.Enabled = false;
                tsbImage.Enabled = false;
            }
            else
            {
                mnuCtxPaste.Enabled = mnuEditPaste.Enabled = tsbPaste.Enabled = !ciImg.IsEmpty("clipboard");
                mnuCtxSelectall.Enabled = mnuEditSelectall.Enabled = !ciImg.IsEmpty("shown");
                tsbSave.Enabled = !ciImg.blSaved;
                tsbText.Enabled = true;
                tsbImage.Enabled = true;
            }
            // The title shows the name taken from the last open or save, followed by the
            // application name.
            if (strFilename != "")
            {
                this.Text = strFilename + " - " + Glb.NAME_APP;
            }
            else
            {
                this.Text = Glb.NAME_APP;
            }
        }

        #endregion
        private void webBrowser1_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
        {

        }
        private void frmMain_SizeChanged(object sender, EventArgs e)
        {

        }

        private void frmMain_ClientSizeChanged(object sender, EventArgs e)
        {

        }

        private void tsbArrow_Click(object sender, System.EventArgs e)
        {
            SetStatus(Glb.Status.Idle);
        }


        #region UML panel footwork operation
        private void xpp2_MouseDown(object sender, MouseEventArgs e)
        {
            // Same as xpp0_MouseDown for the UML palette: ignores caption presses, then creates an
            // element from the template that was hit.
            if (e.Y <= xpp2.CaptionHeight + 5)
            {
                return;
            }
            if (staPresent == Glb.Status.Closed)
            {
                return;
            }

            ElementModel element = ecl.GetElementByPositionOnPanel(new PointF(e.X, e.Y), emPanel[this.glb_idxcurrpanel]);
            if (element != null)
            {
                this.SetStatus(Glb.Status.MoveIntoMain);
                eleCurrent = Glb.CreateElement(element.strName, element.strCategory, element.imgIndicator);
            }
        }

        private void xpp2_MouseUp(object sender, MouseEventArgs e)
        {
            // Same drop logic as xpp0_MouseUp: the panel point is mapped into canvas coordinates
            // and the element is added only inside the canvas.
            if (staPresent != Glb.Status.MoveIntoMain)
            {
                return;
            }
            Point pScreen = this.xpp2.PointToScreen(e.Location);

            Point pPicOnUp = this.picMain.PointToClient(pScreen);

            if (this.picMain.ClientRectangle.Contains(pPicOnUp))
            {
                eleCurrent.SetInitialSize("main");
                eleCurrent.SetPosition(8, pPicOnUp);
                ciImg.Add(eleCurrent);
                ciImg.SortElement();
                SetStatus(Glb.Status.Selected);
            }
            else
                SetStatus(Glb.Status.Idle);
            DispProperty(eleCurrent);
            picMain.Invalidate(true);
        }
        #endregion

        private void mnuHelpAbout_Click(object sender, System.EventArgs e)
        {
            // A modeless form that the user closes is disposed, so a new About window is created
            // before it is shown again.
            if (wndAbout.IsDisposed)
            {
                wndAbout = new frmAbout();
            }
            if (wndAbout == null)
            {
                wndAbout = new frmAbout();
            }
            wndAbout.Show();

        }


        #region  timer
        /// <summary>
        /// refresh the ad and check for a newer version once
        /// </summary>
        private void tmAd_Tick(object sender, System.EventArgs e)
        {
            // The designer sets the interval to 15000 ms. Tick 1 does nothing. From tick 2 on, an
            // interval below 300000 ms becomes 60000, a new ad page is loaded on a background
            // thread, and on tick 2 only the version check runs. The first refresh therefore comes
            // about 30 s after the timer starts, then every 60 s.
            glbTmTick++;
            if (glbTmTick <= 1)
            {
                return;
            }
            else
            {
                if (tmAd.Interval < 300000)
                {
                    tmAd.Interval = 60000;
                }
                Thread thrQuery = new Thread(new ThreadStart(GetAd));
                thrQuery.IsBackground = true;
                thrQuery.Start();
                if (glbTmTick == 2)
                {
                    if (this.glbLatestver == "none")
                    {
                        Query4Version();
                    }
                }
            }
        }
        #endregion



        #endregion
        #region properties form related

        #region invoke forms
        private void mnuChartProperty_Click(object sender, EventArgs e)
        {
            // A new property form is created if the last one was disposed. ShowDialog then blocks
            // until it closes.
            if (this.wndProperty.IsDisposed)
            {
                this.wndProperty = new frmProperty(this);
            }
            if (wndProperty == null)
            {
                this.wndProperty = new frmProperty(this);
            }
            wndProperty.ShowDialog();
        }


        #endregion

        /* chart operation*/
        /// <summary>
        /// delete all current chart data and build new one
        /// </summary>
        /// <param name="_w"></param>
        /// <param name="_h"></param>
        public void NewChart(int _w, int _h)
        {
            // Replaces the chart without prompting. Callers run CloseChart first and call this
            // only when ciImg came back null.
            this.ciImg = new ChartImage(_w, _h);
            this.eleCurrent = null;

            // The canvas, shadow and spacer boxes share the chart size. For example, NewChart(800,
            // 600) makes all three 800x600 and shows them.
            this.picMain.Width = picShadow.Width = picSpace.Width = _w;
            this.picMain.Height = picShadow.Height = picSpace.Height = _h;

            this.picMain.Visible = true;
            picSpace.Visible = true;
            picShadow.Visible = true;

            SetStatus(Glb.Status.Idle);
            // Writing the size boxes raises their TextChanged handlers, which pass the same size
            // to TrimChart again.
            DispProperty(this.ciImg);

        }
        public void OpenChart()
        {
            // OpeningChart tells openFileDialog1_FileOk to load a chart rather than insert a
            // picture. The load happens inside FileOk, and if the dialog is cancelled the state
            // falls back to Closed or Idle depending on whether a chart is still open.
            this.SetStatus(Glb.Status.OpeningChart);
            openFileDialog1.Filter = "Smarcha Files|*.smc|All Files|*.*";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                SetStatus(ciImg == null ? Glb.Status.Closed : Glb.Status.Idle);
            }
            return;

        }

        /// <summary>
        /// if not saved prompt to save current one, then close current chart 
        /// and set related objects and variables
        /// </summary>
        /// 
        public void CloseChart()
        {
            // The result is reported through ciImg: null after a close, and unchanged after Cancel
            // or an abandoned save. New and Open test that. Closing is set before asking, so
            // saveFileDialog1_FileOk knows to discard the chart after a successful save.
            if (ciImg == null)
            {
                return;
            }
            Glb.Status staBefore = staPresent;
            SetStatus(Glb.Status.Closing);
            if (!ciImg.blSaved)
            {
                // Yes shows the save dialog and the close finishes in its FileOk handler. No
                // discards the chart at once. Cancel restores the earlier state and leaves the
                // chart open.
                DialogResult dr1 = MessageBox.Show("Save changes before closing?", "Reminder!", MessageBoxButtons.YesNoCancel);
                if (dr1 == DialogResult.Yes)
                {
                    //save process& close
                    saveFileDialog1.ShowDialog();
                }
                else if (dr1 == DialogResult.No)
                {
                    //close
                    ciImg = null;
                    picMain.Visible = false;
                    picSpace.Visible = false;
                    picShadow.Visible = false;
                    strFilename = strFilepath = "";
                    SetStatus(Glb.Status.Closed);
                }
                else if (dr1 == DialogResult.Cancel)
                {
                    SetStatus(staBefore);
                    return;
                }
            }
            else
            {
                ciImg = null;
                picMain.Visible = false;
                picSpace.Visible = false;
                picShadow.Visible = false;
                strFilename = strFilepath = "";
                SetStatus(Glb.Status.Closed);
            }
            if (ciImg != null)
            {
                // the save was cancelled or failed, so the chart stays open
                SetStatus(staBefore);
            }
            // With ciImg null this clears both the image and element groups of the property pane.
            DispProperty(ciImg);
        }
        public void SaveChart()
        {
            // Does nothing when no chart is open.
            if (ciImg == null)
            {
                return;
            }
            // Without a path, the Save As dialog takes over and its FileOk handler does the
            // writing.
            if (strFilepath == "")
            {
                saveFileDialog1.ShowDialog();
                return;
            }
            // With a known path the file is overwritten in place, and SetUIStatus refreshes the
            // save button from blSaved.
            ciImg.Save(strFilepath);
            SetUIStatus();
        }
        public void TrimChart(int _w, int _h, ChartImage _ci)
        {
            // Changes only the chart's stored size, then resizes the three canvas boxes to match.
            // The property pane calls this only after both boxes parse as positive integers.
            _ci.fWidth = _w;
            _ci.fHeight = _h;
            //update controls
            this.picMain.Width = this.picSpace.Width = this.picShadow.Width = _ci.fWidth;
            this.picMain.Height = this.picSpace.Height = this.picShadow.Height = _ci.fHeight;
        }
        private void mnuFileClose_Click(object sender, System.EventArgs e)
        {
            CloseChart();
        }
        private void mnuFileNew_Click(object sender, System.EventArgs e)
        {
            // New closes first. If that close is cancelled, ciImg is still set and no new chart is
            // made.
            CloseChart();
            if (ciImg == null)
                NewChart(Glb.PIC_WIDTH, Glb.PIC_HEIGHT);
        }
        #endregion

        public void SetMenuStatus()
        {
        }



        #region xp localized panel responses

        private void xpp1_MouseDown(object sender, MouseEventArgs e)
        {
            // Same as xpp0_MouseDown for the flowchart palette.
            if (e.Y <= xpp1.CaptionHeight + 5)
            {
                return;
            }
            if (staPresent == Glb.Status.Closed)
            {
                return;
            }

            ElementModel element = ecl.GetElementByPositionOnPanel(new PointF(e.X, e.Y), emPanel[glb_idxcurrpanel]);
            if (element != null)
            {
                SetStatus(Glb.Status.MoveIntoMain);
                eleCurrent = Glb.CreateElement(element.strName, element.strCategory, element.imgIndicator);
            }
        }

        private void xpp1_MouseUp(object sender, MouseEventArgs e)
        {
            // Same drop logic as xpp0_MouseUp for the flowchart palette.
            if (staPresent != Glb.Status.MoveIntoMain)
            {
                return;
            }

            if (staPresent == Glb.Status.Closed)
            {
                return;
            }
            Point pScreen = this.xpp1.PointToScreen(e.Location);

            Point pPicOnUp = this.picMain.PointToClient(pScreen);

            if (this.picMain.ClientRectangle.Contains(pPicOnUp))
            {
                eleCurrent.SetInitialSize("main");
                eleCurrent.SetPosition(8, pPicOnUp);
                ciImg.Add(eleCurrent);
                ciImg.SortElement();
                SetStatus(Glb.Status.Selected);

            }
            else
            {
                SetStatus(Glb.Status.Idle);
            }
            DispProperty(eleCurrent);
            picMain.Invalidate(true);
        }
        #endregion

        private void mnuFileSave_Click(object sender, EventArgs e)
        {
            // Goes through SaveChart, so a chart that has never been saved asks for a name.
            SaveChart();
        }

        private void toolStripOp_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
        }

        private void tsbOpen_Click(object sender, EventArgs e)
        {
            // Only a chart with shown elements is closed first. An empty chart is not closed here;
            // a successful load in FileOk replaces ciImg. If the close was cancelled, ciImg
            // survives and the open is abandoned.
            if (ciImg != null && !ciImg.IsEmpty("shown"))
            {
                CloseChart();
                if (ciImg != null)
                    return;
            }
            OpenChart();
        }

        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            //create a new chart and load pic
            try
            {
                // One dialog serves two commands, and staPresent chooses between them. For
                // OpeningChart, the file is read through misc.LoadSmcSoap into a new ChartImage
                // and the canvas boxes take its size. The saved path is the full name, while the
                // title uses SafeFileName, the name without folders.
                if (staPresent == Glb.Status.OpeningChart)
                {
                    ciImg = new ChartImage(misc.LoadSmcSoap(openFileDialog1.FileName));
                    strFilepath = openFileDialog1.FileName;
                    strFilename = openFileDialog1.SafeFileName;

                    this.picMain.Width = picSpace.Width = picShadow.Width = ciImg.fWidth;
                    this.picMain.Height = picSpace.Height = picShadow.Height = ciImg.fHeight;
                    this.picMain.Visible = true;
                }
                // For InsertPicture, an element built from the image file is sized to the image
                // and positioned through SetPosition(8, ...) at (picMain.Width/2,
                // picMain.Height/2), for example (400, 300) on an 800x600 canvas, then added.
                if (staPresent == Glb.Status.InsertPicture)
                {
                    string strFile = openFileDialog1.FileName;
                    eleCurrent = new ElementModel("pic", "Network", strFile);
                    this.eleCurrent.SetSize(eleCurrent.imgSelf.Width, eleCurrent.imgSelf.Height);
                    this.eleCurrent.SetPosition(8, new Point(this.picMain.Width / 2, this.picMain.Height / 2));
                    this.ciImg.Add(eleCurrent);
                    this.ciImg.SortElement();
                }
                SetStatus(Glb.Status.Idle);
                DispProperty(ciImg);
            }
            catch (Exception err)
            {
                // Any failure is logged and shown in a message box. The state then becomes Closed
                // or Idle, depending on whether a chart is still open.
                Debug.PrintInfo(err.Message);
                MessageBox.Show("Cannot open " + openFileDialog1.FileName + "!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SetStatus(ciImg == null ? Glb.Status.Closed : Glb.Status.Idle);
            }

        }
        #region callback for launch event
        private void mnuViewToolbar_Click(object sender, EventArgs e)
        {
            // Visibility flips first and the menu check copies the new value, so the two cannot
            // drift apart.
            toolStripContainer1.Visible = !toolStripContainer1.Visible;
            this.mnuViewToolbar.Checked = toolStripContainer1.Visible;
        }

        private void mnuViewStatusbar_Click(object sender, EventArgs e)
        {
            // Same toggle for the status bar, with the check following the new visibility.
            statusStrip1.Visible = !statusStrip1.Visible;
            this.mnuViewStatusbar.Checked = statusStrip1.Visible;
        }

        private void mnuEditSelectall_Click(object sender, EventArgs e)
        {
            SelectAll();
        }

        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            SaveChart();
        }

        private void mnuHelpRegister_Click(object sender, EventArgs e)
        {
        }

        private void mnuEditCut_Click(object sender, EventArgs e)
        {
            Cut();
        }

        private void mnuEditCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }

        private void mnuEditPaste_Click(object sender, EventArgs e)
        {
            Paste();
        }

        private void mnuCtxCut_Click(object sender, EventArgs e)
        {
            Cut();
        }

        /// <summary>
        /// cut selected elements from canvas
        /// </summary>
        public void Cut()
        {
            // Cut does not change staPresent. SetUIStatus afterwards enables Paste now that the
            // clipboard list has content.
            ciImg.Cut();
            picMain.Invalidate();
            SetUIStatus();
        }

        ///<summary>
        /// copy all selected elements
        /// </summary>
        public void Copy()
        {
            // Copies the selected elements and enables Paste without changing the selection or the
            // state.
            ciImg.Copy();
            picMain.Invalidate();
            SetUIStatus();
        }
        /// <summary>
        /// paste into canvas, if only one, select it
        /// </summary>
        public void Paste()
        {
            // Paste returns the number of elements pasted: 1 gives Selected, 2 or more gives
            // SelectedGroup, and 0 returns to Idle. SetStatus already calls SetUIStatus.
            int result = ciImg.Paste();
            if (result == 1)
                SetStatus(Glb.Status.Selected);
            else if (result >= 2)
                SetStatus(Glb.Status.SelectedGroup);
            else
                SetStatus(Glb.Status.Idle);
            picMain.Invalidate();
        }

        /// <summary>
        /// Delete all selected elements
        /// </summary>
        public void Delete()
        {
            // Removes every selected element from ciImg, then refreshes command availability.
            // Nothing happens when no chart is open.
            if (ciImg != null)
            {
                ciImg.DeleteSelected();
                picMain.Invalidate();
                SetUIStatus();
            }
        }
        /// <summary>
        /// select all elements on the picCanvas
        /// </summary>
        public void SelectAll()
        {
            // With 0 elements the state is left as it was; 1 gives Selected and 2 or more give
            // SelectedGroup. SetUIStatus runs at the end in every case.
            int result = ciImg.SelectAll();
            if (result == 1)
            {
                SetStatus(Glb.Status.Selected);
            }
            if (result >= 2)
            {
                SetStatus(Glb.Status.SelectedGroup);
            }
            picMain.Invalidate();
            SetUIStatus();
        }

        private void mnuEditDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void mnuCtxSelectall_Click(object sender, EventArgs e)
        {
            SelectAll();
        }

        private void mnuCtxCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }

        private void mnuCtxPaste_Click(object sender, EventArgs e)
        {
            Paste();
        }

        private void tsbNew_Click(object sender, EventArgs e)
        {
            CloseChart();
            if (ciImg == null)
                NewChart(Glb.PIC_WIDTH, Glb.PIC_HEIGHT);
        }

        private void mnuFileOpen_Click(object sender, EventArgs e)
        {
            // Same close-then-open sequence as tsbOpen_Click.
            if (ciImg != null && !ciImg.IsEmpty("shown"))
            {
                CloseChart();
                if (ciImg != null)
                    return;
            }
            OpenChart();
        }


        #endregion

        private void mnuHelpOnline_Click(object sender, EventArgs e)
        {
            // Process.Start passes the address to the shell, which opens it with the default
            // handler.
            System.Diagnostics.Process.Start(Glb.URL_ORDERPAGE);
        }

        private void picMain_MouseLeave(object sender, EventArgs e)
        {
            // Clears the status label when the pointer leaves the canvas.
            this.tssLabel.Text = "";
        }



        #region property form gui
        #region display UI on main frm

        private void label9_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region display property of ChartImage, Element, and route into form if the type matches
        #region display properties


        public void DispProperty(ChartImage _ci)
        {
            // Fills the image group from the chart; a null chart clears both groups instead.
            // Setting the size boxes raises their TextChanged handlers, which apply the same size
            // through TrimChart.
            if (_ci == null)
            {
                EraseProperty("image");
                EraseProperty("element");
                return;
            }
            this.txtImageWidth.Text = Convert.ToString(_ci.fWidth);
            this.txtImageHeight.Text = Convert.ToString(_ci.fHeight);
            this.lblImageColor.BackColor = _ci.clrBg;
        }
        public void EraseProperty(string _which)
        {
            // Clears one group by key, "image" or "element"; any other string does nothing.
            if (_which == "image")
            {
                this.txtImageHeight.Text = "";
                this.txtImageWidth.Text = "";
                this.lblImageColor.BackColor = System.Drawing.Color.White;
            }
            if (_which == "element")
            {
                this.txtW.Text = "";
                this.txtH.Text = "";
                this.txtX.Text = "";
                this.txtY.Text = "";
                this.lblElementBegin.BackColor = System.Drawing.Color.White;
                this.lblElementEnd.BackColor = System.Drawing.Color.White;
                this.lblElementMain.BackColor = System.Drawing.Color.White;
                this.txtElementWeight.Text = "";
                // The font controls fall back to Glb.FONT_FAMILY and Glb.FONT_SIZE.
                // FindStringExact returns -1 when the text is not in the list, which clears the
                // selection. A change of SelectedIndex also raises SelectedIndexChanged, so the
                // font handlers run with the new item.
                this.tsDDBFont.SelectedIndex = this.tsDDBFont.FindStringExact(Glb.FONT_FAMILY);
                this.tsDDBSize.SelectedIndex = this.tsDDBSize.FindStringExact(Glb.FONT_SIZE.ToString());
                this.tsbBold.Checked = false;
                this.tsbItalic.Checked = false;
                this.tsbUnderline.Checked = false;
            }
        }
        public void DispProperty(ElementModel _em)
        {
            try
            {
                if (_em != null)
                {
                    // Displaying stays set while the boxes are filled, so the size and position
                    // handlers return at once. The finally block resets it to Idle on every path.
                    this.enuStatusDisplayProperty = Glb.StatusDisplayProperty.Displaying;
                    // Sizes and positions are shown as whole numbers. Convert.ToInt32 rounds half
                    // to even, so a width of 120.6 shows as 121 and 2.5 shows as 2.
                    this.txtW.Text = Convert.ToInt32(_em.fWidth).ToString();
                    this.txtH.Text = Convert.ToInt32(_em.fHeight).ToString();
                    this.txtX.Text = Convert.ToInt32(_em.pPos[0].X).ToString();
                    this.txtY.Text = Convert.ToInt32(_em.pPos[0].Y).ToString();
                    this.lblElementBegin.BackColor = _em.clrBrhMainLight;
                    this.lblElementEnd.BackColor = _em.clrBrhMainDark;
                    this.lblElementMain.BackColor = _em.clrPenMain;
                    this.txtElementWeight.Text = _em.iLineThicknessMain.ToString();
                    // Selecting font, size and style here raises the toolbar SelectedIndexChanged
                    // handlers, the same as a user choice would.
                    this.tsDDBFont.SelectedIndex = this.tsDDBFont.FindStringExact(_em.fntFont.FontFamily.Name);
                    this.tsDDBSize.SelectedIndex = this.tsDDBSize.FindStringExact(_em.fntFont.Size.ToString());
                    this.tsbBold.Checked = _em.fntFont.Bold;
                    this.tsbItalic.Checked = _em.fntFont.Italic;
                    this.tsbUnderline.Checked = _em.fntFont.Underline;
                    this.enuStatusDisplayProperty = Glb.StatusDisplayProperty.Idle;



                }
                else
                {
                    EraseProperty("element");
                }
            }
            catch (Exception err)
            {
                this.enuStatusDisplayProperty = Glb.StatusDisplayProperty.Idle;
                Debug.PrintInfo(err.Message);
            }
            finally
            {
                this.enuStatusDisplayProperty = Glb.StatusDisplayProperty.Idle;
            }
        }
        # endregion

        private void lblImageColor_Click(object sender, EventArgs e)
        {

            if (ciImg == null)
            {
                return;
            }
            // The dialog's result is not checked. Cancel leaves the preset colour, which is the
            // chart's current one, so nothing visibly changes.
            clrDlg.Color = ciImg.clrBg;
            clrDlg.ShowDialog();
            ciImg.clrBg = lblImageColor.BackColor = clrDlg.Color;
            picMain.Invalidate();
        }

        private void lblElementBegin_Click(object sender, EventArgs e)
        {
            if (eleCurrent == null)
            {
                return;
            }
            // Same pattern for eleCurrent's light brush colour: the dialog starts from the current
            // value and the label mirrors the result.
            clrDlg.Color = eleCurrent.clrBrhMainLight;
            clrDlg.ShowDialog();
            eleCurrent.clrBrhMainLight = lblElementBegin.BackColor = clrDlg.Color;
            picMain.Invalidate();
        }

        private void lblElementEnd_Click(object sender, EventArgs e)
        {
            if (eleCurrent == null)
            {
                return;
            }
            // Same pattern for eleCurrent's dark brush colour.
            clrDlg.Color = eleCurrent.clrBrhMainDark;
            clrDlg.ShowDialog();
            eleCurrent.clrBrhMainDark = lblElementEnd.BackColor = clrDlg.Color;
            picMain.Invalidate();
        }

        private void lblElementMain_Click(object sender, EventArgs e)
        {
            if (eleCurrent == null)
            {
                return;
            }
            clrDlg.Color = eleCurrent.clrPenMain;
            clrDlg.ShowDialog();
            // The line colour goes through SetLineColor rather than a direct field write; the
            // label then shows the chosen colour.
            eleCurrent.SetLineColor(clrDlg.Color);
            lblElementMain.BackColor = clrDlg.Color;
            picMain.Invalidate();
        }

        private void txtElementWeight_TextChanged(object sender, EventArgs e)
        {
            if (eleCurrent == null)
            {
                return;
            }
            int weight = 3;
            try
            {
                // Text that does not parse, or that is zero or negative, leaves the thickness
                // unchanged. For example, "4" sets 4, while "" or "abc" throws inside the try and
                // is ignored.
                weight = Convert.ToInt32(txtElementWeight.Text);
                if (weight <= 0)
                {
                    return;
                }
                eleCurrent.SetLineThickness(weight);
            }
            catch (Exception)
            {
            }
            picMain.Invalidate();
        }

        private void mnuViewProperty_Click(object sender, EventArgs e)
        {
            // Shows or hides the property pane and keeps the menu check equal to its visibility.
            xPanderPanelList2.Visible = !xPanderPanelList2.Visible;

            this.mnuViewProperty.Checked = xPanderPanelList2.Visible;
        }


        #region property edit callbacks
        /*displayed chart in property frm*/
        private void txtImageWidth_TextChanged(object sender, EventArgs e)
        {
            if (ciImg == null)
            {
                return;
            }
            try
            {
                // Both boxes are parsed on every change to either one, and the chart is resized
                // only when both hold positive integers. Typing "900" into the width box applies
                // widths of 9, then 90, then 900 in turn.
                int w = Convert.ToInt32(txtImageWidth.Text);
                int h = Convert.ToInt32(txtImageHeight.Text);
                if (w <= 0 || h <= 0)
                {
                    return;
                }
                TrimChart(w, h, ciImg);

            }
            catch (Exception err)
            {
                Debug.PrintInfo("Error! " + err.Message);
            }
        }

        private void txtImageHeight_TextChanged(object sender, EventArgs e)
        {
            if (ciImg == null)
            {
                return;
            }
            try
            {
                // Same rule as the width handler: both boxes must hold positive integers before
                // TrimChart runs.
                int w = Convert.ToInt32(txtImageWidth.Text);
                int h = Convert.ToInt32(txtImageHeight.Text);
                if (w <= 0 || h <= 0)
                {
                    return;
                }

                TrimChart(w, h, ciImg);
            }
            catch (Exception err)
            {
                Debug.PrintInfo("Error! " + err.Message);
            }
        }

        private void txtW_TextChanged(object sender, EventArgs e)
        {
            EditElementSize("x");
        }

        private void txtH_TextChanged(object sender, EventArgs e)
        {
            EditElementSize("y");
        }
        public void EditElementSize(string _which)
        {
            // The key names the box that was edited. "x" takes the width from txtW and keeps the
            // element's height; any other key takes the height from txtH and keeps the width.
            // Values of zero or less, and text that does not parse, are ignored.
            if (this.enuStatusDisplayProperty == Glb.StatusDisplayProperty.Displaying)
            {
                return;
            }
            if (eleCurrent == null)
            {
                return;
            }
            try
            {
                float tmpw;
                float tmph;
                if (_which == "x")
                {
                    tmpw = Convert.ToSingle(txtW.Text);
                    if (tmpw <= 0) return;
                    tmph = eleCurrent.fHeight;
                }
                else
                {
                    tmph = Convert.ToSingle(txtH.Text);
                    if (tmph <= 0) return;
                    tmpw = eleCurrent.fWidth;
                }
                // After SetSize, SetPosition(0, pPos[0]) applies the element's own first point
                // again, and SetRegionAndHandler is called before the repaint, in that order.
                eleCurrent.SetSize(tmpw, tmph);
                eleCurrent.SetPosition(0, eleCurrent.pPos[0]);
                eleCurrent.SetRegionAndHandler();
                picMain.Invalidate();
            }
            catch (Exception err)
            {
                Debug.PrintInfo("Error! " + err.Message);
            }
        }

        public void EditElementPos(string _which)
        {
            if (this.enuStatusDisplayProperty == Glb.StatusDisplayProperty.Displaying)
            {
                return;
            }
            if (eleCurrent == null)
            {
                return;
            }
            // An empty box is skipped rather than parsed, so clearing a field to retype it does
            // not move the element.
            if (txtX.Text == "" || txtY.Text == "")
            {
                return;
            }
            // The offset between pPos[0] and pPos[8] is taken before the move, and MoveTo receives
            // the typed point shifted by it. For example, with pPos[0]=(10,20) and pPos[8]=(60,45)
            // the offset is (-50,-25), so typing X=30 gives p=(30,20) and MoveTo((80,45)).
            eleCurrent.fOffsetX = eleCurrent.pPos[0].X - eleCurrent.pPos[8].X;
            eleCurrent.fOffsetY = eleCurrent.pPos[0].Y - eleCurrent.pPos[8].Y;

            try
            {
                float tmp;
                PointF p;
                if (_which == "x")
                {
                    tmp = Convert.ToSingle(txtX.Text);
                    p = new PointF(tmp, eleCurrent.pPos[0].Y);
                }
                else
                {
                    tmp = Convert.ToSingle(txtY.Text);
                    p = new PointF(eleCurrent.pPos[0].X, tmp);
                }
                // Zero or negative coordinates are ignored, so an element cannot be placed at or
                // left of x=0, or at or above y=0, through the boxes.
                if (tmp <= 0) return;

                PointF newp = new PointF(p.X - eleCurrent.fOffsetX, p.Y - eleCurrent.fOffsetY);
                eleCurrent.MoveTo(newp);
                picMain.Invalidate();
            }
            catch (Exception err)
            {
                Debug.PrintInfo("Error! " + err.Message);
            }
        }

        private void txtX_TextChanged(object sender, EventArgs e)
        {
            EditElementPos("x");
        }

        private void txtY_TextChanged(object sender, EventArgs e)
        {
            EditElementPos("y");
        }
        #endregion
        private void txtElementWeight_Validating(object sender, CancelEventArgs e)
        {

        }
        #endregion
        #endregion
        private void transparentRichTextBox1_TextChanged(object sender, EventArgs e)
        {

        }
        #endregion

        private void xpp2_MouseMove(object sender, MouseEventArgs e)
        {
            // Same hover tracking as xpp0_MouseMove for the UML row.
            if (this.glb_idxcurrpanel != 2)
            {
                return;
            }
            if (staPresent == Glb.Status.Closed)
            {
                return;
            }
            if (staPresent == Glb.Status.MoveIntoMain)
            {
                glb_shinningj = -1000;
                return;
            }
            this.glb_shinningj = this.ecl.MouseOverElement(e.Location, emPanel[this.glb_idxcurrpanel]);

            this.xpp2.Invalidate(true);



        }

        private void tsDDBFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies the chosen family through ciImg.SetFont. The handler also runs when code
            // changes SelectedIndex, as in DispProperty and EraseProperty.
            if (ciImg != null && tsDDBFont.SelectedItem != null)
            {
                ciImg.SetFont(tsDDBFont.SelectedItem.ToString());
            }
            picMain.Invalidate();
        }

        private void tsDDBSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The item text is converted with Convert.ToInt32, so "12" gives 12. The result goes
            // through the integer overload of SetFont.
            if (ciImg != null && tsDDBSize.SelectedItem != null)
            {
                ciImg.SetFont(Convert.ToInt32(tsDDBSize.SelectedItem.ToString()));
            }

            picMain.Invalidate();
        }

        private void tsbFontColor_DropDownOpened(object sender, EventArgs e)
        {


        }

        private void tsbFontColor_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            MessageBox.Show("adfa");

        }


        private void tsbFontColor_Click(object sender, EventArgs e)
        {
            // Applies the colour only when the dialog returns OK and a chart is open; the canvas
            // is repainted either way.
            if (clrDlg.ShowDialog() == DialogResult.OK && ciImg != null)
            {
                ciImg.SetFontColor(clrDlg.Color);
            }
            picMain.Invalidate();
        }
        #region font format ctrl
        private void tsbBold_Click(object sender, EventArgs e)
        {
            if (ciImg != null)
            {
                // The toolbar check decides the action. It is flipped first, then the style is
                // added if it became checked and removed otherwise. DispProperty sets the check
                // from the element's font, so the next click toggles relative to that.
                tsbBold.Checked = !tsbBold.Checked;
                if (tsbBold.Checked)
                {
                    ciImg.SetFontStyle(FontStyle.Bold, "add");
                }
                else
                {
                    ciImg.SetFontStyle(FontStyle.Bold, "remove");
                }
            }
            picMain.Invalidate();
        }

        private void tsbItalic_Click(object sender, EventArgs e)
        {
            if (ciImg != null)
            {
                // Same toggle as bold, for italic.
                tsbItalic.Checked = !tsbItalic.Checked;
                if (tsbItalic.Checked)
                {
                    ciImg.SetFontStyle(FontStyle.Italic, "add");
                }
                else
                {
                    ciImg.SetFontStyle(FontStyle.Italic, "remove");
                }
            }
            picMain.Invalidate();


        }

        private void tsbUnderline_Click(object sender, EventArgs e)
        {
            if (ciImg != null)
            {
                // Same toggle as bold, for underline.
                tsbUnderline.Checked = !tsbUnderline.Checked;
                if (tsbUnderline.Checked)
                {
                    ciImg.SetFontStyle(FontStyle.Underline, "add");
                }
                else
                {
                    ciImg.SetFontStyle(FontStyle.Underline, "remove");
                }
            }
            picMain.Invalidate();

        }
        #endregion

        private void tsbImage_Click(object sender, EventArgs e)
        {
            InsertPicture();


        }

        public void InsertPicture()
        {
            // InsertPicture is set before the dialog opens so that openFileDialog1_FileOk inserts
            // an image. The filter is replaced here, and OpenChart sets its own filter each time,
            // so neither command sees the other's filter.
            SetStatus(Glb.Status.InsertPicture);
            openFileDialog1.Filter = "JPEG Files|*.jpg|Bitmap Files|*.bmp|Gif Files|*.gif|PNG Files|*.png|All Files|*.*";
            openFileDialog1.ShowDialog();
        }

        private void tsbCut_Click(object sender, EventArgs e)
        {
            Cut();
        }

        private void tsbCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }

        private void tsbPaste_Click(object sender, EventArgs e)
        {
            Paste();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the form's controls and reads every localizable property from the resource
        /// manager for the current UI culture; this is why the constructor sets the culture before
        /// calling it. It also attaches every event handler above, including the palette panels'
        /// Paint, mouse and CaptionClick handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStripOp = new System.Windows.Forms.ToolStrip();
            this.tsbArrow = new System.Windows.Forms.ToolStripButton();
            this.tsbText = new System.Windows.Forms.ToolStripButton();
            this.tsbImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripFile = new System.Windows.Forms.ToolStrip();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCut = new System.Windows.Forms.ToolStripButton();
            this.tsbCopy = new System.Windows.Forms.ToolStripButton();
            this.tsbPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripFont = new System.Windows.Forms.ToolStrip();
            this.tsDDBFont = new System.Windows.Forms.ToolStripComboBox();
            this.tsDDBSize = new System.Windows.Forms.ToolStripComboBox();
            this.tsbBold = new System.Windows.Forms.ToolStripButton();
            this.tsbItalic = new System.Windows.Forms.ToolStripButton();
            this.tsbUnderline = new System.Windows.Forms.ToolStripButton();
            this.tsbFontColor = new System.Windows.Forms.ToolStripSplitButton();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSaveas = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditSelectall = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewStatusbar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChartProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTool = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolLanCn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolLanEn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tslLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rchText = new System.Windows.Forms.RichTextBox();
            this.picMain = new PictureBoxBuffered.PictureBoxBuffered();
            this.picShadow = new System.Windows.Forms.PictureBox();
            this.picSpace = new System.Windows.Forms.PictureBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.mnuCtx = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCtxCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCtxCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCtxPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCtxDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCtxSelectall = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCtxEdittext = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCtxBringtofront = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCtxSendtoback = new System.Windows.Forms.ToolStripMenuItem();
            this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmAd = new System.Windows.Forms.Timer(this.components);
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.clrDlg = new System.Windows.Forms.ColorDialog();
            this.xPanderPanelList2 = new BSE.Windows.Forms.XPanderPanelList();
            this.xppRight0 = new BSE.Windows.Forms.XPanderPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtY = new System.Windows.Forms.TextBox();
            this.lblElementMain = new System.Windows.Forms.Label();
            this.lblElementBegin = new System.Windows.Forms.Label();
            this.txtElementWeight = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtRotation = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblElementEnd = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtX = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtH = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtW = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtImageWidth = new System.Windows.Forms.TextBox();
            this.lblImageColor = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtImageHeight = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.xPanderPanelList1 = new BSE.Windows.Forms.XPanderPanelList();
            this.xpp0 = new BSE.Windows.Forms.XPanderPanel();
            this.xpp1 = new BSE.Windows.Forms.XPanderPanel();
            this.xpp2 = new BSE.Windows.Forms.XPanderPanel();
            this.xpp3 = new BSE.Windows.Forms.XPanderPanel();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStripOp.SuspendLayout();
            this.toolStripFile.SuspendLayout();
            this.toolStripFont.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShadow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpace)).BeginInit();
            this.mnuCtx.SuspendLayout();
            this.xPanderPanelList2.SuspendLayout();
            this.xppRight0.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.xPanderPanelList1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            this.toolStripContainer1.ContentPanel.AllowDrop = true;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.toolStripOp);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.toolStripFile);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.toolStripFont);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            resources.ApplyResources(this.toolStripContainer1.TopToolStripPanel, "toolStripContainer1.TopToolStripPanel");
            this.toolStripContainer1.TopToolStripPanelVisible = false;
            // 
            // toolStripOp
            // 
            this.toolStripOp.AllowDrop = true;
            resources.ApplyResources(this.toolStripOp, "toolStripOp");
            this.toolStripOp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbArrow,
            this.tsbText,
            this.tsbImage});
            this.toolStripOp.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripOp.Name = "toolStripOp";
            this.toolStripOp.Stretch = true;
            this.toolStripOp.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripOp_ItemClicked);
            // 
            // tsbArrow
            // 
            this.tsbArrow.Checked = true;
            this.tsbArrow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbArrow, "tsbArrow");
            this.tsbArrow.Name = "tsbArrow";
            this.tsbArrow.Click += new System.EventHandler(this.tsbArrow_Click);
            // 
            // tsbText
            // 
            this.tsbText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbText, "tsbText");
            this.tsbText.Name = "tsbText";
            this.tsbText.Click += new System.EventHandler(this.tsbText_Click);
            // 
            // tsbImage
            // 
            this.tsbImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbImage, "tsbImage");
            this.tsbImage.Name = "tsbImage";
            this.tsbImage.Click += new System.EventHandler(this.tsbImage_Click);
            // 
            // toolStripFile
            // 
            this.toolStripFile.AllowDrop = true;
            this.toolStripFile.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.toolStripFile, "toolStripFile");
            this.toolStripFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.tsbOpen,
            this.tsbSave,
            this.toolStripSeparator2,
            this.tsbCut,
            this.tsbCopy,
            this.tsbPaste});
            this.toolStripFile.Name = "toolStripFile";
            this.toolStripFile.Stretch = true;
            // 
            // tsbNew
            // 
            this.tsbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbNew, "tsbNew");
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
            // 
            // tsbOpen
            // 
            this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbOpen, "tsbOpen");
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Click += new System.EventHandler(this.tsbOpen_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbSave, "tsbSave");
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbCut
            // 
            this.tsbCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbCut, "tsbCut");
            this.tsbCut.Name = "tsbCut";
            this.tsbCut.Click += new System.EventHandler(this.tsbCut_Click);
            // 
            // tsbCopy
            // 
            this.tsbCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbCopy, "tsbCopy");
            this.tsbCopy.Name = "tsbCopy";
            this.tsbCopy.Click += new System.EventHandler(this.tsbCopy_Click);
            // 
            // tsbPaste
            // 
            this.tsbPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbPaste, "tsbPaste");
            this.tsbPaste.Name = "tsbPaste";
            this.tsbPaste.Click += new System.EventHandler(this.tsbPaste_Click);
            // 
            // toolStripFont
            // 
            this.toolStripFont.AllowDrop = true;
            resources.ApplyResources(this.toolStripFont, "toolStripFont");
            this.toolStripFont.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsDDBFont,
            this.tsDDBSize,
            this.tsbBold,
            this.tsbItalic,
            this.tsbUnderline,
            this.tsbFontColor});
            this.toolStripFont.Name = "toolStripFont";
            // 
            // tsDDBFont
            // 
            this.tsDDBFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsDDBFont.Name = "tsDDBFont";
            resources.ApplyResources(this.tsDDBFont, "tsDDBFont");
            this.tsDDBFont.Sorted = true;
            this.tsDDBFont.SelectedIndexChanged += new System.EventHandler(this.tsDDBFont_SelectedIndexChanged);
            // 
            // tsDDBSize
            // 
            this.tsDDBSize.DropDownHeight = 120;
            this.tsDDBSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsDDBSize.DropDownWidth = 20;
            resources.ApplyResources(this.tsDDBSize, "tsDDBSize");
            this.tsDDBSize.Items.AddRange(new object[] {
            resources.GetString("tsDDBSize.Items"),
            resources.GetString("tsDDBSize.Items1"),
            resources.GetString("tsDDBSize.Items2"),
            resources.GetString("tsDDBSize.Items3"),
            resources.GetString("tsDDBSize.Items4"),
            resources.GetString("tsDDBSize.Items5"),
            resources.GetString("tsDDBSize.Items6"),
            resources.GetString("tsDDBSize.Items7"),
            resources.GetString("tsDDBSize.Items8"),
            resources.GetString("tsDDBSize.Items9"),
            resources.GetString("tsDDBSize.Items10"),
            resources.GetString("tsDDBSize.Items11"),
            resources.GetString("tsDDBSize.Items12")});
            this.tsDDBSize.Name = "tsDDBSize";
            this.tsDDBSize.SelectedIndexChanged += new System.EventHandler(this.tsDDBSize_SelectedIndexChanged);
            // 
            // tsbBold
            // 
            this.tsbBold.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tsbBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbBold, "tsbBold");
            this.tsbBold.Name = "tsbBold";
            this.tsbBold.Click += new System.EventHandler(this.tsbBold_Click);
            // 
            // tsbItalic
            // 
            this.tsbItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbItalic, "tsbItalic");
            this.tsbItalic.Name = "tsbItalic";
            this.tsbItalic.Click += new System.EventHandler(this.tsbItalic_Click);
            // 
            // tsbUnderline
            // 
            this.tsbUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbUnderline, "tsbUnderline");
            this.tsbUnderline.Name = "tsbUnderline";
            this.tsbUnderline.Click += new System.EventHandler(this.tsbUnderline_Click);
            // 
            // tsbFontColor
            // 
            this.tsbFontColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbFontColor, "tsbFontColor");
            this.tsbFontColor.Name = "tsbFontColor";
            this.tsbFontColor.Click += new System.EventHandler(this.tsbFontColor_Click);
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuEdit,
            this.mnuView,
            this.mnuChart,
            this.mnuTool,
            this.mnuHelp});
            resources.ApplyResources(this.mnuMain, "mnuMain");
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mnuMain_ItemClicked);
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileNew,
            this.mnuFileOpen,
            this.mnuFileClose,
            this.toolStripSeparator5,
            this.mnuFileSave,
            this.mnuFileSaveas,
            this.toolStripSeparator1,
            this.mnuFileExit});
            this.mnuFile.Name = "mnuFile";
            resources.ApplyResources(this.mnuFile, "mnuFile");
            // 
            // mnuFileNew
            // 
            resources.ApplyResources(this.mnuFileNew, "mnuFileNew");
            this.mnuFileNew.Name = "mnuFileNew";
            this.mnuFileNew.Click += new System.EventHandler(this.mnuFileNew_Click);
            // 
            // mnuFileOpen
            // 
            resources.ApplyResources(this.mnuFileOpen, "mnuFileOpen");
            this.mnuFileOpen.Name = "mnuFileOpen";
            this.mnuFileOpen.Click += new System.EventHandler(this.mnuFileOpen_Click);
            // 
            // mnuFileClose
            // 
            this.mnuFileClose.Name = "mnuFileClose";
            resources.ApplyResources(this.mnuFileClose, "mnuFileClose");
            this.mnuFileClose.Click += new System.EventHandler(this.mnuFileClose_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // mnuFileSave
            // 
            resources.ApplyResources(this.mnuFileSave, "mnuFileSave");
            this.mnuFileSave.Name = "mnuFileSave";
            this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
            // 
            // mnuFileSaveas
            // 
            this.mnuFileSaveas.Name = "mnuFileSaveas";
            resources.ApplyResources(this.mnuFileSaveas, "mnuFileSaveas");
            this.mnuFileSaveas.Click += new System.EventHandler(this.mnuFileSaveas_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Name = "mnuFileExit";
            resources.ApplyResources(this.mnuFileExit, "mnuFileExit");
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEditCut,
            this.mnuEditCopy,
            this.mnuEditPaste,
            this.mnuEditDelete,
            this.mnuEditSelectall});
            this.mnuEdit.Name = "mnuEdit";
            resources.ApplyResources(this.mnuEdit, "mnuEdit");
            // 
            // mnuEditCut
            // 
            resources.ApplyResources(this.mnuEditCut, "mnuEditCut");
            this.mnuEditCut.Name = "mnuEditCut";
            this.mnuEditCut.Click += new System.EventHandler(this.mnuEditCut_Click);
            // 
            // mnuEditCopy
            // 
            resources.ApplyResources(this.mnuEditCopy, "mnuEditCopy");
            this.mnuEditCopy.Name = "mnuEditCopy";
            this.mnuEditCopy.Click += new System.EventHandler(this.mnuEditCopy_Click);
            // 
            // mnuEditPaste
            // 
            resources.ApplyResources(this.mnuEditPaste, "mnuEditPaste");
            this.mnuEditPaste.Name = "mnuEditPaste";
            this.mnuEditPaste.Click += new System.EventHandler(this.mnuEditPaste_Click);
            // 
            // mnuEditDelete
            // 
            resources.ApplyResources(this.mnuEditDelete, "mnuEditDelete");
            this.mnuEditDelete.Name = "mnuEditDelete";
            this.mnuEditDelete.Click += new System.EventHandler(this.mnuEditDelete_Click);
            // 
            // mnuEditSelectall
            // 
            this.mnuEditSelectall.Name = "mnuEditSelectall";
            resources.ApplyResources(this.mnuEditSelectall, "mnuEditSelectall");
            this.mnuEditSelectall.Click += new System.EventHandler(this.mnuEditSelectall_Click);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewToolbar,
            this.mnuViewProperty,
            this.mnuViewStatusbar});
            this.mnuView.Name = "mnuView";
            resources.ApplyResources(this.mnuView, "mnuView");
            // 
            // mnuViewToolbar
            // 
            this.mnuViewToolbar.Checked = true;
            this.mnuViewToolbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuViewToolbar.Name = "mnuViewToolbar";
            resources.ApplyResources(this.mnuViewToolbar, "mnuViewToolbar");
            this.mnuViewToolbar.Click += new System.EventHandler(this.mnuViewToolbar_Click);
            // 
            // mnuViewProperty
            // 
            this.mnuViewProperty.Checked = true;
            this.mnuViewProperty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuViewProperty.Name = "mnuViewProperty";
            resources.ApplyResources(this.mnuViewProperty, "mnuViewProperty");
            this.mnuViewProperty.Click += new System.EventHandler(this.mnuViewProperty_Click);
            // 
            // mnuViewStatusbar
            // 
            this.mnuViewStatusbar.Checked = true;
            this.mnuViewStatusbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuViewStatusbar.Name = "mnuViewStatusbar";
            resources.ApplyResources(this.mnuViewStatusbar, "mnuViewStatusbar");
            this.mnuViewStatusbar.Click += new System.EventHandler(this.mnuViewStatusbar_Click);
            // 
            // mnuChart
            // 
            this.mnuChart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuChartProperty});
            this.mnuChart.Name = "mnuChart";
            resources.ApplyResources(this.mnuChart, "mnuChart");
            // 
            // mnuChartProperty
            // 
            resources.ApplyResources(this.mnuChartProperty, "mnuChartProperty");
            this.mnuChartProperty.Name = "mnuChartProperty";
            this.mnuChartProperty.Click += new System.EventHandler(this.mnuChartProperty_Click);
            // 
            // mnuTool
            // 
            this.mnuTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuToolLanguage});
            this.mnuTool.Name = "mnuTool";
            resources.ApplyResources(this.mnuTool, "mnuTool");
            // 
            // mnuToolLanguage
            // 
            this.mnuToolLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuToolLanCn,
            this.mnuToolLanEn});
            this.mnuToolLanguage.Name = "mnuToolLanguage";
            resources.ApplyResources(this.mnuToolLanguage, "mnuToolLanguage");
            // 
            // mnuToolLanCn
            // 
            this.mnuToolLanCn.Name = "mnuToolLanCn";
            resources.ApplyResources(this.mnuToolLanCn, "mnuToolLanCn");
            this.mnuToolLanCn.Click += new System.EventHandler(this.mnuToolLanCn_Click);
            // 
            // mnuToolLanEn
            // 
            this.mnuToolLanEn.Checked = true;
            this.mnuToolLanEn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuToolLanEn.Name = "mnuToolLanEn";
            resources.ApplyResources(this.mnuToolLanEn, "mnuToolLanEn");
            this.mnuToolLanEn.Click += new System.EventHandler(this.mnuToolLanEn_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpOnline,
            this.mnuHelpAbout});
            this.mnuHelp.Name = "mnuHelp";
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            // 
            // mnuHelpOnline
            // 
            resources.ApplyResources(this.mnuHelpOnline, "mnuHelpOnline");
            this.mnuHelpOnline.Name = "mnuHelpOnline";
            this.mnuHelpOnline.Click += new System.EventHandler(this.mnuHelpOnline_Click);
            // 
            // mnuHelpAbout
            // 
            resources.ApplyResources(this.mnuHelpAbout, "mnuHelpAbout");
            this.mnuHelpAbout.Name = "mnuHelpAbout";
            this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslLabel,
            this.tssLabel});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // tslLabel
            // 
            this.tslLabel.Name = "tslLabel";
            resources.ApplyResources(this.tslLabel, "tslLabel");
            // 
            // tssLabel
            // 
            this.tssLabel.Name = "tssLabel";
            resources.ApplyResources(this.tssLabel, "tssLabel");
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // webBrowser1
            // 
            resources.ApplyResources(this.webBrowser1, "webBrowser1");
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.TabStop = false;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.rchText);
            this.panel1.Controls.Add(this.picMain);
            this.panel1.Controls.Add(this.picShadow);
            this.panel1.Controls.Add(this.picSpace);
            this.panel1.Name = "panel1";
            // 
            // rchText
            // 
            this.rchText.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.rchText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.rchText, "rchText");
            this.rchText.Name = "rchText";
            this.rchText.Text = global::Smarcha.Properties.Resources.frmMain;
            // 
            // picMain
            // 
            this.picMain.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.picMain, "picMain");
            this.picMain.Name = "picMain";
            this.picMain.TabStop = false;
            this.picMain.DoubleClick += new System.EventHandler(this.picMain_DoubleClick);
            this.picMain.MouseLeave += new System.EventHandler(this.picMain_MouseLeave);
            this.picMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseMove);
            this.picMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseDown);
            this.picMain.Paint += new System.Windows.Forms.PaintEventHandler(this.picMain_Paint);
            this.picMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseUp);
            // 
            // picShadow
            // 
            this.picShadow.BackColor = System.Drawing.Color.LightSlateGray;
            resources.ApplyResources(this.picShadow, "picShadow");
            this.picShadow.Name = "picShadow";
            this.picShadow.TabStop = false;
            // 
            // picSpace
            // 
            resources.ApplyResources(this.picSpace, "picSpace");
            this.picSpace.Name = "picSpace";
            this.picSpace.TabStop = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "Untitled";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // mnuCtx
            // 
            this.mnuCtx.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCtxCut,
            this.mnuCtxCopy,
            this.mnuCtxPaste,
            this.mnuCtxDelete,
            this.mnuCtxSelectall,
            this.toolStripSeparator3,
            this.mnuCtxEdittext,
            this.toolStripSeparator4,
            this.mnuCtxBringtofront,
            this.mnuCtxSendtoback,
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem});
            this.mnuCtx.Name = "ctxMenu";
            resources.ApplyResources(this.mnuCtx, "mnuCtx");
            // 
            // mnuCtxCut
            // 
            resources.ApplyResources(this.mnuCtxCut, "mnuCtxCut");
            this.mnuCtxCut.Name = "mnuCtxCut";
            this.mnuCtxCut.Click += new System.EventHandler(this.mnuCtxCut_Click);
            // 
            // mnuCtxCopy
            // 
            resources.ApplyResources(this.mnuCtxCopy, "mnuCtxCopy");
            this.mnuCtxCopy.Name = "mnuCtxCopy";
            this.mnuCtxCopy.Click += new System.EventHandler(this.mnuCtxCopy_Click);
            // 
            // mnuCtxPaste
            // 
            resources.ApplyResources(this.mnuCtxPaste, "mnuCtxPaste");
            this.mnuCtxPaste.Name = "mnuCtxPaste";
            this.mnuCtxPaste.Click += new System.EventHandler(this.mnuCtxPaste_Click);
            // 
            // mnuCtxDelete
            // 
            resources.ApplyResources(this.mnuCtxDelete, "mnuCtxDelete");
            this.mnuCtxDelete.Name = "mnuCtxDelete";
            this.mnuCtxDelete.Click += new System.EventHandler(this.mnuCtxDelete_Click);
            // 
            // mnuCtxSelectall
            // 
            this.mnuCtxSelectall.Name = "mnuCtxSelectall";
            resources.ApplyResources(this.mnuCtxSelectall, "mnuCtxSelectall");
            this.mnuCtxSelectall.Click += new System.EventHandler(this.mnuCtxSelectall_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // mnuCtxEdittext
            // 
            this.mnuCtxEdittext.Name = "mnuCtxEdittext";
            resources.ApplyResources(this.mnuCtxEdittext, "mnuCtxEdittext");
            this.mnuCtxEdittext.Click += new System.EventHandler(this.mnuCtxEdittext_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // mnuCtxBringtofront
            // 
            resources.ApplyResources(this.mnuCtxBringtofront, "mnuCtxBringtofront");
            this.mnuCtxBringtofront.Name = "mnuCtxBringtofront";
            this.mnuCtxBringtofront.Click += new System.EventHandler(this.mnuCtxBringtofront_Click);
            // 
            // mnuCtxSendtoback
            // 
            resources.ApplyResources(this.mnuCtxSendtoback, "mnuCtxSendtoback");
            this.mnuCtxSendtoback.Name = "mnuCtxSendtoback";
            this.mnuCtxSendtoback.Click += new System.EventHandler(this.mnuCtxSendtoback_Click);
            // 
            // moveUpToolStripMenuItem
            // 
            resources.ApplyResources(this.moveUpToolStripMenuItem, "moveUpToolStripMenuItem");
            this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
            this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.moveUpToolStripMenuItem_Click);
            // 
            // moveDownToolStripMenuItem
            // 
            resources.ApplyResources(this.moveDownToolStripMenuItem, "moveDownToolStripMenuItem");
            this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
            this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);
            // 
            // tmAd
            // 
            this.tmAd.Interval = 15000;
            this.tmAd.Tick += new System.EventHandler(this.tmAd_Tick);
            // 
            // splitter2
            // 
            resources.ApplyResources(this.splitter2, "splitter2");
            this.splitter2.Name = "splitter2";
            this.splitter2.TabStop = false;
            // 
            // splitter3
            // 
            this.splitter3.Cursor = System.Windows.Forms.Cursors.HSplit;
            resources.ApplyResources(this.splitter3, "splitter3");
            this.splitter3.Name = "splitter3";
            this.splitter3.TabStop = false;
            // 
            // clrDlg
            // 
            this.clrDlg.AnyColor = true;
            // 
            // xPanderPanelList2
            // 
            this.xPanderPanelList2.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.xPanderPanelList2.Controls.Add(this.xppRight0);
            resources.ApplyResources(this.xPanderPanelList2, "xPanderPanelList2");
            this.xPanderPanelList2.GradientBackground = System.Drawing.Color.Empty;
            this.xPanderPanelList2.Name = "xPanderPanelList2";
            // 
            // xppRight0
            // 
            this.xppRight0.BackColor = System.Drawing.Color.AliceBlue;
            this.xppRight0.CaptionFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xppRight0.CaptionForeColor = System.Drawing.SystemColors.ControlText;
            this.xppRight0.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.xppRight0.ColorCaptionGradientEnd = System.Drawing.SystemColors.ActiveCaption;
            this.xppRight0.ColorCaptionGradientMiddle = System.Drawing.Color.FromArgb(242, 242, 242);
            this.xppRight0.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.xppRight0.Controls.Add(this.groupBox2);
            this.xppRight0.Controls.Add(this.groupBox1);
            this.xppRight0.Expand = true;
            this.xppRight0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.xppRight0.Image = null;
            this.xppRight0.Name = "xppRight0";
            resources.ApplyResources(this.xppRight0, "xppRight0");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtY);
            this.groupBox2.Controls.Add(this.lblElementMain);
            this.groupBox2.Controls.Add(this.lblElementBegin);
            this.groupBox2.Controls.Add(this.txtElementWeight);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.txtRotation);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.lblElementEnd);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtX);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtH);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtW);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txtY
            // 
            resources.ApplyResources(this.txtY, "txtY");
            this.txtY.Name = "txtY";
            this.txtY.TextChanged += new System.EventHandler(this.txtY_TextChanged);
            // 
            // lblElementMain
            // 
            resources.ApplyResources(this.lblElementMain, "lblElementMain");
            this.lblElementMain.BackColor = System.Drawing.SystemColors.Window;
            this.lblElementMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblElementMain.Name = "lblElementMain";
            this.lblElementMain.Click += new System.EventHandler(this.lblElementMain_Click);
            // 
            // lblElementBegin
            // 
            resources.ApplyResources(this.lblElementBegin, "lblElementBegin");
            this.lblElementBegin.BackColor = System.Drawing.SystemColors.Window;
            this.lblElementBegin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblElementBegin.Name = "lblElementBegin";
            this.lblElementBegin.Click += new System.EventHandler(this.lblElementBegin_Click);
            // 
            // txtElementWeight
            // 
            resources.ApplyResources(this.txtElementWeight, "txtElementWeight");
            this.txtElementWeight.Name = "txtElementWeight";
            this.txtElementWeight.TextChanged += new System.EventHandler(this.txtElementWeight_TextChanged);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // txtRotation
            // 
            this.txtRotation.AcceptsReturn = true;
            resources.ApplyResources(this.txtRotation, "txtRotation");
            this.txtRotation.Name = "txtRotation";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // lblElementEnd
            // 
            resources.ApplyResources(this.lblElementEnd, "lblElementEnd");
            this.lblElementEnd.BackColor = System.Drawing.SystemColors.Window;
            this.lblElementEnd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblElementEnd.Name = "lblElementEnd";
            this.lblElementEnd.Click += new System.EventHandler(this.lblElementEnd_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.label9.Click += new System.EventHandler(this.label9_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtX
            // 
            resources.ApplyResources(this.txtX, "txtX");
            this.txtX.Name = "txtX";
            this.txtX.TextChanged += new System.EventHandler(this.txtX_TextChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtH
            // 
            resources.ApplyResources(this.txtH, "txtH");
            this.txtH.Name = "txtH";
            this.txtH.TextChanged += new System.EventHandler(this.txtH_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtW
            // 
            resources.ApplyResources(this.txtW, "txtW");
            this.txtW.Name = "txtW";
            this.txtW.TextChanged += new System.EventHandler(this.txtW_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtImageWidth);
            this.groupBox1.Controls.Add(this.lblImageColor);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtImageHeight);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtImageWidth
            // 
            resources.ApplyResources(this.txtImageWidth, "txtImageWidth");
            this.txtImageWidth.Name = "txtImageWidth";
            this.txtImageWidth.TextChanged += new System.EventHandler(this.txtImageWidth_TextChanged);
            // 
            // lblImageColor
            // 
            resources.ApplyResources(this.lblImageColor, "lblImageColor");
            this.lblImageColor.BackColor = System.Drawing.SystemColors.Window;
            this.lblImageColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblImageColor.Name = "lblImageColor";
            this.lblImageColor.Click += new System.EventHandler(this.lblImageColor_Click);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // txtImageHeight
            // 
            resources.ApplyResources(this.txtImageHeight, "txtImageHeight");
            this.txtImageHeight.Name = "txtImageHeight";
            this.txtImageHeight.TextChanged += new System.EventHandler(this.txtImageHeight_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // xPanderPanelList1
            // 
            this.xPanderPanelList1.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.xPanderPanelList1.Controls.Add(this.xpp0);
            this.xPanderPanelList1.Controls.Add(this.xpp1);
            this.xPanderPanelList1.Controls.Add(this.xpp2);
            this.xPanderPanelList1.Controls.Add(this.xpp3);
            this.xPanderPanelList1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.xPanderPanelList1, "xPanderPanelList1");
            this.xPanderPanelList1.ForeColor = System.Drawing.Color.Chocolate;
            this.xPanderPanelList1.GradientBackground = System.Drawing.Color.Empty;
            this.xPanderPanelList1.Name = "xPanderPanelList1";
            this.xPanderPanelList1.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            // 
            // xpp0
            // 
            this.xpp0.BackColor = System.Drawing.Color.Gainsboro;
            this.xpp0.CaptionFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xpp0.CaptionForeColor = System.Drawing.SystemColors.ControlText;
            this.xpp0.ColorCaptionGradientBegin = System.Drawing.Color.WhiteSmoke;
            this.xpp0.ColorCaptionGradientEnd = System.Drawing.SystemColors.ButtonShadow;
            this.xpp0.ColorCaptionGradientMiddle = System.Drawing.Color.FromArgb(242, 242, 24);
            this.xpp0.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.xpp0.Cursor = System.Windows.Forms.Cursors.Default;
            this.xpp0.Expand = true;
            this.xpp0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.xpp0.Image = null;
            this.xpp0.Name = "xpp0";
            resources.ApplyResources(this.xpp0, "xpp0");
            this.xpp0.MouseLeave += new System.EventHandler(this.xpp0_MouseLeave);
            this.xpp0.Paint += new System.Windows.Forms.PaintEventHandler(this.xpp0_Paint);
            this.xpp0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.xpp0_MouseMove);
            this.xpp0.Click += new System.EventHandler(this.xpp0_Click);
            this.xpp0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xpp0_MouseDown);
            this.xpp0.CaptionClick += new System.EventHandler<BSE.Windows.Forms.XPanderPanelClickEventArgs>(this.xpp0_CaptionClick);
            this.xpp0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xpp0_MouseUp);
            // 
            // xpp1
            // 
            this.xpp1.BackColor = System.Drawing.Color.Gainsboro;
            this.xpp1.CaptionFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xpp1.CaptionForeColor = System.Drawing.SystemColors.ControlText;
            this.xpp1.ColorCaptionGradientBegin = System.Drawing.Color.FromArgb(245, 245, 245);
            this.xpp1.ColorCaptionGradientEnd = System.Drawing.SystemColors.ButtonShadow;
            this.xpp1.ColorCaptionGradientMiddle = System.Drawing.Color.FromArgb(242, 242, 242);
            this.xpp1.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.xpp1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.xpp1.Image = null;
            this.xpp1.Name = "xpp1";
            resources.ApplyResources(this.xpp1, "xpp1");
            this.xpp1.Paint += new System.Windows.Forms.PaintEventHandler(this.xpp1_Paint);
            this.xpp1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.xpp1_MouseMove);
            this.xpp1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xpp1_MouseDown);
            this.xpp1.CaptionClick += new System.EventHandler<BSE.Windows.Forms.XPanderPanelClickEventArgs>(this.xpp1_CaptionClick);
            this.xpp1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xpp1_MouseUp);
            // 
            // xpp2
            // 
            this.xpp2.BackColor = System.Drawing.Color.Gainsboro;
            this.xpp2.CaptionFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xpp2.CaptionForeColor = System.Drawing.SystemColors.ControlText;
            this.xpp2.ColorCaptionGradientBegin = System.Drawing.Color.FromArgb(245, 245, 245);
            this.xpp2.ColorCaptionGradientEnd = System.Drawing.SystemColors.ButtonShadow;
            this.xpp2.ColorCaptionGradientMiddle = System.Drawing.Color.FromArgb(242, 242, 242);
            this.xpp2.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.xpp2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.xpp2.Image = null;
            this.xpp2.Name = "xpp2";
            resources.ApplyResources(this.xpp2, "xpp2");
            this.xpp2.Paint += new System.Windows.Forms.PaintEventHandler(this.xpp2_Paint);
            this.xpp2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.xpp2_MouseMove);
            this.xpp2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xpp2_MouseDown);
            this.xpp2.CaptionClick += new System.EventHandler<BSE.Windows.Forms.XPanderPanelClickEventArgs>(this.xpp2_CaptionClick);
            this.xpp2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xpp2_MouseUp);
            // 
            // xpp3
            // 
            this.xpp3.BackColor = System.Drawing.Color.Gainsboro;
            this.xpp3.CaptionFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xpp3.CaptionForeColor = System.Drawing.SystemColors.ControlText;
            this.xpp3.ColorCaptionGradientBegin = System.Drawing.Color.FromArgb(245, 245, 245);
            this.xpp3.ColorCaptionGradientEnd = System.Drawing.SystemColors.ButtonShadow;
            this.xpp3.ColorCaptionGradientMiddle = System.Drawing.Color.FromArgb(242, 242, 242);
            this.xpp3.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.xpp3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.xpp3.Image = null;
            this.xpp3.Name = "xpp3";
            resources.ApplyResources(this.xpp3, "xpp3");
            this.xpp3.Paint += new System.Windows.Forms.PaintEventHandler(this.xpp3_Paint);
            this.xpp3.CaptionClick += new System.EventHandler<BSE.Windows.Forms.XPanderPanelClickEventArgs>(this.xpp3_CaptionClick);
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter3);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.xPanderPanelList2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.xPanderPanelList1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.mnuMain);
            this.MainMenuStrip = this.mnuMain;
            this.Name = "frmMain";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ClientSizeChanged += new System.EventHandler(this.frmMain_ClientSizeChanged);
            this.SizeChanged += new System.EventHandler(this.frmMain_SizeChanged);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStripOp.ResumeLayout(false);
            this.toolStripOp.PerformLayout();
            this.toolStripFile.ResumeLayout(false);
            this.toolStripFile.PerformLayout();
            this.toolStripFont.ResumeLayout(false);
            this.toolStripFont.PerformLayout();
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShadow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpace)).EndInit();
            this.mnuCtx.ResumeLayout(false);
            this.xPanderPanelList2.ResumeLayout(false);
            this.xppRight0.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.xPanderPanelList1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
