/*
 * Builds a document shape whose top and sides are straight lines through box points 6, 0, 2 and 4,
 * closed by a Bezier bottom edge from point 4 back to point 6. The shadow path is built the same
 * way from pShadow. The Bezier control points are kept in fields so that
 * CopySerializedAttributeFrom can carry them over before the base copy.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace Smarcha
{
    [Serializable]
    class ElementDocument : ElementModel
    {
        PointF p1;
        PointF p2;
        PointF ps1;
        PointF ps2;
        public ElementDocument()
        {
        }      
        public ElementDocument(string _name, string _category,string _imgindicator)
        {          
            Reset(_name, _category, _imgindicator);

            InitializeAttribute();

        }
        public override void SetInitialSize(string _indi)    //设置初始长宽
        {
            if (_indi == "main")
            {
                SetSize(Glb.ELE_LONG_ON_MAIN, Glb.ELE_SHORT_ON_MAIN);
            }
            if (_indi == "panel")
            {
                SetSize(Glb.ELE_LONG_ON_PANEL, Glb.ELE_SHORT_ON_PANEL);
            }
        }
        public override void SetRegion()
        {
            grpShape.Reset();
            grpShape.AddLine(pPos[6], pPos[0]);
            grpShape.AddLine(pPos[0], pPos[2]);
            grpShape.AddLine(pPos[2], pPos[4]);
            // The control points sit 30 units above and below the bottom edge, halfway between its
            // middle and each corner: for a box 100 wide with its bottom at y 60, p2 is (75,30)
            // and p1 is (25,90), so the edge rises on the right and dips on the left.
            p2 = new PointF((pPos[4].X + pPos[5].X) / 2, pPos[4].Y - 30.0F);
            p1 = new PointF((pPos[6].X + pPos[5].X) / 2, pPos[4].Y + 30.0F);
            grpShape.AddBezier(pPos[4], p2, p1, pPos[6]);
            rgnShape = new Region(grpShape);

            grpShadow.Reset();
            grpShadow.AddLine(pShadow[6], pShadow[0]);
            grpShadow.AddLine(pShadow[0], pShadow[2]);
            grpShadow.AddLine(pShadow[2], pShadow[4]);
            ps2 = new PointF((pShadow[4].X + pShadow[5].X) / 2, pShadow[4].Y - 30.0F);
            ps1 = new PointF((pShadow[6].X + pShadow[5].X) / 2, pShadow[4].Y + 30.0F);
            grpShadow.AddBezier(pShadow[4], ps2, ps1, pShadow[6]);
            rgnShadow = new Region(grpShadow);
        }
        /// <summary>
        /// _em must be an ElementDocument; any other type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public override void CopySerializedAttributeFrom(ElementModel _em)
        {
            p1 = ((ElementDocument)_em).p1;
            p2 = ((ElementDocument)_em).p2;
            ps1 = ((ElementDocument)_em).ps1;
            ps2 = ((ElementDocument)_em).ps2;
            base.CopySerializedAttributeFrom(_em);
        }
    }

}
