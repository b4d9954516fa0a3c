/*
 * Builds the octagon element's outline, shadow and text box from the handle points pPos and the
 * shadow points pShadow that the element holds. SetRegion rebuilds both paths and the regions made
 * from them from the current points on each call, so it has to run again after those points
 * change. SetRegionText places the text rectangle from the same handle points.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using BSE.Windows.Forms;

namespace Smarcha
{
    [Serializable]
    class ElementOctagon : ElementModel
    {
        public ElementOctagon()
        {
        }
        public ElementOctagon(string _name, string _category, string _imgindicator)
        {
            this.Reset(_name, _category, _imgindicator);
            InitializeAttribute();
        }

        public override void SetRegion()
        {
            this.grpShape.Reset();
            // Each vertex is the midpoint of two neighbouring handle points, pPos[0] to pPos[7],
            // with the last pair wrapping from 7 back to 0: handles at (0,0) and (40,0) give a
            // vertex at (20,0). The first midpoint is listed again at the end so the lines come
            // back to their start.
            this.grpShape.AddLines(new PointF[] { 
                            new PointF((this.pPos[0].X + this.pPos[1].X) / 2, (this.pPos[0].Y + this.pPos[1].Y) / 2),
                            new PointF((this.pPos[1].X + this.pPos[2].X) / 2, (this.pPos[1].Y + this.pPos[2].Y) / 2),
                            new PointF((this.pPos[2].X + this.pPos[3].X) / 2, (this.pPos[2].Y + this.pPos[3].Y) / 2),
                            new PointF((this.pPos[3].X + this.pPos[4].X) / 2, (this.pPos[3].Y + this.pPos[4].Y) / 2), 
                            new PointF((this.pPos[4].X + this.pPos[5].X) / 2, (this.pPos[4].Y + this.pPos[5].Y) / 2),
                            new PointF((this.pPos[5].X + this.pPos[6].X) / 2, (this.pPos[5].Y + this.pPos[6].Y) / 2),
                            new PointF((this.pPos[6].X + this.pPos[7].X) / 2, (this.pPos[6].Y + this.pPos[7].Y) / 2),
                            new PointF((this.pPos[7].X + this.pPos[0].X) / 2, (this.pPos[7].Y + this.pPos[0].Y) / 2),
                            new PointF((this.pPos[0].X + this.pPos[1].X) / 2, (this.pPos[0].Y + this.pPos[1].Y) / 2)
                            
                        });
            this.rgnShape = new Region(this.grpShape);

            this.grpShadow.Reset();
            // The shadow takes the same eight midpoints, this time from pShadow.
            this.grpShadow.AddLines(new PointF[] { 
                            new PointF((this.pShadow[0].X + this.pShadow[1].X) / 2, (this.pShadow[0].Y + this.pShadow[1].Y) / 2),
                            new PointF((this.pShadow[1].X + this.pShadow[2].X) / 2, (this.pShadow[1].Y + this.pShadow[2].Y) / 2), 
                            new PointF((this.pShadow[2].X + this.pShadow[3].X) / 2, (this.pShadow[2].Y + this.pShadow[3].Y) / 2),
                            new PointF((this.pShadow[3].X + this.pShadow[4].X) / 2, (this.pShadow[3].Y + this.pShadow[4].Y) / 2), 
                            new PointF((this.pShadow[4].X + this.pShadow[5].X) / 2, (this.pShadow[4].Y + this.pShadow[5].Y) / 2),
                            new PointF((this.pShadow[5].X + this.pShadow[6].X) / 2, (this.pShadow[5].Y + this.pShadow[6].Y) / 2), 
                            new PointF((this.pShadow[6].X + this.pShadow[7].X) / 2, (this.pShadow[6].Y + this.pShadow[7].Y) / 2),
                            new PointF((this.pShadow[7].X + this.pShadow[0].X) / 2, (this.pShadow[7].Y + this.pShadow[0].Y) / 2)
                        });
            this.rgnShadow = new Region(this.grpShadow);
        }

        public override void SetRegionText()
        {
            // X lies halfway between pPos[1] and pPos[6], and Y is taken from pPos[7]: with
            // pPos[1].X at 40 and pPos[6].X at 0, X is 20.
            PointF p = new PointF((this.pPos[1].X + this.pPos[6].X) / 2, this.pPos[7].Y);
            // Convert.ToInt32 rounds to the nearest whole number, halves to even (20.5 gives 20,
            // 21.5 gives 22). The size casts fWidth first and then halves by integer division, so
            // a width of 81.6 gives 40.
            this.recText = new Rectangle(Convert.ToInt32(p.X), Convert.ToInt32(p.Y), (int)this.fWidth / 2, (int)this.fHeight / 2);
        }
    }
}
