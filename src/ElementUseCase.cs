/*
 * The use-case ellipse. SetRegion builds the shape and shadow regions from the bounding box at
 * pPos[0] and pShadow[0], and Show paints shadow, fill and outline rotated about the centre.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Smarcha
{
	/// <summary>
	/// Summary description for ElementUseCase.
	/// </summary>
	[Serializable]	
	class ElementUseCase : ElementUml
	{
		public ElementUseCase()
		{
			//Serializer used
		}

		public ElementUseCase(string _name, string _category, string _imgindicator)
		{
			Reset(_name ,_category, _imgindicator);
			InitializeAttribute();
		}

		public override void SetRegion()
		{
			this.grpShape.Reset();
			this.grpShape.AddEllipse(this.pPos[0].X ,this.pPos[0].Y ,this.fWidth ,this.fHeight);
			this.rgnShape = new Region(grpShape);

			this.grpShadow.Reset();
			this.grpShadow.AddEllipse(this.pShadow[0].X ,this.pShadow[0].Y ,this.fWidth ,this.fHeight);
			this.rgnShadow = new Region(grpShadow);
		}

		public override void Show(Graphics _g)
		{
			if(_g != null)
			{
				this.gSelf = _g;
				this.gSelf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			}
			
			// Rotates by -fAngle around pPos[8]; the later ResetTransform clears all transforms on
			// gSelf, including any the caller had set.
			gSelf.TranslateTransform(this.pPos[8].X, this.pPos[8].Y);
			gSelf.RotateTransform(-(float)this.fAngle);
			gSelf.TranslateTransform(-this.pPos[8].X, -this.pPos[8].Y);

			// The shadow is painted first so the fill covers the part that overlaps it.
			this.gSelf.FillRegion(Glb.BRH_SHADOW ,this.rgnShadow);
			this.gSelf.FillRegion(this.brhUsed ,this.rgnShape);
			this.gSelf.DrawEllipse(penUsed, this.pPos[0].X, this.pPos[0].Y, this.fWidth, this.fHeight);
			
			gSelf.ResetTransform();
		}

		public override void SetInitialSize(string _indi)
		{	
			// The height is 0.6 of the short side, rounded by Convert.ToInt32 to the nearest
			// integer with ties to even; e.g. 45 gives 27.
			if(_indi == "main")
				this.SetSize(Glb.ELE_LONG_ON_MAIN, Convert.ToInt32(Glb.ELE_SHORT_ON_MAIN * 0.6));
			
			if(_indi == "panel")
				this.SetSize(Glb.ELE_LONG_ON_PANEL, Convert.ToInt32(Glb.ELE_SHORT_ON_PANEL * 0.6));
		}
	}
}
