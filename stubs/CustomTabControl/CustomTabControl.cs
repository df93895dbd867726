// Stand-in for System.Windows.Forms.CustomTabControl (and its JacksonSoft style provider), written
// for this project from its callers (RennoRex/src/DataWindow*.cs) alone: a TabControl that takes
// a DisplayStyle and the style provider's settings, and draws its tabs with the provider's colours.
using System.Drawing;
using JacksonSoft;

namespace System.Windows.Forms
{
    public enum TabStyle
    {
        Default,
        Angled
    }

    public class CustomTabControl : TabControl
    {
        private readonly TabStyleProvider displayStyleProvider = new TabStyleProvider();
        private TabStyle displayStyle = TabStyle.Default;

        public CustomTabControl()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        public TabStyle DisplayStyle
        {
            get { return displayStyle; }
            set
            {
                displayStyle = value;
                Invalidate();
            }
        }

        public TabStyleProvider DisplayStyleProvider
        {
            get { return displayStyleProvider; }
        }

        // Each tab: its text in the provider's text colour, the selected one framed in
        // BorderColorSelected, the others in BorderColor (Angled: the top corners cut by Radius/2).
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= TabPages.Count) return;
            TabPage page = TabPages[e.Index];
            bool selected = e.Index == SelectedIndex;
            TabStyleProvider p = displayStyleProvider;
            Rectangle r = e.Bounds;

            using (SolidBrush back = new SolidBrush(selected ? SystemColors.Window : SystemColors.Control))
                e.Graphics.FillRectangle(back, r);
            Color border = selected ? p.BorderColorSelected : p.BorderColor;
            using (Pen pen = new Pen(border))
            {
                int cut = displayStyle == TabStyle.Angled ? Math.Min(p.Radius / 2, r.Height / 2) : 0;
                Point[] outline =
                {
                    new Point(r.Left, r.Bottom - 1), new Point(r.Left, r.Top + cut),
                    new Point(r.Left + cut, r.Top), new Point(r.Right - 1 - cut, r.Top),
                    new Point(r.Right - 1, r.Top + cut), new Point(r.Right - 1, r.Bottom - 1)
                };
                e.Graphics.DrawLines(pen, outline);
            }
            Color text = !page.Enabled ? p.TextColorDisabled : selected ? p.TextColorSelected : p.TextColor;
            TextRenderer.DrawText(e.Graphics, page.Text, Font, r, text,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
