/*
 * An element drawn as a rectangle with rounded corners of radius 10. SetRegion rounds the float
 * corner pPos[0] and the size to whole pixels and builds the shape from them. The shadow path uses
 * the same size, placed at pShadow.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace Smarcha
{
    [Serializable]
    class ElementRoundedRectangle : ElementModel
    {
        public ElementRoundedRectangle()
        {
        }
        public ElementRoundedRectangle(string _name, string _category, string _imgindicator)
        {
            this.Reset(_name, _category, _imgindicator);
            this.InitializeAttribute();
        }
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
        public override void SetRegion()
        {
            // Convert.ToInt32 rounds to the nearest whole number and sends halves to the even
            // neighbour, so 10.5 becomes 10 and 11.5 becomes 12.
            Rectangle rec = new Rectangle(Convert.ToInt32(this.pPos[0].X), Convert.ToInt32(this.pPos[0].Y), Convert.ToInt32(this.fWidth), Convert.ToInt32(this.fHeight));
            this.grpShape.Reset();
            this.grpShape = this.CreateRoundedRectanglePath(rec, 10);
            this.rgnShape = new Region(this.grpShape);

            Rectangle recShadow = new Rectangle(Convert.ToInt32(this.pShadow[0].X), Convert.ToInt32(this.pShadow[0].Y), Convert.ToInt32(this.fWidth), Convert.ToInt32(this.fHeight));
            this.grpShadow.Reset();
            this.grpShadow = this.CreateRoundedRectanglePath(recShadow, 10);
            this.rgnShadow = new Region(grpShadow);
        }

        /// <summary>
        /// Traces clockwise from the top-left: each corner is a 90-degree arc in a square of side
        /// 2r, and GraphicsPath joins consecutive segments with straight lines. Example: rect
        /// (0,0,100,60) with r 10 puts the corner squares at (0,0), (80,0), (80,40) and (0,40),
        /// each 20 wide.
        /// </summary>
        public GraphicsPath CreateRoundedRectanglePath(Rectangle rect, int cornerRadius)
        {
            GraphicsPath roundedRect = new GraphicsPath();
            roundedRect.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
            roundedRect.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            roundedRect.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
            roundedRect.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);
            roundedRect.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
            roundedRect.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);
            // CloseFigure joins the last point back to the first arc, so fills and regions see a
            // closed shape.
            roundedRect.CloseFigure();
            return roundedRect;
        }
    }
}
