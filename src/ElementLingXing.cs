/*
 * A serializable flow-chart element drawn as a small four-sided arrowhead whose back corner sits
 * at p1 and which is turned by the angle between p1 and p0. SetRegion derives the angle and the
 * corners p2 to p4, then rebuilds the path and the region. Show draws what SetRegion last built.
 * It fills the region with brhArrow when blSolid is set, and otherwise outlines the path with
 * penUsed. The three Show* entry points choose the pen and the arrow brush for the panel, the main
 * view or the highlighted state, then call Show.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;

using System.Security;
using System.Security.Permissions;

namespace Smarcha
{
    [Serializable]
    public class ElementLingXing : ElementModel
    {
        public ElementLingXing()
        {
        }
        public ElementLingXing(string _name, string _category, string _imgindicator)
        {
            this.Reset(_name, _category, _imgindicator);
            InitializeAttribute();
        }

        public ElementLingXing(PointF _p0, PointF _p1)
        {
            // The endpoint constructor fixes the name and category, so a flow-chart arrowhead
            // needs only its two points.
            this.Reset("LingXing", "Flow Chart", "none");

            this.p0 = new PointF();
            this.p1 = new PointF();
            this.p2 = new PointF();
            this.p3 = new PointF();
            this.p4 = new PointF();

            this.Set(_p0, _p1);
            InitializeAttribute();
            this.SetInitialSize("panel");

            // The arrow brush is built after InitializeAttribute, so it takes clrPenMain as that
            // call leaves it.
            this.brhArrow = new SolidBrush(clrPenMain);
        }

        public bool blSolid = true;
        public PointF p0;
        public PointF p1;
        public PointF p2;
        public PointF p3;
        public PointF p4;
        public float flAngle;

        /// <summary>
        /// Brush objects cannot be serialized, so this field is skipped and rebuilt by the endpoint
        /// constructor and by CopySerializedAttributeFrom.
        /// </summary>
        [NonSerialized] Brush brhArrow;

        public void Set(PointF _p0, PointF _p1)
        {
            this.p0 = _p0;
            this.p1 = _p1;
        }
        /// <summary>
        /// _em must be an ElementLingXing, or the casts throw InvalidCastException. The derived
        /// points and the angle are copied as well, so the copy needs no SetRegion call before it
        /// matches the source.
        /// </summary>
        public override void CopySerializedAttributeFrom(ElementModel _em)
        {
            base.CopySerializedAttributeFrom(_em);
            this.p0 = ((ElementLingXing)_em).p0;
            this.p1 = ((ElementLingXing)_em).p1;
            this.p2 = ((ElementLingXing)_em).p2;
            this.p3 = ((ElementLingXing)_em).p3;
            this.p4 = ((ElementLingXing)_em).p4;
            this.flAngle = ((ElementLingXing)_em).flAngle;

            this.brhArrow = new SolidBrush(clrPenMain);
        }

        /// <summary>
        /// "main" gives 20 by 16 and "panel" gives 10 by 8; any other string leaves the size
        /// unchanged.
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
        
        public override void SetRegion()
        {
            this.flAngle = Glb.GetAngle(p1, p0);

            // Before Glb.pRotate is applied, the corners sit at fixed offsets from p1. For p1 =
            // (100,50) they are p2 (107,46), p3 (114,50) and p4 (107,54), which makes a shape 14
            // long and 8 wide.
            this.p2 = Glb.pRotate(p1, new PointF(p1.X + 7.0f, p1.Y - 4.0f), flAngle);
            this.p3 = Glb.pRotate(p1, new PointF(p1.X + 14.0f, p1.Y), flAngle);
            this.p4 = Glb.pRotate(p1, new PointF(p1.X + 7.0f, p1.Y + 4.0f), flAngle);

            this.grpShape.Reset();
            // The point list ends with p1 again, so the outline closes.
            this.grpShape.AddLines(new PointF[] { this.p1, this.p2, this.p3, this.p4, this.p1 });

            this.rgnShape = new Region(this.grpShape);
        }

        public override void Show(Graphics _g)
        {
            // A null _g reuses the Graphics kept from an earlier call.
            if (_g != null)
            {
                this.gSelf = _g;
                this.gSelf.SmoothingMode = SmoothingMode.AntiAlias;
            }
            // A solid arrow is only filled and returns early; the outline is drawn only when
            // blSolid is false.
            if (this.blSolid)
            {
                this.gSelf.FillRegion(this.brhArrow, this.rgnShape);
                return;
            }

            this.gSelf.DrawPath(this.penUsed, grpShape);

        }

        public override void ShowOnPanel(Graphics _g)
        {
            this.penUsed = Glb.PEN_PANEL;
            this.SetBrush("panel", clrBrhMainLight, clrBrhMainDark);
            // On the panel the arrow is always black, whatever clrPenMain holds.
            brhArrow = Glb.BRH_BLACK;
            this.Show(_g);
        }

        public override void ShowOnMain(Graphics _g, bool _ifhighlight)
        {
            this.penUsed = this.penMain;

            this.SetBrush("main", clrBrhMainLight, clrBrhMainDark);

            // A new brush from the current clrPenMain is made on each main-view draw, so colour
            // changes show at once.
            brhArrow = new SolidBrush(clrPenMain);
            this.Show(_g);
        }

        public override void ShowShinning(Graphics _g)
        {
            this.penUsed = Glb.PEN_SHINNING;
            this.SetBrush("panel", clrBrhMainLight, clrBrhMainDark);
            brhArrow = Glb.BRH_SHINNING;
            this.Show(_g);
        }
    }
}
