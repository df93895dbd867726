// Stand-in for the JacksonSoft tab style provider of CustomTabControl, written for this project from
// its callers (RennoRex/src/DataWindow.Designer.WinningsHands.cs) alone: the settings the designer gives
// CustomTabControl.DisplayStyleProvider. CustomTabControl draws with the colours and Radius.
using System.Drawing;

namespace JacksonSoft
{
    public class TabStyleProvider
    {
        public Color BorderColor { get; set; } = SystemColors.ControlDark;
        public Color BorderColorHot { get; set; } = SystemColors.ControlDark;
        public Color BorderColorSelected { get; set; } = SystemColors.ControlDark;
        public Color CloserColor { get; set; } = Color.DarkGray;
        public bool FocusTrack { get; set; }
        public bool HotTrack { get; set; }
        public ContentAlignment ImageAlign { get; set; } = ContentAlignment.MiddleLeft;
        public float Opacity { get; set; } = 1F;
        public int Overlap { get; set; }
        public Point Padding { get; set; } = new Point(6, 3);
        public int Radius { get; set; } = 1;
        public bool ShowTabCloser { get; set; }
        public Color TextColor { get; set; } = SystemColors.ControlText;
        public Color TextColorDisabled { get; set; } = SystemColors.ControlDark;
        public Color TextColorSelected { get; set; } = SystemColors.ControlText;
    }
}
