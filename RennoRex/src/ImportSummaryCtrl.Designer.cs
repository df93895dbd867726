namespace RennoRex
{
    partial class ImportSummaryCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportSummaryCtrl));
            this.olvSummary = new BrightIdeasSoftware.ObjectListView();
            this.olvColFilename = new BrightIdeasSoftware.OLVColumn();
            this.olvColNumHands = new BrightIdeasSoftware.OLVColumn();
            this.olvColStatus = new BrightIdeasSoftware.OLVColumn();
            this.olvColStatusImg = new BrightIdeasSoftware.OLVColumn();
            this.statusImgList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.olvSummary)).BeginInit();
            this.SuspendLayout();
            // 
            // olvSummary
            // 
            this.olvSummary.AllColumns.Add(this.olvColFilename);
            this.olvSummary.AllColumns.Add(this.olvColNumHands);
            this.olvSummary.AllColumns.Add(this.olvColStatus);
            this.olvSummary.AllColumns.Add(this.olvColStatusImg);
            this.olvSummary.AlternateRowBackColor = System.Drawing.Color.White;
            this.olvSummary.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColFilename,
            this.olvColNumHands,
            this.olvColStatus,
            this.olvColStatusImg});
            this.olvSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvSummary.HasCollapsibleGroups = false;
            this.olvSummary.Location = new System.Drawing.Point(0, 0);
            this.olvSummary.Name = "olvSummary";
            this.olvSummary.ShowGroups = false;
            this.olvSummary.ShowImagesOnSubItems = true;
            this.olvSummary.Size = new System.Drawing.Size(450, 318);
            this.olvSummary.SmallImageList = this.statusImgList;
            this.olvSummary.TabIndex = 0;
            this.olvSummary.UseAlternatingBackColors = true;
            this.olvSummary.UseCellFormatEvents = true;
            this.olvSummary.UseCompatibleStateImageBehavior = false;
            this.olvSummary.View = System.Windows.Forms.View.Details;
            // 
            // olvColFilename
            // 
            this.olvColFilename.AspectName = "Filename";
            this.olvColFilename.Text = "Filename";
            this.olvColFilename.Width = 193;
            // 
            // olvColNumHands
            // 
            this.olvColNumHands.AspectName = "NumHands";
            this.olvColNumHands.Text = "Num Hands";
            this.olvColNumHands.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColNumHands.Width = 77;
            // 
            // olvColStatus
            // 
            this.olvColStatus.AspectName = "Details";
            this.olvColStatus.Text = "Details";
            this.olvColStatus.Width = 143;
            // 
            // olvColStatusImg
            // 
            this.olvColStatusImg.AspectName = "";
            this.olvColStatusImg.Text = "";
            this.olvColStatusImg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColStatusImg.Width = 32;
            // 
            // statusImgList
            // 
            this.statusImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("statusImgList.ImageStream")));
            this.statusImgList.TransparentColor = System.Drawing.Color.Transparent;
            this.statusImgList.Images.SetKeyName(0, "Success");
            this.statusImgList.Images.SetKeyName(1, "Error");
            this.statusImgList.Images.SetKeyName(2, "Info");
            // 
            // ImportSummaryCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.olvSummary);
            this.Name = "ImportSummaryCtrl";
            this.Size = new System.Drawing.Size(450, 318);
            ((System.ComponentModel.ISupportInitialize)(this.olvSummary)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BrightIdeasSoftware.ObjectListView olvSummary;
        private BrightIdeasSoftware.OLVColumn olvColFilename;
        private BrightIdeasSoftware.OLVColumn olvColNumHands;
        private BrightIdeasSoftware.OLVColumn olvColStatus;
        private BrightIdeasSoftware.OLVColumn olvColStatusImg;
        private System.Windows.Forms.ImageList statusImgList;
    }
}
