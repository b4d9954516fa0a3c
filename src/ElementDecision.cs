/*
 * Draws the flowchart decision diamond, whose corners are the midpoints of the four sides of the
 * element's box, with a shadow built the same way from the shadow points.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Smarcha
{
    [Serializable()]
    class ElementDecision : ElementModel
    {
        public ElementDecision()
        { }
        public ElementDecision(string _name, string _category, string _imgindicator)
        {
            Reset(_name, _category, _imgindicator);
            InitializeAttribute();
        }
        /// <summary>
        /// Sizes the box 80 by 60 for "main" and 40 by 30 for "panel"; any other value leaves the
        /// size as it was.
        /// </summary>
        public override void SetInitialSize(string _indi)
        {
            if (_indi == "main")
                SetSize(Glb.ELE_LONG_ON_MAIN, Glb.ELE_SHORT_ON_MAIN);

            if (_indi == "panel")
                SetSize(Glb.ELE_LONG_ON_PANEL, Glb.ELE_SHORT_ON_PANEL);

        }
        public override void SetRegion()
        {
            grpShape.Reset();
            grpShape.AddLines(new PointF[] {
                pPos[POS_UP],
                pPos[POS_RIGHT],
                pPos[POS_DOWN],
                pPos[POS_LEFT],
                pPos[POS_UP],
                pPos[POS_RIGHT],
            });
            rgnShape = new Region(grpShape);

            grpShadow.Reset();
            grpShadow.AddLines(new PointF[] {
                pShadow[POS_UP],
                pShadow[POS_RIGHT],
                pShadow[POS_DOWN],
                pShadow[POS_LEFT],
                pShadow[POS_UP],
                pShadow[POS_RIGHT],
            });
            rgnShadow = new Region(grpShadow);
        }
        /// <summary>
        /// A null _g reuses the Graphics kept from an earlier call. The drawing turns by fAngle
        /// degrees about the box centre, anticlockwise on screen. The shadow is filled first so the
        /// body covers it, then the outline is stroked, and ResetTransform clears the transform for
        /// whatever the caller draws next.
        /// </summary>
        public override void Show(Graphics _g)
        {
            if (_g != null)
            {
                gSelf = _g;
                gSelf.SmoothingMode = SmoothingMode.AntiAlias;
            }
            gSelf.TranslateTransform(pPos[POS_MID].X, pPos[POS_MID].Y);
            gSelf.RotateTransform((float)fAngle * -1);
            gSelf.TranslateTransform(-pPos[POS_MID].X, -pPos[POS_MID].Y);

            gSelf.FillRegion(Glb.BRH_SHADOW, rgnShadow);
            gSelf.FillRegion(brhUsed, rgnShape);
            gSelf.DrawPath(penUsed, grpShape);
            gSelf.ResetTransform();
        }
    }
}
