// Stand-in for XPanderPanelList of the third-party BSE.Windows.Forms library, which no package
// registry serves: stacks the XPanderPanels added to it, captions one under another, and gives the
// expanded one the rest of the height.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BSE.Windows.Forms
{
    public class XPanderPanelList : Panel
    {
        private readonly List<XPanderPanel> panels = new List<XPanderPanel>();

        public List<XPanderPanel> XPanderPanels
        {
            get { return panels; }
        }

        public ColorScheme ColorScheme { get; set; }
        public Color GradientBackground { get; set; }
        public PanelStyle PanelStyle { get; set; }

        internal void Collapse(XPanderPanel expanded)
        {
            foreach (XPanderPanel panel in panels)
            {
                if (expanded != null && panel != expanded && panel.Expand)
                {
                    panel.Expand = false;
                }
            }
            PerformLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            XPanderPanel panel = e.Control as XPanderPanel;
            if (panel != null)
            {
                panels.Add(panel);
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int captions = 0;
            foreach (XPanderPanel panel in panels)
            {
                captions += panel.CaptionHeight;
            }
            int y = 0;
            foreach (XPanderPanel panel in panels)
            {
                int height = panel.Expand ? panel.CaptionHeight + System.Math.Max(0, ClientSize.Height - captions) : panel.CaptionHeight;
                panel.SetBounds(0, y, ClientSize.Width, height);
                y += height;
            }
        }
    }
}
