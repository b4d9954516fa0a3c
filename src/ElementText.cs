/*
 * Free text element with no outline: it starts with empty text, is 80 × 30 on the main canvas, and
 * is drawn there only as its selection marks and its text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace Smarcha
{
    [Serializable]
    class ElementText : ElementModel
    {
        public ElementText()
        {
        }
        public ElementText(string _name, string _category,string _imgindicator)
        {
            Reset(_name, _category, _imgindicator);
            InitializeAttribute();
            strText = "";
        }
        public override void ShowOnMain(Graphics _g, bool _ifhighlight)
        {
            // Show is never called here, so no shape or shadow is painted; the text is drawn last
            // to stay above the marks.
            if (_ifhighlight)
                ShowSelect(_g);
            ShowText(_g);
        }
        public override void SetInitialSize(string _indi)    //设置初始长宽
        {
            if (_indi == "main")
                SetSize(80.0F, 30.0F);
            if (_indi == "panel")
            {
                SetSize(Glb.ELE_LONG_ON_PANEL, Glb.ELE_SHORT_ON_PANEL);
            }
        }     
    }
  
}
