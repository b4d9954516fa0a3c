/*
 * Draws a UML composition link: a straight line from pStart whose far end carries a solid
 * ElementLingXing decoration held in eleEnd. Most overrides run the base ElementLine behaviour and
 * then forward the same call to eleEnd, so thickness, colour, pen, size, drawing and hit testing
 * stay in step between the two. SetRegion re-anchors eleEnd on pStart and pEnd each time the
 * geometry changes. Dragging handles 10 and 11 moves the endpoints, and the bounding box is then
 * rebuilt around them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Smarcha
{
    [Serializable()]
    class ElementComposition : ElementLine
    {
        public ElementLingXing eleEnd;

        public ElementComposition()
        { }
        /// <summary>
        /// eleEnd is created before SetLineThickness and SetLinePen run, because both overrides
        /// forward to it. recHdl holds two handle rectangles. The points given to the new eleEnd
        /// are replaced once SetRegion calls SetEnd.
        /// </summary>
        public ElementComposition(string _name, string _category, string _imgindicator)
        {
            Reset(_name, _category, _imgindicator);
            recHdl = new Rectangle[2];
            eleEnd = new ElementLingXing(new PointF(-50, -100), new PointF(20, -100));
            eleEnd.blSolid = true;
            InitializeAttribute();

            blLine = true;
            SetLineThickness(1);
            SetLinePen();
        }
        /// <summary>
        /// _em must be an ElementComposition, or the cast throws InvalidCastException. The
        /// attributes of its end decoration are copied into this object's eleEnd.
        /// </summary>
        public override void CopySerializedAttributeFrom(ElementModel _em)
        {
            base.CopySerializedAttributeFrom(_em);
            eleEnd.CopySerializedAttributeFrom(((ElementComposition)_em).eleEnd);
        }
        /// <summary>
        /// The shaft runs from pStart to eleEnd.p3 rather than to pEnd. eleEnd itself is drawn
        /// separately by the ShowOnMain and ShowOnPanel overrides.
        /// </summary>
        public override void Show(Graphics _g)
        {
            if (_g != null)
            {
                gSelf = _g;
                gSelf.SmoothingMode = SmoothingMode.AntiAlias;
            }
            gSelf.DrawLine(penUsed, pStart, eleEnd.p3);
        }
        public override void SetLineThickness(int _i)
        {
            base.SetLineThickness(_i);
            eleEnd.SetLineThickness(_i);
        }
        public override void SetLineColor(Color _clr)
        {
            base.SetLineColor(_clr);
            eleEnd.SetLineColor(_clr);
        }
        /// <summary>
        /// Moves the decoration onto the segment from _p0 to _p1 and rebuilds its region.
        /// </summary>
        public void SetEnd(PointF _p0, PointF _p1)
        {
            eleEnd.Set(_p0, _p1);
            eleEnd.SetRegion();
        }
        public override void SetLinePen()
        {
            base.SetLinePen();
            eleEnd.SetLinePen();
        }
        public override void SetRegion()
        {
            base.SetRegion();
            SetEnd(pStart, pEnd);
        }
        /// <summary>
        /// Rebuilds all nine box points from the one anchor _idxp, keeping fWidth and fHeight.
        /// Example: anchor 0 at (100,50) with an 80 by 60 box puts POS_MID at (140,80) and
        /// POS_RIGHT at (180,80). An index without a case leaves the points as they were, but the
        /// rest of the method still runs.
        /// </summary>
        public override void SetPosition(int _idxp, PointF _p)
        {
            iPosSetCount++;
            switch (_idxp)
            {
                case 0:
                    pPos[POS_LEFT_UP] = _p;
                    pPos[POS_UP] = new PointF(_p.X + fWidth / 2, _p.Y);
                    pPos[POS_RIGHT_UP] = new PointF(_p.X + fWidth, _p.Y);
                    pPos[POS_RIGHT] = new PointF(_p.X + fWidth, _p.Y + fHeight / 2);
                    pPos[POS_RIGHT_DOWN] = new PointF(_p.X + fWidth, _p.Y + fHeight);
                    pPos[POS_DOWN] = new PointF(_p.X + fWidth / 2, _p.Y + fHeight);
                    pPos[POS_LEFT_DOWN] = new PointF(_p.X, _p.Y + fHeight);
                    pPos[POS_LEFT] = new PointF(_p.X, _p.Y + fHeight / 2);
                    pPos[POS_MID] = new PointF(_p.X + fWidth / 2, _p.Y + fHeight / 2);
                    break;

                case POS_RIGHT_UP:
                    pPos[POS_LEFT_UP] = new PointF(_p.X - fWidth, _p.Y);
                    pPos[POS_UP] = new PointF(_p.X - fWidth / 2, _p.Y);
                    pPos[POS_RIGHT_UP] = _p;
                    pPos[POS_RIGHT] = new PointF(_p.X, _p.Y + fHeight / 2);
                    pPos[POS_RIGHT_DOWN] = new PointF(_p.X, _p.Y + fHeight);
                    pPos[POS_DOWN] = new PointF(_p.X - fWidth / 2, _p.Y + fHeight);
                    pPos[POS_LEFT_DOWN] = new PointF(_p.X - fWidth, _p.Y + fHeight);
                    pPos[POS_LEFT] = new PointF(_p.X - fWidth, _p.Y + fHeight / 2);
                    pPos[POS_MID] = new PointF(_p.X - fWidth / 2, _p.Y + fHeight / 2);
                    break;

                case POS_RIGHT:
                    pPos[POS_LEFT_UP] = new PointF(_p.X - fWidth, _p.Y - fHeight / 2);
                    pPos[POS_UP] = new PointF(_p.X - fWidth / 2, _p.Y - fHeight / 2);
                    pPos[POS_RIGHT_UP] = new PointF(_p.X, _p.Y - fHeight / 2);
                    pPos[POS_RIGHT] = _p;
                    pPos[POS_RIGHT_DOWN] = new PointF(_p.X, _p.Y + fHeight / 2);
                    pPos[POS_DOWN] = new PointF(_p.X - fWidth / 2, _p.Y + fHeight / 2);
                    pPos[POS_LEFT_DOWN] = new PointF(_p.X - fWidth, _p.Y + fHeight / 2);
                    pPos[POS_LEFT] = new PointF(_p.X - fWidth, _p.Y);
                    pPos[POS_MID] = new PointF(_p.X - fWidth / 2, _p.Y);
                    break;

                case POS_RIGHT_DOWN:
                    pPos[POS_LEFT_UP] = new PointF(_p.X - fWidth, _p.Y - fHeight);
                    pPos[POS_UP] = new PointF(_p.X - fWidth / 2, _p.Y - fHeight);
                    pPos[POS_RIGHT_UP] = new PointF(_p.X, _p.Y - fHeight);
                    pPos[POS_RIGHT] = new PointF(_p.X, _p.Y - fHeight / 2);
                    pPos[POS_RIGHT_DOWN] = _p;
                    pPos[POS_DOWN] = new PointF(_p.X - fWidth / 2, _p.Y);
                    pPos[POS_LEFT_DOWN] = new PointF(_p.X - fWidth, _p.Y);
                    pPos[POS_LEFT] = new PointF(_p.X - fWidth, _p.Y - fHeight / 2);
                    pPos[POS_MID] = new PointF(_p.X - fWidth / 2, _p.Y - fHeight / 2);
                    break;

                case POS_LEFT_DOWN:
                    pPos[POS_LEFT_UP] = new PointF(_p.X, _p.Y - fHeight);
                    pPos[POS_UP] = new PointF(_p.X + fWidth / 2, _p.Y - fHeight);
                    pPos[POS_RIGHT_UP] = new PointF(_p.X + fWidth, _p.Y - fHeight);
                    pPos[POS_RIGHT] = new PointF(_p.X + fWidth, _p.Y - fHeight / 2);
                    pPos[POS_RIGHT_DOWN] = new PointF(_p.X + fWidth, _p.Y);
                    pPos[POS_DOWN] = new PointF(_p.X + fWidth / 2, _p.Y);
                    pPos[POS_LEFT_DOWN] = _p;
                    pPos[POS_LEFT] = new PointF(_p.X, _p.Y - fHeight / 2);
                    pPos[POS_MID] = new PointF(_p.X + fWidth / 2, _p.Y - fHeight / 2);
                    break;

                case POS_MID:
                    pPos[POS_LEFT_UP] = new PointF(_p.X - fWidth / 2, _p.Y - fHeight / 2);
                    pPos[POS_UP] = new PointF(_p.X, _p.Y - fHeight / 2);
                    pPos[POS_RIGHT_UP] = new PointF(_p.X + fWidth / 2, _p.Y - fHeight / 2);
                    pPos[POS_RIGHT] = new PointF(_p.X + fWidth / 2, _p.Y);
                    pPos[POS_RIGHT_DOWN] = new PointF(_p.X + fWidth / 2, _p.Y + fHeight / 2);
                    pPos[POS_DOWN] = new PointF(_p.X, _p.Y + fHeight / 2);
                    pPos[POS_LEFT_DOWN] = new PointF(_p.X - fWidth / 2, _p.Y + fHeight / 2);
                    pPos[POS_LEFT] = new PointF(_p.X - fWidth / 2, _p.Y);
                    pPos[POS_MID] = _p;
                    break;

                default:
                    break;
            }
            // The text anchor sits 16 pixels above the top-middle point.
            pPos[POS_TEXT] = new PointF(pPos[POS_UP].X,
                pPos[POS_UP].Y - 16);
            // On the panel, and for the first two positionings on the main canvas, the endpoints
            // are reset to the left and right side midpoints. After that they are kept, so
            // endpoints set by dragging handles 10 and 11 survive later moves.
            if ((iPosSetCount <= 2 && strWhere == "main")
                || strWhere == "panel")
            {
                pStart = pPos[POS_LEFT];
                pEnd = pPos[POS_RIGHT];
            }
            SetRegion();
            SetHandler();
        }
        /// <summary>
        /// Handles up to 9 are the box and rotate handles and are left to the base class; 10 moves
        /// pStart and 11 moves pEnd. The box is then rebuilt to span the two endpoints. For
        /// example, pStart (0,0) and pEnd (100,40) give a 100 by 40 box centred on (50,20), which
        /// is passed to SetPosition through POS_MID.
        /// </summary>
        public override void Resize(int _idxhandle, PointF _p, Graphics _g)
        {
            if(_idxhandle <=9)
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
                default:
                    break;
            }
            SetSize(Math.Abs(pStart.X - pEnd.X), Math.Abs(pStart.Y - pEnd.Y));

            pPos[POS_MID].X = (pStart.X + pEnd.X) / 2;
            pPos[POS_MID].Y = (pStart.Y + pEnd.Y) / 2;
            SetPosition(POS_MID, pPos[POS_MID]);
            SetHandler();
        }

        /// <summary>
        /// A point hits the composition if it falls on the line or on its end decoration.
        /// </summary>
        public override bool Contains(PointF _p)
        {
            return base.Contains(_p) ||
                    eleEnd.Contains(_p);
        }

        public override void SetInitialSize(string _indi)
        {
            base.SetInitialSize(_indi);
            eleEnd.SetInitialSize(_indi);
        }
        public override void ShowOnPanel(Graphics _g)
        {
            base.ShowOnPanel(_g);
            eleEnd.ShowOnPanel(_g);
        }
        /// <summary>
        /// The decoration is always drawn unhighlighted, whatever _ifhighlight is.
        /// </summary>
        public override void ShowOnMain(Graphics _g, bool _ifhighlight)
        {
            base.ShowOnMain(_g, _ifhighlight);
            eleEnd.ShowOnMain(_g, false);
        }
        public override void ShowShinning(Graphics _g)
        {
            base.ShowShinning(_g);
            eleEnd.ShowShinning(_g);
        }

    }
}
