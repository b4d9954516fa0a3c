/*
 * Builds and draws a package shape: a rectangular body with a small tab on its top-left edge.
 * SetRegion turns the corner points pPos and the offset points pShadow into paths and regions for
 * the body, the tab and the shadow. Show then paints those regions under a rotation about pPos[8].
 * SetRegion has to run again after any move or resize, because Show only paints what it last
 * built.
 */
using System;
using System.Drawing;
namespace Smarcha
{
    [Serializable]
    class ElementPackage : ElementUml
    {
        #region constructor
        public ElementPackage()
        {
        }
        public ElementPackage(string _name, string _category, string _imgindicator)
        {
            // The tab paths must exist before SetRegion runs, since it only resets and refills
            // them and never creates them.
            grpSmall = new System.Drawing.Drawing2D.GraphicsPath();
            grpSmallShadow = new System.Drawing.Drawing2D.GraphicsPath();
            Reset(_name, _category, _imgindicator);
            InitializeAttribute();
        }
        #endregion
        #region override
        /// <summary>
        /// Only "main" and "panel" change the size; any other value leaves the current size as it
        /// is.
        /// </summary>
        public override void SetInitialSize(string _indi)
        {
            if (_indi == "main")
            {
                SetSize(Glb.ELE_LONG_ON_MAIN, Glb.ELE_SHORT_ON_MAIN);
            }
            if (_indi == "panel")
            {
                SetSize(Glb.ELE_LONG_ON_PANEL, Glb.ELE_SHORT_ON_PANEL);
            }
        }
        public override void SetRegion()
        {
            // The tab is a third of the body width and 6 units tall. With fWidth 90 and pPos[0] at
            // (10,20), p0 is (10,14), p1 (40,14) and p2 (40,20).
            float fSmall = fWidth / 3;
            float fDistance = 6;
            //small part
            p0 = new PointF(pPos[0].X, pPos[0].Y - fDistance);
            p1 = new PointF(p0.X + fSmall, p0.Y);
            p2 = new PointF(p0.X + fSmall, p1.Y + fDistance);
            ps0 = new PointF(pShadow[0].X, pShadow[0].Y - fDistance);
            ps1 = new PointF(ps0.X + fSmall, ps0.Y);
            ps2 = new PointF(ps0.X + fSmall, ps1.Y + fDistance);
            grpSmall.Reset();
            // The path walks the tab outline back to p0 and on to p1 again, so its top edge is
            // drawn as a closed run of lines. Each figure is closed as well: libgdiplus loses the
            // inside of open figures when their regions are unioned below.
            grpSmall.AddLines(new PointF[] { p0, p1, p2, pPos[0], p0, p1 });
            grpSmall.CloseFigure();
            grpSmallShadow.Reset();
            grpSmallShadow.AddLines(new PointF[] { ps0, ps1, ps2, pShadow[0], ps0, ps1 });
            grpSmallShadow.CloseFigure();
            rgnSmall = new System.Drawing.Region(grpSmall);
            rgnSmallShadow = new System.Drawing.Region(grpSmallShadow);
            //large part
            grpShape.Reset();
            grpShape.AddLines(new PointF[] { pPos[0], pPos[2], pPos[4], pPos[6], pPos[0] });
            grpShape.CloseFigure();
            rgnShape = new System.Drawing.Region(grpShape); 
            // Unioning the tab into the body region makes the fill and the hit area cover both
            // parts.
            rgnShape.Union(rgnSmall);
            grpShadow.Reset();
            grpShadow.AddLines(new PointF[] { pShadow[0], pShadow[2], pShadow[4], pShadow[6], pShadow[0], new PointF(pShadow[0].X, pShadow[0].Y - fDistance) });
            grpShadow.CloseFigure();
            rgnShadow = new System.Drawing.Region(grpShadow);
            rgnShadow.Union(rgnSmallShadow);
        }
        public override void Show(Graphics _g)
        {
            if (_g != null)
            {
                gSelf = _g;
                gSelf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            }
            try
            {
                if (imgIndicator == "none")
                {
                    // Translating to pPos[8], rotating and translating back turns the drawing
                    // about the shape's centre rather than about the origin; the angle is negated
                    // before rotating.
                    gSelf.TranslateTransform(pPos[8].X, pPos[8].Y);
                    gSelf.RotateTransform((float)fAngle * -1F);
                    gSelf.TranslateTransform(-pPos[8].X, -pPos[8].Y);
                    //shadow
                    gSelf.FillRegion(Glb.BRH_SHADOW, rgnShadow);
                    //big part
                    gSelf.FillRegion(brhUsed, rgnShape);
                    // Painting shadow, then fill, then outlines lets each step cover the one
                    // before, so the border stays visible on top.
                    gSelf.DrawPath(penUsed, grpShape);
                    //small part
                    gSelf.DrawPath(penUsed, grpSmall);
                    // ResetTransform drops the rotation so later drawing on the same Graphics is
                    // not turned.
                    gSelf.ResetTransform();
                }
                else
                {
                    gSelf.TranslateTransform(pPos[8].X, pPos[8].Y);
                    gSelf.RotateTransform((float)fAngle * -1F);
                    gSelf.TranslateTransform(-pPos[8].X, -pPos[8].Y);
                    // With an image indicator, imgSelf is stretched over the bounds of
                    // rgnShapeBound under the same rotation, and no shadow or outline is drawn.
                    gSelf.DrawImage(imgSelf, rgnShapeBound.GetBounds(gSelf));
                    gSelf.ResetTransform();
                }
            }
            catch (Exception e)
            {
                // A drawing failure is only reported; the call returns without rethrowing.
                Debug.PrintInfo(e.Message + " -- in show()!");
            }
        }
        #endregion
        /// <summary>
        /// Tab corners for the body (p0 to p2) and for the shadow (ps0 to ps2); these points are
        /// serialized, while the paths and regions below are not and come back through SetRegion.
        /// </summary>
        PointF p0;
        PointF p1;
        PointF p2;
        PointF ps0;
        PointF ps1;
        PointF ps2;
        [NonSerialized]
        System.Drawing.Drawing2D.GraphicsPath grpSmall;
        [NonSerialized]
        System.Drawing.Drawing2D.GraphicsPath grpSmallShadow;
        [NonSerialized]
        System.Drawing.Region rgnSmall;
        [NonSerialized]
        System.Drawing.Region rgnSmallShadow;
    }
}
