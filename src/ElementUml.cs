/*
 * Base for UML-style elements: InitializeAttribute gives them ten-slot point arrays, empty paths,
 * a fixed outline colour and a gradient fill, and SetInitialSize picks the main or panel size.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Smarcha
{
    [Serializable]
    class ElementUml : ElementModel
    {
        public ElementUml()
        { 
        }
        public ElementUml(string _name, string _category, string _imgindicator)
        {
            this.Reset(_name, _category, _imgindicator);
            this.InitializeAttribute();
        }
        public override void InitializeAttribute()
        {
            pPos = new PointF[10];
            pShadow = new PointF[10];
            recHandler = new Rectangle[10];

            this.grpShape = new GraphicsPath();
            this.grpShapeBound = new GraphicsPath();
            this.grpShadow = new GraphicsPath();
            this.grpShadowBound = new GraphicsPath();

            // Starts as a square with sides of ELE_LONG_ON_PANEL and pPos[0] at the origin;
            // SetInitialSize can then set long by short.
            this.SetSize(Glb.ELE_LONG_ON_PANEL, Glb.ELE_LONG_ON_PANEL);
            this.SetPosition(0, (new PointF(0, 0)));

            int iAlpha = 255;
            this.SetLineColor(Color.FromArgb(iAlpha, 247, 148, 29));
            this.clrBrhMainLight = Color.FromArgb(iAlpha, 254, 234, 214);
            this.clrBrhMainDark = Color.FromArgb(iAlpha, 253, 198, 141);
            this.iLineThicknessMain = 1;
            this.SetLinePen();

            this.penUsed = Glb.PEN_PANEL;
            // The gradient runs from pPos[0] to pPos[4] as placed above, so it must follow SetSize
            // and SetPosition; the panel, main and in-use brushes are one object.
            this.brhPanel = new LinearGradientBrush(pPos[0], pPos[4], clrBrhMainLight, clrBrhMainDark); ;
            this.brhMain = this.brhPanel;
            this.brhUsed = this.brhPanel;

            this.SetFont(Glb.FONT_FAMILY, Glb.FONT_SIZE, FontStyle.Regular);

        }
        /// <summary>
        /// Uses the same sizes as the other elements; strings other than "main" and "panel" change
        /// nothing.
        /// </summary>
        public override void SetInitialSize(string _indi)
        {
            if (_indi == "main")
            {
                this.SetSize(Glb.ELE_LONG_ON_MAIN, Glb.ELE_SHORT_ON_MAIN);
            }
            if (_indi == "panel")
            {
                this.SetSize(Glb.ELE_LONG_ON_PANEL, Glb.ELE_SHORT_ON_PANEL);
            }
        }

    }
}
