// Stand-in for XPanderPanel of the third-party BSE.Windows.Forms library, which no package
// registry serves: a panel with a caption bar at its top. A click on the caption expands the
// panel in its XPanderPanelList and raises CaptionClick; the area below the caption is painted
// by the panel's own Paint handlers.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BSE.Windows.Forms
{
    public enum ColorScheme { Custom }

    public enum PanelStyle { Office2007 }

    public class XPanderPanelClickEventArgs : EventArgs
    {
    }

    public class XPanderPanel : Panel
    {
        private bool expand;

        public event EventHandler<XPanderPanelClickEventArgs> CaptionClick;

        public XPanderPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            CaptionHeight = 25;
            CaptionFont = Font;
        }

        public int CaptionHeight { get; set; }
        public Font CaptionFont { get; set; }
        public Color CaptionForeColor { get; set; }
        public Color ColorCaptionGradientBegin { get; set; }
        public Color ColorCaptionGradientMiddle { get; set; }
        public Color ColorCaptionGradientEnd { get; set; }
        /// <summary>
        /// This stub always paints the caption from the three gradient colours, whatever
        /// ColorScheme holds, while in BSE those custom colours apply only with ColorScheme.Custom.
        /// </summary>
        public ColorScheme ColorScheme { get; set; }
        /// <summary>
        /// Image is stored but never drawn by this stub, whereas the BSE panel shows it in the
        /// caption.
        /// </summary>
        public Image Image { get; set; }

        public bool Expand
        {
            get { return expand; }
            set
            {
                expand = value;
                XPanderPanelList list = Parent as XPanderPanelList;
                if (list != null)
                {
                    list.Collapse(expand ? this : null);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle caption = new Rectangle(0, 0, Width, CaptionHeight);
            if (Width > 0 && CaptionHeight > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(caption, ColorCaptionGradientBegin, ColorCaptionGradientEnd, LinearGradientMode.Vertical))
                {
                    ColorBlend blend = new ColorBlend();
                    blend.Colors = new Color[] { ColorCaptionGradientBegin, ColorCaptionGradientMiddle, ColorCaptionGradientEnd };
                    blend.Positions = new float[] { 0f, 0.5f, 1f };
                    brush.InterpolationColors = blend;
                    e.Graphics.FillRectangle(brush, caption);
                }
            }
            TextRenderer.DrawText(e.Graphics, Text, CaptionFont, new Rectangle(4, 0, Width - 4, CaptionHeight), CaptionForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Y < CaptionHeight)
            {
                Expand = true;
                if (CaptionClick != null)
                {
                    CaptionClick(this, new XPanderPanelClickEventArgs());
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }
}
