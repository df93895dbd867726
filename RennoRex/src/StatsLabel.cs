using System.Windows.Forms;

namespace RennoRex
{
    /// <summary>
    /// A summary heading that opens the history graph of its statistic when clicked; its Tag
    /// holds "StatName|Title|StatType" (see StatsGraphCurve). It shows a hand cursor like a link.
    /// </summary>
    public class StatsLabel : Label
    {
        public StatsLabel()
        {
            Cursor = Cursors.Hand;
        }
    }
}
