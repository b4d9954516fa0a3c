/*
 * Holds one chart: canvas size, background colour, the elements in alElementShown, a clipboard
 * list and the rubber-band rectangle recSelect. List order is drawing order, with index 0 painted
 * first, while hit testing goes by each element's iZ, so Add, Swap, SendToBack and SortElement
 * keep the two in step. Selection lives in each element's blHighlight flag, which the move,
 * delete, clipboard and font methods read. Editing methods clear blSaved; only construction,
 * Initialize and a successful SaveSmc set it. Save chooses SOAP serialization, a metafile or a
 * raster image by file extension.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;

namespace Smarcha
{
    /// <summary>
    /// SaveSmc serializes the whole object with SoapFormatter, so every field but recSelect,
    /// clipboard included, goes into the file.
    /// </summary>
    [Serializable]
    public class ChartImage
    {
        public int iZCurr;
        public int fWidth, fHeight;
        public Color clrBg;
        /// <summary>
        /// Drawing order: index 0 is painted first and counts as the back.
        /// </summary>
        public ArrayList alElementShown;
        /// <summary>
        /// Filled by Cut and Copy, read by Paste, and saved with the chart.
        /// </summary>
        public ArrayList alClipboard;
        /// <summary>
        /// NonSerialized, so it is an empty rectangle after loading.
        /// </summary>
        [NonSerialized]
        public Rectangle recSelect;
        public bool blSaved;
        
        public ChartImage(int _w, int _h)
        {
            this.Initialize(_w, _h);
        }
        /// <summary>
        /// Deep copy: each element is rebuilt through Glb.CreateElement and
        /// CopySerializedAttributeFrom, so no element object is shared with _ci; the clipboard
        /// starts empty.
        /// </summary>
        public ChartImage(ChartImage _ci)
        {
            // parameters
            this.fWidth = _ci.fWidth;
            this.fHeight = _ci.fHeight;
            this.iZCurr = _ci.iZCurr;
            this.clrBg = _ci.clrBg;

            // list
            this.alElementShown = new ArrayList();
            this.alClipboard = new ArrayList();

            this.recSelect = new Rectangle();
            this.blSaved = true;
            
            ElementModel em;
            foreach (ElementModel emx in _ci.alElementShown)
            {
                em = Glb.CreateElement(emx.strName, emx.strCategory, emx.imgIndicator);
                em.CopySerializedAttributeFrom(emx);
                this.alElementShown.Add(em);
            }
        }
        /// <summary>
        /// Replaces both lists with new ones rather than clearing them.
        /// </summary>
        public void Initialize(int _w, int _h)
        {
            // list
            this.alElementShown = new ArrayList();
            this.alClipboard = new ArrayList();

            this.recSelect = new Rectangle();

            // parameters
            this.fWidth = _w;
            this.fHeight = _h;
            this.clrBg = Color.White;
            this.iZCurr = Glb.IDX_Z;
            this.blSaved = true;
        }
        /// <summary>
        /// Only the exact string "shown" checks alElementShown; any other value, including null,
        /// checks the clipboard.
        /// </summary>
        public bool IsEmpty(string _whichone)
        {
            if (_whichone == "shown")
            {
                if (this.alElementShown.Count >= 1)
                {
                    return false;
                }
            }
            else
            {
                if (this.alClipboard.Count >= 1)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Picks the element under _p with the highest iZ; because of &gt;=, an equal iZ later in
        /// the list wins. Example: if indices 0 (iZ 10) and 2 (iZ 30) both contain _p, index 2 is
        /// returned. With no hit, both variables stay at -1000 and null is returned.
        /// </summary>
        public ElementModel FindElementByPosition(Point _p)
        {
            int iZ = -1000;
            int iMax = -1000;
            for (int i = 0; i < alElementShown.Count; ++i)
            {
                if (((ElementModel)alElementShown[i]).Contains(_p))
                {
                    if (((ElementModel)alElementShown[i]).iZ >= iZ)
                    {
                        iZ = ((ElementModel)alElementShown[i]).iZ;
                        iMax = i;
                    }
                }
            }
            if (iZ < 0 && iMax < 0)
            {
                return null;
            }
            return (ElementModel)alElementShown[iMax];
        }
        /// <summary>
        /// Paints in list order, not by iZ, so the picture matches hit testing only while the list
        /// is sorted by iZ.
        /// </summary>
        public void ShowAllElement(Graphics _g, bool _ifhighlight)
        {
            foreach (ElementModel em in this.alElementShown)
            {
                em.ShowOnMain(_g, _ifhighlight);
            }
        }
        /// <summary>
        /// Selection sort by ascending iZ into a new list: each pass takes the lowest remaining
        /// depth, and the strict &lt; keeps the earlier of two equal depths first. Example: 30, 10,
        /// 20 becomes 10, 20, 30.
        /// </summary>
        public void SortElement()
        {
            int iZ = 10000;
            ElementModel emx = null;
            ArrayList al = new ArrayList();

            while (this.alElementShown.Count > 0)
            {
                iZ = 10000;
                emx = null;
                foreach (ElementModel em in this.alElementShown)
                {
                    if (emx == null || em.iZ < iZ)
                    {
                        iZ = em.iZ;
                        emx = em;
                    }
                }
                al.Add(emx);
                this.alElementShown.Remove(emx);
            }
            this.alElementShown = al;
        }
        /// <summary>
        /// Returns -9999 for an empty list.
        /// </summary>
        public int GetFrontZ()
        {
            int iFrontZ = -9999;
            for (int i = 0; i < this.alElementShown.Count; ++i)
            {
                if (((ElementModel)alElementShown[i]).iZ > iFrontZ)
                {
                    iFrontZ = ((ElementModel)alElementShown[i]).iZ;
                }
            }
            return iFrontZ;
        }
        /// <summary>
        /// An empty list throws at index 0; an element not in the list is inserted at the back,
        /// since Delete ignores it.
        /// </summary>
        public void SendToBack(ElementModel _em)
        {
            if (_em == this.alElementShown[0])
            {
                return;
            }
            this.Delete(_em);
            this.Insert(0, _em);
            // Depths are renumbered in drawing order, so hit testing and SortElement see the
            // element at the back too.
            for (int i = 0; i < this.alElementShown.Count; ++i)
            {
                ((ElementModel)this.alElementShown[i]).SetZ((i + 1) * Glb.INC_Z);
            }
            this.blSaved = false;
        }
        /// <summary>
        /// Goes through Add, which sets iZ one Glb.INC_Z above the remaining front and selects _em
        /// alone, dropping the rest of the selection.
        /// </summary>
        public void BringToFront(ElementModel _em)
        {
            if (_em == this.alElementShown[this.alElementShown.Count - 1])
            {
                return;
            }
            this.Delete(_em);
            this.Add(_em);
            this.blSaved = false;
        }
        /// <summary>
        /// One step towards the front or the back of the drawing order; the neighbours swap their
        /// iZ too, so SortElement keeps the new order.
        /// </summary>
        public void MoveUp(ElementModel _em)
        {
            // -1 (absent) and the last index (already at the front) both leave the order
            // unchanged.
            int i = this.alElementShown.IndexOf(_em);
            if (i >= 0 && i < this.alElementShown.Count - 1)
            {
                this.Swap(i, i + 1);
            }
        }
        public void MoveDown(ElementModel _em)
        {
            int i = this.alElementShown.IndexOf(_em);
            if (i > 0)
            {
                this.Swap(i, i - 1);
            }
        }
        /// <summary>
        /// Swapping the slots and the iZ values together keeps list order and depth order agreeing.
        /// </summary>
        private void Swap(int _i, int _j)
        {
            ElementModel em = (ElementModel)this.alElementShown[_i];
            ElementModel emx = (ElementModel)this.alElementShown[_j];
            this.alElementShown[_i] = emx;
            this.alElementShown[_j] = em;
            int iZ = em.iZ;
            em.SetZ(emx.iZ);
            emx.SetZ(iZ);
            this.blSaved = false;
        }
        public void Add(ElementModel _em)
        {
            if(_em != null)
            {
                // An empty list gives -9999, which is clamped to 0, so the first element gets iZ
                // Glb.INC_Z; later ones sit one step above the current front.
                int iFront = (this.GetFrontZ() < 0 ? 0 : this.GetFrontZ());
                _em.SetZ(iFront + Glb.INC_Z);
                this.alElementShown.Add(_em);
                this.Select(_em);
            }
            this.blSaved = false;
        }
        /// <summary>
        /// Single selection: all other elements are deselected, so an element not in the list, or
        /// null, clears the whole selection.
        /// </summary>
        public void Select(ElementModel _em)
        {
            foreach (ElementModel em in this.alElementShown)
            {
                if (em == _em)
                {
                    em.Select(true);
                }
                else
                {
                    em.Select(false);
                }
            }
        }
        public int SelectAll()
        {
            int iN = 0;
            foreach (ElementModel em in this.alElementShown)
            {
                em.Select(true);
                ++iN;
            }
            return iN;
        }
        /// <summary>
        /// Adds to the existing selection; the return counts only the elements that RecContainMe
        /// places inside recSelect.
        /// </summary>
        public int SelectByRec()
        {
            int iN = 0;
            foreach (ElementModel em in this.alElementShown)
            {
                if (em.RecContainMe(recSelect))
                {
                    this.AddSelect(em);
                    ++iN;
                }
            }
            return iN;
        }
        public int HowManySelected()
        {
            int iN = 0;
            foreach (ElementModel em in this.alElementShown)
            {
                if (em.blHighlight)
                {
                    ++iN;
                }
            }
            return iN;
        }
        public void DrawSelectingRectangle(Graphics _g)
        {
            _g.DrawRectangle(Glb.PEN_DASHED, recSelect); 
        }
        public bool IfAnySelected()
        {
            foreach (ElementModel em in this.alElementShown)
            {
                if (em.blHighlight)
                {
                    return true;
                }
            }           
            return false;
        }
        public bool PointWithinSelected(Point _p)
        {
            foreach (ElementModel em in this.alElementShown)
            {
                if (em.blHighlight == true && em.Contains(_p))
                {
                    return true;
                }
            }            
            return false;
        }
        /// <summary>
        /// Call with the grab point before MoveTo: it stores the distance from each selected
        /// element's pPos[8] to _p. For example, a grab at (100,80) with pPos[8] at (90,70) stores
        /// (10,10). recSelect is shrunk to zero size.
        /// </summary>
        public void SetAllMoveOffset(Point _p)
        {
            this.recSelect.Width = 0;
            this.recSelect.Height = 0;

            foreach (ElementModel em in this.alElementShown)
            {
                if (em.blHighlight == true)
                {
                    em.fOffsetX = _p.X - em.pPos[8].X;
                    em.fOffsetY = _p.Y - em.pPos[8].Y;                   
                }
            }
        }
        /// <summary>
        /// Continuing the example, _p (130,100) minus (10,10) puts pPos[8] at (120,90), so a
        /// selected group keeps its spacing.
        /// </summary>
        public void MoveTo(PointF _p)
        {
            PointF pfNew;
            foreach (ElementModel em in this.alElementShown)
            {
                if (em.blHighlight == true)
                {
                    pfNew = new PointF();
                    pfNew.X = _p.X - em.fOffsetX;
                    pfNew.Y = _p.Y - em.fOffsetY;

                    em.MoveTo(pfNew);
                }
            }
            this.blSaved = false;
        }
        public void AddSelect(ElementModel _em)
        {
            _em.Select(true);
        }
        public void Unselect(ElementModel _em)
        {
            _em.Select(false);
        }
        public void UnselectAll()
        {
            foreach (ElementModel em in this.alElementShown)
            {
                em.Select(false);
            }
        }
        /// <summary>
        /// Null or an absent element changes nothing, yet blSaved is still cleared.
        /// </summary>
        public void Delete(ElementModel _em)
        {
            if (_em != null)
            {
                this.alElementShown.Remove(_em);
            }
            this.blSaved = false;
        }
        /// <summary>
        /// Indices come from FindHighlightedIndex from high to low, so each RemoveAt leaves the
        /// later ones valid: 3, 1 removes 3 first without shifting 1.
        /// </summary>
        public void DeleteSelected()
        {
            ArrayList al = this.FindHighlightedIndex();
            if (al.Count > 0)
            {
                foreach (int i in al)
                {
                    this.alElementShown.RemoveAt(i);
                }
            }
            this.blSaved = false;
        }
        public ArrayList FindHighlightedIndex()
        {
            ArrayList al = new ArrayList();
            for (int i = this.alElementShown.Count - 1; i >= 0; --i)
            {
                if (((ElementModel)this.alElementShown[i]).blHighlight)
                {
                    al.Add(i);
                }
            }
            return al;
        }
        public void Insert(int _idx, ElementModel _em)
        {
            if (_em != null)
            {
                this.alElementShown.Insert(_idx, _em);
            }
            this.blSaved = false;
        }
        /// <summary>
        /// Moves the highlighted objects themselves, not copies, into the clipboard after clearing
        /// it; descending indices keep each Delete from shifting the next index read.
        /// </summary>
        public void Cut()
        {
            this.alClipboard.Clear();
            ArrayList al = this.FindHighlightedIndex();
            if (al.Count > 0)
            {
                foreach (int i in al)
                {
                    this.alClipboard.Add(this.alElementShown[i]);
                    this.Delete((ElementModel)this.alElementShown[i]);
                }
            }
        }
        /// <summary>
        /// Stores fresh clones, so later edits to the shown elements do not reach the clipboard;
        /// nothing is removed.
        /// </summary>
        public void Copy()
        {
            this.alClipboard.Clear();
            ArrayList al = this.FindHighlightedIndex();
            if (al.Count > 0)
            {
                ElementModel em;
                foreach (int i in al)
                {
                    em = Glb.CreateElement(((ElementModel)this.alElementShown[i]).strName, ((ElementModel)this.alElementShown[i]).strCategory, ((ElementModel)this.alElementShown[i]).imgIndicator);
                    em.CopyAttributeFrom((ElementModel)this.alElementShown[i]);
                    this.alClipboard.Add(em);                   
                }
            }
        }
        /// <summary>
        /// Each paste builds new clones, so one clipboard can be pasted repeatedly. Every copy is
        /// centred at (fWidth/2, fHeight/2), so 801 by 600 gives (400.5, 300). Each copy passes
        /// through Add, so only the last one stays selected. An empty clipboard returns 0.
        /// </summary>
        public int Paste()
        {
            int iN = 0;
            ElementModel em;
            foreach (ElementModel emc in this.alClipboard)
            {
                em = Glb.CreateElement(emc.strName, emc.strCategory, emc.imgIndicator);
                em.CopyAttributeFrom(emc);
                em.SetPosition(8, new PointF(fWidth / 2f, fHeight / 2f));
                this.Add(em);
                ++iN;
            }
            return iN;
        }
        /// <summary>
        /// Drawn only while Glb.IsRegistered is false, 150 pixels left of and 30 above the
        /// bottom-right corner.
        /// </summary>
        public void DrawWatermark(Graphics _g)
        { 
            if(!Glb.IsRegistered)
            {
                _g.DrawString("Created by Smarcha", new Font(Glb.FONT_FAMILY, Glb.FONT_SIZE), Glb.BRH_SHADOW, fWidth - 150, fHeight - 30);
            }
        }
        public void DrawBg(Graphics _g)
        {
            _g.FillRectangle(new SolidBrush(this.clrBg), new Rectangle(0, 0, this.fWidth, this.fHeight));
        }
        /// <summary>
        /// The extension loses its dot and is lowercased, so "Chart.PNG" gives "png"; unknown or
        /// missing extensions go to SaveMisc, which writes BMP.
        /// </summary>
        public void Save(string _filename)
        {
            string sExt = Path.GetExtension(_filename).TrimStart('.').ToLower();
            switch (sExt)
            {
                case "smc":
                    this.SaveSmc(_filename);
                    break;
                case "wmf":
                case "emf":
                    this.SaveVector(_filename);
                    break;
                default:
                    this.SaveMisc(_filename, sExt);
                    break;
            }
        }
        /// <summary>
        /// Errors go to Debug.PrintInfo, which is silent unless debugging is on, and blSaved is
        /// then left unchanged.
        /// </summary>
        public void SaveSmc(string _filename)
        {
            try
            {
                using (FileStream fs = new FileStream(_filename, FileMode.Create))
                {
                    SoapFormatter sf = new SoapFormatter();
                    sf.Serialize(fs, this);
                }
                this.blSaved = true;
            }
            catch (Exception exc)
            {
                Debug.PrintInfo(exc.Message);
            }
        }
        /// <summary>
        /// Renders the background, the unhighlighted elements and the watermark into a canvas-sized
        /// bitmap; returns false after reporting any exception.
        /// </summary>
        public bool SaveMisc(String filePath, string _ext)
        {
            ImageFormat imgformat;
            try
            {
                using (Image bmp = new Bitmap(this.fWidth, this.fHeight)) // to be saved
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    switch (_ext)
                    {
                        case "jpg":
                        case "jpeg":
                            imgformat = ImageFormat.Jpeg;
                            break;
                        case "gif":
                            imgformat = ImageFormat.Gif;
                            break;
                        case "png":
                            imgformat = ImageFormat.Png;
                            break;
                        default:
                            imgformat = ImageFormat.Bmp;
                            break;
                    }

                    this.DrawBg(g);
                    this.ShowAllElement(g, false);
                    this.DrawWatermark(g);

                    bmp.Save(filePath, imgformat);
                }
                return true;
            }
            catch(Exception exc)
            {
                Debug.PrintInfo(exc.Message);
                return false;
            }            
        }

        // metafile, vectorgraph
        public void SaveVector(string _filename)
        {
            // The Metafile borrows a reference device context from a throwaway bitmap, and no
            // exception is caught here, so errors reach the caller of Save.
            Image img = new Bitmap(this.fWidth, this.fHeight);
            Graphics grp = Graphics.FromImage(img);
            IntPtr h = grp.GetHdc();

            Rectangle recVg = new Rectangle(0,0,this.fWidth,this.fHeight);
            

            Metafile mFile;

            mFile = new Metafile(_filename, h, recVg, MetafileFrameUnit.Pixel);
            // The DC serves only the Metafile constructor, so the DC and the temporary bitmap are
            // released before drawing.
            grp.ReleaseHdc(h);
            grp.Dispose();
            img.Dispose();

            Graphics tmpGrp = Graphics.FromImage(mFile);
            
            this.DrawBg(tmpGrp);
            this.ShowAllElement(tmpGrp, false);
            this.DrawWatermark(tmpGrp);
            
            // Graphics.Save only stores the graphics state; the file is finished by the Dispose
            // calls.
            tmpGrp.Save();
            tmpGrp.Dispose();
            mFile.Dispose();
        }

        /// <summary>
        /// Only highlighted elements whose strText is not "" change; a null strText still passes
        /// the test.
        /// </summary>
        public void SetFont(string _name)
        {
            foreach (ElementModel em in this.alElementShown)
            {
                if (em.blHighlight && em.strText != "")
                {
                    em.SetFont(_name);
                }
            }
        }
        public void SetFont(int _size)
        {
            foreach (ElementModel em in this.alElementShown)
            {
                if (em.blHighlight && em.strText != "")
                {
                    em.SetFont(_size);
                }
            }
        }
        public void SetFontColor(Color _clr)
        {
            foreach (ElementModel em in this.alElementShown)
            {
                if (em.blHighlight && em.strText != "")
                {
                    em.clrFont = _clr;
                }
            }
        }
        /// <summary>
        /// Any _cmd other than "add" removes the style.
        /// </summary>
        public void SetFontStyle(FontStyle _style, string _cmd)
        {
            foreach (ElementModel em in this.alElementShown)
            {
                if (em.blHighlight && em.strText != "")
                {
                    if (_cmd == "add")
                    {
                        em.SetFontStyleAdd(_style);
                    }
                    else
                    {
                        em.SetFontStyleRemove(_style);
                    }
                }
            }
        }
    }
}
