/*
 * A block arrow pointing left. SetRegion traces a seven-point outline from the box points, keeping
 * the shape's points in p1 to p7 and the shadow's in ps1 to ps7. CopySerializedAttributeFrom
 * carries those cached points over along with the base attributes. The head is always 20 units
 * wide and the shaft 16 units tall, whatever the box size.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace Smarcha
{
	/// <summary>
	/// Summary description for ElementArrowLeft.
	/// </summary>
	[Serializable]	
	class ElementArrowLeft : ElementModel
	{
		#region
		/// <summary>
		/// Outline points of the shape; ps1 to ps7 below are the same points built from pShadow.
		/// </summary>
		PointF	p1;
		PointF	p2;
		PointF	p3;
		PointF	p4;
		PointF	p5;
		PointF	p6;
		PointF	p7;
		
		PointF	ps1;
		PointF	ps2;
		PointF	ps3;
		PointF	ps4;
		PointF	ps5;
		PointF	ps6;
		PointF	ps7;

		#endregion

		public ElementArrowLeft()
		{
			// serializer used 
		}
		
		public ElementArrowLeft(string _name, string _category, string _imgindicator)
		{
			Reset(_name ,_category, _imgindicator);
			InitializeAttribute();
		}

		public override void SetInitialSize(string _indi)
		{	
			if(_indi == "main")
				this.SetSize(Glb.ELE_LONG_ON_MAIN ,Glb.ELE_SHORT_ON_MAIN);
			
			if(_indi == "panel")
				this.SetSize(Glb.ELE_LONG_ON_PANEL ,Glb.ELE_SHORT_ON_PANEL);
		}

		public override void SetRegion()
		{
			#region rectangle region
			this.grpShape.Reset();
			// p1 is the tip at the left-middle point. p2 and p7 close the head on the top and
			// bottom edges, 20 right of the left side. p3 to p6 form the shaft, from 8 above to 8
			// below the middle, out to the right edge. E.g. a 100 by 40 box at (0,0) gives (0,20),
			// (20,0), (20,12), (100,12), (100,28), (20,28) and (20,40).
			this.p1 = new PointF(pPos[7].X, pPos[7].Y);
			this.p2 = new PointF(pPos[0].X + 20, pPos[0].Y);
			this.p3 = new PointF(pPos[7].X + 20, pPos[3].Y - 8);
			this.p4 = new PointF(pPos[3].X , pPos[3].Y - 8);
			this.p5 = new PointF(pPos[3].X, pPos[3].Y + 8);
			this.p6 = new PointF(pPos[0].X + 20, pPos[3].Y + 8);
			this.p7 = new PointF(pPos[0].X + 20, pPos[6].Y);
			
			this.grpShape.AddLines(new PointF[]{	this.p1
															  ,this.p2
															  ,this.p3
															  ,this.p4
															  ,this.p5
															  ,this.p6
															  ,this.p7
															  ,this.p1
															  });
			this.rgnShape = new Region(this.grpShape);
			#endregion

			#region shadow region
			this.grpShadow.Reset();
			
			this.ps1 = new PointF(pShadow[7].X, pShadow[7].Y);
			this.ps2 = new PointF(pShadow[0].X + 20, pShadow[0].Y);
			this.ps3 = new PointF(pShadow[7].X + 20, pShadow[3].Y - 8);
			this.ps4 = new PointF(pShadow[3].X , pShadow[3].Y - 8);
			this.ps5 = new PointF(pShadow[3].X, pShadow[3].Y + 8);
			this.ps6 = new PointF(pShadow[0].X + 20, pShadow[3].Y + 8);
			this.ps7 = new PointF(pShadow[0].X + 20, pShadow[6].Y);

			this.grpShadow.AddLines(new PointF[]{	this.ps1
														  ,this.ps2
														  ,this.ps3
														  ,this.ps4
														  ,this.ps5
														  ,this.ps6
														  ,this.ps7
														  ,this.ps1
														  });
			this.rgnShadow = new Region(grpShadow);
			#endregion
		}

		public override void CopySerializedAttributeFrom(ElementModel _em)
		{
			base.CopySerializedAttributeFrom(_em);
			// _em must be an ElementArrowLeft or the cast throws; PointF is a struct, so each
			// point is copied by value.
			this.p1 = ((ElementArrowLeft)_em).p1;
			this.p2 = ((ElementArrowLeft)_em).p2;
			this.p3 = ((ElementArrowLeft)_em).p3;
			this.p4 = ((ElementArrowLeft)_em).p4;
			this.p5 = ((ElementArrowLeft)_em).p5;
			this.p6 = ((ElementArrowLeft)_em).p6;
			this.p7 = ((ElementArrowLeft)_em).p7;

			this.ps1 = ((ElementArrowLeft)_em).ps1;
			this.ps2 = ((ElementArrowLeft)_em).ps2;
			this.ps3 = ((ElementArrowLeft)_em).ps3;
			this.ps4 = ((ElementArrowLeft)_em).ps4;
			this.ps5 = ((ElementArrowLeft)_em).ps5;
			this.ps6 = ((ElementArrowLeft)_em).ps6;
			this.ps7 = ((ElementArrowLeft)_em).ps7;

		}

	}
}
