/*
 * Lays out and draws a panel's elements, finds which element or panel is under the mouse or
 * expanded, and tests whether a screen point is over the picture box. DisplayElementIntoOnePanel
 * sets every element's position before it draws any of them. The hit tests return the first match
 * in array order, or -1 or null when nothing matches.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BSE.Windows.Forms;

namespace Smarcha
{
    public class ElementController
    {
        /// <summary>
        /// Places the elements left to right in rows that wrap at _width, then draws them. Only the
        /// element at index _j is drawn with ShowShinning; a negative _j highlights none.
        /// </summary>
        public void DisplayElementIntoOnePanel(int _j, ElementModel[] _ele, Graphics _g, int _width)
        {
            int x = Glb.CHA_MARGIN;
            int y = Glb.CHA_MARGIN * 4;
            for (int i = 0; i < _ele.Length; i++)
            {
                // An element is placed in the current row only if its right edge stays within
                // _width. Otherwise a new row starts at the left margin, and the element is placed
                // there even if it is still too wide.
                if ((x + Glb.ELE_LONG_ON_PANEL) <= _width)
                {
                    _ele[i].SetPosition(0, new PointF(x, y));
                    x = x + Glb.ELE_LONG_ON_PANEL + Glb.CHA_MARGIN + 20;
                }
                else
                {
                    x = Glb.CHA_MARGIN;
                    // Rows are 10 units farther apart than columns: the step down is
                    // ELE_LONG_ON_PANEL + CHA_MARGIN + 30, while the step across uses + 20.
                    y = y + Glb.ELE_LONG_ON_PANEL + Glb.CHA_MARGIN + 30;
                    _ele[i].SetPosition(0, new PointF(x, y));
                    x = x + Glb.ELE_LONG_ON_PANEL + Glb.CHA_MARGIN + 20;
                }
            }
            for (int k = 0; k < _ele.Length; k++)
            {
                if (k == _j && _j >= 0)
                {
                    _ele[k].ShowShinning(_g);
                }
                else
                {
                    _ele[k].ShowOnPanel(_g);
                }
            }
        }

        /// <summary>
        /// The comparisons are strict, so a point exactly on an edge misses. The test reads pPos[0]
        /// as the top-left corner, pPos[2] for the right X and pPos[6] for the bottom Y.
        /// </summary>
        public int MouseOverElement(Point _p, ElementModel[] _ele)
        {
            for (int k = 0; k < _ele.Length; k++)
            {
                if ((_p.X > _ele[k].pPos[0].X) && (_p.X < _ele[k].pPos[2].X) &&
                    (_p.Y > _ele[k].pPos[0].Y) && (_p.Y < _ele[k].pPos[6].Y))
                {
                    return k;
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns the index of the first panel whose Expand is true.
        /// </summary>
        public int FindVisiblePanelIndex(XPanderPanelList _xpl)
        {
            int i = 0;
            for (i = 0; i < _xpl.XPanderPanels.Count; i++)
            {
                if (_xpl.XPanderPanels[i].Expand)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Whatever its strName, the first element whose Contains accepts the point is returned.
        /// </summary>
        public ElementModel GetElementByPositionOnPanel(PointF _p, ElementModel[] _ele)
        {
            for (int i = 0; i < _ele.Length; i++)
            {
                if (_ele[i].Contains(_p))
                {
                    if (_ele[i].strName == Glb.NAME_RECTANGLE)
                    {
                        return _ele[i];
                    }
                    else
                    {
                        return _ele[i];
                    }
                }
                else
                {
                    continue;
                }
            }
            return null;
        }

        public bool IfPointOnMain(Point _pscreen, Panel _panel, PictureBox _pic)
        {
            // Converts the screen point to the picture box's client coordinates before testing it
            // against its client rectangle.
            return _pic.ClientRectangle.Contains(_pic.PointToClient(_pscreen));
        }

        public ElementController()
        {
        }
    }
}
