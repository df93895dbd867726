using System.ComponentModel;

namespace Controllers
{
    /// <summary>
    /// Collection class for ImportSummaryObject instances.
    /// </summary>

    public class ImportSummaryCollection : BindingList<ImportSummaryObject>
    {
        /// <summary>
        /// Summary object for a list of files
        /// </summary>
        public ImportSummaryCollection()
            : base()
        {
        }
    }
}
