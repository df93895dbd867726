// Part of the plain docking theme for DockPanelSuite 3.1.1 written for this project: the pane tab
// strip, the tool window caption, the auto-hide tab strip, the dock window, the splitters and the
// drag outline, drawn plainly in system colours.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace DockTheme
{
    /// <summary>The tabs of a pane: documents above their content, tool windows below it.</summary>
    internal class PlainDockPaneStrip : DockPaneStripBase
    {
        private const int TabPadding = 8;

        public PlainDockPaneStrip(DockPane pane) : base(pane)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);
        }

        private bool IsDocument
        {
            get { return Appearance == DockPane.AppearanceStyle.Document; }
        }

        // A single tool window needs no tab: its caption names it.
        protected override int MeasureHeight()
        {
            if (!IsDocument && Tabs.Count <= 1) return 0;
            return Font.Height + 2 * TabPadding - 4;
        }

        // Tabs share the strip from the left; when they are too many, they are narrowed to fit.
        private List<Rectangle> TabRectangles()
        {
            List<Rectangle> result = new List<Rectangle>();
            if (Tabs.Count == 0) return result;
            int[] widths = new int[Tabs.Count];
            int total = 0;
            for (int i = 0; i < Tabs.Count; i++)
            {
                widths[i] = TextRenderer.MeasureText(TabText(Tabs[i]), Font).Width + 2 * TabPadding;
                total += widths[i];
            }
            int room = ClientSize.Width - 4;
            int x = 2;
            for (int i = 0; i < Tabs.Count; i++)
            {
                int w = total > room && total > 0 ? Math.Max(20, widths[i] * room / total) : widths[i];
                result.Add(IsDocument ? new Rectangle(x, 2, w, ClientSize.Height - 2)
                                      : new Rectangle(x, 0, w, ClientSize.Height - 2));
                x += w;
            }
            return result;
        }

        private static string TabText(Tab tab)
        {
            return tab.Content.DockHandler.TabText ?? "";
        }

        protected override int HitTest(Point point)
        {
            List<Rectangle> rectangles = TabRectangles();
            for (int i = 0; i < rectangles.Count; i++)
                if (rectangles[i].Contains(point)) return i;
            return -1;
        }

        protected override void EnsureTabVisible(IDockContent content)
        {
            // every tab is always visible (narrowed to fit)
        }

        public override GraphicsPath GetOutline(int index)
        {
            GraphicsPath path = new GraphicsPath();
            List<Rectangle> rectangles = TabRectangles();
            if (index >= 0 && index < rectangles.Count)
                path.AddRectangle(RectangleToScreen(rectangles[index]));
            return path;
        }

        protected override Rectangle GetTabBounds(Tab tab)
        {
            int index = Tabs.IndexOf(tab);
            List<Rectangle> rectangles = TabRectangles();
            return index >= 0 && index < rectangles.Count ? rectangles[index] : Rectangle.Empty;
        }

        protected override void OnRefreshChanges()
        {
            base.OnRefreshChanges();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(SystemColors.Control);
            List<Rectangle> rectangles = TabRectangles();
            int edge = IsDocument ? ClientSize.Height - 1 : 0;
            g.DrawLine(SystemPens.ControlDark, 0, edge, ClientSize.Width, edge);
            for (int i = 0; i < rectangles.Count; i++)
            {
                Rectangle r = rectangles[i];
                bool selected = Tabs[i].Content == DockPane.ActiveContent;
                if (selected)
                {
                    g.FillRectangle(SystemBrushes.Window, r);
                    g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    if (DockPane.IsActivated || DockPane.IsActiveDocumentPane)
                        g.FillRectangle(SystemBrushes.Highlight, r.X, IsDocument ? r.Y : r.Bottom - 3, r.Width, 3);
                    // join the selected tab to the pane's content
                    g.DrawLine(SystemPens.Window, r.X + 1, edge, r.Right - 2, edge);
                }
                else if (i + 1 < rectangles.Count && Tabs[i + 1].Content != DockPane.ActiveContent)
                    g.DrawLine(SystemPens.ControlDark, r.Right - 1, r.Y + 4, r.Right - 1, r.Bottom - 4);
                TextRenderer.DrawText(g, TabText(Tabs[i]), Font, r, SystemColors.ControlText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine |
                    TextFormatFlags.EndEllipsis);
            }
        }
    }

    /// <summary>The caption of a tool window pane, with an auto-hide and a close button.</summary>
    internal class PlainDockPaneCaption : DockPaneCaptionBase
    {
        public PlainDockPaneCaption(DockPane pane) : base(pane)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override int MeasureHeight()
        {
            return Font.Height + 8;
        }

        private Rectangle CloseButton
        {
            get
            {
                IDockContent content = DockPane.ActiveContent;
                if (content == null || !content.DockHandler.CloseButton || !content.DockHandler.CloseButtonVisible)
                    return Rectangle.Empty;
                return ButtonAt(0);
            }
        }

        private Rectangle AutoHideButton
        {
            get
            {
                DockState toggled = DockHelper.ToggleAutoHideState(DockPane.DockState);
                if (DockPane.ActiveContent == null || toggled == DockPane.DockState || !DockPane.IsDockStateValid(toggled))
                    return Rectangle.Empty;
                return ButtonAt(CloseButton.IsEmpty ? 0 : 1);
            }
        }

        // buttons from the right, square, a little smaller than the caption
        private Rectangle ButtonAt(int position)
        {
            int size = ClientSize.Height - 6;
            return new Rectangle(ClientSize.Width - 4 - (position + 1) * (size + 2), 3, size, size);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && CloseButton.Contains(e.Location))
            {
                DockPane.CloseActiveContent();
                return;
            }
            if (e.Button == MouseButtons.Left && AutoHideButton.Contains(e.Location))
            {
                DockPane.DockState = DockHelper.ToggleAutoHideState(DockPane.DockState);
                return;
            }
            base.OnMouseDown(e);
        }

        protected override void OnRefreshChanges()
        {
            base.OnRefreshChanges();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            bool active = DockPane.IsActivated;
            Color back = active ? SystemColors.ActiveCaption : SystemColors.InactiveCaption;
            Color fore = active ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText;
            g.Clear(back);

            Rectangle close = CloseButton, pin = AutoHideButton;
            int right = !pin.IsEmpty ? pin.Left : !close.IsEmpty ? close.Left : ClientSize.Width;
            Rectangle text = new Rectangle(4, 0, Math.Max(0, right - 6), ClientSize.Height);
            TextRenderer.DrawText(g, DockPane.CaptionText ?? "", Font, text, fore,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);

            using (Pen pen = new Pen(fore, 1.5F))
            {
                if (!close.IsEmpty)
                {
                    Rectangle c = Rectangle.Inflate(close, -4, -4);
                    g.DrawLine(pen, c.Left, c.Top, c.Right, c.Bottom);
                    g.DrawLine(pen, c.Left, c.Bottom, c.Right, c.Top);
                }
                if (!pin.IsEmpty)
                {
                    // a pin: upright when docked, lying down when auto-hidden
                    Rectangle p = Rectangle.Inflate(pin, -4, -4);
                    int mx = p.Left + p.Width / 2, my = p.Top + p.Height / 2;
                    if (DockPane.IsAutoHide)
                    {
                        g.DrawRectangle(pen, mx, p.Top + 2, p.Width / 2, p.Height - 4);
                        g.DrawLine(pen, p.Left, my, mx, my);
                    }
                    else
                    {
                        g.DrawRectangle(pen, p.Left + 2, p.Top, p.Width - 4, p.Height / 2);
                        g.DrawLine(pen, mx, my, mx, p.Bottom);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The tabs of auto-hidden tool windows, along the edges of the DockPanel. The DockPanel gives
    /// this control its whole client area and expects a window region to confine it to the edges;
    /// Mono does not shape child windows, so the control stays hidden and four edge controls, each
    /// the size of one strip, draw the tabs and take the clicks.
    /// </summary>
    internal class PlainAutoHideStrip : AutoHideStripBase
    {
        private static readonly DockState[] States =
            { DockState.DockTopAutoHide, DockState.DockBottomAutoHide, DockState.DockLeftAutoHide, DockState.DockRightAutoHide };

        private readonly List<Edge> edges = new List<Edge>();
        private readonly DockPanel panel;

        public PlainAutoHideStrip(DockPanel panel) : base(panel)
        {
            this.panel = panel;
            Visible = false;
            foreach (DockState state in States)
                edges.Add(new Edge(this, state));
            panel.Layout += Panel_Layout;
        }

        private void Panel_Layout(object sender, LayoutEventArgs e)
        {
            UpdateEdges();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            foreach (Edge edge in edges)
            {
                if (edge.Parent == Parent) continue;
                if (edge.Parent != null) edge.Parent.Controls.Remove(edge);
                if (Parent != null) Parent.Controls.Add(edge);
            }
            UpdateEdges();
        }

        protected override void OnRefreshChanges()
        {
            base.OnRefreshChanges();
            UpdateEdges();
        }

        private void UpdateEdges()
        {
            foreach (Edge edge in edges)
            {
                Rectangle strip = GetTabStripRectangle(edge.State);
                edge.Bounds = strip;
                edge.Visible = !strip.IsEmpty && GetPanes(edge.State).Count > 0;
                edge.Invalidate();
            }
        }

        protected override int MeasureHeight()
        {
            return Font.Height + 8;
        }

        // Each tab of one edge with its rectangle (in this control's coordinates, which are the
        // DockPanel's).
        private IEnumerable<KeyValuePair<Rectangle, Tab>> TabRectangles(DockState state)
        {
            Rectangle strip = GetTabStripRectangle(state);
            bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
            int offset = 2;
            PaneCollection panes = GetPanes(state);
            for (int p = 0; p < panes.Count; p++)
            {
                TabCollection tabs = panes[p].AutoHideTabs;
                for (int t = 0; t < tabs.Count; t++)
                {
                    int length = TextRenderer.MeasureText(TabText(tabs[t]), Font).Width + 16;
                    Rectangle r = vertical ? new Rectangle(strip.X, strip.Y + offset, strip.Width, length)
                                           : new Rectangle(strip.X + offset, strip.Y, length, strip.Height);
                    yield return new KeyValuePair<Rectangle, Tab>(r, tabs[t]);
                    offset += length + 2;
                }
                offset += 8;
            }
        }

        private static string TabText(Tab tab)
        {
            return tab.Content.DockHandler.TabText ?? "";
        }

        protected override IDockContent HitTest(Point point)
        {
            foreach (DockState state in States)
                foreach (KeyValuePair<Rectangle, Tab> tab in TabRectangles(state))
                    if (tab.Key.Contains(point)) return tab.Value.Content;
            return null;
        }

        protected override Rectangle GetTabBounds(Tab tab)
        {
            foreach (DockState state in States)
                foreach (KeyValuePair<Rectangle, Tab> t in TabRectangles(state))
                    if (t.Value == tab) return t.Key;
            return Rectangle.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                panel.Layout -= Panel_Layout;
                foreach (Edge edge in edges)
                {
                    if (edge.Parent != null) edge.Parent.Controls.Remove(edge);
                    edge.Dispose();
                }
                edges.Clear();
            }
            base.Dispose(disposing);
        }

        /// <summary>One edge's strip: draws its tabs, shows the tool window clicked (or hovered).</summary>
        private class Edge : Control
        {
            private readonly PlainAutoHideStrip strip;
            internal readonly DockState State;

            public Edge(PlainAutoHideStrip strip, DockState state)
            {
                this.strip = strip;
                State = state;
                Visible = false;
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                         ControlStyles.OptimizedDoubleBuffer, true);
            }

            private IDockContent ContentAt(Point point)
            {
                point.Offset(Left, Top);
                return strip.HitTest(point);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                if (e.Button != MouseButtons.Left) return;
                IDockContent content = ContentAt(e.Location);
                if (content == null) return;
                strip.panel.ActiveAutoHideContent = content;
                content.DockHandler.Activate();
            }

            protected override void OnMouseHover(EventArgs e)
            {
                base.OnMouseHover(e);
                if (strip.panel.ShowAutoHideContentOnHover)
                {
                    IDockContent content = ContentAt(PointToClient(MousePosition));
                    if (content != null) strip.panel.ActiveAutoHideContent = content;
                }
                ResetMouseEventArgs();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                Graphics g = e.Graphics;
                g.Clear(SystemColors.Control);
                g.TranslateTransform(-Left, -Top);
                using (StringFormat centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    foreach (KeyValuePair<Rectangle, Tab> tab in strip.TabRectangles(State))
                    {
                        Rectangle r = tab.Key;
                        bool active = tab.Value.Content == strip.panel.ActiveAutoHideContent;
                        g.FillRectangle(active ? SystemBrushes.Window : SystemBrushes.ControlLight, r);
                        g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                        if (r.Height > r.Width)
                        {
                            // along a side: the text turned a quarter clockwise
                            GraphicsState saved = g.Save();
                            g.TranslateTransform(r.X + r.Width / 2F, r.Y + r.Height / 2F);
                            g.RotateTransform(90F);
                            g.DrawString(TabText(tab.Value), Font, SystemBrushes.ControlText,
                                         new RectangleF(-r.Height / 2F, -r.Width / 2F, r.Height, r.Width), centred);
                            g.Restore(saved);
                        }
                        else
                            g.DrawString(TabText(tab.Value), Font, SystemBrushes.ControlText, r, centred);
                    }
                }
            }
        }
    }

    /// <summary>The window an auto-hidden tool window slides out in: its splitter on the inner side.</summary>
    internal class PlainAutoHideWindow : DockPanel.AutoHideWindowControl
    {
        public PlainAutoHideWindow(DockPanel panel) : base(panel)
        {
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            DockState state = DockState;
            m_splitter.Dock = state == DockState.DockLeftAutoHide ? DockStyle.Right
                            : state == DockState.DockRightAutoHide ? DockStyle.Left
                            : state == DockState.DockTopAutoHide ? DockStyle.Bottom
                            : state == DockState.DockBottomAutoHide ? DockStyle.Top : DockStyle.None;
            base.OnLayout(levent);
            if (ActivePane != null) ActivePane.Bounds = DisplayingRectangle;
        }
    }

    internal class PlainDockWindow : DockWindow
    {
        public PlainDockWindow(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState)
        {
        }
    }

    /// <summary>The splitter between panes inside a dock window.</summary>
    internal class PlainPaneSplitter : DockPane.SplitterControlBase
    {
        public PlainPaneSplitter(DockPane pane) : base(pane)
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(SystemColors.Control);
        }
    }

    /// <summary>The splitter between a dock window (or the auto-hide window) and the rest.</summary>
    internal class PlainWindowSplitter : SplitterBase
    {
        private readonly ISplitterHost host;

        public PlainWindowSplitter(ISplitterHost host)
        {
            this.host = host;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override int SplitterSize
        {
            get { return host.DockPanel.Theme.Measures.SplitterSize; }
        }

        protected override void StartDrag()
        {
            ISplitterDragSource source = host as ISplitterDragSource;
            if (source != null && Parent != null)
                host.DockPanel.BeginDrag(source, Parent.RectangleToScreen(Bounds));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(SystemColors.Control);
        }
    }

    /// <summary>While content is dragged, a frame where it would land.</summary>
    internal class PlainDockOutline : DockOutlineBase
    {
        private DragForm frame;

        protected override void OnShow()
        {
            Rectangle bounds = Target();
            if (bounds.IsEmpty)
            {
                OnClose();
                return;
            }
            if (frame == null)
            {
                frame = new DragForm();
                frame.BackColor = SystemColors.Highlight;
                frame.BackgroundColor = SystemColors.Window;
                frame.Opacity = 0.5;
            }
            frame.Bounds = bounds;
            frame.Show(false);
        }

        protected override void OnClose()
        {
            if (frame == null) return;
            frame.Close();
            frame.Dispose();
            frame = null;
        }

        private Rectangle Target()
        {
            if (DockTo == null) return FloatWindowBounds;
            DockPanel panel = DockTo as DockPanel;
            if (panel != null)
            {
                Rectangle area = panel.RectangleToScreen(FlagFullEdge ? panel.ClientRectangle : panel.DocumentWindowBounds);
                if (Dock == DockStyle.Fill) return area;
                double portion = Dock == DockStyle.Left ? panel.DockLeftPortion : Dock == DockStyle.Right ? panel.DockRightPortion
                               : Dock == DockStyle.Top ? panel.DockTopPortion : panel.DockBottomPortion;
                return Side(area, Dock, portion);
            }
            DockPane pane = DockTo as DockPane;
            if (pane != null)
            {
                Rectangle area = pane.RectangleToScreen(pane.ClientRectangle);
                return Dock == DockStyle.Fill || Dock == DockStyle.None ? area : Side(area, Dock, 0.5);
            }
            return Rectangle.Empty;
        }

        // The part of an area along one side: a fraction of it (portion <= 1) or so many pixels.
        private static Rectangle Side(Rectangle area, DockStyle side, double portion)
        {
            bool across = side == DockStyle.Left || side == DockStyle.Right;
            int whole = across ? area.Width : area.Height;
            int size = (int)(portion <= 1 ? whole * portion : Math.Min(portion, whole));
            switch (side)
            {
                case DockStyle.Left: return new Rectangle(area.X, area.Y, size, area.Height);
                case DockStyle.Right: return new Rectangle(area.Right - size, area.Y, size, area.Height);
                case DockStyle.Top: return new Rectangle(area.X, area.Y, area.Width, size);
                default: return new Rectangle(area.X, area.Bottom - size, area.Width, size);
            }
        }
    }
}
