/*
 * Shows the single options record and the site list in the dialog's controls, lets the user edit
 * them, and writes them back when OK is pressed. Site edits are copied from the import controls
 * into the in-memory Site objects whenever the combo selection moves, and again at save time.
 * Nothing reaches storage until SaveOptions accepts the replay time; only then are the options and
 * every site saved.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Tracker.BLL;

namespace RennoRex
{
	public partial class OptionsDlg : Form
	{
        private Options myOptions;
        private SiteCollection mySites;
        /// <summary>
        /// The site whose values the import controls currently show; null until a selection change
        /// finds a matching site.
        /// </summary>
        private Site myCurrentSelSite;
        private bool startOnImportOptions;

		public OptionsDlg()
		{
			InitializeComponent();
            PopulateSitesList();
            LoadOptions();
            // Set on the field, not the property, so the selected tab is the one the designer
            // chose rather than being forced here.
            startOnImportOptions = false;
		}


        public bool StartOnImportOptions
        {
            get { return startOnImportOptions; }
            // Setting this after construction switches the visible tab: true shows Import, false
            // shows General.
            set
            {
                startOnImportOptions = value;
                if (startOnImportOptions)
                {
                    tcMain.SelectedTab = tpImport;
                }
                else
                {
                    tcMain.SelectedTab = tpGeneral;
                }
            }
        }

        #region Event Handlers
        private void btnOK_Click(object sender, EventArgs e)
        {
            // SaveOptions returns false on an invalid replay time, which keeps the dialog open so
            // the user can correct it.
            if (SaveOptions())
            {
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cboSite_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboSite.SelectedValue != null)
            {
                // Must run before myCurrentSelSite is reassigned; otherwise the edits made to the
                // previous site would be lost or written onto the newly selected one.
                UpdateSiteChanges();
                myCurrentSelSite = mySites.Find((int)cboSite.SelectedValue);
                if (myCurrentSelSite != null)
                {
                    chkSiteAutoImport.Checked = myCurrentSelSite.AutoImport;
                    txtImportFolder.Text = myCurrentSelSite.ImportFolder;
                    txtTImportFolder.Text = myCurrentSelSite.TImportFolder;
                    chkSiteTAutoImport.Checked = myCurrentSelSite.TAutoImport;
                }
            }
        }

        private void chkSiteAutoImport_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkSiteTAutoImport_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btnImportFolder_Click(object sender, EventArgs e)
        {
            // The shared browser starts at the typed path, and the text is replaced only when the
            // user confirms with OK.
            folderBrowserDlg.SelectedPath = txtImportFolder.Text;
            if (folderBrowserDlg.ShowDialog() == DialogResult.OK)
            {
                txtImportFolder.Text = folderBrowserDlg.SelectedPath;
            }
        }

        private void btnTImportFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDlg.SelectedPath = txtTImportFolder.Text;
            if (folderBrowserDlg.ShowDialog() == DialogResult.OK)
            {
                txtTImportFolder.Text = folderBrowserDlg.SelectedPath;
            }
        }

        #endregion

        #region Private Methods
        private void PopulateSitesList()
        {
            mySites = SiteCollection.Create();
            // ValueMember is set before DataSource, so when binding raises the first selection
            // change, SelectedValue already holds the SiteID that cboSite_SelectedValueChanged
            // casts to int.
            cboSite.ValueMember = "SiteID";
            cboSite.DisplayMember = "Name";
            cboSite.DataSource = mySites;
        }

        private void LoadOptions()
        {
            myOptions = Options.Create(Constants.DefaultOptionsID);
            if (myOptions != null)
            {
                chkBackupImportFiles.Checked = myOptions.GenBackupImpFiles;
                chkShowTips.Checked = myOptions.GenShowTips;
                chkShowHeroCards.Checked = myOptions.HRShowHeroCards;
                chkShowOppCards.Checked = myOptions.HRShowOppCards;
                chkShowEquities.Checked = myOptions.HRShowEquity;
                txtReplayTime.Text = myOptions.HRReplayTime.ToString();
                lblReplayTimeWarning.Visible = false;
            }
            else
            {
                // Thrown from the constructor, so the dialog is never created when no options
                // record loads.
                throw new Exception("Error loading the options from the database.");
            }
        }

        private void UpdateSiteChanges()
        {
            if (myCurrentSelSite != null)
            {
                myCurrentSelSite.AutoImport = chkSiteAutoImport.Checked;
                myCurrentSelSite.ImportFolder = txtImportFolder.Text;
                myCurrentSelSite.TAutoImport = chkSiteTAutoImport.Checked;
                myCurrentSelSite.TImportFolder = txtTImportFolder.Text;
            }
        }

        private bool SaveOptions()
        {
            bool isValid = true;
            // Includes the edits on the site still shown, which no selection change has copied
            // yet.
            UpdateSiteChanges();
            myOptions.GenShowTips = chkShowTips.Checked;
            myOptions.GenBackupImpFiles = chkBackupImportFiles.Checked;
            myOptions.HRShowHeroCards = chkShowHeroCards.Checked;
            myOptions.HRShowOppCards = chkShowOppCards.Checked;
            myOptions.HRShowEquity = chkShowEquities.Checked;
            try
            {
                // A non-numeric, empty or overflowing entry makes Convert.ToInt32 throw and is
                // handled like an out-of-range value, for example 50 when it is below
                // MinReplayTime. In both cases the General tab is shown, the text is selected and
                // the warning appears. The checkbox values above are already copied into myOptions
                // even if this check fails, but they are not saved.
                myOptions.HRReplayTime = Convert.ToInt32(txtReplayTime.Text);
                if (myOptions.HRReplayTime < Constants.MinReplayTime || myOptions.HRReplayTime > Constants.MaxReplayTime)
                {
                    tcMain.SelectedTab = tpGeneral;
                    txtReplayTime.SelectAll();
                    txtReplayTime.Focus();
                    lblReplayTimeWarning.Visible = true;
                    isValid = false;
                }
            }
            catch (Exception)
            {
                tcMain.SelectedTab = tpGeneral;
                txtReplayTime.SelectAll();
                txtReplayTime.Focus();
                lblReplayTimeWarning.Visible = true;
                isValid = false;
            }


            if (isValid == true)
            {
                myOptions.Save();
                // Every site is saved, not only the ones whose values changed.
                foreach (Site s in mySites)
                {
                    s.Save();
                }
            }

            return isValid;
        }
        #endregion

        
    }
}
