/*
 * A straight connector with an arrowhead. The line keeps its endpoints in pStart and pEnd, and an
 * owned ElementArrow is rebuilt from them whenever SetRegion runs. SetPosition lays out a
 * nine-point box from one anchor point. Resize drags either endpoint and re-derives the box from
 * it. The drawing, hit-test, colour, sizing and copy overrides forward to both the base line and
 * eleArrow.
 */
using System;
using System.Drawing;



namespace Smarcha
{
	/// <summary>
	/// Summary description for ElementLineArrow.
	/// </summary>
	[Serializable]
	class ElementLineArrow : ElementLine
	{
		public ElementArrow	eleArrow;
		public ElementLineArrow()
		{
		
		}
		public ElementLineArrow(string _name ,string _category, string _imgindicator)
		{
			Reset(_name, _category, _imgindicator);
			recHdl = new Rectangle[2];
			// eleArrow must exist before any override here runs, since each one dereferences it;
			// its points are replaced once SetRegion passes in the real endpoints.
			eleArrow = new ElementArrow(new PointF(-50, -100), new PointF(20,-100));
			InitializeAttribute();
			blLine	= true;
		}
		public override void CopySerializedAttributeFrom(ElementModel _em)
		{
			// _em must be an ElementLineArrow or the cast throws; the arrowhead copies its
			// attributes from the source's arrowhead.
			base.CopySerializedAttributeFrom(_em);
			this.eleArrow.CopySerializedAttributeFrom(((ElementLineArrow)_em).eleArrow);
		}
		public override void Show(Graphics _g)
		{
			// A null _g reuses the Graphics kept from an earlier call. Only the shaft is drawn
			// here, and it ends at eleArrow.p3 rather than pEnd; the head is painted by eleArrow
			// in ShowOnMain and ShowOnPanel.
			if(_g!=null){ this.gSelf=_g; this.gSelf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias; }
			this.gSelf.DrawLine(this.penUsed ,this.pStart ,this.eleArrow.p3);
		}
		
		public override void SetLineColor(Color _clr)
		{
			base.SetLineColor(_clr);
			this.eleArrow.SetLineColor(_clr);
		}

		public void SetArrow(PointF _p0, PointF _p1)
		{
			this.eleArrow.Set(_p0, _p1);
			this.eleArrow.SetRegion();
		}

		public override void SetRegion()
		{
			base.SetRegion();
			SetArrow(this.pStart ,this.pEnd);
		}

