/*
 * Models one rectangular chart element whose geometry lives entirely in the ten points of pPos:
 * eight outline points, the center and a rotation handle. Every method that moves, resizes or
 * rotates the element rewrites pPos and then rebuilds the derived state from it: shadow points,
 * GDI+ paths and regions, handle squares and the text box. Rotation is kept as the angle fAngle
 * and applied only when drawing, as a transform about the center pPos[8], while hit tests pass the
 * same angle to Glb.PRotate. Drawing always runs in two steps: a ShowOn* or ShowShinning method
 * first picks penUsed and brhUsed, then calls Show. Callers must construct with names first,
 * because InitializeAttribute reads imgIndicator and lays out the default geometry.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml;

namespace Smarcha
{
    #region ElementModel class
    /// <summary>
    /// Geometry, style and text of one element. The fields marked NonSerialized hold GDI+ objects,
    /// so binary serialization skips them and leaves them null in the copy until
    /// InitializeAttribute or the Set methods rebuild them.
    /// </summary>
    [Serializable()]
    public class ElementModel
    {
        #region Public Members of ElementModel
        public string strName;               
        public string strCategory;           
        public string strText;               
        /// <summary>
        /// Ten points of an axis-aligned layout: 0 top-left, 1 top-middle, 2 top-right, 3
        /// right-middle, 4 bottom-right, 5 bottom-middle, 6 bottom-left, 7 left-middle, 8 center, 9
        /// rotation handle 16 pixels above point 1.
        /// </summary>
        public PointF[] pPos;                
        public const int POS_LEFT_UP = 0, POS_UP = 1, POS_RIGHT_UP = 2, POS_RIGHT = 3, POS_RIGHT_DOWN = 4,
            POS_DOWN = 5, POS_LEFT_DOWN = 6, POS_LEFT = 7, POS_MID = 8, POS_TEXT = 9;
        /// <summary>
        /// Copy of pPos with Glb.SHADOW_OFFSET added to both X and Y of every point.
        /// </summary>
        public PointF[] pShadow;             
        [NonSerializedAttribute()]
        public Region rgnShadow;             
        [NonSerializedAttribute()]
        public Region rgnShadowRest;         
        [NonSerializedAttribute()]
        public Region rgnShape;              
        [NonSerializedAttribute()]
        public Region rgnShapeRest;          
        /// <summary>
        /// Region whose bounds give the rectangle that the image of an image element is stretched
        /// into.
        /// </summary>
        [NonSerializedAttribute()]
        public Region rgnShapeBound;         
        [NonSerializedAttribute()]
        public Region rgnShadowBound;        
        [NonSerializedAttribute()]
        public System.Drawing.Drawing2D.GraphicsPath grpShape;    
        [NonSerializedAttribute()]
        public System.Drawing.Drawing2D.GraphicsPath grpShapeBound;
        [NonSerializedAttribute()]
        public System.Drawing.Drawing2D.GraphicsPath grpShadow;
        [NonSerializedAttribute()]
        public System.Drawing.Drawing2D.GraphicsPath grpShadowBound;
        [NonSerializedAttribute()]
        public Rectangle[] recHandler;       
        /// <summary>
        /// Area for strText, set by SetRegionText and used both by ShowText and by the edit box in
        /// ShowHideTextBox.
        /// </summary>
        public Rectangle recText;            
        public int iZ;                       
        public float fOffsetX;               
        public float fOffsetY;               
        public bool blHighlight;           
        /// <summary>
        /// Rotation in degrees, since Show passes it to Graphics.RotateTransform; set by CalAngle,
        /// RotateByAngle and copies.
        /// </summary>
        public double fAngle;              
        public double fDiffAngle;          
        public double fArc;                
        public Font fntFont;                 
        public Color clrFont = Color.Purple;
        public Bitmap imgSelf;               
        /// <summary>
        /// Either the literal "none", which makes Show draw the shaded outline, or a path that
        /// InitializeAttribute loads into imgSelf.
        /// </summary>
        public string imgIndicator;          
        public bool blLine;                
        public int iLineThicknessMain;       
        public float fWidth;               
        public float fHeight;              
        public Color clrPenMain;             
        public Color clrBrhMainLight;        
        public Color clrBrhMainDark;         
        [NonSerializedAttribute()]
        public Pen penMain;                  
        [NonSerializedAttribute()]
        public Pen penUsed;                  
        [NonSerializedAttribute()]
        public System.Drawing.Drawing2D.LinearGradientBrush brhUsed;              
        [NonSerializedAttribute()]
        public System.Drawing.Drawing2D.LinearGradientBrush brhMain;              
        [NonSerializedAttribute()]
        public System.Drawing.Drawing2D.LinearGradientBrush brhPanel;             
        [NonSerializedAttribute()]
        public Graphics gSelf;               
        public string strWhere;              
        #endregion

        #region Constructor methods
        /// <summary>
        /// Leaves every field at its default; the arrays stay null until InitializeAttribute runs.
        /// </summary>
        public ElementModel()
        { }
        /// <summary>
        /// Reset must run first, because InitializeAttribute calls Equals on imgIndicator and would
        /// fail on a null value.
        /// </summary>
        public ElementModel(string _name, string _category, string _imgindicator)
        {
            Reset(_name, _category, _imgindicator);
            InitializeAttribute();
            blLine = false;
        }
        public void Reset(string _name, string _category, string _imgindicator)
        {
            strName = _name;
            strCategory = _category;
            imgIndicator = _imgindicator;
            strWhere = "main";            
        }
        /// <summary>
        /// Builds all arrays and paths, then the default geometry and style. The order matters:
        /// SetSize comes before SetPosition, because the layout reads fWidth and fHeight, and the
        /// brush is built only after pPos holds two distinct corners.
        /// </summary>
        public virtual void InitializeAttribute()
        {
            pPos = new PointF[10];
            pShadow = new PointF[10];
            recHandler = new Rectangle[10];
            grpShape = new System.Drawing.Drawing2D.GraphicsPath();
            grpShapeBound = new System.Drawing.Drawing2D.GraphicsPath();
            grpShadow = new System.Drawing.Drawing2D.GraphicsPath();
            grpShadowBound = new System.Drawing.Drawing2D.GraphicsPath();
            SetSize(Glb.ELE_LONG_ON_PANEL, Glb.ELE_LONG_ON_PANEL);
            SetPosition(0,new PointF(0, 0));
            int _alpha = 255;
            // At this point iLineThicknessMain is still 0, so the pen built here gets width 0;
            // SetLinePen below rebuilds it once the thickness is 3.
            SetLineColor(Color.FromArgb(_alpha, 247, 148, 29));
            clrBrhMainLight = Color.FromArgb(_alpha, 254, 234, 214);
            clrBrhMainDark = Color.FromArgb(_alpha, 253, 198, 141);
            iLineThicknessMain = 3;
            SetLinePen();
            penUsed = Glb.PEN_PANEL;

            // Gradient runs along the diagonal from the top-left corner to the bottom-right
            // corner. LinearGradientBrush throws when both points are equal, and the minimum size
            // of 6 in SetSize keeps them apart.
            brhPanel = new System.Drawing.Drawing2D.LinearGradientBrush(
                pPos[0], pPos[4], clrBrhMainLight, clrBrhMainDark);
            brhMain = brhPanel;
            brhUsed = brhPanel;

            SetFont(Glb.FONT_FAMILY, Glb.FONT_SIZE, FontStyle.Regular);

            if (imgIndicator.Equals("none"))
                return;
            // Loads the bitmap from the path held in imgIndicator; a missing or unreadable file
            // throws out of the constructor.
            imgSelf = new System.Drawing.Bitmap(imgIndicator);
        }
        #endregion

        #region Set methods
        public virtual void SetLineColor(Color _clr)
        {
            clrPenMain = _clr;
            // Builds a new pen from the stored thickness, so calling this before the thickness is
            // set gives a zero-width pen.
            penMain = new Pen(clrPenMain, Convert.ToSingle(iLineThicknessMain));
        }
        public virtual void SetLineThickness(int _i)
        {
            // Keeps the field and the live pen in step; penMain must already exist.
            penMain.Width = iLineThicknessMain = _i;
        }
        public virtual void SetLinePen()
        {
            penMain = new Pen(clrPenMain, Convert.ToSingle(iLineThicknessMain));
        }
        /// <summary>
        /// Rebuilds everything that derives from pPos; call it after any direct change to pPos.
        /// </summary>
        public virtual void SetRegionAndHandler()
        {
            SetRegionBound();
            SetRegion();
            SetRegionText();
            SetHandler();
        }
        /// <summary>
        /// Copies geometry, size, style, text and angle from _em, but not its name, category or
        /// image. The target arrays must already exist. fntFont ends up referring to the same Font
        /// object as _em. The calls at the end rebuild the pen from the copied colour and thickness,
        /// and the regions and handles from the copied points.
        /// </summary>
        public virtual void CopySerializedAttributeFrom(ElementModel _em)
        {
            int _i = 0;
            for (_i = 0; _i <= 9; _i++)
            {                         
                pPos[_i] = _em.pPos[_i];
                pShadow[_i] = _em.pShadow[_i];                
            }
            recText = _em.recText;    
            iZ = _em.iZ;
            blLine = _em.blLine;
            fWidth = _em.fWidth;
            fHeight = _em.fHeight;
            iLineThicknessMain = _em.iLineThicknessMain;
            clrPenMain = _em.clrPenMain;
            clrBrhMainLight = _em.clrBrhMainLight;
            clrBrhMainDark = _em.clrBrhMainDark;
            strText = _em.strText;
            fntFont = _em.fntFont;
            clrFont = _em.clrFont;
            fAngle = _em.fAngle;
            SetLinePen();
            SetRegionAndHandler();
        }
        public virtual void CopyAttributeFrom(ElementModel _em)
        {
            CopySerializedAttributeFrom(_em);
        }
        /// <summary>
        /// Rebuilds the outline from pPos[0], pPos[1] and the center pPos[8] alone, which is valid
        /// for a rectangle at any orientation. pPos[1] is the midpoint of 0 and 2, and 8 is the
        /// midpoint of each diagonal. Example: 0=(10,20), 1=(30,20), 8=(30,35) gives 2=(50,20),
        /// 4=(50,50), 6=(10,50), 3=(50,35), 5=(30,50) and 7=(10,35).
        /// </summary>
        public void RotateByAngle(double _an)
        {
            // Mirroring pPos[0] through the edge midpoint pPos[1] gives the opposite end of the
            // top edge.
            pPos[2].Y = pPos[1].Y * 2 - pPos[0].Y;
            pPos[2].X = pPos[1].X * 2 - pPos[0].X;

            // Mirroring pPos[0] through the center gives the diagonally opposite corner.
            pPos[4].Y = pPos[8].Y * 2 - pPos[0].Y;
            pPos[4].X = pPos[8].X * 2 - pPos[0].X;

            pPos[3].Y = (pPos[2].Y + pPos[4].Y) / 2f;
            pPos[3].X = (pPos[2].X + pPos[4].X) / 2f;

            // Mirroring pPos[2] through the center gives the bottom-left corner.
            pPos[6].Y = pPos[8].Y * 2 - pPos[2].Y;
            pPos[6].X = pPos[8].X * 2 - pPos[2].X;

            pPos[5].Y = (pPos[4].Y + pPos[6].Y) / 2f;
            pPos[5].X = (pPos[4].X + pPos[6].X) / 2f;

            pPos[7].Y = (pPos[6].Y + pPos[0].Y) / 2f;
            pPos[7].X = (pPos[6].X + pPos[0].X) / 2f;
            int _i;
            for (_i = 0; _i <= 9; _i++)
            {                
                pShadow[_i].X = pPos[_i].X + Glb.SHADOW_OFFSET;
                pShadow[_i].Y = pPos[_i].Y + Glb.SHADOW_OFFSET;       
            }       
            // The bound path is closed back to pPos[0], then regions and handles are rebuilt from
            // the new points before the angle is stored.
            grpShapeBound.Reset();
            grpShapeBound.AddLines(
                new PointF[] { pPos[0], pPos[2], pPos[4], pPos[6], pPos[0] });

            rgnShapeBound = new Region(grpShapeBound);
            SetRegion();           
            SetHandler();               
            fAngle = _an;
        }
        /// <summary>
        /// Turns the element to face the mouse point _p. The rotation handle pPos[9] and the top
        /// midpoint pPos[1] are moved onto the ray from the center through _p, each keeping its own
        /// distance from the center. A quadrant test then gives the angle, pPos[0] is placed at
        /// that angle, and RotateByAngle rebuilds the rest.
        /// </summary>
        public double RotateByHandler9(Point _p)
        {
            double an = 0;
            double fDiffAngle = 0;
            double A = Convert.ToDouble(pPos[9].Y) - Convert.ToDouble(pPos[8].Y);
            double B = Convert.ToDouble(pPos[9].X) - Convert.ToDouble(pPos[8].X);
            double C_1 = Math.Sqrt(A * A + B * B);//C_1长度为开始图元顶部到图元中心的距离

            double K = Convert.ToDouble(pPos[1].Y) - Convert.ToDouble(pPos[8].Y);
            double J = Convert.ToDouble(pPos[1].X) - Convert.ToDouble(pPos[8].X);
            double C_2 = Math.Sqrt(K * K + J * J);//C_2长度为原来图元顶部到图元中心的距离

            // Screen Y grows downward, so a negative P means the mouse is above the center.
            double P = Convert.ToDouble(_p.Y) - Convert.ToDouble(pPos[8].Y);
            double M = Convert.ToDouble(_p.X) - Convert.ToDouble(pPos[8].X);
            double C_3 = Math.Sqrt(P * P + M * M);//C_3长度为当前改变后的图元顶部到图元中心的距离
            if (C_3 == 0.0)
                C_3 = 0.01F;
            double S;
            if (pPos[9].Y != pPos[8].Y)
                S = Convert.ToDouble(pPos[1].Y - pPos[8].Y) / Convert.ToDouble(pPos[9].Y - pPos[8].Y);
            else
                S = Convert.ToDouble(pPos[1].X - pPos[8].X) / Convert.ToDouble(pPos[9].X - pPos[8].X);

            // Scales the unit direction (M, P) / C_3 by the old radius and rounds the result to
            // whole pixels.
            pPos[9].Y = Convert.ToSingle(Convert.ToInt32(C_1 * P / C_3
                + Convert.ToDouble(pPos[8].Y)));
            pPos[9].X = Convert.ToSingle(Convert.ToInt32(C_1 * M / C_3
                + Convert.ToDouble(pPos[8].X)));

            pPos[1].Y = Convert.ToSingle(Convert.ToInt32(C_2 * P / C_3
                + Convert.ToDouble(pPos[8].Y)));
            pPos[1].X = Convert.ToSingle(Convert.ToInt32(C_2 * M / C_3
                + Convert.ToDouble(pPos[8].X)));

            // Angle measured from straight up toward the left: mouse to the left gives 90, below
            // gives 180, to the right gives 270. Straight up (M = 0, P < 0) matches no branch, so
            // an stays 0. Straight down matches two branches, and both give 180.
            if (P <= 0 && M < 0)
                an = Math.Acos(-1 * P / C_3);
            if (P > 0 && M <= 0)
                an = Glb.Angle2Arc(90) + Math.Acos(-1 * M / C_3);
            if (P > 0 && M >= 0)
                an = Glb.Angle2Arc(180) + Math.Asin(M / C_3);
            if (P <= 0 && M > 0)
                an = Glb.Angle2Arc(270) + Math.Asin(-1 * P / C_3);

            // Length is half the diagonal, and Arc is the angle between the up direction and the
            // ray to a corner. Example: 40 by 30 gives Length 25 and Arc = asin(0.8), about 53.13
            // degrees. At an = 0, CalCordinate then puts pPos[0] 20 left and 15 above the center,
            // exactly the top-left corner.
            double Length = Math.Sqrt(fWidth * fWidth / 4 + fHeight * fHeight / 4);
            double Arc = Math.Asin(fWidth / (2 * Length));
            CalCordinate(an + Arc, Length, 0);

            fDiffAngle = Glb.Arc2Angle(an);
            RotateByAngle(fDiffAngle);
            return fDiffAngle;
        }
        public double RotateByHandler9_new(Point _p)
        {
            CalAngle(_p);
            return fAngle;
        }
        /// <summary>
        /// Computes only the angle, with the same quadrant rule as RotateByHandler9, stores it in
        /// fAngle and leaves pPos untouched; Show applies it as a transform. A mouse exactly on the
        /// center gets C_3 set to 0.01 to avoid dividing by zero, matches no branch and gives 0.
        /// Any exception is reported and returns 0.
        /// </summary>
        public double CalAngle(Point _p)
        {
            try
            {
                double an = 0;
                double ang = 0;
                double A = Convert.ToDouble(pPos[9].Y) - Convert.ToDouble(pPos[8].Y);
                double B = Convert.ToDouble(pPos[9].X) - Convert.ToDouble(pPos[8].X);
                double C_1 = Math.Sqrt(A * A + B * B);//C_1长度为开始图元顶部到图元中心的距离

                double K = Convert.ToDouble(pPos[1].Y) - Convert.ToDouble(pPos[8].Y);
                double J = Convert.ToDouble(pPos[1].X) - Convert.ToDouble(pPos[8].X);
                double C_2 = Math.Sqrt(K * K + J * J);//C_2长度为原来图元顶部到图元中心的距离

                double P = Convert.ToDouble(_p.Y) - Convert.ToDouble(pPos[8].Y);
                double M = Convert.ToDouble(_p.X) - Convert.ToDouble(pPos[8].X);
                double C_3 = Math.Sqrt(P * P + M * M);//C_3长度为当前改变后的图元顶部到图元中心的距离
                if (C_3 == 0.0)
                    C_3 = 0.01F;

                if (P <= 0 && M < 0)
                    an = Math.Acos(-1 * P / C_3);
                if (P > 0 && M <= 0)
                    an = Glb.Angle2Arc(90) + Math.Acos(-1 * M / C_3);
                if (P > 0 && M >= 0)
                    an = Glb.Angle2Arc(180) + Math.Asin(M / C_3);
                if (P <= 0 && M > 0)
                    an = Glb.Angle2Arc(270) + Math.Asin(-1 * P / C_3);

                double Length = Math.Sqrt(fWidth * fWidth / 4 + fHeight * fHeight / 4);
                double Arc = Math.Asin(fWidth / (2 * Length));

                fAngle = ang = Glb.Arc2Angle(an);
                return ang;
            }
            catch (System.Exception ex)
            {
                Debug.PrintInfo(ex.Message + "  -- in function!");
                return 0;
            }
        }
        /// <summary>
        /// Places pPos[_idx] at distance _d from the center pPos[8], along direction _arc. _Angle,
        /// the value Glb.Arc2Angle gives for _arc, only chooses a branch; all four compute X = cx -
        /// d·sin(arc) and Y = cy - d·cos(arc). An _Angle of exactly 0 or 360, or one outside (0,
        /// 450], matches no branch and leaves the point unchanged.
        /// </summary>
        public void CalCordinate(double _arc, double _d, int _idx)
        {
            double _Angle = Glb.Arc2Angle(_arc);
            if (_Angle > 0 && _Angle <= 90 || _Angle > 360 && _Angle <= 450)
            {
                pPos[_idx].Y = Convert.ToSingle(
                    Convert.ToInt32(-1 * Math.Cos(_arc) * _d + pPos[8].Y));
                pPos[_idx].X = Convert.ToSingle(
                    Convert.ToInt32(-1 * Math.Sin(_arc) * _d + pPos[8].X));
            }
            if (_Angle > 90 && _Angle <= 180)
            {
                pPos[_idx].Y = Convert.ToSingle(
                    Convert.ToInt32(-1 * Math.Cos(_arc) * _d + pPos[8].Y));
                pPos[_idx].X = Convert.ToSingle(
                    Convert.ToInt32(-1 * Math.Sin(_arc) * _d + pPos[8].X));
            }
            if (_Angle > 180 && _Angle <= 270)
            {
                pPos[_idx].Y = Convert.ToSingle(
                    Convert.ToInt32(Math.Cos(_arc - Math.PI) * _d + pPos[8].Y));
                pPos[_idx].X = Convert.ToSingle(
                    Convert.ToInt32(Math.Sin(_arc - Math.PI) * _d + pPos[8].X));
            }
            if (_Angle > 270 && _Angle < 360)
            {
                pPos[_idx].Y = Convert.ToSingle(
                  Convert.ToInt32(-1 * Math.Sin(_arc + (Math.PI / 2)) * _d + pPos[8].Y));
                pPos[_idx].X = Convert.ToSingle(
                    Convert.ToInt32(Math.Cos(_arc + (Math.PI / 2)) * _d + pPos[8].X));
            }           
        }
        /// <summary>
        /// Pins the point with index _idxp to _p and lays out the other outline points from fWidth
        /// and fHeight, so SetSize must run first. Example: case 0 at (10,20) with size 40 by 30
        /// gives 1=(30,20), 4=(50,50), 8=(30,35). Any other index keeps pPos[0..8], but point 9,
        /// the shadows, the regions, the text box and the handles are still rebuilt.
        /// </summary>
        public virtual void SetPosition(int _idxp, PointF _p)
        {
            int _i;
            switch (_idxp)
            {
                case 0:
                    pPos[0] = _p;
                    pPos[1] = new PointF(_p.X + fWidth / 2, _p.Y);
                    pPos[2] = new PointF(_p.X + fWidth, _p.Y);
                    pPos[3] = new PointF(_p.X + fWidth, _p.Y + fHeight / 2);
                    pPos[4] = new PointF(_p.X + fWidth, _p.Y + fHeight);
                    pPos[5] = new PointF(_p.X + fWidth / 2, _p.Y + fHeight);
                    pPos[6] = new PointF(_p.X, _p.Y + fHeight);
                    pPos[7] = new PointF(_p.X, _p.Y + fHeight / 2);
                    pPos[8] = new PointF(_p.X + fWidth / 2, _p.Y + fHeight / 2); //handler8 is the center of the shape
                    break;
                case 2:
                    pPos[0] = new PointF(_p.X - fWidth, _p.Y);
                    pPos[1] = new PointF(_p.X - fWidth / 2, _p.Y);
                    pPos[2] = _p;
                    pPos[3] = new PointF(_p.X, _p.Y + fHeight / 2);
                    pPos[4] = new PointF(_p.X, _p.Y + fHeight);
                    pPos[5] = new PointF(_p.X - fWidth / 2, _p.Y + fHeight);
                    pPos[6] = new PointF(_p.X - fWidth, _p.Y + fHeight);
                    pPos[7] = new PointF(_p.X - fWidth, _p.Y + fHeight / 2);
                    pPos[8] = new PointF(_p.X - fWidth / 2, _p.Y + fHeight / 2);
                    break;
                case 3:
                    pPos[0] = new PointF(_p.X - fWidth, _p.Y - fHeight / 2);
                    pPos[1] = new PointF(_p.X - fWidth / 2, _p.Y - fHeight / 2);
                    pPos[2] = new PointF(_p.X, _p.Y - fHeight / 2);
                    pPos[3] = _p;
                    pPos[4] = new PointF(_p.X, _p.Y + fHeight / 2);
                    pPos[5] = new PointF(_p.X - fWidth / 2, _p.Y + fHeight / 2);
                    pPos[6] = new PointF(_p.X - fWidth, _p.Y + fHeight / 2);
                    pPos[7] = new PointF(_p.X - fWidth, _p.Y);
                    pPos[8] = new PointF(_p.X - fWidth / 2, _p.Y);
                    break;
                case 4:
                    pPos[0] = new PointF(_p.X - fWidth, _p.Y - fHeight);
                    pPos[1] = new PointF(_p.X - fWidth / 2, _p.Y - fHeight);
                    pPos[2] = new PointF(_p.X, _p.Y - fHeight);
                    pPos[3] = new PointF(_p.X, _p.Y - fHeight / 2);
                    pPos[4] = _p;
                    pPos[5] = new PointF(_p.X - fWidth / 2, _p.Y);
                    pPos[6] = new PointF(_p.X - fWidth, _p.Y);
                    pPos[7] = new PointF(_p.X - fWidth, _p.Y - fHeight / 2);
                    pPos[8] = new PointF(_p.X - fWidth / 2, _p.Y - fHeight / 2);
                    break;
                case 6:
                    pPos[0] = new PointF(_p.X, _p.Y - fHeight);
                    pPos[1] = new PointF(_p.X + fWidth / 2, _p.Y - fHeight);
                    pPos[2] = new PointF(_p.X + fWidth, _p.Y - fHeight);
                    pPos[3] = new PointF(_p.X + fWidth, _p.Y - fHeight / 2);
                    pPos[4] = new PointF(_p.X + fWidth, _p.Y);
                    pPos[5] = new PointF(_p.X + fWidth / 2, _p.Y);
                    pPos[6] = _p;
                    pPos[7] = new PointF(_p.X, _p.Y - fHeight / 2);
                    pPos[8] = new PointF(_p.X + fWidth / 2, _p.Y - fHeight / 2);
                    break;
                case 8:
                    pPos[0] = new PointF(_p.X - fWidth / 2, _p.Y - fHeight / 2);
                    pPos[1] = new PointF(_p.X, _p.Y - fHeight / 2);
                    pPos[2] = new PointF(_p.X + fWidth / 2, _p.Y - fHeight / 2);
                    pPos[3] = new PointF(_p.X + fWidth / 2, _p.Y);
                    pPos[4] = new PointF(_p.X + fWidth / 2, _p.Y + fHeight / 2);
                    pPos[5] = new PointF(_p.X, _p.Y + fHeight / 2);
                    pPos[6] = new PointF(_p.X - fWidth / 2, _p.Y + fHeight / 2);
                    pPos[7] = new PointF(_p.X - fWidth / 2, _p.Y);
                    pPos[8] = _p;
                    break;
                default:
                    break;
            }

            // Handle 9 always sits 16 pixels above the top midpoint; with the example above it
            // lands at (30,4).
            pPos[9] = new PointF(pPos[1].X, pPos[1].Y - 16);
            for (_i = 0; _i <= 9; _i++)
            {                               
                pShadow[_i].X = pPos[_i].X + Glb.SHADOW_OFFSET;
                pShadow[_i].Y = pPos[_i].Y + Glb.SHADOW_OFFSET;
            }

            SetRegionBound(); //rgnShapeBound
            SetRegion(); // main region
            SetRegionText();
            SetHandler();
            
        }
        /// <summary>
        /// "main" uses the given colors; "panel" ignores them and uses the same fixed pair as
        /// InitializeAttribute; any other value changes nothing. The brush spans the current
        /// pPos[0] to pPos[4], so callers rebuild it after every move.
        /// </summary>
        public void SetBrush(string _which, Color _clr1, Color _clr2)
        {
            if (_which == "main")
                brhMain = new System.Drawing.Drawing2D.LinearGradientBrush(
                                pPos[0], pPos[4], _clr1, _clr2);
            else if (_which == "panel")
                brhPanel = new System.Drawing.Drawing2D.LinearGradientBrush(
                    pPos[0], pPos[4], Color.FromArgb(255, 254, 234, 214), Color.FromArgb(255, 253, 198, 141));
        }
        /// <summary>
        /// Keeps the current size and style and changes only the family.
        /// </summary>
        public void SetFont(string _name)
        {
            fntFont = new Font(_name, fntFont.Size, fntFont.Style);
        }
        public void SetFont(int _size)
        {
            fntFont = new Font(fntFont.FontFamily.Name, Convert.ToSingle(_size), fntFont.Style);
        }
        /// <summary>
        /// ORs the flag in, so adding a style that is already set leaves the font as it was.
        /// </summary>
        public void SetFontStyleAdd(FontStyle _style)
        {
            FontStyle newStyle = fntFont.Style;
            newStyle |= _style;
            fntFont = new Font(fntFont.FontFamily.Name, fntFont.Size, newStyle);
        }
        /// <summary>
        /// Subtracts the flag's value, so _style is expected to be a single flag already present:
        /// Bold|Italic minus Italic gives Bold.
        /// </summary>
        public void SetFontStyleRemove(FontStyle _style)
        {
            FontStyle newStyle = fntFont.Style;
            newStyle -= _style;
            fntFont = new Font(fntFont.FontFamily.Name, fntFont.Size, newStyle);
        }
        public void SetFont(string _name, int _size, FontStyle _style)
        {
            fntFont = new Font(_name, Convert.ToSingle(_size), _style);
        }
        /// <summary>
        /// Repeating pPos[0] and pPos[2] after the four corners closes the outline, so the drawn
        /// path has no gap at the first corner.
        /// </summary>
        public virtual void SetRegion()
        {
            grpShape.Reset();
            grpShape.AddLines(new PointF[] { pPos[0], pPos[2], pPos[4], pPos[6], pPos[0], pPos[2] });
            rgnShape = new Region(grpShape);

            grpShadow.Reset();
            grpShadow.AddLines(new PointF[] 
            { pShadow[0], pShadow[2], pShadow[4], pShadow[6], pShadow[0], pShadow[2] });
            rgnShadow = new Region(grpShadow);
        }
        public void SetRegionBound()
        {
            grpShapeBound.Reset();
            grpShapeBound.AddLines(
                new PointF[] { pPos[0], pPos[2], pPos[4], pPos[6], pPos[0], pPos[2] });
            rgnShapeBound = new Region(grpShapeBound);
        }
        /// <summary>
        /// Each handle is a square of side Glb.HDL_POINT_WIDTH centered on its pPos point, with the
        /// point rounded to whole pixels and the half-width computed by integer division.
        /// </summary>
        public virtual void SetHandler()
        {
            recHandler[0] = new Rectangle(Convert.ToInt32(pPos[0].X) - Glb.HDL_POINT_WIDTH / 2,
                Convert.ToInt32(pPos[0].Y) - Glb.HDL_POINT_WIDTH / 2, Glb.HDL_POINT_WIDTH,
                Glb.HDL_POINT_WIDTH);
            recHandler[1] = new Rectangle(Convert.ToInt32(pPos[1].X) - Glb.HDL_POINT_WIDTH / 2,
                Convert.ToInt32(pPos[1].Y) - Glb.HDL_POINT_WIDTH / 2, Glb.HDL_POINT_WIDTH,
                Glb.HDL_POINT_WIDTH);
            recHandler[2] = new Rectangle(Convert.ToInt32(pPos[2].X) - Glb.HDL_POINT_WIDTH / 2,
                Convert.ToInt32(pPos[2].Y) - Glb.HDL_POINT_WIDTH / 2, Glb.HDL_POINT_WIDTH,
                Glb.HDL_POINT_WIDTH);
            recHandler[3] = new Rectangle(Convert.ToInt32(pPos[3].X) - Glb.HDL_POINT_WIDTH / 2,
                Convert.ToInt32(pPos[3].Y) - Glb.HDL_POINT_WIDTH / 2, Glb.HDL_POINT_WIDTH,
                Glb.HDL_POINT_WIDTH);
            recHandler[4] = new Rectangle(Convert.ToInt32(pPos[4].X) - Glb.HDL_POINT_WIDTH / 2,
                Convert.ToInt32(pPos[4].Y) - Glb.HDL_POINT_WIDTH / 2, Glb.HDL_POINT_WIDTH,
                Glb.HDL_POINT_WIDTH);
            recHandler[5] = new Rectangle(Convert.ToInt32(pPos[5].X) - Glb.HDL_POINT_WIDTH / 2,
                Convert.ToInt32(pPos[5].Y) - Glb.HDL_POINT_WIDTH / 2, Glb.HDL_POINT_WIDTH,
                Glb.HDL_POINT_WIDTH);
            recHandler[6] = new Rectangle(Convert.ToInt32(pPos[6].X) - Glb.HDL_POINT_WIDTH / 2,
                Convert.ToInt32(pPos[6].Y) - Glb.HDL_POINT_WIDTH / 2, Glb.HDL_POINT_WIDTH,
                Glb.HDL_POINT_WIDTH);
            recHandler[7] = new Rectangle(Convert.ToInt32(pPos[7].X) - Glb.HDL_POINT_WIDTH / 2,
                Convert.ToInt32(pPos[7].Y) - Glb.HDL_POINT_WIDTH / 2, Glb.HDL_POINT_WIDTH,
                Glb.HDL_POINT_WIDTH);
            recHandler[8] = new Rectangle(Convert.ToInt32(pPos[8].X) - Glb.HDL_POINT_WIDTH / 2,
                Convert.ToInt32(pPos[8].Y) - Glb.HDL_POINT_WIDTH / 2, Glb.HDL_POINT_WIDTH,
                Glb.HDL_POINT_WIDTH);
            recHandler[9] = new Rectangle(Convert.ToInt32(pPos[9].X) - Glb.HDL_POINT_WIDTH / 2,
                Convert.ToInt32(pPos[9].Y) - Glb.HDL_POINT_WIDTH / 2, Glb.HDL_POINT_WIDTH,
                Glb.HDL_POINT_WIDTH);
        }
        /// <summary>
        /// Clamps both sides to at least 6, so a handle dragged past the opposite edge gives a
        /// 6-pixel side instead of a negative one.
        /// </summary>
        public virtual void SetSize(float _w, float _h)
        {
            if (_w < 6)
                _w = 6;
            if (_h < 6)
                _h = 6;
            fWidth = Convert.ToSingle(_w);
            fHeight = Convert.ToSingle(_h);
        }
        /// <summary>
        /// "main" and "panel" pick their square size; any other string keeps the current size.
        /// </summary>
        public virtual void SetInitialSize(string _indi)
        {
            if (_indi == "main")
            {
                SetSize(Glb.ELE_LONG_ON_MAIN, Glb.ELE_LONG_ON_MAIN);
            }
            else if (_indi == "panel")
            {
                SetSize(Glb.ELE_LONG_ON_PANEL, Glb.ELE_LONG_ON_PANEL);
            }
        }
        public void SetZ(int _z)
        {
            iZ = _z;
        }
        /// <summary>
        /// For each handle, works out the new size from the opposite edge that stays fixed, then
        /// re-anchors. Example for handle 0: pPos[2].X = 50, pPos[6].Y = 50 and mouse (20,25) give
        /// 30 by 25 with the top-left at the mouse. A mouse at (48,48) is clamped to 6 by 6 at
        /// (48,48), so the right edge moves instead.
        /// </summary>
        public virtual void Resize(int _idxhandle, PointF _p, Graphics _g)
        {
            switch (_idxhandle)
            {
                case 0:
                    SetSize(pPos[2].X - _p.X, pPos[6].Y - _p.Y);
                    SetPosition(0, _p);
                    break;

                case 1:
                    SetSize(fWidth, pPos[5].Y - _p.Y);
                    SetPosition(0, new PointF(pPos[0].X, _p.Y));
                    break;

                case 2:
                    SetSize(_p.X - pPos[0].X, pPos[4].Y - _p.Y);
                    SetPosition(2, _p);
                    break;

                case 3:
                    // Right-middle handle: only the width changes, measured from the left edge,
                    // and the top-left corner stays put.
                    SetSize(_p.X - pPos[7].X, fHeight);
                    SetPosition(0, pPos[0]);
                    break;
                case 4:
                    // Bottom-right handle: the top-left corner pPos[0] stays where it is.
                    SetSize(_p.X - pPos[0].X, _p.Y - pPos[0].Y);
                    SetPosition(0, pPos[0]);
                    break;
                case 5:
                    SetSize(fWidth, _p.Y - pPos[1].Y);
                    SetPosition(0, pPos[0]);
                    break;
                case 6:
                    SetSize(pPos[2].X - _p.X, _p.Y - pPos[0].Y);
                    // Anchoring on pPos[2] keeps the top-right corner fixed while the left side
                    // follows the mouse.
                    SetPosition(2, pPos[2]);
                    break;
                case 7:
                    SetSize(pPos[3].X - _p.X, fHeight);
                    SetPosition(2, pPos[2]);
                    break;

                default:
                    break;
            }
            SetHandler();
        }
        #endregion

        #region Show Select methods 
        /// <summary>
        /// A null _g reuses the last Graphics, so the first call must pass one. The drawing is
        /// rotated about the center: translate to pPos[8], rotate, translate back. RotateTransform
        /// turns clockwise for positive degrees on screen, so the angle is negated to match the
        /// counterclockwise angle that CalAngle computes. Exceptions are reported, not thrown.
        /// </summary>
        public virtual void Show(Graphics _g)
        {
            if (null != _g)
            {
                gSelf = _g;
                gSelf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            }
            try
            {
                if (imgIndicator.Equals("none"))
                {
                    gSelf.TranslateTransform(pPos[8].X, pPos[8].Y);
                    gSelf.RotateTransform(Convert.ToSingle(fAngle) * (-1.0F));
                    gSelf.TranslateTransform(
                        (-1.0F) * pPos[8].X, (-1.0F) * pPos[8].Y);
                   
                    // Shadow first, then fill, then outline, so each layer covers the one before
                    // it.
                    gSelf.FillRegion(Glb.BRH_SHADOW, rgnShadow);
                    
                    gSelf.FillRegion(brhUsed, rgnShape);

                    gSelf.DrawPath(penUsed, grpShape);

                    // Clears every transform on the Graphics, including any the caller had set.
                    gSelf.ResetTransform();
                }
                else
                {                   
                    gSelf.TranslateTransform(pPos[8].X, pPos[8].Y);
                    gSelf.RotateTransform(Convert.ToSingle(fAngle) * (-1.0F));
                    gSelf.TranslateTransform(
                        (-1.0F) * pPos[8].X, (-1.0F) * pPos[8].Y);
                    // Stretches the bitmap over the unrotated bounding rectangle, inside the same
                    // rotation transform.
                    gSelf.DrawImage(imgSelf, rgnShapeBound.GetBounds(gSelf));
                    gSelf.ResetTransform();
                }
            }
            catch (System.Exception ex)
            {
                Debug.PrintInfo(ex.Message + " -- in show()!");
            }
        }
       
        public void Select(bool _indi)
        {
            blHighlight = _indi;
        }
        public void SelectByRec(Rectangle _rec)
        {}
        /// <summary>
        /// When the element is highlighted, draws the gray handle squares for indices 0 to 7 and
        /// the rotation image centered on pPos[9], all inside the same rotation about the center
        /// that Show uses. The center handle 8 is not drawn.
        /// </summary>
        public virtual void ShowSelect(Graphics _g)
        {
            try
            {
                if (null != _g)
                {
                    gSelf = _g;
                    gSelf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                }
                if (true == blHighlight)
                {                 
                      gSelf.TranslateTransform(pPos[8].X, pPos[8].Y);
                      gSelf.RotateTransform(Convert.ToSingle(fAngle) * (-1.0F));
                      gSelf.TranslateTransform(
                          (-1.0F) * pPos[8].X, (-1.0F) * pPos[8].Y);                     
                    
                      for (int _i = 0; _i <= 7; _i++)
                      {
                          if (_i != 8)
                          {
                              _g.DrawRectangle(Glb.PEN_HANDLER, recHandler[_i]);
                              _g.FillRectangle(Brushes.Gray, recHandler[_i]);
                          }
                      }
                      gSelf.DrawImage(Glb.imgRotateHandle, pPos[9].X - 8, pPos[9].Y - 8);
                   
                    gSelf.ResetTransform();
                }
            }
            catch (System.Exception ex)
            {
                Debug.PrintInfo(ex.Message + " -- in ShowSelect()!");
            }
        }
        /// <summary>
        /// Splits the name at spaces into at most four parts, and the fourth keeps any remaining
        /// spaces. Each part goes on its own line in a 7-point font, 10 pixels further down. Lines
        /// start fWidth below the top, which is the bottom edge on the panel, where SetInitialSize
        /// makes width and height equal. "Start Up Node" gives lines at +10, +20 and +30.
        /// </summary>
        public virtual void ShowName(Graphics _g)
        {
            int _length = strName.Length;
            char[] delimiter;
            string str = " ";
            delimiter = str.ToCharArray();
            string[] _substr;
            _substr = strName.Split(delimiter, 4);
            for (int _i = 0; _i < _substr.Length; _i++)
            {
                PointF _starpos = CalNameStartingPos(
                    new PointF(pPos[0].X, pPos[0].Y + fWidth + Convert.ToSingle(10 * (_i + 1))),
                    _substr[_i]);
                _g.DrawString(_substr[_i], new Font(Glb.FONT_FAMILY, 7), 
                              Brushes.Black, _starpos);
            }
        }
        /// <summary>
        /// Centers text roughly by assuming each character is fWidth/7 wide; Length/2 uses integer
        /// division. Example: width 70 and "Process" (7 characters) give 3 × 10 = 30, so x = pos.X
        /// + 35 - 30 = pos.X + 5.
        /// </summary>
        public PointF CalNameStartingPos(PointF _pos, string _str)
        {
            return new PointF(
                _pos.X + fWidth / 2 - (_str.Length / 2 * fWidth / 7),
                _pos.Y
                );
        }
        /// <summary>
        /// Draws the text in recText under the same rotation about the center as the shape, so the
        /// text turns with it.
        /// </summary>
        public virtual void ShowText(Graphics _g)
        {               
            _g.TranslateTransform(pPos[8].X, pPos[8].Y);
            _g.RotateTransform(Convert.ToSingle(fAngle) * (-1.0F));
            _g.TranslateTransform(
                (-1.0F) * pPos[8].X, (-1.0F) * pPos[8].Y);
            _g.DrawString(strText, fntFont, new SolidBrush(clrFont), recText);
            _g.ResetTransform();
        }
        public virtual void ShowShinning(Graphics _g)
        {
            penUsed = Glb.PEN_SHINNING;
            SetBrush("panel", clrBrhMainLight, clrBrhMainDark);
            brhUsed = brhPanel;
            Show(_g);
            ShowName(_g);
        }
        /// <summary>
        /// Rebuilds the main brush from the current corners on every call, so the gradient follows
        /// moves and resizes, then draws the shape, the handles if asked, and the text.
        /// </summary>
        public virtual void ShowOnMain(Graphics _g, bool _ifhighlight)
        {            
            penUsed = penMain;
            SetBrush("main", clrBrhMainLight, clrBrhMainDark);
            brhUsed = brhMain;
            Show(_g);
            if (_ifhighlight)
            {
                ShowSelect(_g);              
            }
            ShowText(_g);
        }
        /// <summary>
        /// Forces panel size and re-lays the points out from pPos[0] before drawing, so this
        /// changes the element's own geometry.
        /// </summary>
        public virtual void ShowOnPanel(Graphics _g)
        {
            SetInitialSize("panel");
            SetPosition(0, pPos[0]);
            penUsed = Glb.PEN_PANEL;
            SetBrush("panel", clrBrhMainLight, clrBrhMainDark);
            brhUsed = brhPanel;
            Show(_g);
            ShowName(_g);
        }       
        #endregion

        #region Other methods
        /// <summary>
        /// Moves the center to _p and keeps each point's offset from the old center, which also
        /// works when the points were rotated by RotateByHandler9. Example: center (30,35),
        /// pPos[0]=(10,20) and target (100,100) give pPos[0]=(80,85).
        /// </summary>
        public virtual void MoveTo(PointF _p)
        {            
            float _offX, _offY;
            _offX = pPos[0].X - pPos[8].X;
            _offY = pPos[0].Y - pPos[8].Y;
            pPos[0].X = _offX + _p.X;
            pPos[0].Y = _offY + _p.Y;

            _offX = pPos[1].X - pPos[8].X;
            _offY = pPos[1].Y - pPos[8].Y;
            pPos[1].X = _offX + _p.X;
            pPos[1].Y = _offY + _p.Y;

            _offX = pPos[2].X - pPos[8].X;
            _offY = pPos[2].Y - pPos[8].Y;
            pPos[2].X = _offX + _p.X;
            pPos[2].Y = _offY + _p.Y;
            
            _offX = pPos[3].X - pPos[8].X;
            _offY = pPos[3].Y - pPos[8].Y;
            pPos[3].X = _offX + _p.X;
            pPos[3].Y = _offY + _p.Y;
            
            _offX = pPos[4].X - pPos[8].X;
            _offY = pPos[4].Y - pPos[8].Y;
            pPos[4].X = _offX + _p.X;
            pPos[4].Y = _offY + _p.Y;
            
            _offX = pPos[5].X - pPos[8].X;
            _offY = pPos[5].Y - pPos[8].Y;
            pPos[5].X = _offX + _p.X;
            pPos[5].Y = _offY + _p.Y;

            _offX = pPos[6].X - pPos[8].X;
            _offY = pPos[6].Y - pPos[8].Y;
            pPos[6].X = _offX + _p.X;
            pPos[6].Y = _offY + _p.Y;

            _offX = pPos[7].X - pPos[8].X;
            _offY = pPos[7].Y - pPos[8].Y;
            pPos[7].X = _offX + _p.X;
            pPos[7].Y = _offY + _p.Y;

            _offX = pPos[9].X - pPos[8].X;
            _offY = pPos[9].Y - pPos[8].Y;
            pPos[9].X = _offX + _p.X;
            pPos[9].Y = _offY + _p.Y;

            // The center is written last, because every offset above is read from the old center.
            pPos[8] = _p;

            int _i = 0;
            for (_i = 0; _i <= 9; _i++)
            {
                pShadow[_i].X = pPos[_i].X + Glb.SHADOW_OFFSET;
                pShadow[_i].Y = pPos[_i].Y + Glb.SHADOW_OFFSET;
            }         

            SetRegionBound();
            SetRegionText();
            SetRegion();
            SetHandler();
        }
        public void ClearArea(Graphics _g)
        {
            // Paints white over the axis-aligned box that starts at pPos[0], sized by the top edge
            // and the right side.
            _g.FillRectangle(Brushes.White, pPos[0].X, pPos[0].Y,
                pPos[2].X - pPos[0].X, pPos[4].Y - pPos[2].Y);
        }
        /// <summary>
        /// Passes _p, the center and the negated angle to Glb.PRotate, then tests the result
        /// against the unrotated outline region.
        /// </summary>
        public virtual bool Contains(PointF _p)
        {
            PointF _rotateP = Glb.PRotate(_p, pPos[8],
                Convert.ToSingle(-1 * fAngle));                
            return rgnShape.IsVisible(_rotateP);
        }
        /// <summary>
        /// Maps the point with the same Glb.PRotate call as Contains and returns the lowest handle
        /// index whose square holds it, or -1000 when none does. When squares overlap on a small
        /// element, the lower index wins. The center square 8 and the rotation square 9 are also
        /// tested.
        /// </summary>
        public virtual int PointOnHandler(Point _p)
        {
            PointF _pf = new PointF(_p.X, _p.Y);
            PointF _rp = Glb.PRotate(_pf, pPos[8], Convert.ToSingle(-1 * fAngle));
            Point _pt = new Point(Convert.ToInt32(_rp.X), Convert.ToInt32(_rp.Y));
            int _retVal = -1000;
            for (int _i = 0; _i < 10; _i++)
            {
                if (recHandler[_i].Contains(_pt))
                {
                    _retVal = _i;
                    break;
                }
            }
            return _retVal;
        }
        public virtual void ShowHideTextBox(string _op, ref RichTextBox _tbx, 
                                            PictureBox _box)
        {
            // "show" lays the box over recText with the current text and focuses it. Any other
            // value writes the box's text back into strText, hides the box and empties it.
            if (_op == "show")
            {
                _tbx.Location = recText.Location;
                _tbx.Text = strText;
                _tbx.Width = recText.Width;
                _tbx.Height = recText.Height;
                _tbx.Visible = true;
                _tbx.Focus();
            }
            else
            {
                strText = _tbx.Text;
                _tbx.Visible = false;
                _tbx.Text = "";
            }
        }
        #endregion
        
        #region Set & check region
        /// <summary>
        /// Text area starts 10 pixels inside the top-left corner and takes 90 percent of each side.
        /// Example: 40 by 30 at (10,20) gives (20,30) with size 36 by 27.
        /// </summary>
        public virtual void SetRegionText()
        {
            PointF _postext = new PointF(pPos[0].X + 10, pPos[0].Y + 10);
            float _w = fWidth * (0.9F);
            float _h = fHeight * (0.9F);
            recText = new Rectangle(
                Convert.ToInt32(_postext.X),
                Convert.ToInt32(_postext.Y),
                Convert.ToInt32(_w),
                Convert.ToInt32(_h)
                );
        }
        /// <summary>
        /// True only when every point of the outline path, truncated to whole pixels, lies inside
        /// _rec. Rectangle.Contains leaves out the right and bottom edges, so a point exactly on
        /// them fails.
        /// </summary>
        public virtual bool RecContainMe(Rectangle _rec)
        {
            bool _ret = true;
            PointF[] _pfs = grpShape.PathPoints;
            for (int _i = 0; _i < _pfs.Length; _i++)
            {
                if (_rec.Contains(Point.Truncate(_pfs[_i])) == false)
                {
                    _ret = false;
                    break;
                }
            }
            return _ret;
        }
        #endregion

        #region File operate methods
        /// <summary>
        /// Writes one child element named after strName, so strName must be a valid XML name or
        /// CreateElement throws. Numbers go through ToString, which uses the current culture's
        /// decimal separator.
        /// </summary>
        public virtual void SaveAsXMLElement(ref XmlDocument _doc, ref XmlElement _par)
        {
            XmlElement _elenode = _doc.CreateElement(strName);
            _elenode.SetAttribute("Cat", strCategory);
            _elenode.SetAttribute("Img", imgIndicator);
            _elenode.SetAttribute("Z", iZ.ToString());
            _elenode.SetAttribute("W", fWidth.ToString());
            _elenode.SetAttribute("H", fHeight.ToString());
            _par.AppendChild(_elenode);

            XmlElement _e;
            int _i = 0;
            // One child per point, named pPos0 to pPos9, with x and y attributes in array order.
            for (_i = 0; _i <= 9; _i++)
            {
                _e = _doc.CreateElement("pPos" + _i);
                _e.SetAttribute("x", pPos[_i].X.ToString());
                _e.SetAttribute("y", pPos[_i].Y.ToString());
                _elenode.AppendChild(_e);
            }

            // Shadow points follow as pSha0 to pSha9, in the same format.
            for (_i = 0; _i <= 9; _i++)
            {
                _e = _doc.CreateElement("pSha" + _i);
                _e.SetAttribute("x", pShadow[_i].X.ToString());
                _e.SetAttribute("y", pShadow[_i].Y.ToString());
                _elenode.AppendChild(_e);
            }

            _e = _doc.CreateElement("iZ");
            _e.InnerText = iZ.ToString();
            _elenode.AppendChild(_e);                   
        }
        #endregion
    }
    #endregion

}
