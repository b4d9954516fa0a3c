/*
 * Defines three diagram shapes built on the shared element base: a message line that carries an
 * arrow, a triangular merge shape and a slanted input/output shape. Each shape keeps a nine-point
 * anchor array pPos (corners, edge midpoints and centre) and rebuilds its hit-test regions from
 * those points in SetRegion. ElementMessage keeps a second ElementArrow in step with itself:
 * style, region, copy, hit-test and draw calls are forwarded to the arrow. Moving an endpoint
 * recomputes the bounding box and re-anchors it from its centre, and the SetRegion call inside
 * that step re-aims the arrow at pStart and pEnd.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;                                                         //immediate for add paths and transform method

using System.Runtime.Remoting;


using System.Xml;                                                                       //for retrieve from xml file when string to matrixform convert
using System.Collections;                                                               //4 ArrayList

using System.Collections.Specialized;                                                   //StringCollection

using System.Runtime.Serialization;                                                      //for binary serialization
using System.Runtime.Serialization.Formatters.Soap;

using Microsoft.Win32;
using System.Windows.Forms;                                                             //importing namespaces require added the class ref at the solution explorer

using System.Security.Cryptography;

namespace Smarcha
{
    #region class ElementMessage worry on linethichness(width)
    //=================================================================================================================================================================================================================//
    //																ELEMENT FOR MESSAGE
    //=================================================================================================================================================================================================================//
    [Serializable()]
    class ElementMessage : ElementLine
    {
        /// <summary>
        /// Arrowhead drawn at the line's end. It is created only by the three-argument constructor,
        /// and the overrides below that forward to it expect it to be non-null.
        /// </summary>
        public ElementArrow eleArrow;

        public ElementMessage(): base()
        {
        }
        
        /// <summary>
        /// The arrow must exist before SetLineThickness and SetLinePen run, because those overrides
        /// pass the same thickness and pen on to eleArrow. The starting arrow points are
        /// placeholders that SetRegion later replaces with pStart and pEnd.
        /// </summary>
        public ElementMessage( String _name, String _category, String _imgindicator)   
        {                                                   
            Reset(_name, _category, _imgindicator);
            
            recHdl = new Rectangle[2];
            eleArrow = new ElementArrow(new PointF(-50, -100), new PointF(20, -100));
            eleArrow.blSolid = true;
            
            InitializeAttribute();

            blLine = true;
            SetLineThickness(1);
            SetLinePen();
        }

        /// <summary>
        /// The argument must be an ElementMessage, otherwise the cast throws InvalidCastException;
        /// the arrow's attributes are copied alongside the line's.
        /// </summary>
        public override void CopySerializedAttributeFrom(ElementModel _em)
        {
            base.CopySerializedAttributeFrom(_em);
            eleArrow.CopySerializedAttributeFrom(((ElementMessage)_em).eleArrow);
        }


        /// <summary>
        /// A null graphics argument reuses the gSelf kept from the last non-null call, so the first
        /// call must supply one. The line is drawn to the arrow's p3 rather than to pEnd.
        /// </summary>
        public override void Show(Graphics _g)                                                    
        {
            if (_g != null)
            {
                gSelf = _g;
                gSelf.SmoothingMode = SmoothingMode.AntiAlias;                                  //create more smooth lines
            }
            gSelf.DrawLine(penUsed, pStart, eleArrow.p3);
        }

        public override void SetLineThickness(Int32 _i)
        {
            base.SetLineThickness(_i);
            eleArrow.SetLineThickness(_i);        
        }

        public override void SetLineColor(Color _clr)
        {
            base.SetLineColor(_clr);
            eleArrow.SetLineColor(_clr);
        }


        /// <summary>
        /// Moves the arrow between the two points and rebuilds the arrow's own hit region, so
        /// Contains tracks the new position.
        /// </summary>
        public void SetArrow(PointF _p0, PointF _p1)
        {
            eleArrow.Set(_p0, _p1);
            eleArrow.SetRegion();
        }

        public override void SetLinePen()
        {
            base.SetLinePen();
            eleArrow.SetLinePen();
        }

        /// <summary>
        /// SetPosition calls this after each move, so the arrow is re-aimed from pStart to pEnd
        /// whenever the line's region is rebuilt.
        /// </summary>
        public override void SetRegion()
        {
            base.SetRegion();//irregardless the direction

            SetArrow(pStart, pEnd );

        }

        /// <summary>
        /// Rebuilds all nine anchors from one known anchor: _idxp says which anchor _p is (0
        /// top-left, 1 top-middle, clockwise to 7 left-middle, 8 centre), and the rest are offset
        /// by fWidth and fHeight. For example, index 8 at (50,20) with a 100 by 40 box gives
        /// pPos[0] = (0,0) and pPos[4] = (100,40). Index values with no case keep the previous
        /// anchors.
        /// </summary>
        public override void SetPosition(Int32 _idxp, PointF _p)
        {
            // Counts placements so the endpoint reset below happens only during the first two
            // placements on the main canvas.
            iPosSetCount++;
     
            switch( _idxp)
            {
                case 0:
                    pPos[0] = _p;
                    pPos[1] = new PointF(_p.X + fWidth / 2.0F, _p.Y);
                    pPos[2] = new PointF(_p.X + fWidth, _p.Y);
                    pPos[3] = new PointF(_p.X + fWidth, _p.Y + fHeight / 2.0F);
                    pPos[4] = new PointF(_p.X + fWidth, _p.Y + fHeight);
                    pPos[5] = new PointF(_p.X + fWidth / 2.0F, _p.Y + fHeight);
                    pPos[6] = new PointF(_p.X, _p.Y + fHeight);
                    pPos[7] = new PointF(_p.X, _p.Y + fHeight / 2.0F);
                    pPos[8] = new PointF(_p.X + fWidth / 2.0F, _p.Y + fHeight / 2.0F);
                    break;
                case 2:
                    pPos[0] = new PointF(_p.X - fWidth, _p.Y);;
                    pPos[1] = new PointF(_p.X - fWidth / 2.0F, _p.Y);;
                    pPos[2] = _p;
                    pPos[3] = new PointF(_p.X, _p.Y + fHeight / 2.0F);
                    pPos[4] = new PointF(_p.X, _p.Y + fHeight);
                    pPos[5] = new PointF(_p.X - fWidth / 2.0F, _p.Y + fHeight);
                    pPos[6] = new PointF(_p.X - fWidth, _p.Y + fHeight);
                    pPos[7] = new PointF(_p.X - fWidth, _p.Y + fHeight / 2.0F);
                    pPos[8] = new PointF(_p.X - fWidth / 2.0F, _p.Y + fHeight / 2.0F);
                    break;
                case 3:
                    pPos[0] = new PointF(_p.X - fWidth, _p.Y - fHeight / 2.0F);
                    pPos[1] = new PointF(_p.X - fWidth / 2.0F, _p.Y - fHeight / 2.0F);
                    pPos[2] = new PointF(_p.X , _p.Y - fHeight / 2.0F);
                    pPos[3] = _p;
                    pPos[4] = new PointF(_p.X, _p.Y + fHeight / 2.0F);
                    pPos[5] = new PointF(_p.X - fWidth / 2.0F, _p.Y + fHeight / 2.0F);
                    pPos[6] = new PointF(_p.X - fWidth, _p.Y + fHeight / 2.0F);
                    pPos[7] = new PointF(_p.X - fWidth, _p.Y);
                    pPos[8] = new PointF(_p.X - fWidth / 2.0F, _p.Y);
                    break;
                case 4:
                    pPos[0] = new PointF(_p.X - fWidth, _p.Y - fHeight);
                    pPos[1] = new PointF(_p.X - fWidth / 2.0F , _p.Y - fHeight); 
                    pPos[2] = new PointF(_p.X, _p.Y - fHeight);
                    pPos[3] = new PointF(_p.X , _p.Y - fHeight / 2.0F);
                    pPos[4] = _p;
                    pPos[5] = new PointF(_p.X - fWidth / 2.0F , _p.Y );
                    pPos[6] = new PointF(_p.X - fWidth, _p.Y);
                    pPos[7] = new PointF(_p.X - fWidth, _p.Y - fHeight / 2.0F);
                    pPos[8] = new PointF(_p.X - fWidth / 2.0F, _p.Y - fHeight / 2.0F);
                    break;
                case 6:
                    pPos[0] = new PointF(_p.X, _p.Y - fHeight);
                    pPos[1] = new PointF(_p.X + fWidth / 2.0F, _p.Y - fHeight);
                    pPos[2] = new PointF(_p.X + fWidth, _p.Y - fHeight);
                    pPos[3] = new PointF(_p.X + fWidth, _p.Y - fHeight / 2.0F);
                    pPos[4] = new PointF(_p.X + fWidth, _p.Y);
                    pPos[5] = new PointF(_p.X + fWidth / 2.0F, _p.Y);
                    pPos[6] = _p;
                    pPos[7] = new PointF(_p.X, _p.Y - fHeight / 2.0F);
                    pPos[8] = new PointF(_p.X + fWidth / 2.0F, _p.Y - fHeight / 2.0F);
                    break;
                case 8:
                    pPos[0] = new PointF(_p.X - fWidth / 2.0F, _p.Y - fHeight / 2.0F);
                    pPos[1] = new PointF(_p.X, _p.Y - fHeight / 2.0F);
                    pPos[2] = new PointF(_p.X + fWidth / 2.0F, _p.Y - fHeight / 2.0F);
                    pPos[3] = new PointF(_p.X + fWidth / 2.0F, _p.Y );
                    pPos[4] = new PointF(_p.X + fWidth / 2.0F, _p.Y + fHeight / 2.0F);
                    pPos[5] = new PointF(_p.X, _p.Y + fHeight / 2.0F);
                    pPos[6] = new PointF(_p.X - fWidth / 2.0F, _p.Y + fHeight / 2.0F);
                    pPos[7] = new PointF(_p.X - fWidth / 2.0F, _p.Y);
                    pPos[8] = _p;
                    break;
                
            }

            // Extra anchor 16 units above the top-middle point.
            pPos[9] = new PointF ( pPos[1].X , pPos[1].Y - 16.0F  );

             // On the panel, and for the first two placements on the main canvas, the line is laid
             // horizontally from left-middle to right-middle. After that pStart and pEnd are kept,
             // so endpoints dragged in Resize survive the re-anchoring.
             if ( (iPosSetCount <= 2 && strWhere == "main" )  || (strWhere == "panel")         )
            {
                pStart = pPos[7];
                pEnd = pPos[3];
            }

            SetRegion();
            SetHandler();
        }

        /// <summary>
        /// Handles 0 to 9 are box handles passed to ElementLine. Handle 10 drags the start point
        /// and 11 the end point, after which the box is derived from the two endpoints.
        /// </summary>
        public override void Resize(Int32 _idxhandle, PointF _p, Graphics _g)                 
        {
            if (_idxhandle <= 9 )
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

            // The box spans the endpoints and is re-anchored at their midpoint. For example,
            // pStart (0,0) and pEnd (100,40) give a 100 by 40 box centred at (50,20). Once more
            // than two placements have happened on the main canvas, SetPosition leaves the dragged
            // endpoints as they are.
            SetSize(Math.Abs(pStart.X - pEnd.X), Math.Abs(pStart.Y - pEnd.Y));
            pPos[8].X = (pStart.X + pEnd.X) / 2;
            pPos[8].Y = (pStart.Y + pEnd.Y) / 2;
            SetPosition(8, pPos[8]);

            SetHandler();
        }

        /// <summary>
        /// A point hits the message if it falls in the line's region or in the arrow's.
        /// </summary>
        public override bool Contains(PointF _p)
        {
            return (base.Contains(_p) || 
                    eleArrow.Contains(_p));
        }

        public override void SetInitialSize(string _indi)   
        {
            base.SetInitialSize(_indi);  
            eleArrow.SetInitialSize(_indi);
        }

        /// <summary>
        /// The arrow is drawn first, so the line is painted over it.
        /// </summary>
        public override void ShowOnPanel(Graphics _g)     
        {
            eleArrow.ShowOnPanel(_g);
            base.ShowOnPanel(_g);
        }

        /// <summary>
        /// The arrow is drawn without highlight; only the line receives _ifhighlight.
        /// </summary>
        public override void ShowOnMain(Graphics _g, bool _ifhighlight)
        {
            eleArrow.ShowOnMain(_g, false); 
            base.ShowOnMain(_g, _ifhighlight);
        }

        public override void ShowShinning(Graphics _g)
        {
            base.ShowShinning(_g);
            eleArrow.ShowShinning(_g);
        }
        
    } //End of class ElementMessage
    #endregion  //end of class ElementMessage 
    #region class ElementMerge
    [Serializable()]
    class ElementMerge : ElementModel
    {
        public ElementMerge()
        {
        }

        public ElementMerge( String _name, String _category,String _imgindicator)   
        {
            Reset(_name, _category, _imgindicator);
            InitializeAttribute();
                                            	
        }

        /// <summary>
        /// The path visits top-left, top-right and bottom-middle, giving a downward-pointing
        /// triangle. Repeating the first two points retraces the top edge. The shadow uses the same
        /// indices on pShadow.
        /// </summary>
        public override void SetRegion()
        {
            grpShape.Reset();
            grpShape.AddLines(new PointF[] { pPos[0], pPos[2], pPos[5], pPos[0], pPos[2] });
            rgnShape = new Region(grpShape);
            

            grpShadow.Reset();
            grpShadow.AddLines(new PointF[] { pShadow[0], pShadow[2], pShadow[5], pShadow[0], pShadow[2] });
            rgnShadow = new Region(grpShadow);
        }

        /// <summary>
        /// The text box starts a quarter of the width in from the left (midway between the
        /// top-middle and bottom-left X), at the vertical middle, and is half the width by half the
        /// height. For example, a box at (0,0) sized 80 by 40 gives a 40 by 20 rectangle at
        /// (20,20). Convert.ToInt32 rounds halves to even.
        /// </summary>
        public override void SetRegionText()
        {
            PointF pt = new PointF((pPos[1].X + pPos[6].X) / 2 , pPos[7].Y  );
            recText = new Rectangle(Convert.ToInt32(pt.X), Convert.ToInt32(pt.Y), Convert.ToInt32(fWidth / 2), Convert.ToInt32(fHeight / 2));
        }
        
    }//End of class ElementMerge 
    #endregion //End of class ElementMerge
     
    #region class ElementInput
    //=================================================================================================================================================================================================================//
    //																ELEMENT INPUT/OUTPUTPOINT
    //=================================================================================================================================================================================================================//
    [Serializable()]
    class ElementInput : ElementModel            
    {
        public ElementInput()
        {
        }

        public ElementInput(String _name, String _category, String _imgindicator)   
        {
            Reset(_name, _category, _imgindicator);
            InitializeAttribute();
        }

        /// <summary>
        /// Only the indicators "main" and "panel" set a size, long side by short side; any other
        /// value leaves the current size unchanged.
        /// </summary>
        public override void SetInitialSize(string _indi)                           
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

        /// <summary>
        /// Slanted four-sided outline: from a quarter of the way along the top edge, to top-right,
        /// to three quarters along the bottom edge, to bottom-left and back. For a box at (0,0)
        /// sized 80 by 40, the corners are (20,0), (80,0), (60,40) and (0,40).
        /// </summary>
        public override void SetRegion()
        {
            grpShape.Reset();
            grpShape.AddLines(new PointF[] { new PointF((pPos[0].X + pPos[1].X)/2 ,(pPos[0].Y + pPos[1].Y)/2), pPos[2]
                                       , new PointF((pPos[4].X + pPos[5].X) / 2, (pPos[4].Y + pPos[5].Y) / 2), pPos[6]
                                       , new PointF((pPos[0].X + pPos[1].X) / 2, (pPos[0].Y + pPos[1].Y) / 2)});
            rgnShape = new Region(grpShape);

            grpShadow.Reset();
            grpShadow.AddLines(new PointF[] { new PointF((pShadow[0].X + pShadow[1].X) / 2, (pShadow[0].Y + pShadow[1].Y) / 2), pShadow[2]
                                       , new PointF((pShadow[4].X + pShadow[5].X) / 2, (pShadow[4].Y + pShadow[5].Y) / 2), pShadow[6]
                                       , new PointF((pShadow[0].X + pShadow[1].X) / 2, (pShadow[0].Y + pShadow[1].Y) / 2)});
            rgnShadow = new Region(grpShadow);
        }
    }
    #endregion //end of class ElementINPUT

    

}//end of namespace
