/*
 * Draws a note: a rectangle whose corner at pPos[2] is cut off by a fold of size l, in the colours
 * inherited from ElementUml. SetRegion builds the outline and the shadow from pPos and pShadow.
 * Show rotates about pPos[8] and either draws the shape with its crease lines or, when
 * imgIndicator is not "none", draws an image stretched over the bounds of rgnShapeBound.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Smarcha
{
    [Serializable]
    class ElementNote : ElementUml
    {
        private PointF p0;
        private PointF p1;
        private PointF p2;
        private PointF ps0;
        private PointF ps1;
        /// <summary>
        /// Fold size: 6 at construction and for the panel, 8 for the main view.
        /// </summary>
        private float l;

        public ElementNote()
        {
        }
        public ElementNote(string _name, string _category, string _imgindicator)
        {
            this.Reset(_name, _category, _imgindicator);
            this.InitializeAttribute();
            this.l = 6;
        }

        public override void SetInitialSize(string _indi)
        {
            if (_indi == "main")
            {
                this.SetSize(Glb.ELE_LONG_ON_MAIN, Glb.ELE_SHORT_ON_MAIN);
                this.l = 8;
            }
            if (_indi == "panel")
            {
                this.SetSize(Glb.ELE_LONG_ON_PANEL, Glb.ELE_SHORT_ON_PANEL);
                this.l = 6;
            }
        }
        public override void SetRegion()
        {
            // Example with l 8 and pPos[2] (100,20): p0 (92,20) on the top edge, p1 (100,28) on
            // the right edge, and p2 (92,28) as the inner fold corner.
            this.p0 = new PointF(this.pPos[2].X - l, this.pPos[2].Y);
            this.p1 = new PointF(this.pPos[2].X, this.pPos[2].Y + l);
            this.p2 = new PointF(p0.X, p1.Y);

            this.ps0 = new PointF(this.pShadow[2].X - l, this.pShadow[2].Y);
            this.ps1 = new PointF(this.pShadow[2].X, this.pShadow[2].Y + l);

            this.grpShape.Reset();
            // The outline visits pPos[0], p0, p1, pPos[4] and pPos[6], then returns to pPos[0],
            // cutting the corner from p0 to p1.
            this.grpShape.AddLines(new PointF[7] { this.pPos[0], p0, p1, pPos[4], pPos[6], pPos[0], p0 });
            this.rgnShape = new Region(this.grpShape);

            this.grpShadow.Reset();
            this.grpShadow.AddLines(new PointF[7] { this.pShadow[0], ps0, ps1, pShadow[4], pShadow[6], pShadow[0], pShadow[2] });
            this.rgnShadow = new Region(grpShadow);
        }
        public override void Show(Graphics _g)
        {
            if (_g != null)
            {
                this.gSelf = _g;
                this.gSelf.SmoothingMode = SmoothingMode.AntiAlias;
            }
           
            try
            {
                if (this.imgIndicator == "none")
                {
                    this.gSelf.TranslateTransform(pPos[8].X, pPos[8].Y);
                    this.gSelf.RotateTransform((float)fAngle * (-1));
                    this.gSelf.TranslateTransform((-1) * pPos[8].X, (-1) * pPos[8].Y);

                    // draw shadow
                    this.gSelf.FillRegion(Glb.BRH_SHADOW, rgnShadow);
                    
                    // fill main area and draw bound
                    this.gSelf.FillRegion(this.brhUsed, rgnShape);
                    this.gSelf.DrawPath(this.penUsed, grpShape);
                    // The two lines p0-p2 and p2-p1 draw the folded flap inside the cut corner.
                    this.gSelf.DrawLine(this.penUsed, p0, p2);
                    this.gSelf.DrawLine(this.penUsed, p2, p1);
                    this.gSelf.ResetTransform();
                }
                else
                {
                    this.gSelf.TranslateTransform(pPos[8].X, pPos[8].Y);
                    this.gSelf.RotateTransform((float)fAngle * (-1));
                    this.gSelf.TranslateTransform((-1) * pPos[8].X, (-1) * pPos[8].Y);

                    this.gSelf.DrawImage(this.imgSelf, rgnShapeBound.GetBounds(this.gSelf));
                    this.gSelf.ResetTransform();
                }
            }
            catch (Exception exc)
            {
                // Errors are only reported through Debug.PrintInfo, so a failing draw does not
                // reach the caller.
                Debug.PrintInfo(exc.Message + " -- in show()!");
            }
        }
    }
}
