// Stand-in for the CSharpWin skinned controls (an outside control library that can't be had):
// the standard TrackBar and ProgressBar, with the ColorTable property the designers set.
namespace CSharpWin
{
    using System.Windows.Forms;

    public class TrackBarColorTable
    {
    }

    public class ProgressBarColorTable
    {
    }

    public class TrackBarEx : TrackBar
    {
        public TrackBarColorTable ColorTable { get; set; }
    }

    public class ProgressBarEx : ProgressBar
    {
        public ProgressBarColorTable ColorTable { get; set; }
    }
}
