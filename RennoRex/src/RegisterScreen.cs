using System;
using System.Windows.Forms;

namespace RennoRex
{
	/// <summary>
	/// Shows the days left of the trial and registers the product key with the activation
	/// service. OK is returned only when the application is then authorised; "Continue Trial"
	/// returns Cancel. A failed registration is shown on the form.
	/// </summary>
	public partial class RegisterScreen : Form
	{
		public RegisterScreen()
		{
			InitializeComponent();
			lblTrial.Text = CopyProtection.numDaysRemaining > 0
				? "You have " + CopyProtection.numDaysRemaining + " days left of your trial."
				: "Your trial has expired.";
			txtProductKey.Text = CopyProtection.GetRegistrationCode();
		}

		private void btnRegister_Click(object sender, EventArgs e)
		{
			string result;
			try
			{
				result = CopyProtection.RegisterApplication(Constants.AppGuid.ToString(), Constants.Version, txtProductKey.Text.Trim());
			}
			catch (Exception ex)
			{
				result = "Error: " + ex.Message;
			}

			if (!result.Contains("Error") && CopyProtection.IsApplicationAuthorised())
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
				lblStatus.Text = "Registration failed. " + result;
			}
		}
	}
}
