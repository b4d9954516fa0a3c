/*
 * Shapes a triangle whose corners are box points 1, 4 and 6 (top middle, bottom right, bottom left
 * in the nine-point layout), with a matching shadow region, and places its text rectangle in the
 * lower middle.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace Smarcha
{
    [Serializable]
    class ElementTriangle : ElementModel
    {
        public ElementTriangle()
        {

        }      
        public ElementTriangle(string _name,string _category,string _imgindicator)
        {          
            Reset(_name, _category, _imgindicator);

            InitializeAttribute();
  
        }       
        public override void SetRegion()
        {
            grpShape.Reset();
            grpShape.AddLines(new PointF[] { pPos[1], pPos[4], pPos[6], pPos[1], pPos[4] });
            rgnShape = new Region(grpShape);

            grpShadow.Reset();
            grpShadow.AddLines(new PointF[] { pShadow[1], pShadow[4], pShadow[6], pShadow[1], pShadow[4] });
            rgnShadow = new Region(grpShadow);
        }
        public override void SetRegionText()
        {
            // Example: a 100 × 60 box at (0,0) has point 1 at (50,0), point 6 at (0,60) and point
            // 7 at (0,30), giving a text rectangle at (25,30) sized 50 × 30.
            PointF p = new PointF((pPos[1].X + pPos[6].X) / 2.0F, pPos[7].Y);
            recText = new Rectangle(Convert.ToInt32(p.X), Convert.ToInt32(p.Y), Convert.ToInt32(fWidth / 2.0F), Convert.ToInt32(fHeight / 2.0F));
        }
    }
 
}
