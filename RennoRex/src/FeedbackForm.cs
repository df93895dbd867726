/*
 * Sends the typed e-mail address and comment through the PlaceFeedback proxy. A true reply closes
 * the dialog with OK; a false reply or any exception keeps it open and shows the reason in the red
 * status label.
 */
using System;
using System.Windows.Forms;

namespace RennoRex
{
	/// <summary>
	/// Sends the user's e-mail address and comment to the feedback web service.
	/// </summary>
	public partial class FeedbackForm : Form
	{
		public FeedbackForm()
		{
			InitializeComponent();
		}

		private void btnSend_Click(object sender, EventArgs e)
		{
			try
			{
				FeedbackWebservice.PlaceFeedback service = new FeedbackWebservice.PlaceFeedback();
				// Only the address is trimmed; the comment goes as typed.
				if (service.CreateCustomerComment(txtEmail.Text.Trim(), txtComment.Text))
				{
					MessageBox.Show("Thank you for your feedback.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.DialogResult = DialogResult.OK;
					this.Close();
					return;
				}
				lblStatus.Text = "The feedback service did not accept the comment.";
			}
			catch (Exception ex)
			{
				lblStatus.Text = "The feedback could not be sent: " + ex.Message;
			}
		}
	}
}
