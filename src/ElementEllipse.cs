/*
 * Turns the element's first handle point, width and height into ellipse regions for the shape and
 * its shadow, and paints them rotated about handle 8.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Smarcha
{
	[Serializable()]
	internal class ElementEllipse : ElementModel
	{
		public ElementEllipse()
		{
		}
		public ElementEllipse(string _name, string _category, string _imgindicator)
		{
			Reset(_name, _category, _imgindicator);
			InitializeAttribute();
		}

		public override void	SetRegion()
		{
			grpShape.Reset();
			grpShape.AddEllipse(pPos[0].X,pPos[0].Y, fWidth, fHeight);
			rgnShape	= new Region(grpShape);

			grpShadow.Reset();
			grpShadow.AddEllipse(pShadow[0].X,pShadow[0].Y, fWidth, fHeight);
			rgnShadow	= new Region(grpShadow);
		}

		public override void Show(Graphics _g)
		{
			// Null reuses the Graphics kept from an earlier call.
			if(_g != null) 
			{
				gSelf = _g;
				gSelf.SmoothingMode = SmoothingMode.AntiAlias;
			}

			// Pivots the negated angle around handle 8 so shadow, fill and outline turn together.
			gSelf.TranslateTransform(pPos[8].X,pPos[8].Y);
			gSelf.RotateTransform((float)fAngle*-1);
			gSelf.TranslateTransform(-pPos[8].X,-pPos[8].Y);

			gSelf.FillRegion(Glb.BRH_SHADOW, rgnShadow);

			gSelf.FillRegion(brhUsed, rgnShape);
			gSelf.DrawEllipse(penUsed, pPos[0].X,pPos[0].Y, fWidth, fHeight);

			// Keeps the rotation from leaking into later drawing.
			gSelf.ResetTransform();

		}

		public override void SetInitialSize(string _indi)
		{
			// Other values leave the size as it is.
			if(_indi == "main") {
				SetSize(Glb.ELE_LONG_ON_MAIN,Glb.ELE_SHORT_ON_MAIN);
			}
			if(_indi == "panel") {
				SetSize(Glb.ELE_LONG_ON_PANEL,Glb.ELE_SHORT_ON_PANEL);
			}
		}
	}
}