		/// <summary>
		/// pPos layout: 0 is top-left, then clockwise 1 top-middle, 2 top-right, 3 right-middle, 4
		/// bottom-right, 5 bottom-middle, 6 bottom-left, 7 left-middle, and 8 is the centre; 9 sits
		/// 16 above top-middle. Any _idxp value not listed leaves pPos[0..8] as they were.
		/// </summary>
		public override void SetPosition(int _idxp, PointF _p)
		{	
			this.iPosSetCount++;
			switch(_idxp)
			{
				case 0:	// user defined point
					// _p is the top-left corner; e.g. _p (10,20) with width 100 and height 40 puts
					// pPos[4] at (110,60) and pPos[8] at (60,40).
					this.pPos[0] = _p;
					this.pPos[1] = new PointF(_p.X + this.fWidth/2, _p.Y);
					this.pPos[2] = new PointF(_p.X + this.fWidth, _p.Y);
					this.pPos[3] = new PointF(_p.X + this.fWidth, _p.Y + this.fHeight/2);
					this.pPos[4] = new PointF(_p.X + this.fWidth, _p.Y + this.fHeight);
					this.pPos[5] = new PointF(_p.X + this.fWidth/2, _p.Y + this.fHeight);
					this.pPos[6] = new PointF(_p.X, _p.Y + this.fHeight);
					this.pPos[7] = new PointF(_p.X, _p.Y + this.fHeight/2);
					this.pPos[8] = new PointF(_p.X + this.fWidth/2, _p.Y + this.fHeight/2);
					break;
				case 2:	// 010 designer defined point
					this.pPos[0] = new PointF(_p.X - this.fWidth, _p.Y);
					this.pPos[1] = new PointF(_p.X - this.fWidth/2, _p.Y);
					this.pPos[2] = new PointF(_p.X, _p.Y);
					this.pPos[3] = new PointF(_p.X, _p.Y + this.fHeight/2);
					this.pPos[4] = new PointF(_p.X, _p.Y + this.fHeight);
					this.pPos[5] = new PointF(_p.X - this.fWidth/2, _p.Y + this.fHeight);
					this.pPos[6] = new PointF(_p.X - this.fWidth, _p.Y + this.fHeight);
					this.pPos[7] = new PointF(_p.X - this.fWidth, _p.Y + this.fHeight/2);
					this.pPos[8] = new PointF(_p.X - this.fWidth/2, _p.Y + this.fHeight/2);
					break;
				case 3:	// 001 designer defined point
					this.pPos[0] = new PointF(_p.X - this.fWidth, _p.Y - this.fHeight/2);
					this.pPos[1] = new PointF(_p.X - this.fWidth/2, _p.Y - this.fHeight/2);
					this.pPos[2] = new PointF(_p.X, _p.Y - this.fHeight/2);
					this.pPos[3] = new PointF(_p.X, _p.Y);
					this.pPos[4] = new PointF(_p.X, _p.Y + this.fHeight/2);
					this.pPos[5] = new PointF(_p.X - this.fWidth/2, _p.Y + this.fHeight/2);
					this.pPos[6] = new PointF(_p.X - this.fWidth, _p.Y + this.fHeight/2);
					this.pPos[7] = new PointF(_p.X - this.fWidth, _p.Y);
					this.pPos[8] = new PointF(_p.X - this.fWidth/2, _p.Y);
					break;
				case 4:	// 000 designer defined point
					// _p is the bottom-right corner.
					this.pPos[0] = new PointF(_p.X - this.fWidth, _p.Y - this.fHeight);
					this.pPos[1] = new PointF(_p.X - this.fWidth/2, _p.Y - this.fHeight);
					this.pPos[2] = new PointF(_p.X, _p.Y - this.fHeight);
					this.pPos[3] = new PointF(_p.X, _p.Y - this.fHeight/2);
					this.pPos[4] = new PointF(_p.X, _p.Y);
					this.pPos[5] = new PointF(_p.X - this.fWidth/2, _p.Y);
					this.pPos[6] = new PointF(_p.X - this.fWidth, _p.Y);
					this.pPos[7] = new PointF(_p.X - this.fWidth, _p.Y - this.fHeight/2);
					this.pPos[8] = new PointF(_p.X - this.fWidth/2, _p.Y - this.fHeight/2);
					break;
				case 6:	// 100 designer defined point
					this.pPos[0] = new PointF(_p.X, _p.Y - this.fHeight);
					this.pPos[1] = new PointF(_p.X + this.fWidth/2, _p.Y - this.fHeight);
					this.pPos[2] = new PointF(_p.X + this.fWidth, _p.Y - this.fHeight);
					this.pPos[3] = new PointF(_p.X + this.fWidth, _p.Y - this.fHeight/2);
					this.pPos[4] = new PointF(_p.X + this.fWidth, _p.Y);
					this.pPos[5] = new PointF(_p.X + this.fWidth/2, _p.Y);
					this.pPos[6] = _p;
					this.pPos[7] = new PointF(_p.X, _p.Y - this.fHeight/2);
					this.pPos[8] = new PointF(_p.X + this.fWidth/2, _p.Y - this.fHeight/2);
					break;
				case 8:	// 101 designer defined point
					// _p is the centre; Resize relies on this case to re-centre the box.
					this.pPos[0] = new PointF(_p.X - this.fWidth/2, _p.Y - this.fHeight/2);
					this.pPos[1] = new PointF(_p.X, _p.Y - this.fHeight/2);
					this.pPos[2] = new PointF(_p.X + this.fWidth/2, _p.Y - this.fHeight/2);
					this.pPos[3] = new PointF(_p.X + this.fWidth/2, _p.Y);
					this.pPos[4] = new PointF(_p.X + this.fWidth/2, _p.Y + this.fHeight/2);
					this.pPos[5] = new PointF(_p.X, _p.Y + this.fHeight/2);
					this.pPos[6] = new PointF(_p.X - this.fWidth/2, _p.Y + this.fHeight/2);
					this.pPos[7] = new PointF(_p.X - this.fWidth/2, _p.Y);
					this.pPos[8] = _p;
					break;
				default:
					break;
			}
			// the cube is used to indicate arrow 
			this.pPos[9] = new PointF(this.pPos[1].X ,this.pPos[1].Y - 16);

			// 2010/05/31. when shown in main area, start - 7, end- 3 
			if((this.iPosSetCount <= 2 && this.strWhere == "main") ||this.strWhere == "panel")
			{
				// In the main area the endpoints snap to left-middle and right-middle only on the
				// first two calls, so later moves keep endpoints the user dragged; on the panel
				// they always snap.
				this.pStart = this.pPos[7];
				this.pEnd = this.pPos[3];
			}
			SetRegion();
			SetHandler();
		}
		/// <summary>
		/// Handle 10 moves pStart and handle 11 moves pEnd; any handle above 9 then re-derives size
		/// and centre, while handles 0 to 9 go to the base.
		/// </summary>
		public override void Resize(int _idxhandle, PointF _p ,Graphics _g)
		{
			if(_idxhandle >9)
			{
				switch(_idxhandle)
				{
					case 10:
						this.pStart = _p;
						break;
					case 11:
						this.pEnd = _p;
						break;
					default:
						break;
				}

				// The box becomes the endpoints' bounding box, and it must be sized before
				// SetPosition reads fWidth and fHeight; e.g. pStart (0,0) and pEnd (100,40) give
				// 100 by 40 with centre (50,20), so pPos[0] lands on (0,0).
				this.SetSize(Math.Abs(this.pStart.X - this.pEnd.X),Math.Abs(this.pStart.Y -this.pEnd.Y));
				this.pPos[8].X = (this.pStart.X + this.pEnd.X)/2;
				this.pPos[8].Y = (this.pStart.Y + this.pEnd.Y)/2;
				this.SetPosition(8 ,this.pPos[8]);
				this.SetHandler();
			}
			else
				base.Resize(_idxhandle ,_p ,_g);
		}

		public override bool Contains(PointF _p)
		{
			return base.Contains(_p) || this.eleArrow.Contains(_p);
		}

		public override void SetInitialSize(string _indi)
		{
			base.SetInitialSize(_indi);
			this.eleArrow.SetInitialSize(_indi);
		}

		public override void ShowOnPanel(Graphics _g)
		{
			this.eleArrow.ShowOnPanel(_g);
			base.ShowOnPanel(_g);
		}

		public override void ShowOnMain(Graphics _g ,bool _ifhighlight)
		{
			// The arrowhead is always drawn unhighlighted; only the base line gets _ifhighlight.
			this.eleArrow.ShowOnMain(_g ,false);
			base.ShowOnMain(_g, _ifhighlight);
		}
		
		public override void ShowShinning(Graphics _g)
		{
			base.ShowShinning(_g);
			this.eleArrow.ShowShinning(_g);
		}
	}
}
