/*
 * A plain process element: it keeps ElementModel's drawing and only chooses its starting size,
 * long by short, for the "main" or "panel" view; any other string leaves the size unchanged.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace Smarcha
{
    [Serializable]
    class ElementProcess : ElementModel
    {
        public ElementProcess()
        {
        }
        public ElementProcess(string _name, string _category, string _imgindicator)
        {
            this.Reset(_name, _category, _imgindicator);
            this.InitializeAttribute();
        }
        public override void SetInitialSize(string _indi)
        {
            if (_indi == "main")
            {
                this.SetSize(Glb.ELE_LONG_ON_MAIN, Glb.ELE_SHORT_ON_MAIN);
            }
            if (_indi == "panel")
            {
                this.SetSize(Glb.ELE_LONG_ON_PANEL, Glb.ELE_SHORT_ON_PANEL);
            }
        }
    }
}
