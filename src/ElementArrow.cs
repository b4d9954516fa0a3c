/*
 * Draws an arrow head whose tip is p1 and whose direction comes from the angle between p1 and p0,
 * either filled or as an outline. Set stores the two points, and SetRegion turns them into the
 * angle, the three other head points and the region. The Show calls pick a pen and a brush for the
 * panel, the main canvas or highlighting before painting. Set must be followed by SetRegion before
 * drawing, or the previous head is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Smarcha
{
    [Serializable]
    public class ElementArrow : ElementModel
    {
        #region constructor
        public ElementArrow()
        {
        }
        public ElementArrow(string _name, string _category, string _imgindicator)
        {
            Reset(_name, _category, _imgindicator);
            InitializeAttribute();
        }
        public ElementArrow(System.Drawing.PointF _p0, System.Drawing.PointF _p1)
        {
            // The point constructor names the element itself, sizes it for the panel and takes the
            // fill colour from clrPenMain.
            Reset("Arrow", "Flow Chart", "none");
            this.p0 = new PointF();
            this.p1 = new PointF();
            this.p2 = new PointF();
            this.p3 = new PointF();
            this.p4 = new PointF();
            this.Set(_p0, _p1);
            this.InitializeAttribute();
            this.SetInitialSize("panel");
            this.brhArrow = new System.Drawing.SolidBrush(this.clrPenMain);
        }
        #endregion
        #region attribute
        /// <summary>
        /// When false, the head is drawn as an outline with penUsed instead of being filled.
        /// </summary>
        public bool blSolid = true;
        /// <summary>
        /// p1 is the tip and p0 fixes the direction; p2, p3 and p4 are computed by SetRegion.
        /// </summary>
        public PointF p0;
        public PointF p1;
        public PointF p2;
        public PointF p3;
        public PointF p4;
        public float flAngle;
        /// <summary>
        /// The brush is not serialized; CopySerializedAttributeFrom and each Show call set it
        /// again.
        /// </summary>
        [NonSerialized]
        Brush brhArrow;
        #endregion
        #region method
        public void Set(PointF _p0, PointF _p1)
        {
            p0 = _p0;
            p1 = _p1;
        }
        public override void CopySerializedAttributeFrom(ElementModel _em)
        {
            base.CopySerializedAttributeFrom(_em);
            // The cast throws InvalidCastException if _em is not an ElementArrow.
            this.p0 = ((ElementArrow)_em).p0;
            this.p1 = ((ElementArrow)_em).p1;
            this.p2 = ((ElementArrow)_em).p2;
            this.p3 = ((ElementArrow)_em).p3;
            this.p4 = ((ElementArrow)_em).p4;
            this.flAngle = ((ElementArrow)_em).flAngle;
            this.blSolid = ((ElementArrow)_em).blSolid;
            this.brhArrow = new System.Drawing.SolidBrush(this.clrPenMain);
        }
        #endregion
        #region override
        /// <summary>
        /// Only "main" and "panel" change the size; any other value keeps it.
        /// </summary>
        public override void SetInitialSize(string _indi)
        {
            if (_indi == "main")
            {
                this.SetSize(20, 16);
            }
            if (_indi == "panel")
            {
                this.SetSize(10, 8);
            }
        }
        /// <summary>
        /// Before rotation the head is 12 units long and 8 wide and lies toward +X from p1. With p1
        /// at (100,50), the points passed in are (112,46), (112,50) and (112,54), and each is then
        /// rotated by flAngle about p1.
        /// </summary>
        public override void SetRegion()
        {
            //the direction of p1 regard to p0
            this.flAngle = Glb.GetAngle(p1, p0);
            //point2 3 4 make the arrow,  retate the point2 3 4 towards the cursor
            this.p2 = Glb.pRotate(p1, new PointF(p1.X + 12, p1.Y - 4), flAngle);
            this.p3 = Glb.pRotate(p1, new PointF(p1.X + 12, p1.Y), flAngle);
            this.p4 = Glb.pRotate(p1, new PointF(p1.X + 12, p1.Y + 4), flAngle);
            //the arrow
            this.grpShape.Reset();
            // The outline runs tip, wing, back middle, wing, tip, so p3 lies midway along the back
            // edge, which is where ElementGeneralization ends its line.
            this.grpShape.AddLines(new PointF[] { p1, p2, p3, p4, p1 });
            this.rgnShape = new Region(this.grpShape);
        }
        public override void Show(Graphics _g)
        {
            if (_g != null)
            {
                this.gSelf = _g;
                gSelf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias; 
            }
            if (blSolid)
            {
                gSelf.FillRegion(brhArrow, rgnShape);
            }
            else
            {
                gSelf.DrawPath(penUsed, grpShape);
            }
        }
        public override void ShowOnPanel(Graphics _g)
        {
            // Panel drawing uses a fixed pen and a black fill, whatever the element's colours are.
            penUsed = Glb.PEN_PANEL;
            this.SetBrush("panel", clrBrhMainLight, clrBrhMainDark);
            this.brhArrow = Glb.BRH_BLACK;
            this.Show(_g);
        }
        public override void ShowOnMain(Graphics _g, bool _ifhighlight)
        {
            this.penUsed = this.penMain;
            SetBrush("main", clrBrhMainLight, clrBrhMainDark);
            // A new brush made from clrPenMain on every call keeps a filled head the colour of the
            // line pen; _ifhighlight is not used.
            this.brhArrow = new System.Drawing.SolidBrush(this.clrPenMain);
            this.Show(_g);
            this.ShowText(_g);
        }
        public override void ShowShinning(Graphics _g)
        {
            // Highlighting swaps in the shared highlight pen and brush.
            this.penUsed = Glb.PEN_SHINNING;
            SetBrush("panel", clrBrhMainLight, clrBrhMainDark);
            this.brhArrow = Glb.BRH_SHINNING;
            this.Show(_g);
        }
        #endregion
    }
}
