using System;
using System.Windows.Forms;
using PokerHandOdds;

namespace EquityCalculator
{
	/// <summary>
	/// The calculator's window: each player's cards or range, the table cards and the dead cards
	/// are picked with the range selector, and Calculate shows each player's Win, Tie, Lose and
	/// Equity.
	/// </summary>
	public partial class MainForm : Form
	{
		// As many deals as the poker table's equities use.
		private const int NumTrials = 400000;

		public MainForm()
		{
			InitializeComponent();
			PopulateLanguageStrings();
		}

		private void PopulateLanguageStrings()
		{
			this.Text = EquityCalculator.Properties.Resources.AppTitle;
			miFile.Text = EquityCalculator.Properties.Resources.MenuFile;
			miExit.Text = EquityCalculator.Properties.Resources.MenuExit;
			miHelp.Text = EquityCalculator.Properties.Resources.MenuHelp;
			miAbout.Text = EquityCalculator.Properties.Resources.MenuAbout;
			chPlayers.Text = EquityCalculator.Properties.Resources.Players;
			chHandDistributions.Text = EquityCalculator.Properties.Resources.HandDistributions;
			chWin.Text = EquityCalculator.Properties.Resources.Win;
			chTie.Text = EquityCalculator.Properties.Resources.Tie;
			chLose.Text = EquityCalculator.Properties.Resources.Lose;
			chEquity.Text = EquityCalculator.Properties.Resources.ShowWin;
			btnTableCards.Text = EquityCalculator.Properties.Resources.TableCards;
			btnDeadCards.Text = EquityCalculator.Properties.Resources.DeadCards;
			btnCalculate.Text = EquityCalculator.Properties.Resources.Calculate;
		}

		/// <summary>
		/// Runs the engine on the players' cards or ranges, the table cards and the dead cards, and
		/// fills each player's Win, Tie, Lose and Equity. Gives the message to show instead when a
		/// player has nothing picked or the cards can't be dealt together; otherwise null.
		/// </summary>
		public string Calculate()
		{
			string[] playerHands = new string[lvPlayers.Items.Count];
			for (int i = 0; i < playerHands.Length; i++)
			{
				playerHands[i] = lvPlayers.Items[i].SubItems[chHandDistributions.Index].Text;
				if (playerHands[i].Length == 0)
				{
					return "Player " + lvPlayers.Items[i].Text + " has no cards or range picked.";
				}
			}

			PlayerEquity[] results;
			try
			{
				results = RangeEquity.CalculateEquity(playerHands, txtTableCards.Text, txtDeadCards.Text, NumTrials);
			}
			catch (ArgumentException ex)
			{
				return ex.Message;
			}

			for (int i = 0; i < results.Length; i++)
			{
				ListViewItem.ListViewSubItemCollection subItems = lvPlayers.Items[i].SubItems;
				subItems[chWin.Index].Text = results[i].Win.ToString("n2") + "%";
				subItems[chTie.Index].Text = results[i].Tie.ToString("n2") + "%";
				subItems[chLose.Index].Text = results[i].Lose.ToString("n2") + "%";
				subItems[chEquity.Index].Text = results[i].Equity.ToString("n2") + "%";
			}
			return null;
		}

		/// <summary>
		/// Null when the selector was closed with the window's X; "random" when nothing was picked.
		/// </summary>
		private static string SelectCards(EquityRangeSelector.RangeSelectType selType)
		{
			using (EquityRangeSelector selector = new EquityRangeSelector(selType))
			{
				selector.ShowDialog();
				return selector.SelectedCards;
			}
		}

		/// <summary>
		/// Table and dead cards are exact cards only, so the selector's "random" means none.
		/// </summary>
		private static void SelectTableCards(TextBox cardsBox)
		{
			string cards = SelectCards(EquityRangeSelector.RangeSelectType.TableCards);
			if (cards != null)
			{
				cardsBox.Text = cards == "random" ? string.Empty : cards;
			}
		}

		#region event handlers

		private void lvPlayers_ItemActivate(object sender, EventArgs e)
		{
			string cards = SelectCards(EquityRangeSelector.RangeSelectType.HoleCards);
			if (cards != null)
			{
				lvPlayers.SelectedItems[0].SubItems[chHandDistributions.Index].Text = cards;
			}
		}

		private void btnTableCards_Click(object sender, EventArgs e)
		{
			SelectTableCards(txtTableCards);
		}

		private void btnDeadCards_Click(object sender, EventArgs e)
		{
			SelectTableCards(txtDeadCards);
		}

		private void btnCalculate_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			string error = Calculate();
			Cursor = Cursors.Default;
			if (error != null)
			{
				MessageBox.Show(this, error, EquityCalculator.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void miExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void miAbout_Click(object sender, EventArgs e)
		{
			MessageBox.Show(this, EquityCalculator.Properties.Resources.AppTitle, EquityCalculator.Properties.Resources.AppTitle);
		}

		#endregion
	}
}
