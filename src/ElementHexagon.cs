/*
 * Builds a six-cornered outline and shadow from the eight handle points and places the text box
 * inside.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
 



/*
 *   
 *	 0 ----- 1 -------- 2
 *		    /		    \
 *		   /	         \
 *		  7			      3
 *		   \		     /
 *		    \		    /
 *		     6 ------- 5
 *			      4
 * 
 * */

namespace Smarcha
{
	[Serializable()]
	internal class ElementHexagon : ElementModel
	{
		public ElementHexagon()
		{
		}
		public ElementHexagon(string _name, string _category, string _imgindicator)
		{
			Reset(_name, _category, _imgindicator);
			InitializeAttribute();
		}

		public override void	SetRegion()
		{
			grpShape.Reset();
			// Top and bottom corners are midpoints between neighbouring handles; e.g. handles 0
			// and 1 at x 0 and 50 give a corner at x 25. Repeating the first point closes the
			// outline.
			grpShape.AddLines(new PointF[] 
				{new PointF((pPos[0].X+pPos[1].X)/2,pPos[0].Y),
					new PointF((pPos[1].X+pPos[2].X)/2,pPos[0].Y),
					pPos[3], 
					new PointF((pPos[4].X+pPos[5].X)/2,pPos[4].Y),
					new PointF((pPos[5].X+pPos[6].X)/2,pPos[5].Y),
					pPos[7],
					new PointF((pPos[0].X+pPos[1].X)/2,pPos[0].Y)
				});
			rgnShape = new Region(grpShape);

			grpShadow.Reset();
			grpShadow.AddLines(new PointF[] 
				{new PointF((pShadow[0].X+pShadow[1].X)/2,pShadow[0].Y),
					new PointF((pShadow[1].X+pShadow[2].X)/2,pShadow[0].Y),
					pShadow[3], 
					new PointF((pShadow[4].X+pShadow[5].X)/2,pShadow[4].Y),
					new PointF((pShadow[5].X+pShadow[6].X)/2,pShadow[5].Y),
					pShadow[7],
					new PointF((pShadow[0].X+pShadow[1].X)/2,pShadow[0].Y)
				});
			rgnShadow = new Region(grpShadow);
		}

		public override void SetRegionText()
		{
			// The box starts midway between handles 1 and 6, level
			// with handle 7.
			PointF p = new PointF( (this.pPos[1].X + this.pPos[6].X)/2, this.pPos[7].Y );

			// Sizes are halved and rounded to whole pixels by Convert.ToInt32.
			recText		= new Rectangle( 
				Convert.ToInt32( p.X ), 
				Convert.ToInt32( p.Y), 
				Convert.ToInt32( fWidth/2 ),  
				Convert.ToInt32( fHeight/2 ));
		}
	}
}
