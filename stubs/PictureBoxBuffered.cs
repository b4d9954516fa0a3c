// Stand-in for the third-party PictureBoxBuffered control, which no package registry serves:
// a PictureBox that paints through a double buffer.
using System.Windows.Forms;

namespace PictureBoxBuffered
{
    public class PictureBoxBuffered : PictureBox
    {
        public PictureBoxBuffered()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }
    }
}
