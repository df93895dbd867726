using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Tracker.BLL;
using ZedGraph;

namespace RennoRex
{
	/// <summary>
	/// Shows how a tournament went level by level: the big blind of each level as a line and the
	/// number of hands played at that level as bars on the second Y axis.
	/// </summary>
	public class TournamentStageGraph : UserControl
	{
		private ZedGraphControl zgStages;

		public TournamentStageGraph()
		{
			this.zgStages = new ZedGraphControl();
			this.zgStages.Dock = DockStyle.Fill;
			this.zgStages.IsShowPointValues = true;
			this.zgStages.Name = "zgStages";
			this.Controls.Add(this.zgStages);

			ClearData();
		}

		/// <summary>
		/// Draws the stages of the player's tournament, in stage and level order. A tournament
		/// without stored stages gives an empty graph under the tournament's name.
		/// </summary>
		public void LoadGraph(TournamentPlayer tournamentPlayer)
		{
			List<TournamentStage> stages = new List<TournamentStage>();
			foreach (TournamentStage stage in TournamentStageCollection.Create(tournamentPlayer.TournamentID))
				stages.Add(stage);
			stages.Sort(delegate(TournamentStage a, TournamentStage b)
			{
				if (a.StageNo != b.StageNo) return a.StageNo.CompareTo(b.StageNo);
				return a.LevelNo.CompareTo(b.LevelNo);
			});

			GraphPane pane = CreatePane(tournamentPlayer.TournamentName);

			PointPairList blinds = new PointPairList();
			PointPairList hands = new PointPairList();
			string[] labels = new string[stages.Count];
			for (int i = 0; i < stages.Count; i++)
			{
				TournamentStage stage = stages[i];
				// A text axis places the points at 1, 2, 3..., one per level.
				labels[i] = stage.LevelNo.ToString();
				string details = "Level " + stage.LevelNo + " : blinds " + stage.SmallBlind.ToString("0.##") +
					"/" + stage.BigBlind.ToString("0.##");
				if (stage.Ante > 0) details += ", ante " + stage.Ante.ToString("0.##");
				details += ", " + stage.NumHands + " hands";

				blinds.Add(i + 1, (double)stage.BigBlind, details);
				hands.Add(i + 1, stage.NumHands, details);
			}

			// The first curve in the list is drawn on top, so the line goes in before the bars.
			LineItem blindsLine = pane.AddCurve("Big Blind", blinds, Color.Red, SymbolType.Circle);
			blindsLine.Symbol.Fill = new Fill(Color.Red);

			BarItem handsBar = pane.AddBar("Hands Played", hands, Color.SteelBlue);
			handsBar.Bar.Fill = new Fill(Color.SteelBlue, Color.White, 90.0f);
			handsBar.IsY2Axis = true;

			pane.XAxis.Scale.TextLabels = labels;

			zgStages.GraphPane = pane;
			zgStages.AxisChange();
			zgStages.Invalidate();
		}

		/// <summary>
		/// Removes every curve and title, leaving an empty graph.
		/// </summary>
		public void ClearData()
		{
			zgStages.GraphPane = CreatePane("");
			zgStages.AxisChange();
			zgStages.Invalidate();
		}

		private GraphPane CreatePane(string title)
		{
			GraphPane pane = new GraphPane();
			pane.Rect = zgStages.GraphPane.Rect;

			pane.Title.Text = title;
			pane.XAxis.Title.Text = "Level";
			pane.XAxis.Type = AxisType.Text;
			pane.YAxis.Title.Text = "Big Blind";
			pane.Y2Axis.Title.Text = "Hands Played";
			pane.Y2Axis.IsVisible = true;

			pane.Fill = new Fill(Constants.GraphBackColour);
			pane.Chart.Fill = new Fill(Constants.GraphBackColour);

			return pane;
		}
	}
}
