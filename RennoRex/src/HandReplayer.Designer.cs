namespace RennoRex
{
	partial class HandReplayer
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pokerTable = new GUIComponents.PokerTable();
			this.playbackControl = new GUIComponents.PlaybackControl();
			this.replayTimer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// pokerTable
			// 
			this.pokerTable.Location = new System.Drawing.Point(0, 0);
			this.pokerTable.Name = "pokerTable";
			this.pokerTable.Size = new System.Drawing.Size(666, 412);
			this.pokerTable.TabIndex = 0;
			// 
			// playbackControl
			// 
			this.playbackControl.Location = new System.Drawing.Point(188, 416);
			this.playbackControl.Size = new System.Drawing.Size(290, 51);
			this.playbackControl.Name = "playbackControl";
			this.playbackControl.TabIndex = 1;
			this.playbackControl.ControlClicked += new GUIComponents.PlaybackControl.ControlClickedHandler(this.playbackControl_ControlClicked);
			// 
			// replayTimer
			// 
			this.replayTimer.Tick += new System.EventHandler(this.replayTimer_Tick);
			// 
			// HandReplayer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(666, 470);
			this.Controls.Add(this.playbackControl);
			this.Controls.Add(this.pokerTable);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "HandReplayer";
			this.Text = "Hand Replayer";
			this.ResumeLayout(false);
		}

		#endregion

		private GUIComponents.PokerTable pokerTable;
		private GUIComponents.PlaybackControl playbackControl;
		private System.Windows.Forms.Timer replayTimer;
	}
}
