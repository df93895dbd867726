using System;
using System.Windows.Forms;
using GUIComponents;
using Tracker.BLL;

namespace RennoRex
{
	/// <summary>
	/// Replays one stored hand on the poker table, a step at a time or timed by the replay time
	/// of the options; the options also say whose cards and equities are shown.
	/// </summary>
	public partial class HandReplayer : Form
	{
		private Options myOptions;

		public HandReplayer()
		{
			InitializeComponent();
			myOptions = Options.Create(Constants.DefaultOptionsID);
			replayTimer.Interval = Math.Min(Constants.MaxReplayTime, Math.Max(Constants.MinReplayTime, myOptions.HRReplayTime));
		}

		/// <summary>
		/// The HandID of the hand to replay.
		/// </summary>
		public int HandIndex
		{
			set
			{
				pokerTable.HeroID = myOptions.FltPlayerID;
				pokerTable.ShowHeroCards = myOptions.HRShowHeroCards;
				pokerTable.ShowOppCards = myOptions.HRShowOppCards;
				pokerTable.ShowEquities = myOptions.HRShowEquity;
				Hand hand = Hand.Create(value);
				this.Text = "Hand Replayer - " + hand.Identifier;
				pokerTable.PokerHand = hand;
				UpdateNavigation(-1);
			}
		}

		private void Step(bool forward)
		{
			UpdateNavigation(pokerTable.NavigateHandEvents(forward, 1));
		}

		private void UpdateNavigation(int currentEvent)
		{
			if (currentEvent < 0)
			{
				playbackControl.SetNavigationPosition(PlaybackControl.PlaybackPosition.Start);
			}
			else if (currentEvent >= pokerTable.PokerHand.Events.Count - 1)
			{
				replayTimer.Stop();
				playbackControl.SetNavigationPosition(PlaybackControl.PlaybackPosition.End);
			}
			else
			{
				playbackControl.SetNavigationPosition(PlaybackControl.PlaybackPosition.Middle);
			}
		}

		private void playbackControl_ControlClicked(object sender, PlaybackControl.PlaybackCommand command)
		{
			switch (command)
			{
				case PlaybackControl.PlaybackCommand.Back:
					Step(false);
					break;
				case PlaybackControl.PlaybackCommand.Forward:
					Step(true);
					break;
				case PlaybackControl.PlaybackCommand.Play:
					replayTimer.Start();
					break;
				case PlaybackControl.PlaybackCommand.Stop:
					replayTimer.Stop();
					break;
			}
		}

		private void replayTimer_Tick(object sender, EventArgs e)
		{
			Step(true);
		}
	}
}
