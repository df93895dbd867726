using System.Windows.Forms;

namespace ScreenReader
{
    /// <summary>
    /// The window DataDisplay's "Scrape Testing" button opens. The code holds nothing else of it,
    /// so it is an empty form.
    /// </summary>
    public class ScreenScrapeTesting : Form
    {
        public ScreenScrapeTesting()
        {
            this.Text = "Scrape Testing";
        }
    }
}
