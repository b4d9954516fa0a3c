/*
 * Builds the pentagon element's outline, shadow and text box from the handle points pPos and the
 * shadow points pShadow. SetRegion rebuilds both paths and regions from the current points on each
 * call.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using BSE.Windows.Forms;

namespace Smarcha
{
    [Serializable]
    class ElementPentagon : ElementModel
    {
        public ElementPentagon()
        {
        }
        public ElementPentagon(string _name, string _category, string _imgindicator)
        {
            this.Reset(_name, _category, _imgindicator);
            InitializeAttribute();
        }

        public override void SetRegion()
        {
            this.grpShape.Reset();
            // The five corners are pPos[1] and pPos[3], then two bottom points: one halfway
            // between pPos[4] and pPos[5], the other halfway between pPos[5] and pPos[6], each
            // keeping the Y of its first handle. The last corner is pPos[7], and the list then
            // runs through pPos[1] and pPos[3] again.
            this.grpShape.AddLines(new PointF[] { 
                            this.pPos[1],
                            this.pPos[3], 
                            new PointF( ( this.pPos[4].X + this.pPos[5].X )/2, this.pPos[4].Y),
                            new PointF( ( this.pPos[5].X + this.pPos[6].X )/2, this.pPos[5].Y),
                            this.pPos[7],
                            this.pPos[1],
                            this.pPos[3] 
                        });
            this.rgnShape = new Region(this.grpShape);

            this.grpShadow.Reset();
            this.grpShadow.AddLines(new PointF[] { 
                            this.pShadow[1],
                            this.pShadow[3], 
                            new PointF( ( this.pShadow[4].X + this.pShadow[5].X )/2, this.pShadow[4].Y),
                            new PointF( ( this.pShadow[5].X + this.pShadow[6].X )/2, this.pShadow[5].Y),
                            this.pShadow[7],
                            this.pShadow[1],
                            this.pShadow[3] 
                        });
            this.rgnShadow = new Region(this.grpShadow);
        }

        public override void SetRegionText()
        {
            PointF p = new PointF((this.pPos[1].X + this.pPos[6].X) / 2, this.pPos[7].Y);
            // This is the same box as the octagon's, but the casts cut fractions off instead of
            // rounding, so an X of 21.7 gives 21 here.
            this.recText = new Rectangle((int)p.X, (int)p.Y, (int)this.fWidth / 2, (int)this.fHeight / 2);
        }
    }
}
