/*
 * Draws a circle element with a shadow. SetRegion builds the circle and shadow paths and regions
 * from pPos[0] and pShadow[0], SetRegionText places the text box, and Show paints the shadow, the
 * fill and the outline.
 */
using System;
using System.Drawing;
namespace Smarcha
{
    [Serializable]
    class ElementCircle : ElementModel
    {
        #region constructor
        public ElementCircle()
        {
        }
        public ElementCircle(string _name, string _category, string _imgindicator)
        {
            Reset(_name, _category, _imgindicator);
            InitializeAttribute();
        }
        #endregion
        #region override
        public override void SetRegion()
        {
            grpShape.Reset();
            //create circle
            grpShape = new System.Drawing.Drawing2D.GraphicsPath();
            // Both diameters are fWidth, so the shape is always a circle and fHeight plays no part
            // in it.
            grpShape.AddEllipse(pPos[0].X, pPos[0].Y, fWidth, fWidth);
            rgnShape = new System.Drawing.Region(grpShape);
            //the shadow
            grpShadow.Reset();
            grpShadow.AddEllipse(pShadow[0].X, pShadow[0].Y, fWidth, fWidth);
            rgnShadow = new System.Drawing.Region(grpShadow);
        }
        public override void SetRegionText()
        {
            // The text box starts halfway between pPos[1].X and pPos[6].X, at the height of
            // pPos[7], and is half the width and height; with pPos[1].X 50, pPos[6].X 0 and fWidth
            // 100 it starts at x 25 and is 50 wide.
            PointF p = new PointF((pPos[1].X + pPos[6].X) / 2, pPos[7].Y);
            recText = new Rectangle((int)p.X, (int)p.Y, (int)fWidth / 2, (int)fHeight / 2);
        }
        public override void Show(Graphics _g)
        {
            if (_g != null)
            {
                gSelf = _g;
            }
            // When _g is null, the Graphics kept from an earlier call is reused.
            gSelf.FillRegion(Glb.BRH_SHADOW, rgnShadow);
            gSelf.FillRegion(brhUsed, rgnShape);
            gSelf.DrawEllipse(penUsed, pPos[0].X, pPos[0].Y, fWidth, fWidth);
        }
        #endregion
    }
}
