namespace RennoRex
{
	partial class HandsDistributionForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HandsDistributionForm));
			this.zgHandDists = new ZedGraph.ZedGraphControl();
			this.btnClose = new System.Windows.Forms.Button();
			this.gbOptions = new System.Windows.Forms.GroupBox();
			this.rbBarChart = new System.Windows.Forms.RadioButton();
			this.rbPieChart = new System.Windows.Forms.RadioButton();
			this.animationTimer = new System.Windows.Forms.Timer(this.components);
			this.lblExplanation = new System.Windows.Forms.Label();
			this.luckometer = new AquaControls.AquaGauge();
			this.gbOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// zgHandDists
			// 
			this.zgHandDists.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.zgHandDists.IsShowPointValues = true;
			this.zgHandDists.IsZoomOnMouseCenter = true;
			this.zgHandDists.Location = new System.Drawing.Point(265, 12);
			this.zgHandDists.Name = "zgHandDists";
			this.zgHandDists.ScrollGrace = 0D;
			this.zgHandDists.ScrollMaxX = 0D;
			this.zgHandDists.ScrollMaxY = 0D;
			this.zgHandDists.ScrollMaxY2 = 0D;
			this.zgHandDists.ScrollMinX = 0D;
			this.zgHandDists.ScrollMinY = 0D;
			this.zgHandDists.ScrollMinY2 = 0D;
			this.zgHandDists.Size = new System.Drawing.Size(782, 410);
			this.zgHandDists.TabIndex = 1;
			this.zgHandDists.PointValueEvent += new ZedGraph.ZedGraphControl.PointValueHandler(this.zgHandDists_PointValueEvent);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnClose.Location = new System.Drawing.Point(492, 446);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "&Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// gbOptions
			// 
			this.gbOptions.Controls.Add(this.rbBarChart);
			this.gbOptions.Controls.Add(this.rbPieChart);
			this.gbOptions.Location = new System.Drawing.Point(16, 12);
			this.gbOptions.Name = "gbOptions";
			this.gbOptions.Size = new System.Drawing.Size(207, 69);
			this.gbOptions.TabIndex = 3;
			this.gbOptions.TabStop = false;
			this.gbOptions.Text = "Options";
			// 
			// rbBarChart
			// 
			this.rbBarChart.AutoSize = true;
			this.rbBarChart.Location = new System.Drawing.Point(22, 44);
			this.rbBarChart.Name = "rbBarChart";
			this.rbBarChart.Size = new System.Drawing.Size(69, 17);
			this.rbBarChart.TabIndex = 1;
			this.rbBarChart.TabStop = true;
			this.rbBarChart.Text = "Bar Chart";
			this.rbBarChart.UseVisualStyleBackColor = true;
			this.rbBarChart.CheckedChanged += new System.EventHandler(this.rbBarChart_CheckedChanged);
			// 
			// rbPieChart
			// 
			this.rbPieChart.AutoSize = true;
			this.rbPieChart.Location = new System.Drawing.Point(22, 21);
			this.rbPieChart.Name = "rbPieChart";
			this.rbPieChart.Size = new System.Drawing.Size(68, 17);
			this.rbPieChart.TabIndex = 0;
			this.rbPieChart.TabStop = true;
			this.rbPieChart.Text = "Pie Chart";
			this.rbPieChart.UseVisualStyleBackColor = true;
			this.rbPieChart.CheckedChanged += new System.EventHandler(this.rbPieChart_CheckedChanged);
			// 
			// animationTimer
			// 
			this.animationTimer.Tick += new System.EventHandler(this.animationTimer_Tick);
			// 
			// lblExplanation
			// 
			this.lblExplanation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.lblExplanation.Location = new System.Drawing.Point(13, 335);
			this.lblExplanation.Name = "lblExplanation";
			this.lblExplanation.Size = new System.Drawing.Size(246, 87);
			this.lblExplanation.TabIndex = 4;
			this.lblExplanation.Text = resources.GetString("lblExplanation.Text");
			// 
			// luckometer
			// 
			this.luckometer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.luckometer.BackColor = System.Drawing.Color.Transparent;
			this.luckometer.DialColor = System.Drawing.Color.MidnightBlue;
			this.luckometer.DialText = "Hole Cards Luck";
			this.luckometer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.luckometer.ForeColor = System.Drawing.Color.Black;
			this.luckometer.Glossiness = 11.36364F;
			this.luckometer.Location = new System.Drawing.Point(11, 80);
			this.luckometer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.luckometer.MaxValue = 0F;
			this.luckometer.MinValue = 0F;
			this.luckometer.Name = "luckometer";
			this.luckometer.RecommendedValue = 0F;
			this.luckometer.Size = new System.Drawing.Size(247, 247);
			this.luckometer.TabIndex = 0;
			this.luckometer.ThresholdPercent = 0F;
			this.luckometer.Value = 0F;
			// 
			// HandsDistributionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1059, 480);
			this.Controls.Add(this.lblExplanation);
			this.Controls.Add(this.gbOptions);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.zgHandDists);
			this.Controls.Add(this.luckometer);
			this.Name = "HandsDistributionForm";
			this.Text = "Starting Hands Distributions";
			this.Load += new System.EventHandler(this.HandsDistributionForm_Load);
			this.gbOptions.ResumeLayout(false);
			this.gbOptions.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private AquaControls.AquaGauge luckometer;
		private ZedGraph.ZedGraphControl zgHandDists;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.GroupBox gbOptions;
		private System.Windows.Forms.RadioButton rbBarChart;
		private System.Windows.Forms.RadioButton rbPieChart;
		private System.Windows.Forms.Timer animationTimer;
		private System.Windows.Forms.Label lblExplanation;
	}
}
