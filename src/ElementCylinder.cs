/*
 * Draws a cylinder as an upper ellipse, a lower ellipse and a central four-sided band joining
 * their middles, each with a shadow copy placed at pShadow. SetRegion rebuilds all paths and
 * regions from pPos, pShadow, fWidth and fHeight, and it must have run before Show, RecContainMe
 * or Contains, which read them. Show rotates by fAngle about pPos[8] and paints the shadow, fills
 * and outlines in an order that hides the upper half of the lower ellipse's outline.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Smarcha
{
    [Serializable]
    class ElementCylinder : ElementModel
    {
        // element specific region
        [NonSerialized]
        private GraphicsPath grpUpper;
        [NonSerialized]
        private GraphicsPath grpLower;
        [NonSerialized]
        private GraphicsPath grpCentral;

        /// <summary>
        /// Corners of the central band, kept serializable; Show also draws p1-p4 and p2-p3 as the
        /// cylinder's side lines.
        /// </summary>
        private PointF p1;
        private PointF p2;
        private PointF p3;
        private PointF p4;

        [NonSerialized]
        private GraphicsPath grpUpperShadow;
        [NonSerialized]
        private GraphicsPath grpLowerShadow;
        [NonSerialized]
        private GraphicsPath grpCentralShadow;

        private PointF ps1;
        private PointF ps2;
        private PointF ps3;
        private PointF ps4;

        [NonSerialized]
        private Region rgnUpper;
        [NonSerialized]
        private Region rgnLower;
        [NonSerialized]
        private Region rgnCentral;

        [NonSerialized]
        private Region rgnUpperShadow;
        [NonSerialized]
        private Region rgnLowerShadow;
        [NonSerialized]
        private Region rgnCentralShadow;

        public ElementCylinder()
        { 
        }
        public ElementCylinder(string _name, string _category, string _imgindicator)
        {
            this.grpUpper = new GraphicsPath();
            this.grpLower = new GraphicsPath();
            this.grpCentral = new GraphicsPath();
            this.grpUpperShadow = new GraphicsPath();
            this.grpLowerShadow = new GraphicsPath();
            this.grpCentralShadow = new GraphicsPath();

            this.Reset(_name, _category, _imgindicator);
            this.InitializeAttribute();
        }

        public override void SetRegion()
        {
            // set main area and region
            float fOffY = this.pPos[6].Y - this.pPos[0].Y; //fHeight
            float fOffX = this.pPos[6].X - this.pPos[0].X;

            this.grpUpper.Reset();
            // Each ellipse is fHeight/3 tall, and the lower one starts 2/3 of the way down, so
            // together they fill the top and bottom thirds.
            this.grpUpper.AddEllipse(this.pPos[0].X, this.pPos[0].Y, this.fWidth, this.fHeight / 3);

            this.grpUpperShadow.Reset();
            this.grpUpperShadow.AddEllipse(this.pShadow[0].X, this.pShadow[0].Y, this.fWidth, this.fHeight / 3);

            this.grpLower.Reset();
            this.grpLower.AddEllipse(this.pPos[0].X, this.pPos[0].Y + this.fHeight * 2 / 3, this.fWidth, this.fHeight / 3);

            this.grpLowerShadow.Reset();
            this.grpLowerShadow.AddEllipse(this.pShadow[0].X, this.pShadow[0].Y + this.fHeight * 2 / 3, this.fWidth, this.fHeight / 3);

            this.grpCentral.Reset();

            // Example with pPos[0] (0,0), pPos[2] (60,0), pPos[6] (0,90), fWidth 60 and fHeight
            // 90: p1 (0,15), p2 (60,15), p3 (60,75), p4 (0,75). The band runs from the middle of
            // the upper ellipse (y 0 to 30) to the middle of the lower one (y 60 to 90).
            this.p1 = new PointF(this.pPos[0].X + fOffX / 6, this.pPos[0].Y + fOffY / 6);
            this.p2 = new PointF(this.pPos[2].X + fOffX / 6, this.pPos[2].Y + fOffY / 6);
            this.p3 = new PointF(this.pPos[2].X + fOffX / 6 * 5, this.pPos[2].Y + fOffY / 6 * 5);
            this.p4 = new PointF(this.pPos[0].X + fOffX / 6 * 5, this.pPos[0].Y + fOffY / 6 * 5);

            this.grpCentral.AddLines(new PointF[4] { p1, p2, p3, p4 });

            this.grpCentralShadow.Reset();
            // The shadow band applies the pPos offsets to the pShadow corners, so it has the
            // band's shape shifted to pShadow.
            this.ps1 = new PointF(this.pShadow[0].X + fOffX / 6, this.pShadow[0].Y + fOffY / 6);
            this.ps2 = new PointF(this.pShadow[2].X + fOffX / 6, this.pShadow[2].Y + fOffY / 6);
            this.ps3 = new PointF(this.pShadow[2].X + fOffX / 6 * 5, this.pShadow[2].Y + fOffY / 6 * 5);
            this.ps4 = new PointF(this.pShadow[0].X + fOffX / 6 * 5, this.pShadow[0].Y + fOffY / 6 * 5);

            this.grpCentralShadow.AddLines(new PointF[4] { ps1, ps2, ps3, ps4 });


            this.rgnUpper = new Region(grpUpper);
            this.rgnLower = new Region(grpLower);
            this.rgnCentral = new Region(grpCentral);

            // Starting from an empty region, rgnShape and rgnShadow become the union of the three
            // parts.
            this.rgnShape = new Region(RectangleF.Empty);
            this.rgnShape.Union(this.rgnUpper);
            this.rgnShape.Union(this.rgnLower);
            this.rgnShape.Union(this.rgnCentral);            

            this.rgnUpperShadow = new Region(grpUpperShadow);
            this.rgnLowerShadow = new Region(grpLowerShadow);
            this.rgnCentralShadow = new Region(grpCentralShadow);


            this.rgnShadow = new Region(RectangleF.Empty);
            this.rgnShadow.Union(rgnUpperShadow);
            this.rgnShadow.Union(rgnLowerShadow);
            this.rgnShadow.Union(rgnCentralShadow);            
        }
     
        /// <summary>
        /// When _g is null, the Graphics stored by an earlier call is reused.
        /// </summary>
        public override void Show(Graphics _g)
        {
            if (_g != null)
            {
                this.gSelf = _g;
                this.gSelf.SmoothingMode = SmoothingMode.AntiAlias;
            }
           
            // Rotates about pPos[8] by -fAngle; ResetTransform at the end clears the whole
            // transform, including any transform the caller set.
            this.gSelf.TranslateTransform(pPos[8].X, pPos[8].Y);
            this.gSelf.RotateTransform((float)fAngle * (-1));
            this.gSelf.TranslateTransform((-1) * pPos[8].X, (-1) * pPos[8].Y);

            // draw shadow
            this.gSelf.FillRegion(Glb.BRH_SHADOW, this.rgnUpperShadow);
            this.gSelf.FillRegion(Glb.BRH_SHADOW, this.rgnLowerShadow);
            this.gSelf.FillRegion(Glb.BRH_SHADOW, this.rgnCentralShadow);

            // fill main area and draw bound
            this.gSelf.FillRegion(this.brhUsed, rgnUpper);
            this.gSelf.FillRegion(this.brhUsed, rgnLower);
            // The lower outline is drawn before the central band is filled, so the band covers its
            // upper half; the upper outline comes after the band and stays whole.
            this.gSelf.DrawPath(this.penUsed, grpLower);
            this.gSelf.FillRegion(this.brhUsed, rgnCentral);     
            this.gSelf.DrawPath(this.penUsed, grpUpper);
            this.gSelf.DrawLine(this.penUsed, this.p1, this.p4);
            this.gSelf.DrawLine(this.penUsed, this.p2, this.p3);

            
            this.gSelf.ResetTransform();           
        }

        /// <summary>
        /// Tests only the four corners of the central band, so the outer halves of the ellipses may
        /// extend past _rec and still count as inside.
        /// </summary>
        public override bool RecContainMe(Rectangle _rec)
        {
            bool bRst = true;
            PointF[] pp = this.grpCentral.PathPoints;

            for (int i = 0; i < pp.Length; ++i)
            {
                if (!_rec.Contains(Point.Truncate(pp[i])))
                {
                    bRst = false;
                    break;
                }
            }
            return bRst;
        }

        /// <summary>
        /// True when _p lies in any of the three part regions; the shadow is not hit-tested.
        /// </summary>
        public override bool Contains(PointF _p)
        {
            return this.rgnUpper.IsVisible(_p) || this.rgnCentral.IsVisible(_p) || this.rgnLower.IsVisible(_p);
        }
    }
}
