/*
 * The manual-operation symbol, an inverted trapezoid whose shape and shadow regions are rebuilt
 * from the pPos and pShadow points.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Smarcha
{
	/// <summary>
	/// Summary description for ElementManualOperation.
	/// </summary>
	[Serializable]
	class ElementManualOperation : ElementModel
	{

		public ElementManualOperation()
		{
			// Serializer used
		}

		public ElementManualOperation(string _name, string _category, string _imgindicator)
		{
			Reset(_name ,_category, _imgindicator);
			InitializeAttribute();
		}

		public override void SetRegion()
		{
			this.grpShape.Reset();
			// The top edge runs the full width, and the bottom edge runs from one quarter to three
			// quarters of it, using the midpoints of points 4-5 and 5-6. E.g. a 100 by 40 box at
			// (0,0) gives (0,0), (100,0), (75,40) and (25,40). The shadow repeats this on pShadow.
			this.grpShape.AddLines(new PointF[]{	this.pPos[0]
															,this.pPos[2]
															,new PointF((this.pPos[4].X + this.pPos[5].X)/2 ,(this.pPos[4].Y + this.pPos[5].Y)/2)
															,new PointF((this.pPos[5].X + this.pPos[6].X)/2 ,(this.pPos[5].Y + this.pPos[6].Y)/2)
															,this.pPos[0]});
			this.rgnShape = new Region(this.grpShape);

			this.grpShadow.Reset();
			this.grpShadow.AddLines(new PointF[]{	this.pShadow[0]
															,this.pShadow[2]
															,new PointF((this.pShadow[4].X + this.pShadow[5].X)/2 ,(this.pShadow[4].Y + this.pShadow[5].Y)/2)
															,new PointF((this.pShadow[5].X + this.pShadow[6].X)/2 ,(this.pShadow[5].Y + this.pShadow[6].Y)/2)
															,this.pShadow[0]});
			this.rgnShadow = new Region(this.grpShadow);
		}
	}
}
