/*
 * Builds a seven-cornered arrow and its shadow from the handle points with fixed pixel offsets,
 * keeps the corners in fields and paints shadow, fill and outline without rotation; copying takes
 * the base attributes and these corners.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
 

namespace Smarcha
{
	[Serializable()]
	public class ElementArrowRight : ElementModel
	{
		/// <summary>
		/// Corners of the shape and shadow, kept as fields so CopySerializedAttributeFrom can carry
		/// them over.
		/// </summary>
		private PointF p1,p2,p3,p4,p5,p6,p7;
		private PointF ps1,ps2,ps3,ps4,ps5,ps6,ps7;

		public ElementArrowRight()
		{
		}

		public ElementArrowRight(string _name, string _category, string _imgindicator)
		{
			Reset(_name, _category, _imgindicator);
			InitializeAttribute();
		}
		public override void SetInitialSize(string _indi)
		{
			if(_indi == "main") {
				SetSize(Glb.ELE_LONG_ON_MAIN,Glb.ELE_SHORT_ON_MAIN);
			}
			if(_indi == "panel") {
				SetSize(Glb.ELE_LONG_ON_PANEL,Glb.ELE_SHORT_ON_PANEL);
			}
		}
		public override void	SetRegion()
		{
			// create region of arrow 
			grpShape.Reset();

			// Tip at handle 7, a head 20 pixels deep spanning handle 0's to handle 6's height, and
			// a shaft 16 pixels thick centred on handle 3's height out to handle 3; e.g. handle 0
			// at (0,0), 3 at (100,30), 6 at y 60 and 7 at (0,30) give p3 (20,22) and p5 (100,38).
			p1 = new PointF(pPos[7].X		,pPos[7].Y);
			p2 = new PointF(pPos[0].X+20	,pPos[0].Y);
			p3 = new PointF(pPos[7].X+20	,pPos[3].Y-8);
			p4 = new PointF(pPos[3].X		,pPos[3].Y-8);
			p5 = new PointF(pPos[3].X		,pPos[3].Y+8);
			p6 = new PointF(pPos[0].X+20	,pPos[3].Y+8);
			p7 = new PointF(pPos[0].X+20	,pPos[6].Y);
			
			grpShape.AddLines(new PointF[] {p1, p2, p3, p4, p5, p6, p7, p1});
			rgnShape	= new Region(grpShape);

			// create region of arrow shadow
			grpShadow.Reset();

			ps1 = new PointF(pShadow[7].X		,pShadow[7].Y);
			ps2 = new PointF(pShadow[0].X+20	,pShadow[0].Y);
			ps3 = new PointF(pShadow[7].X+20	,pShadow[3].Y-8);
			ps4 = new PointF(pShadow[3].X		,pShadow[3].Y-8);
			ps5 = new PointF(pShadow[3].X		,pShadow[3].Y+8);
			ps6 = new PointF(pShadow[0].X+20	,pShadow[3].Y+8);
			ps7 = new PointF(pShadow[0].X+20	,pShadow[6].Y);

			grpShadow.AddLines(new PointF[] {ps1, ps2, ps3, ps4, ps5, ps6, ps7, ps1});
			rgnShadow	= new Region(grpShadow);
		}

		public override void Show(Graphics _g)
		{
			// A null argument reuses the Graphics from an earlier call; the shadow is filled first
			// so the shape covers it.
			if(_g != null) gSelf = _g;
	
			// Draw shadow from region
			gSelf.FillRegion(Glb.BRH_SHADOW, rgnShadow);

			// Draw fill and outline from region
			gSelf.FillRegion(brhUsed, rgnShape);
			gSelf.DrawPath(penUsed, grpShape);
		}
		public override void CopySerializedAttributeFrom(ElementModel _em)
		{
			base.CopySerializedAttributeFrom(_em);

			// The cast throws InvalidCastException unless _em is an ElementArrowRight.
			p1	= ((ElementArrowRight)_em).p1;
			p2	= ((ElementArrowRight)_em).p2;
			p3	= ((ElementArrowRight)_em).p3;
			p4	= ((ElementArrowRight)_em).p4;
			p5	= ((ElementArrowRight)_em).p5;
			p6	= ((ElementArrowRight)_em).p6;
			p7	= ((ElementArrowRight)_em).p7;

			ps1 = ((ElementArrowRight)_em).ps1;
			ps2	= ((ElementArrowRight)_em).ps2;
			ps3	= ((ElementArrowRight)_em).ps3;
			ps4	= ((ElementArrowRight)_em).ps4;
			ps5	= ((ElementArrowRight)_em).ps5;
			ps6	= ((ElementArrowRight)_em).ps6;
			ps7	= ((ElementArrowRight)_em).ps7;
		}
		
	}
}
