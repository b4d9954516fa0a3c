/*
 * Draws a generalization link: a straight line from pStart to pEnd with an open arrow head, held
 * in eleArrow, at the pEnd side. A bounding box in pPos surrounds the line, and SetPosition,
 * Resize and SetRegion keep box, end points and head in step. Moving the box may reset the end
 * points, dragging an end handle rebuilds the box around the line, and every region update reruns
 * SetArrow. Colour, pen, thickness, size, hit testing and the panel, main and highlight drawing
 * calls are forwarded to eleArrow too, so both parts look and react as one shape.
 */
using System;
using System.Drawing;
namespace Smarcha
{
    [Serializable]
    class ElementGeneralization : ElementLine
    {
        #region constructor
        public ElementGeneralization()
        {
        }
        public ElementGeneralization(string _name, string _category, string _imgindicator)
        {
            Reset(_name, _category, _imgindicator);
            recHdl = new Rectangle[2];
            // The arrow starts at fixed placeholder points that SetRegion later replaces with
            // pStart and pEnd through SetArrow. It is created before SetLineThickness and
            // SetLinePen below because those overrides forward to it.
            eleArrow = new ElementArrow(new PointF(-50, -100), new PointF(20, -100));
            // An unfilled head makes ElementArrow.Show draw only its outline, which gives the open
            // arrow.
            eleArrow.blSolid = false;
            InitializeAttribute();
            //drawline
            blLine = true;
            SetLineThickness(1);
            SetLinePen();
        }
        public override void CopySerializedAttributeFrom(ElementModel _em)
        {
            base.CopySerializedAttributeFrom(_em);
            // The cast throws InvalidCastException when _em is not an ElementGeneralization; the
            // arrow's points and angle are copied along with the line's attributes.
            eleArrow.CopySerializedAttributeFrom(((ElementGeneralization)_em).eleArrow);
        }
        #endregion
        #region override
        public override void Show(Graphics _g)
        {
            if (_g != null)
            {
                gSelf = _g;
                gSelf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            }
            // The line ends at eleArrow.p3, the point 12 units from pEnd that
            // ElementArrow.SetRegion builds, rather than at pEnd itself.
            gSelf.DrawLine(penUsed, pStart, eleArrow.p3);
        }
        public override void SetLineThickness(int _i)
        {
            base.SetLineThickness(_i);
            eleArrow.SetLineThickness(_i);
        }
        public override void SetLineColor(Color _clr)
        {
            base.SetLineColor(_clr);
            eleArrow.SetLineColor(_clr);
        }
        public void SetArrow(PointF _p0, PointF _p1)
        {
            // Set only stores the points, so SetRegion must follow at once to rebuild the head's
            // angle, points and region.
            eleArrow.Set(_p0, _p1);
            eleArrow.SetRegion();
        }
        public override void SetLinePen()
        {
            base.SetLinePen();
            eleArrow.SetLinePen();
        }
        public override void SetRegion()
        {
            base.SetRegion();
            // base.SetRegion runs first and the head is then rebuilt from the current end points,
            // so it follows every update of the line.
            SetArrow(pStart, pEnd);
        }
        public override void SetPosition(int _idxp, PointF _p)
        {
            // The counter records how many times the shape has been placed; it decides below
            // whether the end points may still be reset.
            iPosSetCount++;
            // Each case keeps the given handle fixed and rebuilds the other box points from fWidth
            // and fHeight. With fWidth 100, fHeight 40 and case 0 at (10,10), pPos[2] is (110,10),
            // pPos[4] (110,50) and pPos[8] (60,30). Any other index leaves pPos[0] to pPos[8]
            // unchanged.
            switch (_idxp)
            {
                case 0: //top left
                    pPos[0] = _p;
                    pPos[1] = new PointF(_p.X + fWidth / 2, _p.Y);
                    pPos[2] = new PointF(_p.X + fWidth, _p.Y);
                    pPos[3] = new PointF(_p.X + fWidth, _p.Y + fHeight / 2);
                    pPos[4] = new PointF(_p.X + fWidth, _p.Y + fHeight);
                    pPos[5] = new PointF(_p.X + fWidth / 2, _p.Y + fHeight);
                    pPos[6] = new PointF(_p.X, _p.Y + fHeight);
                    pPos[7] = new PointF(_p.X, _p.Y + fHeight / 2);
                    pPos[8] = new PointF(_p.X + fWidth / 2, _p.Y + fHeight / 2);
                    break;
                case 2: //top right
                    pPos[0] = new PointF(_p.X - fWidth, _p.Y);
                    pPos[1] = new PointF(_p.X - fWidth / 2, _p.Y);
                    pPos[2] = _p;
                    pPos[3] = new PointF(_p.X, _p.Y + fHeight / 2);
                    pPos[4] = new PointF(_p.X, _p.Y + fHeight);
                    pPos[5] = new PointF(_p.X - fWidth / 2, _p.Y + fHeight);
                    pPos[6] = new PointF(_p.X - fWidth, _p.Y + fHeight);
                    pPos[7] = new PointF(_p.X - fWidth, _p.Y + fHeight / 2);
                    pPos[8] = new PointF(_p.X - fWidth / 2, _p.Y + fHeight / 2);
                    break;
                case 3: //right
                    pPos[0] = new PointF(_p.X - fWidth, _p.Y - fHeight / 2);
                    pPos[1] = new PointF(_p.X - fWidth / 2, _p.Y - fHeight / 2);
                    pPos[2] = new PointF(_p.X, _p.Y - fHeight / 2);
                    pPos[3] = _p;
                    pPos[4] = new PointF(_p.X, _p.Y + fHeight / 2);
                    pPos[5] = new PointF(_p.X - fWidth / 2, _p.Y + fHeight / 2);
                    pPos[6] = new PointF(_p.X - fWidth, _p.Y + fHeight / 2);
                    pPos[7] = new PointF(_p.X - fWidth, _p.Y);
                    pPos[8] = new PointF(_p.X - fWidth / 2, _p.Y);
                    break;
                case 4: //bottom right
                    pPos[0] = new PointF(_p.X - fWidth, _p.Y - fHeight);
                    pPos[1] = new PointF(_p.X - fWidth / 2, _p.Y - fHeight);
                    pPos[2] = new PointF(_p.X, _p.Y - fHeight);
                    pPos[3] = new PointF(_p.X, _p.Y - fHeight / 2);
                    pPos[4] = _p;
                    pPos[5] = new PointF(_p.X - fWidth / 2, _p.Y);
                    pPos[6] = new PointF(_p.X - fWidth, _p.Y);
                    pPos[7] = new PointF(_p.X - fWidth, _p.Y - fHeight / 2);
                    pPos[8] = new PointF(_p.X - fWidth / 2, _p.Y - fHeight / 2);
                    break;
                case 6://bottom left
                    pPos[0] = new PointF(_p.X, _p.Y - fHeight);
                    pPos[1] = new PointF(_p.X + fWidth / 2, _p.Y - fHeight);
                    pPos[2] = new PointF(_p.X + fWidth, _p.Y - fHeight);
                    pPos[3] = new PointF(_p.X + fWidth, _p.Y - fHeight / 2);
                    pPos[4] = new PointF(_p.X + fWidth, _p.Y);
                    pPos[5] = new PointF(_p.X + fWidth / 2, _p.Y);
                    pPos[6] = _p;
                    pPos[7] = new PointF(_p.X, _p.Y - fHeight / 2);
                    pPos[8] = new PointF(_p.X + fWidth / 2, _p.Y - fHeight / 2);
                    break;
                case 8: //from center
                    pPos[0] = new PointF(_p.X - fWidth / 2, _p.Y - fHeight / 2);
                    pPos[1] = new PointF(_p.X, _p.Y - fHeight / 2);
                    pPos[2] = new PointF(_p.X + fWidth / 2, _p.Y - fHeight / 2);
                    pPos[3] = new PointF(_p.X + fWidth / 2, _p.Y);
                    pPos[4] = new PointF(_p.X + fWidth / 2, _p.Y + fHeight / 2);
                    pPos[5] = new PointF(_p.X, _p.Y + fHeight / 2);
                    pPos[6] = new PointF(_p.X - fWidth / 2, _p.Y + fHeight / 2);
                    pPos[7] = new PointF(_p.X - fWidth / 2, _p.Y);
                    pPos[8] = _p;
                    break;
            }
            // pPos[9] sits 16 units above the top middle point; in the example above it is
            // (60,-6).
            pPos[9] = new PointF(pPos[1].X, pPos[1].Y - 16);
            // && binds tighter than ||, so on the panel the end points are reset on every call,
            // while on main they are reset only during the first two placements.
            if (iPosSetCount <= 2 && strWhere == "main" || strWhere == "panel")
            {
                // The line then runs from the left middle to the right middle of the box, giving a
                // horizontal line; in the example above it runs from (10,30) to (110,30).
                pStart = pPos[7];
                pEnd = pPos[3];
            }
            // Regions, the arrow head and the handles are refreshed from the new points on every
            // call, whatever the index.
            SetRegion();
            SetHandler();
        }
        public override void Resize(int _idxhandle, PointF _p, Graphics _g)
        {
            // Handles 0 to 9 belong to the box and go to the base class; 10 and 11 move the start
            // and the end of the line.
            if (_idxhandle <= 9)
            {
                base.Resize(_idxhandle, _p, _g);
                return;
            }
            switch (_idxhandle)
            {
                case 10:
                    pStart = _p;
                    break;
                case 11:
                    pEnd = _p;
                    break;
            }
            // The box is rebuilt around the line: its size is the gap between the end points on
            // each axis and its centre is their midpoint. With pStart (0,0) and pEnd dragged to
            // (80,30), the box is 80 by 30 and centred at (40,15).
            SetSize(Math.Abs(pStart.X - pEnd.X), Math.Abs(pStart.Y - pEnd.Y));
            pPos[8].X = (pStart.X + pEnd.X) / 2;
            pPos[8].Y = (pStart.Y + pEnd.Y) / 2;
            // SetPosition from the centre recomputes the box; after more than two placements on
            // main it keeps pStart and pEnd instead of snapping them to the middle edges of the
            // box.
            SetPosition(8, pPos[8]);
            SetHandler();
        }
        public override bool Contains(PointF _p)
        {
            // A point counts as inside when it hits either the line or the arrow head.
            return base.Contains(_p) || eleArrow.Contains(_p);
        }
        public override void SetInitialSize(string _indi)
        {
            base.SetInitialSize(_indi);
            // The arrow receives the same placement string and sizes itself from it.
            eleArrow.SetInitialSize(_indi);
        }
        public override void ShowOnPanel(Graphics _g)
        {
            // The head is drawn first and the line over it.
            eleArrow.ShowOnPanel(_g);
            base.ShowOnPanel(_g);
        }
        public override void ShowOnMain(Graphics _g, bool _ifhighlight)
        {
            // The head is always drawn without highlighting; only the line receives _ifhighlight.
            eleArrow.ShowOnMain(_g, false);
            base.ShowOnMain(_g, _ifhighlight);
        }
        public override void ShowShinning(Graphics _g)
        {
            // When highlighted, the line is drawn before the head, the reverse of the other
            // drawing calls.
            base.ShowShinning(_g);
            eleArrow.ShowShinning(_g);
        }
        #endregion
        /// <summary>
        /// The open head at the pEnd end; Show reads its p3 to decide where the line stops.
        /// </summary>
        public ElementArrow eleArrow;
    }
}
