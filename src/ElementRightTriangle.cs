/*
 * Draws a right triangle with the right angle at the bottom-left of its box, using the top-left,
 * bottom-right and bottom-left points, plus a matching shadow.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Smarcha
{
    [Serializable()]
    class ElementRightTriangle : ElementModel
    {
        public ElementRightTriangle()
        { }
        public ElementRightTriangle(string _name, string _category, string _imgindicator)
        {
            Reset(_name, _category, _imgindicator);
            InitializeAttribute();
        }
        public override void SetRegion()
        {
            grpShape.Reset();
            grpShape.AddLines(new PointF[] {
                pPos[POS_LEFT_UP],
                pPos[POS_RIGHT_DOWN],
                pPos[POS_LEFT_DOWN],
                pPos[POS_LEFT_UP],
                pPos[POS_RIGHT_DOWN],
            });
            rgnShape = new Region(grpShape);

            grpShadow.Reset();
            grpShadow.AddLines(new PointF[] {
                pShadow[POS_LEFT_UP],
                pShadow[POS_RIGHT_DOWN],
                pShadow[POS_LEFT_DOWN],
                pShadow[POS_LEFT_UP],
                pShadow[POS_RIGHT_DOWN],
            });
            rgnShadow = new Region(grpShadow);
        }
        /// <summary>
        /// Places the text box at half the box's width and height, starting a quarter of the width
        /// in from the left and at half the height. For example, a box at (0,0) sized 80 by 60
        /// gives (20,30,40,30), in the lower half of the box.
        /// </summary>
        public override void SetRegionText()
        {
            PointF mid = new PointF((pPos[POS_UP].X + pPos[POS_LEFT_DOWN].X) / 2,
                        pPos[POS_LEFT].Y);
            recText = new Rectangle(Convert.ToInt32(mid.X), Convert.ToInt32(mid.Y),
                                Convert.ToInt32(fWidth / 2), Convert.ToInt32(fHeight / 2));
        }
        /// <summary>
        /// 80 by 60 for "main" and 40 by 30 for "panel"; any other value keeps the current size.
        /// </summary>
        public override void SetInitialSize(string _indi)
        {
            if (_indi == "main")
                SetSize(Glb.ELE_LONG_ON_MAIN, Glb.ELE_SHORT_ON_MAIN);

            if (_indi == "panel")
                SetSize(Glb.ELE_LONG_ON_PANEL, Glb.ELE_SHORT_ON_PANEL);

        }
    }
}
