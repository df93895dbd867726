/*
 * Shows import results as rows in a list view, one per ImportSummaryObject. The constructor maps
 * each row's status to a keyed status icon, and SetObjects replaces the rows shown.
 */
using System.Windows.Forms;
using BrightIdeasSoftware;
using Controllers;


namespace RennoRex
{
    public partial class ImportSummaryCtrl : UserControl
    {
        public ImportSummaryCtrl()
        {
            InitializeComponent();
            this.olvSummary.SmallImageList = this.statusImgList;
            // Returns image keys, not indexes; each key must match a name set with SetKeyName on
            // statusImgList. The cast assumes every row is an ImportSummaryObject.
            this.olvColStatusImg.ImageGetter = delegate(object x)
            {
                switch(((ImportSummaryObject)x).Status)
                {
                    case ImportSummaryObject.ImportStatusType.Success:
                        return "Success";
                    case ImportSummaryObject.ImportStatusType.NumTrialHandsExceeded:
                        return "Error";
                    case ImportSummaryObject.ImportStatusType.AlreadyImported:
                        return "Error";
                    case ImportSummaryObject.ImportStatusType.UnknownSite:
                        return "Info";
                    case ImportSummaryObject.ImportStatusType.InvalidFileFormat:
                        return "Info";
                    // Any status not listed above shows the Error icon.
                    default:
                        return "Error";
                }
            };
        }

        public void SetObjects(ImportSummaryCollection newCollection)
        {
            this.olvSummary.SetObjects(newCollection);
        }
    }
}
