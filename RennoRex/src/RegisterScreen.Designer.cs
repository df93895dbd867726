namespace RennoRex
{
	partial class RegisterScreen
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
			this.lblTrial = new System.Windows.Forms.Label();
			this.lblProductKey = new System.Windows.Forms.Label();
			this.txtProductKey = new System.Windows.Forms.TextBox();
			this.lblStatus = new System.Windows.Forms.Label();
			this.btnRegister = new System.Windows.Forms.Button();
			this.btnContinueTrial = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTrial
			// 
			this.lblTrial.AutoSize = true;
			this.lblTrial.Location = new System.Drawing.Point(12, 15);
			this.lblTrial.Name = "lblTrial";
			this.lblTrial.TabIndex = 0;
			// 
			// lblProductKey
			// 
			this.lblProductKey.AutoSize = true;
			this.lblProductKey.Location = new System.Drawing.Point(12, 47);
			this.lblProductKey.Name = "lblProductKey";
			this.lblProductKey.TabIndex = 1;
			this.lblProductKey.Text = "Product Key :";
			// 
			// txtProductKey
			// 
			this.txtProductKey.Location = new System.Drawing.Point(90, 44);
			this.txtProductKey.Name = "txtProductKey";
			this.txtProductKey.Size = new System.Drawing.Size(290, 20);
			this.txtProductKey.TabIndex = 2;
			// 
			// lblStatus
			// 
			this.lblStatus.ForeColor = System.Drawing.Color.Red;
			this.lblStatus.Location = new System.Drawing.Point(12, 74);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(368, 40);
			this.lblStatus.TabIndex = 3;
			// 
			// btnRegister
			// 
			this.btnRegister.Location = new System.Drawing.Point(194, 120);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new System.Drawing.Size(90, 23);
			this.btnRegister.TabIndex = 4;
			this.btnRegister.Text = "&Register";
			this.btnRegister.UseVisualStyleBackColor = true;
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// btnContinueTrial
			// 
			this.btnContinueTrial.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnContinueTrial.Location = new System.Drawing.Point(290, 120);
			this.btnContinueTrial.Name = "btnContinueTrial";
			this.btnContinueTrial.Size = new System.Drawing.Size(90, 23);
			this.btnContinueTrial.TabIndex = 5;
			this.btnContinueTrial.Text = "&Continue Trial";
			this.btnContinueTrial.UseVisualStyleBackColor = true;
			// 
			// RegisterScreen
			// 
			this.AcceptButton = this.btnRegister;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnContinueTrial;
			this.ClientSize = new System.Drawing.Size(392, 155);
			this.Controls.Add(this.btnContinueTrial);
			this.Controls.Add(this.btnRegister);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.txtProductKey);
			this.Controls.Add(this.lblProductKey);
			this.Controls.Add(this.lblTrial);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RegisterScreen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Register";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblTrial;
		private System.Windows.Forms.Label lblProductKey;
		private System.Windows.Forms.TextBox txtProductKey;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Button btnRegister;
		private System.Windows.Forms.Button btnContinueTrial;
	}
}
