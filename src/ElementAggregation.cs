/*
 * A serializable line element that draws a straight line from its start point to the tip of an
 * attached end marker, eleEnd, which is drawn unfilled. Each styling, sizing, hit-testing and
 * drawing override calls the base line first and then the marker, so the two always match.
 * Geometry flows from SetPosition, which lays out the bounding box and picks the endpoints, into
 * SetRegion, which rebuilds the marker from pStart and pEnd through SetEnd, and then into
 * SetHandler. Resize handles 10 and 11 move one endpoint directly and then re-center the box
 * through SetPosition(8, ...).
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Smarcha
{
	[Serializable()]
	class ElementAggregation: ElementLine
	{
		/// <summary>
		/// Shown's line ends at this marker's p3 rather than at pEnd, and its points are rebuilt
		/// from pStart and pEnd each time SetRegion runs.
		/// </summary>
		public ElementLingXing eleEnd;  //display square and handlers at the end of the line
		
		/// <summary>
		/// Leaves eleEnd null, so every override below that forwards to eleEnd needs it assigned
		/// first.
		/// </summary>
		public ElementAggregation()
		{
		}
		public ElementAggregation(string _name, string _category, string _imgindicator)
		{
			//basic initialization
			Reset(_name,_category,_imgindicator);

			recHdl = new Rectangle[2];

			// These points are placeholders; the first SetRegion replaces them through SetEnd.
			eleEnd = new ElementLingXing(new PointF(-50,-100), new PointF(20,-100));
			eleEnd.blSolid = false;

			InitializeAttribute();

			//Indicator any additional addtions
			blLine = true;
			// eleEnd must already exist here because this override forwards the thickness to it.
			SetLineThickness(1);
			SetLinePen();
		}
		public override void CopySerializedAttributeFrom(ElementModel _em)
		{
			base.CopySerializedAttributeFrom(_em);
			// Throws InvalidCastException when _em is not an ElementAggregation.
			eleEnd.CopySerializedAttributeFrom(((ElementAggregation)(_em)).eleEnd);
		}
		public override void Show(Graphics _g)
		{
			// A null _g keeps the Graphics from the previous call, so the first call must pass a
			// real one.
			if(_g != null)
			{
				gSelf = _g;
				gSelf.SmoothingMode = SmoothingMode.AntiAlias;
			}
			gSelf.DrawLine(penUsed,pStart,eleEnd.p3);
		}

		public override void SetLineThickness(int _i)
		{
			base.SetLineThickness (_i);
			eleEnd.SetLineThickness(_i);
		}
		public override void SetLineColor(Color _clr)
		{
			base.SetLineColor (_clr);
			eleEnd.SetLineColor(_clr);
		}
		/// <summary>
		/// The marker's region is rebuilt after its points change, so Contains hit-tests the marker
		/// where it is now drawn.
		/// </summary>
		public void SetEnd(PointF _p0, PointF _p1)
		{
			eleEnd.Set(_p0,_p1);
			eleEnd.SetRegion();
		}
		public override void SetLinePen()
		{
			base.SetLinePen ();
			eleEnd.SetLinePen();
		}
		public override void SetRegion()
		{
			base.SetRegion();
			SetEnd(pStart,pEnd);
		}
		/// <summary>
		/// Rebuilds the nine box points pPos[0..8] around the point that handle _idxp was moved to,
		/// using fWidth and fHeight. They run clockwise from the top-left, with 8 as the center.
		/// For example, case 8 with _p (100,50), fWidth 40 and fHeight 20 gives pPos[0] (80,40),
		/// pPos[3] (120,50) and pPos[7] (80,50). Any other index leaves pPos[0..8] as they were.
		/// </summary>
		public override void SetPosition(int _idxp, PointF _p)
		{
			//-------------- maintain the passes set position ------------------
			iPosSetCount ++;

			switch(_idxp)
			{
				case 0: // p0
					pPos[0] = _p;
					pPos[1] = new PointF(_p.X + fWidth/2,		_p.Y);
					pPos[2] = new PointF(_p.X + fWidth,			_p.Y);
					pPos[3] = new PointF(_p.X + fWidth,			_p.Y + fHeight/2);
					pPos[4] = new PointF(_p.X + fWidth,			_p.Y + fHeight);
					pPos[5] = new PointF(_p.X + fWidth/2,		_p.Y + fHeight);
					pPos[6] = new PointF(_p.X,					_p.Y + fHeight);
					pPos[7] = new PointF(_p.X,					_p.Y + fHeight/2);
					pPos[8] = new PointF(_p.X + fWidth/2,		_p.Y + fHeight/2);
					break;
				case 2:
					pPos[0] = new PointF(_p.X - fWidth,			_p.Y);
					pPos[1] = new PointF(_p.X - fWidth/2,		_p.Y);
					pPos[2] = _p;	
					pPos[3] = new PointF(_p.X,					_p.Y + fHeight/2);
					pPos[4] = new PointF(_p.X,					_p.Y + fHeight);
					pPos[5] = new PointF(_p.X - fWidth/2,		_p.Y + fHeight);
					pPos[6] = new PointF(_p.X - fWidth,			_p.Y + fHeight);
					pPos[7] = new PointF(_p.X - fWidth,			_p.Y + fHeight/2);
					pPos[8] = new PointF(_p.X - fWidth/2,		_p.Y + fHeight/2);
					break;
				case 3: 
					pPos[0] = new PointF(_p.X - fWidth,			_p.Y - fHeight/2);
					pPos[1] = new PointF(_p.X - fWidth/2,		_p.Y - fHeight/2);
					pPos[2] = new PointF(_p.X,			_p.Y - fHeight/2);
					pPos[3] = _p;
					pPos[4] = new PointF(_p.X ,		_p.Y + fHeight/2);
					pPos[5] = new PointF(_p.X - fWidth/2,		_p.Y + fHeight/2);
					pPos[6] = new PointF(_p.X - fWidth,			_p.Y + fHeight/2);
					pPos[7] = new PointF(_p.X - fWidth,			_p.Y);
					pPos[8] = new PointF(_p.X - fWidth/2,		_p.Y);
					break;
				case 4:
					pPos[0] = new PointF(_p.X - fWidth,			_p.Y - fHeight);
					pPos[1] = new PointF(_p.X - fWidth/2,		_p.Y - fHeight);
					pPos[2] = new PointF(_p.X ,		_p.Y - fHeight);
					pPos[3] = new PointF(_p.X ,			_p.Y - fHeight/2);
					pPos[4] = _p;	
					pPos[5] = new PointF(_p.X - fWidth/2,		_p.Y);
					pPos[6] = new PointF(_p.X - fWidth,			_p.Y);
					pPos[7] = new PointF(_p.X - fWidth,			_p.Y - fHeight/2);
					pPos[8] = new PointF(_p.X - fWidth/2,		_p.Y - fHeight/2);
					break;
				case 6: 
					pPos[0] = new PointF(_p.X,			_p.Y - fHeight);
					pPos[1] = new PointF(_p.X + fWidth/2,		_p.Y - fHeight);
					pPos[2] = new PointF(_p.X + fWidth,		_p.Y - fHeight);
					pPos[3] = new PointF(_p.X + fWidth,			_p.Y - fHeight/2);
					pPos[4] = new PointF(_p.X + fWidth,			_p.Y);
					pPos[5] = new PointF(_p.X + fWidth/2,		_p.Y);
					pPos[6] = _p;
					pPos[7] = new PointF(_p.X,			_p.Y - fHeight/2);
					pPos[8] = new PointF(_p.X + fWidth/2,		_p.Y - fHeight/2);
					break;
				case 8:
					pPos[0] = new PointF(_p.X - fWidth/2,	_p.Y - fHeight/2);
					pPos[1] = new PointF(_p.X,				_p.Y - fHeight/2);
					pPos[2] = new PointF(_p.X + fWidth/2,	_p.Y - fHeight/2);
					pPos[3] = new PointF(_p.X + fWidth/2,	_p.Y);
					pPos[4] = new PointF(_p.X + fWidth/2,	_p.Y + fHeight/2);
					pPos[5] = new PointF(_p.X,				_p.Y + fHeight/2);
					pPos[6] = new PointF(_p.X - fWidth/2,	_p.Y + fHeight/2);
					pPos[7] = new PointF(_p.X - fWidth/2,	_p.Y);
					pPos[8] = _p;	
					break;
			}
			//position for the handler to see if the vertex numbers
			pPos[9] = new PointF(pPos[1].X, pPos[1].Y -16);
		
			// && binds tighter than ||, so on "panel" every call resets the endpoints, while on
			// "main" only the first two calls do. The line then runs horizontally from the
			// left-middle point to the right-middle point, (80,50) to (120,50) in the example
			// above.
			if(iPosSetCount <= 2 && strWhere == "main" || strWhere == "panel")
			{
				pStart = pPos[7];
				pEnd = pPos[3];
			}
			// SetRegion has to follow the endpoint update because it rebuilds the marker from
			// pStart and pEnd.
			SetRegion();

			SetHandler();
		}
		/// <summary>
		/// Handles 0 to 9 go to the base class unchanged. Handle 10 moves pStart, handle 11 moves
		/// pEnd, and any higher index only recomputes. For example, pStart (0,0) and pEnd (60,30)
		/// give a size of 60 by 30 and a center of (30,15), and SetPosition(8, ...) then puts
		/// pPos[0] at (0,0) and pPos[4] at (60,30). On "panel", that SetPosition call moves the
		/// endpoints back to the box's middle row.
		/// </summary>
		public override void Resize(int _idxhandle, PointF _p, Graphics _g)
		{
			if(_idxhandle <= 9)
			{
				base.Resize(_idxhandle, _p, _g);
				return;
			}
			switch(_idxhandle)
			{
				case 10:	//starting end resizing
					pStart = _p;
					break;
				case 11:	//ending end resizing
					pEnd = _p;
					break;
			}
			SetSize(Math.Abs(pStart.X-pEnd.X), Math.Abs(pStart.Y-pEnd.Y));

			//update the position of the handlers
			pPos[8].X = (pStart.X + pEnd.X)/2;
			pPos[8].Y = (pStart.Y + pEnd.Y)/2;
			SetPosition(8, pPos[8]);
	
			SetHandler();			
		}
		public override bool Contains(PointF _p)
		{
			// A click counts as a hit when it is on the line or on the marker.
			return base.Contains(_p) || eleEnd.Contains(_p);
		}

		public override void SetInitialSize(string _indi)
		{
			base.SetInitialSize (_indi);
			eleEnd.SetInitialSize(_indi);
		}
		public override void ShowOnPanel(Graphics _g)
		{
			base.ShowOnPanel (_g);
			eleEnd.ShowOnPanel(_g);
		}
		public override void ShowOnMain(Graphics _g, bool _ifhighlight)
		{
			base.ShowOnMain (_g, _ifhighlight);
			// The marker is never drawn highlighted, even when the line is.
			eleEnd.ShowOnMain(_g, false);
		}
		public override void ShowShinning(Graphics _g)
		{
			base.ShowShinning (_g);
			eleEnd.ShowShinning(_g);
		}
	}
}
