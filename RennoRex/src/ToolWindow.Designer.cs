namespace RennoRex
{
	partial class ToolWindow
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
			this.SuspendLayout();
			// 
			// ToolWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float
				| WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft
				| WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight
				| WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop
				| WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ToolWindow";
			this.TabText = "ToolWindow";
			this.Text = "ToolWindow";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
