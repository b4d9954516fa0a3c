/*
 * Draws a boxed shape with a horizontal divider near its top, either as a shadowed, filled and
 * outlined region or, when imgIndicator is not "none", as the image imgSelf stretched to the
 * shape's bounds. ShowOnMain and ShowOnPanel pick the pen and brush and set the divider ends pl
 * and pr, then call Show. Show rotates the canvas about pPos[8], paints, and resets the transform.
 * On the main canvas the selection marks and the text are drawn after the shape so they sit on
 * top.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace Smarcha
{
    [Serializable]
    class ElementObject : ElementUml
    {
        /// <summary>
        /// Left and right ends of the divider line, recomputed by each Show caller before Show
        /// draws them: 16 units below the top edge on the main canvas, 8 on the panel.
        /// </summary>
        PointF pl;
        PointF pr;
        public ElementObject()
        {
        }
        public ElementObject(string _name, string _category,string _imgindicator)
        {
            Reset(_name, _category, _imgindicator);

            InitializeAttribute();

        }
        public override void SetInitialSize(string _indi)    //设置初始长宽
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
        public override void SetSize(float _w, float _h)
        {
            // Enforces a minimum of 6 wide by 30 high, so SetSize(4, 20) leaves a 6 × 30 shape.
            if (_w < 6.0F)
                _w = 6.0F;
            if (_h < 30.0F)
                _h = 30.0F;
            fWidth = Convert.ToSingle(_w);
            fHeight = Convert.ToSingle(_h);
        }
        public override void ShowOnMain(Graphics _g, bool _ifhighlight)
        {
            penUsed = penMain;
            SetBrush("main", clrBrhMainLight, clrBrhMainDark);
            brhUsed = brhMain;
            pl = new PointF(pPos[0].X, pPos[0].Y + 16.0F);
            pr = new PointF(pPos[2].X, pPos[0].Y + 16.0F);
            Show(_g);
            if (_ifhighlight)
            {
                ShowSelect(_g);
            }

            ShowText(_g);

        }
        public override void ShowOnPanel(Graphics _g)
        {
            SetInitialSize("panel");
            // Re-anchors the shape at its current top-left point so the other points follow the
            // panel size just set.
            SetPosition(0, this.pPos[0]); 
            penUsed = Glb.PEN_PANEL;
            SetBrush("panel", clrBrhMainLight, clrBrhMainDark);
            brhUsed = this.brhPanel;
            pl = new PointF(pPos[0].X, pPos[0].Y + 8.0F);
            pr = new PointF(pPos[2].X, pPos[0].Y + 8.0F);
            Show(_g);
            ShowName(_g);
        }
        public override void Show(Graphics _g)
        {
            // With a null Graphics the one stored in gSelf by an earlier call is reused.
            if (_g != null)
            {
                gSelf = _g;
                gSelf.SmoothingMode = SmoothingMode.AntiAlias;
            }
            try
            {
                if (imgIndicator == "none")
                {
                    // Both branches rotate about pPos[8] by the negated fAngle and call
                    // ResetTransform afterwards, so later drawing on the same Graphics is not
                    // rotated.
                    gSelf.TranslateTransform(pPos[8].X, pPos[8].Y);
                    gSelf.RotateTransform((float)fAngle * -1F);
                    gSelf.TranslateTransform(-pPos[8].X, -pPos[8].Y);
                    gSelf.FillRegion(Glb.BRH_SHADOW, rgnShadow);
                    gSelf.FillRegion(brhUsed, rgnShape);
                    gSelf.DrawPath(this.penUsed, grpShape);
                    gSelf.DrawLine(penUsed, pl, pr);
                    gSelf.ResetTransform();
                }
                else
                {
                    gSelf.TranslateTransform(pPos[8].X, pPos[8].Y);
                    gSelf.RotateTransform((float)fAngle * -1F);
                    gSelf.TranslateTransform(-pPos[8].X, -pPos[8].Y);
                    // The image is scaled into the bounding rectangle of rgnShapeBound; no shadow,
                    // outline or divider is drawn in this mode.
                    gSelf.DrawImage(imgSelf, rgnShapeBound.GetBounds(gSelf));
                    gSelf.ResetTransform();
                }
            }
            catch (Exception e)
            {
                // Drawing errors are only passed to Debug.PrintInfo with a suffix naming show(),
                // and the caller carries on.
                Debug.PrintInfo(e.Message + " -- in show()!");
                gSelf.ResetTransform();
            }


        }

    }

}
