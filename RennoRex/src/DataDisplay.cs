/*
 * A small launcher window whose four buttons each create and show a new, modeless instance of
 * another form. InitializeComponent builds the controls and wires each button's Click to its
 * handler.
 */
using System;
using System.Windows.Forms;

namespace RennoRex
{
    public class DataDisplay : Form
    {
        #region Private Controls

        private OpenFileDialog openFileDialog;
        private Timer stepTimer;
        private Label lblTableInfo;
        private Button btnHooker;
        private Button btnScrapeTesting;
        private Button btnShowMain;
        private Button btnHandReplayer;
        /// <summary>
        /// Owns components such as the timer, so Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructors

        public DataDisplay()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Each click opens another instance, and Show returns at once, so several copies can be
        /// open together.
        /// </summary>
        private void btnHooker_Click(object sender, EventArgs e)
        {
            var hookerTesting = new HookerTesting();
            hookerTesting.Show();
        }

        private void btnScrapeTesting_Click(object sender, EventArgs e)
        {
            var testForm = new ScreenReader.ScreenScrapeTesting();
            testForm.Show();
        }

        private void btnShowMain_Click(object sender, EventArgs e)
        {
            MainForm mf = new MainForm();
            mf.Show();
        }

        private void btnHandReplayer_Click(object sender, EventArgs e)
        {
            HandReplayer hr = new HandReplayer();
            hr.Show();
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are created and added, then resumed at the end,
        /// so it is worked out once rather than after every change.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileDialog = new OpenFileDialog();
            this.stepTimer = new Timer(this.components);
            this.lblTableInfo = new Label();
            this.btnHooker = new Button();
            this.btnScrapeTesting = new Button();
            this.btnShowMain = new Button();
            this.btnHandReplayer = new Button();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "*.txt";
            this.openFileDialog.Filter = "History Files|*.txt";
            this.openFileDialog.Title = "Select Hand History File";
            // 
            // stepTimer
            // 
            this.stepTimer.Interval = 3000;
            // 
            // lblTableInfo
            // 
            this.lblTableInfo.AutoSize = true;
            this.lblTableInfo.ForeColor = System.Drawing.Color.Red;
            this.lblTableInfo.Location = new System.Drawing.Point(23, 15);
            this.lblTableInfo.Name = "lblTableInfo";
            this.lblTableInfo.Size = new System.Drawing.Size(0, 13);
            this.lblTableInfo.TabIndex = 5;
            // 
            // btnHooker
            // 
            this.btnHooker.Location = new System.Drawing.Point(26, 30);
            this.btnHooker.Name = "btnHooker";
            this.btnHooker.Size = new System.Drawing.Size(99, 23);
            this.btnHooker.TabIndex = 8;
            this.btnHooker.Text = "Hooker Testing";
            this.btnHooker.UseVisualStyleBackColor = true;
            this.btnHooker.Click += new EventHandler(this.btnHooker_Click);
            // 
            // btnScrapeTesting
            // 
            this.btnScrapeTesting.Location = new System.Drawing.Point(26, 59);
            this.btnScrapeTesting.Name = "btnScrapeTesting";
            this.btnScrapeTesting.Size = new System.Drawing.Size(99, 23);
            this.btnScrapeTesting.TabIndex = 9;
            this.btnScrapeTesting.Text = "Scrape Testing";
            this.btnScrapeTesting.UseVisualStyleBackColor = true;
            this.btnScrapeTesting.Click += new EventHandler(this.btnScrapeTesting_Click);
            // 
            // btnShowMain
            // 
            this.btnShowMain.Location = new System.Drawing.Point(26, 89);
            this.btnShowMain.Name = "btnShowMain";
            this.btnShowMain.Size = new System.Drawing.Size(99, 22);
            this.btnShowMain.TabIndex = 10;
            this.btnShowMain.Text = "Main Form";
            this.btnShowMain.UseVisualStyleBackColor = true;
            this.btnShowMain.Click += new EventHandler(this.btnShowMain_Click);
            // 
            // btnHandReplayer
            // 
            this.btnHandReplayer.Location = new System.Drawing.Point(26, 117);
            this.btnHandReplayer.Name = "btnHandReplayer";
            this.btnHandReplayer.Size = new System.Drawing.Size(99, 22);
            this.btnHandReplayer.TabIndex = 11;
            this.btnHandReplayer.Text = "Hand Replayer";
            this.btnHandReplayer.UseVisualStyleBackColor = true;
            this.btnHandReplayer.Click += new EventHandler(this.btnHandReplayer_Click);
            // 
            // DataDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(191, 155);
            this.Controls.Add(this.btnHandReplayer);
            this.Controls.Add(this.btnShowMain);
            this.Controls.Add(this.btnScrapeTesting);
            this.Controls.Add(this.btnHooker);
            this.Controls.Add(this.lblTableInfo);
            this.Name = "DataDisplay";
            this.Text = "Hand History";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
