// A plain docking theme for DockPanelSuite 3.1.1, written for this project (the package holds no
// usable theme and no theme package is served). A DockPanel refuses to show content until its Theme
// is set to a ThemeBase whose extender supplies every factory; this one supplies them all, with
// plain controls drawn in system colours (PlainControls.cs, PlainIndicators.cs).
// Use: dockPanel.Theme = new DockTheme.PlainTheme();  (before any content is shown)
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace DockTheme
{
    public class PlainTheme : ThemeBase
    {
        public PlainTheme()
        {
            Factories factories = new Factories();
            Extender.DockPaneStripFactory = factories;
            Extender.DockPaneCaptionFactory = factories;
            Extender.AutoHideStripFactory = factories;
            Extender.AutoHideWindowFactory = factories;
            Extender.DockWindowFactory = factories;
            Extender.DockPaneSplitterControlFactory = factories;
            Extender.WindowSplitterControlFactory = factories;
            Extender.DockIndicatorFactory = factories;
            Extender.DockOutlineFactory = factories;
            Extender.PaneIndicatorFactory = factories;
            Extender.PanelIndicatorFactory = factories;
            // DockPaneFactory and FloatWindowFactory: the package's own defaults serve.
        }

        private class Factories :
            DockPanelExtender.IDockPaneStripFactory,
            DockPanelExtender.IDockPaneCaptionFactory,
            DockPanelExtender.IAutoHideStripFactory,
            DockPanelExtender.IAutoHideWindowFactory,
            DockPanelExtender.IDockWindowFactory,
            DockPanelExtender.IDockPaneSplitterControlFactory,
            DockPanelExtender.IWindowSplitterControlFactory,
            DockPanelExtender.IDockIndicatorFactory,
            DockPanelExtender.IDockOutlineFactory,
            DockPanelExtender.IPaneIndicatorFactory,
            DockPanelExtender.IPanelIndicatorFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane)
            {
                return new PlainDockPaneStrip(pane);
            }

            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane)
            {
                return new PlainDockPaneCaption(pane);
            }

            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel)
            {
                return new PlainAutoHideStrip(panel);
            }

            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel)
            {
                return new PlainAutoHideWindow(panel);
            }

            public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState)
            {
                return new PlainDockWindow(dockPanel, dockState);
            }

            public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane)
            {
                return new PlainPaneSplitter(pane);
            }

            public SplitterBase CreateSplitterControl(ISplitterHost host)
            {
                return new PlainWindowSplitter(host);
            }

            public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler)
            {
                return new DockPanel.DockDragHandler.DockIndicator(dockDragHandler);
            }

            public DockOutlineBase CreateDockOutline()
            {
                return new PlainDockOutline();
            }

            public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme)
            {
                return new PlainPaneIndicator();
            }

            public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme)
            {
                return new PlainPanelIndicator(style);
            }
        }
    }
}
