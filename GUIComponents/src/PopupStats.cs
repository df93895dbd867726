/*
 * Shows a small borderless form, with no control box and no taskbar button, holding pairs of red
 * caption and value labels. The constructor clips the form to a rounded rectangle built through
 * GDI, then frees the GDI handle and sets a translucent back colour. The Profit and VPIP
 * properties keep numbers apart from the labels, whose text stays as the designer code sets it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace GUIComponents
{
    /// <summary>
    /// Rounded pop-up showing a player's statistics.
    /// </summary>
    public class PopupStats : System.Windows.Forms.Form
    {
        /// <summary>
        /// GDI call that builds a rounded-rectangle region handle, which the constructor turns into
        /// this form's Region.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse,  int nHeightEllipse
        );

        /// <summary>
        /// Frees a GDI object handle; the constructor calls it on the region handle once
        /// Region.FromHrgn has built the form's Region from it.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        
        /// <summary>
        /// Width and height of the ellipse used for each rounded corner, in pixels.
        /// </summary>
        public const int CurveSizeX = 40;
        public const int CurveSizeY = 40;

        /// <summary>
        /// Backing fields for Profit and VPIP, starting at 0 and never shown on the form.
        /// </summary>
        double _profit = 0;
        double _vpip = 0;

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each "Heading" label holds a caption at x 9, and the matching value label sits on the
        /// same row at x 47.
        /// </summary>
        private System.Windows.Forms.Label lblVPIPHeading;
        private System.Windows.Forms.Label lblProfitHeading;
        private System.Windows.Forms.Label lblVPIP;
        private System.Windows.Forms.Label lblProfit;
        private System.Windows.Forms.Label lblAggression;
        private System.Windows.Forms.Label lblPFR;
        private System.Windows.Forms.Label lblAggressionHeading;
        private System.Windows.Forms.Label lblPFRHeading;
        private System.Windows.Forms.Label lbl3Bet;
        private System.Windows.Forms.Label lblLimps;
        private System.Windows.Forms.Label lbl3BetHeading;
        private System.Windows.Forms.Label lblLimpHeading;

        public PopupStats()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Must follow InitializeComponent so Width and Height hold the designer size. Only the
            // area inside the region is drawn or gets mouse input. At 102 by 106 the region runs
            // from (0,0) to (82,86).
            IntPtr hRgn = CreateRoundRectRgn(0, 0, this.Width -20, this.Height -20, CurveSizeX, CurveSizeY);
            this.Region = Region.FromHrgn(hRgn);
            // Must come after FromHrgn, since the Region is built from this handle; skipping it
            // leaves a GDI handle open for each form created.
            DeleteObject(hRgn);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // SetStyle must come first, because a Form rejects a back colour with alpha below 255
            // unless this style is on.
            this.BackColor = Color.FromArgb(50,192,255,192);
        }
        
        /// <summary>
        /// Only stored; setting it leaves the label text as it is.
        /// </summary>
        public double Profit
        {
            get
            {
                return this._profit;
            }
            set
            {
                this._profit = value;
            }
        }
        /// <summary>
        /// Like Profit, only stored; lblVPIP keeps its designer text.
        /// </summary>
        public double VPIP
        {
            get
            {
                return this._vpip;
            }
            set
            {
                this._vpip = value;
            }
        }              


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // True when called through Dispose(), so managed members may still be released here.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // The base form also disposes its child controls, so the labels need no separate
            // release.
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblVPIPHeading = new System.Windows.Forms.Label();
            this.lblProfitHeading = new System.Windows.Forms.Label();
            this.lblVPIP = new System.Windows.Forms.Label();
            this.lblProfit = new System.Windows.Forms.Label();
            this.lblAggression = new System.Windows.Forms.Label();
            this.lblPFR = new System.Windows.Forms.Label();
            this.lblAggressionHeading = new System.Windows.Forms.Label();
            this.lblPFRHeading = new System.Windows.Forms.Label();
            this.lbl3Bet = new System.Windows.Forms.Label();
            this.lblLimps = new System.Windows.Forms.Label();
            this.lbl3BetHeading = new System.Windows.Forms.Label();
            this.lblLimpHeading = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblVPIPHeading
            // 
            this.lblVPIPHeading.AutoSize = true;
            this.lblVPIPHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVPIPHeading.ForeColor = System.Drawing.Color.Red;
            this.lblVPIPHeading.Location = new System.Drawing.Point(9, 12);
            this.lblVPIPHeading.Name = "lblVPIPHeading";
            this.lblVPIPHeading.Size = new System.Drawing.Size(32, 12);
            this.lblVPIPHeading.TabIndex = 0;
            this.lblVPIPHeading.Text = "VPIP :";
            // 
            // lblProfitHeading
            // 
            this.lblProfitHeading.AutoSize = true;
            this.lblProfitHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProfitHeading.ForeColor = System.Drawing.Color.Red;
            this.lblProfitHeading.Location = new System.Drawing.Point(9, 24);
            this.lblProfitHeading.Name = "lblProfitHeading";
            this.lblProfitHeading.Size = new System.Drawing.Size(32, 12);
            this.lblProfitHeading.TabIndex = 1;
            this.lblProfitHeading.Text = "Profit :";
            // 
            // lblVPIP
            // 
            this.lblVPIP.AutoSize = true;
            this.lblVPIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVPIP.ForeColor = System.Drawing.Color.Red;
            this.lblVPIP.Location = new System.Drawing.Point(47, 12);
            this.lblVPIP.Name = "lblVPIP";
            this.lblVPIP.Size = new System.Drawing.Size(23, 12);
            this.lblVPIP.TabIndex = 2;
            this.lblVPIP.Text = "50%";
            // 
            // lblProfit
            // 
            this.lblProfit.AutoSize = true;
            this.lblProfit.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProfit.ForeColor = System.Drawing.Color.Red;
            this.lblProfit.Location = new System.Drawing.Point(47, 24);
            this.lblProfit.Name = "lblProfit";
            this.lblProfit.Size = new System.Drawing.Size(36, 12);
            this.lblProfit.TabIndex = 3;
            this.lblProfit.Text = "-$10.98";
            // 
            // lblAggression
            // 
            this.lblAggression.AutoSize = true;
            this.lblAggression.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAggression.ForeColor = System.Drawing.Color.Red;
            this.lblAggression.Location = new System.Drawing.Point(47, 50);
            this.lblAggression.Name = "lblAggression";
            this.lblAggression.Size = new System.Drawing.Size(18, 12);
            this.lblAggression.TabIndex = 7;
            this.lblAggression.Text = "5.6";
            // 
            // lblPFR
            // 
            this.lblPFR.AutoSize = true;
            this.lblPFR.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPFR.ForeColor = System.Drawing.Color.Red;
            this.lblPFR.Location = new System.Drawing.Point(47, 38);
            this.lblPFR.Name = "lblPFR";
            this.lblPFR.Size = new System.Drawing.Size(23, 12);
            this.lblPFR.TabIndex = 6;
            this.lblPFR.Text = "50%";
            // 
            // lblAggressionHeading
            // 
            this.lblAggressionHeading.AutoSize = true;
            this.lblAggressionHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAggressionHeading.ForeColor = System.Drawing.Color.Red;
            this.lblAggressionHeading.Location = new System.Drawing.Point(9, 50);
            this.lblAggressionHeading.Name = "lblAggressionHeading";
            this.lblAggressionHeading.Size = new System.Drawing.Size(27, 12);
            this.lblAggressionHeading.TabIndex = 5;
            this.lblAggressionHeading.Text = "Agg :";
            // 
            // lblPFRHeading
            // 
            this.lblPFRHeading.AutoSize = true;
            this.lblPFRHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPFRHeading.ForeColor = System.Drawing.Color.Red;
            this.lblPFRHeading.Location = new System.Drawing.Point(9, 38);
            this.lblPFRHeading.Name = "lblPFRHeading";
            this.lblPFRHeading.Size = new System.Drawing.Size(29, 12);
            this.lblPFRHeading.TabIndex = 4;
            this.lblPFRHeading.Text = "PFR :";
            // 
            // lbl3Bet
            // 
            this.lbl3Bet.AutoSize = true;
            this.lbl3Bet.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl3Bet.ForeColor = System.Drawing.Color.Red;
            this.lbl3Bet.Location = new System.Drawing.Point(47, 75);
            this.lbl3Bet.Name = "lbl3Bet";
            this.lbl3Bet.Size = new System.Drawing.Size(31, 12);
            this.lbl3Bet.TabIndex = 11;
            this.lbl3Bet.Text = "11.4%";
            // 
            // lblLimps
            // 
            this.lblLimps.AutoSize = true;
            this.lblLimps.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLimps.ForeColor = System.Drawing.Color.Red;
            this.lblLimps.Location = new System.Drawing.Point(47, 63);
            this.lblLimps.Name = "lblLimps";
            this.lblLimps.Size = new System.Drawing.Size(23, 12);
            this.lblLimps.TabIndex = 10;
            this.lblLimps.Text = "50%";
            // 
            // lbl3BetHeading
            // 
            this.lbl3BetHeading.AutoSize = true;
            this.lbl3BetHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl3BetHeading.ForeColor = System.Drawing.Color.Red;
            this.lbl3BetHeading.Location = new System.Drawing.Point(9, 75);
            this.lbl3BetHeading.Name = "lbl3BetHeading";
            this.lbl3BetHeading.Size = new System.Drawing.Size(32, 12);
            this.lbl3BetHeading.TabIndex = 9;
            this.lbl3BetHeading.Text = "3-Bet :";
            // 
            // lblLimpHeading
            // 
            this.lblLimpHeading.AutoSize = true;
            this.lblLimpHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLimpHeading.ForeColor = System.Drawing.Color.Red;
            this.lblLimpHeading.Location = new System.Drawing.Point(9, 63);
            this.lblLimpHeading.Name = "lblLimpHeading";
            this.lblLimpHeading.Size = new System.Drawing.Size(35, 12);
            this.lblLimpHeading.TabIndex = 8;
            this.lblLimpHeading.Text = "Limps :";
            // 
            // PopupStats
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(102, 106);
            this.ControlBox = false;
            this.Controls.Add(this.lbl3Bet);
            this.Controls.Add(this.lblLimps);
            this.Controls.Add(this.lbl3BetHeading);
            this.Controls.Add(this.lblLimpHeading);
            this.Controls.Add(this.lblAggression);
            this.Controls.Add(this.lblPFR);
            this.Controls.Add(this.lblAggressionHeading);
            this.Controls.Add(this.lblPFRHeading);
            this.Controls.Add(this.lblProfit);
            this.Controls.Add(this.lblVPIP);
            this.Controls.Add(this.lblProfitHeading);
            this.Controls.Add(this.lblVPIPHeading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopupStats";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PopupStats";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
