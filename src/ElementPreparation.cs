/*
 * The preparation symbol, a hexagon whose shape and shadow regions SetRegion rebuilds from the
 * pPos and pShadow points; its initial size follows the display area.
 */
using System;
using System.Drawing;

namespace Smarcha
{
	/// <summary>
	/// Summary description for ElementPreparation.
	/// </summary>
	[Serializable]	
	class ElementPreparation : ElementModel
	{

		public ElementPreparation()
		{
			// Serializer used 
		}

		public ElementPreparation(string _name, string _category, string _imgindicator)
		{
			Reset(_name ,_category, _imgindicator);
			InitializeAttribute();
		}

		public override void SetInitialSize(string _indi)
		{	
			// Any _indi other than "main" or "panel" leaves the size unchanged.
			if(_indi == "main")
				this.SetSize(Glb.ELE_LONG_ON_MAIN, Glb.ELE_SHORT_ON_MAIN);
			
			if(_indi == "panel")
				this.SetSize(Glb.ELE_LONG_ON_PANEL, Glb.ELE_SHORT_ON_PANEL);
		}

		public override void SetRegion()
		{
			this.grpShape.Reset();
						
			// The top and bottom edges span the middle half of the width, from the midpoint of
			// points 0-1 to that of 1-2, and from 4-5 to 5-6; the side tips are points 3 and 7.
			// E.g. a 100 by 40 box at (0,0) gives (25,0), (75,0), (100,20), (75,40), (25,40) and
			// (0,20). The path ends on its first point to close the outline.
			this.grpShape.AddLines(new PointF[]{	
							new PointF((this.pPos[0].X + this.pPos[1].X)/2 ,this.pPos[0].Y)
							,new PointF((this.pPos[1].X + this.pPos[2].X)/2 ,this.pPos[0].Y)
							,this.pPos[3]
							,new PointF((this.pPos[4].X + this.pPos[5].X)/2 ,this.pPos[4].Y)
							,new PointF((this.pPos[5].X + this.pPos[6].X)/2 ,this.pPos[5].Y)
							,this.pPos[7]
							,new PointF((this.pPos[0].X + this.pPos[1].X)/2 ,this.pPos[0].Y) 
			});
			
			this.rgnShape = new Region(grpShape);

			this.grpShadow.Reset();
			this.grpShadow.AddLines(new PointF[]{	
													new PointF((this.pShadow[0].X + this.pShadow[1].X)/2 ,this.pShadow[0].Y)
													,new PointF((this.pShadow[1].X + this.pShadow[2].X) /2 ,this.pShadow[0].Y)
													,this.pShadow[3]
													,new PointF((this.pShadow[4].X + this.pShadow[5].X)/2 ,this.pShadow[4].Y)
													,new PointF((this.pShadow[5].X + this.pShadow[6].X)/2 ,this.pShadow[5].Y)
													,this.pShadow[7]
													,new PointF((this.pShadow[0].X + this.pShadow[1].X)/2 ,this.pShadow[0].Y)
			});
			
			this.rgnShadow = new Region(grpShadow);
		}
	}
}
