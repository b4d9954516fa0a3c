/*
 * Models a straight connector defined by pStart and pEnd while keeping the nine-point box, plus
 * pPos[9], that other element code works with. SetPosition lays out the box from one anchor point.
 * For the first two calls on the main canvas, or any call on the panel, it also resets the ends to
 * the box's left-middle and right-middle points. It then rebuilds the hit band and the end
 * handles. Resize with handle 10 or 11 moves one end and re-centres the box on the ends, and
 * MoveTo shifts both ends with the centre.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace Smarcha
{
    [Serializable]
    public class ElementLine : ElementModel //处理很简单，只是画一条线，Line
    //起点与终点以外的8个节点是不使用的，故鼠标要处于line上才右选择，通过路径grpShape，线上加宽过了
    {
        /// <summary>
        /// Segment ends; these, not the box corners, are what Show draws and what the hit band is
        /// built from.
        /// </summary>
        public PointF pStart;
        public PointF pEnd;
        /// <summary>
        /// Counts every SetPosition call, including those made from Resize; only while it is at
        /// most 2 on the main canvas does SetPosition overwrite the ends.
        /// </summary>
        public int iPosSetCount;   //记录点设置的次数，初始画时候有两次分别设置起点和终点才能正确显示
        /// <summary>
        /// Two squares around pStart and pEnd. The array is allocated only in the three-argument
        /// constructor and is not serialized, yet SetHandler, ShowSelect and PointOnHandler all
        /// index into it.
        /// </summary>
        [NonSerialized]
        public Rectangle[] recHdl;  //画上去标记起点终点记号用的
        public ElementLine()
        {
 
         }
        public ElementLine(string _name, string _category,string _imgindicator)
        { 
            Reset(_name, _category, _imgindicator);                 
            recHdl = new Rectangle[2];           
            InitializeAttribute();
            blLine = true;        
        }
        public override void CopySerializedAttributeFrom(ElementModel _em)
        {
            // _em must be an ElementLine or the cast throws; copying iPosSetCount carries over
            // whether later SetPosition calls still reset the ends.
            this.pStart = ((ElementLine)_em).pStart;
            this.pEnd = ((ElementLine)_em).pEnd;
            this.iPosSetCount = ((ElementLine)_em).iPosSetCount;
            base.CopySerializedAttributeFrom(_em);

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

        /// <summary>
        /// Left empty, so a line never shows the in-place text editor.
        /// </summary>
        public override void ShowHideTextBox(string _op, ref RichTextBox _tbx, PictureBox _box)     //不处理
        {
        }
        public override void Show(Graphics _g)
        {
            // A null Graphics reuses gSelf from an earlier call; no shadow, fill or rotation is
            // applied to a line.
            if (_g != null)
            {
                gSelf = _g;
                gSelf.SmoothingMode = SmoothingMode.AntiAlias;
            }
            gSelf.DrawLine(penUsed, pStart, pEnd);   //线就是画条线
        }
        public override void ShowSelect(Graphics _g)   //线处于选择中的时候在端点画记号
        {
            // Markers appear only when blHighlight is set, and are drawn on the given Graphics
            // rather than gSelf.
            if(blHighlight)
            {
                _g.FillRectangle(Brushes.Gray, recHdl[0]);
                _g.FillRectangle(Brushes.Gray, recHdl[1]);
            }
        }
        public override void SetRegion()  //线处理比较简单，构成线段的路径加宽                    
        {
            PointF p1 = new PointF();
            PointF p2 = new PointF();
            int iDistance = 5;  
            grpShape.Reset();
            // Ends less than 25 units apart horizontally count as near-vertical and get a band
            // widened 5 units each way in X; all others get a band widened in Y. Example: start
            // (100,50) and end (110,200) give dx 10, so p1 is the upper end and the corners are
            // (95,50), (105,200), (115,200), (105,50).
            if (Math.Abs(pStart.X - pEnd.X) < 25)
            {
                if (pStart.Y > pEnd.Y)
                {
                    p2 = pStart;
                    p1 = pEnd;
                }
                if (pStart.Y <= pEnd.Y)
                {
                    p1 = pStart;
                    p2 = pEnd;
                }
                grpShape.AddLines(new PointF[] {new PointF(p1.X - iDistance, p1.Y),   //构成路径，点点击后才能选择到，方便必须超过线段才能选中
                new PointF(p2.X - iDistance, p2.Y),
                new PointF(p2.X + iDistance, p2.Y),
                new PointF(p1.X + iDistance, p1.Y),new PointF(p1.X - iDistance, p1.Y)});
            }
            else
            {
                if (pStart.X < pEnd.X)
                {
                    p1 = pStart;
                    p2 = pEnd;
                }
                if (pStart.X > pEnd.X)
                {
                    p2 = pStart;
                    p1 = pEnd;
                }
                grpShape.AddLines(new PointF[] {new PointF(p1.X , p1.Y -iDistance),
                new PointF(p2.X , p2.Y - iDistance),
                new PointF(p2.X , p2.Y + iDistance),
                new PointF(p1.X , p1.Y + iDistance),new PointF(p1.X , p1.Y - iDistance)});
            }
            rgnShape = new Region(grpShape);
        }
        /// <summary>
        /// _idxp picks which box point _p becomes, and the others follow from fWidth and fHeight.
        /// For index 0 with _p (10,20) and a 100 × 40 box, point 2 is (110,20), point 3 (110,40),
        /// point 4 (110,60), point 7 (10,40) and point 8 (60,40). Any other index leaves the box as
        /// it was but still runs the steps after the switch.
        /// </summary>
        public override void SetPosition(int _idxp, PointF _p)//图元中的九个点的坐标点设置，自己打印出来对比看
        {
            iPosSetCount++;
            switch (_idxp)
            {
                case 0:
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
                case 2:
                    pPos[0] = new PointF(_p.X - fWidth, _p.Y);
                    pPos[1] = new PointF((_p.X - fWidth / 2), _p.Y);
                    pPos[2] = _p;
                    pPos[3] = new PointF(_p.X, _p.Y + fHeight / 2);
                    pPos[4] = new PointF(_p.X, _p.Y + fHeight);
                    pPos[5] = new PointF((_p.X - fWidth / 2), _p.Y + fHeight);
                    pPos[6] = new PointF(_p.X - fWidth, _p.Y + fHeight);
                    pPos[7] = new PointF(_p.X - fWidth, _p.Y + fHeight / 2);
                    pPos[8] = new PointF((_p.X - fWidth / 2), _p.Y + fHeight / 2);
                    break;
                case 3:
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
                case 4:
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
                case 6:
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
                case 8:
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
            // Point 9 always sits 16 units above the top-middle point.
            pPos[9] = new PointF(pPos[1].X, pPos[1].Y - 16.0F);
            // Resetting the ends to points 7 and 3 makes a fresh line run horizontally through the
            // box centre, e.g. from (10,40) to (110,40) in the example above; later calls on the
            // main canvas leave the ends where the user put them.
            if ((iPosSetCount <= 2 && strWhere == "main") || strWhere == "panel")   //前两次设置的是起点和终点
            {
                this.pStart = pPos[7];
                this.pEnd = pPos[3];
            }
            SetRegion();
            SetHandler();            
        }
        //改变形状尺寸，里面调用SetPosition设置好所有的点坐标，因为对于line尺寸更新就更新线的起点终点坐标，对于其他如roundrectagle则更新四个角点的坐标
        //然后Setposition根据角点坐标计算其余点的坐标
        //区域要重设，内部数据结构要重设
        public override void Resize(int _idxhandle, PointF _p, Graphics _g) //对于line更新位置就是指更新起点和终点位置，8中的大圆点不用
        {
            // Indices up to 9, including the -1000 that PointOnHandler returns on a miss, go to
            // the base resize.
            if (_idxhandle <=9)
            {
                base.Resize(_idxhandle, _p, _g);
                return;
            }
            
            switch (_idxhandle)
            {
                case 10:
                    this.pStart = _p;                  //起点
                    break;
                case 11:
                    this.pEnd = _p;                    //终点
                    break;                     
                default:
                    break;
            }
            // The box is re-derived from the ends: dragging the end of a line from (0,0) to
            // (80,60) passes spans 80 and 60 to SetSize and makes (40,30) the centre, around which
            // SetPosition(8) lays out the box. That call also increments iPosSetCount, so on the
            // main canvas the ends stay put once the count is past 2.
            SetSize(Math.Abs(pStart.X - pEnd.X), Math.Abs(pStart.Y - pEnd.Y));
            pPos[8].X = (pStart.X + pEnd.X) / 2f;
            pPos[8].Y = (pStart.Y + pEnd.Y) / 2f;
            SetPosition(8, pPos[8]);
            SetHandler();
        }
        public override void MoveTo(PointF _p)      //移动，三个点都一起移动，其中八个点是有鼠标的坐标决定的
        {           
            // Each end keeps its offset from the centre: with centre (40,30), start (0,0) and _p
            // (140,130), start becomes (100,100). Of the box points only pPos[8] changes here.
            float ox=0, oy=0;
            ox = this.pStart.X - this.pPos[8].X;
            oy = this.pStart.Y - this.pPos[8].Y;       
            this.pStart.X = ox + _p.X;
            this.pStart.Y = oy + _p.Y;

            ox = this.pEnd.X - this.pPos[8].X;
            oy = this.pEnd.Y - this.pPos[8].Y;
            this.pEnd.X = ox + _p.X;
            this.pEnd.Y = oy + _p.Y;

            this.pPos[8] = _p;
            SetRegion();
            SetHandler();
        }
        public override void SetHandler()  //设置起点终点的标志点
        {
            // Each handle is a square of HDL_POINT_WIDTH centred on its end, with coordinates
            // truncated to int.
            recHdl[0] = new Rectangle((int)pStart.X - (Glb.HDL_POINT_WIDTH /2),//标示起点
                (int)pStart.Y - (Glb.HDL_POINT_WIDTH / 2), 
                Glb.HDL_POINT_WIDTH, Glb.HDL_POINT_WIDTH);
            recHdl[1] = new Rectangle((int)pEnd.X - (Glb.HDL_POINT_WIDTH / 2),   //标示终点
                (int)pEnd.Y - (Glb.HDL_POINT_WIDTH / 2),
                Glb.HDL_POINT_WIDTH, Glb.HDL_POINT_WIDTH);  
        }
        public override int PointOnHandler(Point _p)   //线的标示位没有旋转的必要，就在起点终点所以都显示出来
        {
            // Returns 10 for the start handle and 11 for the end, the indices Resize handles; the
            // start is tested first so it wins where the squares overlap, and -1000 means no
            // handle was hit.
            int i=-1000;
            for (int j = 0; j <= 1; j++)
            {
                if (recHdl[j].Contains(_p))
                {
                    i = 10 + j;
                    break;
                }
            }
            return i;
        }
    }
}
