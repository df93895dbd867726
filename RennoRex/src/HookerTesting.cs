using System.Windows.Forms;

namespace RennoRex
{
    /// <summary>
    /// The window DataDisplay's "Hooker Testing" button opens. The code holds nothing else of it,
    /// so it is an empty form.
    /// </summary>
    public class HookerTesting : Form
    {
        public HookerTesting()
        {
            this.Text = "Hooker Testing";
        }
    }
}
