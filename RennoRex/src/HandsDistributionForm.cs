using System;
using System.Drawing;
using System.Windows.Forms;

using AquaControls;
using ZedGraph;

using Tracker.BLL;

namespace RennoRex
{
	public partial class HandsDistributionForm : Form
	{
		/// <summary>
		/// Number of needle swings before it settles. Even steps swing up toward 100 and odd steps
		/// swing down toward 0.
		/// </summary>
		private const int NumAnimationSteps = 4;
		/// <summary>
		/// Timer interval in milliseconds. The Windows Forms timer's coarse resolution can make
		/// real ticks slower than this.
		/// </summary>
		private const int AnimationSpeed = 10;
		/// <summary>
		/// Gauge units the needle moves per tick, so a sweep from 0 to 85 takes about 29 ticks.
		/// </summary>
		private const int AnimationValueIncrement = 3;
		
		/// <summary>
		/// Chooses the collection AddNewPieChart plots: Actual reads _mySklanskyStats and Expected
		/// reads _mySklanskyGroups.
		/// </summary>
		public enum HandsDistStatsType
		{
			Actual = 0,
			Expected
		}

		private SklanskyGroupCollection _mySklanskyGroups;
		private SklanskyStatsCollection _mySklanskyStats;
		private Options _myOptions;

		private OLVBaseObject.OLVDataType _statType;
		private TrackerEntityBase _statDetails;

        #region Luck Score Calculation Stuff

        /// <summary>
        /// Gauge reading when the dealt hands' average luck score equals the expected average.
        /// </summary>
        public const double BaseLuckScore = 50.0;
        /// <summary>
        /// Gauge points per unit of difference between the actual and expected average luck score.
        /// </summary>
        public const double LuckMultiplier = 15.0;

        #endregion

		/// <summary>
		/// One colour per pie slice, in collection order. A pie with more than 14 groups runs past
		/// the end of this array.
		/// </summary>
		private Color[] itemColours = {	Color.Red,
									Color.Blue,
									Color.Green,
									Color.Yellow,
									Color.Black,
									Color.Purple,
									Color.Orange,
									Color.Olive,
									Color.SaddleBrown,
									Color.MidnightBlue,
									Color.Maroon,
									Color.LightSlateGray,
									Color.Gold,
									Color.Fuchsia };

		#region Constructors

		/// <summary>
		/// _mySklanskyStats is not set here. Callers must assign MySklanskyStats before the form
		/// loads, because Load draws the chart and computes the luck value from it.
		/// </summary>
		public HandsDistributionForm()
		{
			InitializeComponent();
			
			this._mySklanskyGroups = SklanskyGroupCollection.Create();

			zgHandDists.BorderStyle = System.Windows.Forms.BorderStyle.None;
			zgHandDists.BackColor = System.Drawing.Color.Transparent;

			_statType = OLVBaseObject.OLVDataType.Unknown;
			_statDetails = null;
			
			//get the user's options
			this._myOptions = Options.Create(Constants.DefaultOptionsID);
		}

		#endregion

		#region Public Properties

		public OLVBaseObject.OLVDataType StatType
		{
			get { return this._statType; }
			set
			{
				this._statType = value;
				UpdateFormTitle();
			}
		}

		/// <summary>
		/// Set StatType first. The title is rebuilt on each assignment and casts StatDetails by the
		/// current StatType, so a mismatched pair throws InvalidCastException.
		/// </summary>
		public TrackerEntityBase StatDetails
		{
			get { return this._statDetails; }
			set
			{
				this._statDetails = value;
				UpdateFormTitle();
			}
		}

		public Options MyOptions
		{
			get { return this._myOptions; }
			set { this._myOptions = value; }
		}

		public SklanskyStatsCollection MySklanskyStats
		{
			get { return this._mySklanskyStats; }
			set { this._mySklanskyStats = value; }
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Checking the stored button raises its CheckedChanged, which saves the option and draws
		/// the chart. A graph type matching neither case leaves the chart empty.
		/// </summary>
		private void HandsDistributionForm_Load(object sender, EventArgs e)
		{
			#region Set graph type

			// switch the chart type
			switch (this._myOptions.HdgGraphType)
			{
				case Options.HandDistributionGraphTypes.BarChart:
					rbBarChart.Checked = true;
					break;
				case Options.HandDistributionGraphTypes.PieChart:
					rbPieChart.Checked = true;
					break;
			}

			#endregion		
			
			// The timer starts here and animates the needle from 0 to the computed luck value.
			InitLuckometer();
		}

		#endregion

		#region Control Events

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void rbPieChart_CheckedChanged(object sender, EventArgs e)
		{
			this._myOptions.HdgGraphType = Options.HandDistributionGraphTypes.PieChart;
			this._myOptions.Save();

			LoadPieChart();
		}

		private void rbBarChart_CheckedChanged(object sender, EventArgs e)
		{
			this._myOptions.HdgGraphType = Options.HandDistributionGraphTypes.BarChart;
			this._myOptions.Save();

			LoadBarChart();
		}

		private void animationTimer_Tick(object sender, EventArgs e)
		{
			// Tag holds the current step as a boxed int. InitLuckometer sets it to 0 before the
			// timer starts, and a null Tag would fail this cast.
			int ticks = (int)animationTimer.Tag;
			if (ticks < NumAnimationSteps)
			{
				bool add = true;
				int stepValue = 0;
				
				// Targets use integer division. With luckValue 40, step 0 rises past 85, step 1
				// falls below 20, step 2 rises past 55 and step 3 falls below 40, then the needle
				// snaps to 40.
				if (ticks % 2 == 0)
				{
					// 80 - (80 - 40) / 4 * (0 + 1)
					stepValue = 100 - (100 - luckValue) / NumAnimationSteps * (ticks + 1);
					add = true;
				}
				else
				{
					// 40 / 4 * (1 + 1)
					stepValue = luckValue / NumAnimationSteps * (ticks + 1);
					add = false;
				}

				// The needle moves a fixed 3 units per tick, whatever the distance to the target.
				luckometer.Value = add ? luckometer.Value + AnimationValueIncrement : luckometer.Value -
					AnimationValueIncrement;

				// The step advances only after the needle crosses its target, not when it lands
				// exactly on it.
				if (!add && luckometer.Value < stepValue ||
					add && luckometer.Value > stepValue )
				{
					ticks += 1;
					animationTimer.Tag = ticks;
				}
			}
			else
			{
				// After the last step the needle is set exactly to luckValue, removing any
				// overshoot from the 3-unit moves. Tag is reset so a restart begins at step 0.
				luckometer.Value = luckValue;
				animationTimer.Tag = 0;
				animationTimer.Stop();
			}
		}

		/// <summary>
		/// Tooltip for the chart under the mouse. A pie slice has no points: its group name is in
		/// the slice's Tag and its value is the group's share in percent. A bar's group name is in
		/// the point's Tag and its value is the number of hands.
		/// </summary>
		private string zgHandDists_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
		{
			if (curve is PieItem)
				return curve.Tag + " : " + ((PieItem)curve).Value.ToString("0.##") + "%";

			PointPair point = curve.Points[iPt];
			if (point.Tag != null)
				return point.Tag + " : " + point.Y.ToString("0.#") + " hands";
			else
				return "";
		}

		#endregion

		#region Misc Methods

		private void UpdateFormTitle()
		{
			string formTitle = "Displaying hole cards for ";

			// A null StatDetails always gives the "all games" title, whatever StatType is.
			if (this._statDetails == null)
				formTitle += "all games";
			else
			{
				// Each case casts StatDetails to the type matching StatType. Unknown and other
				// types leave the title ending after "for ".
				switch (_statType)
				{
					case OLVBaseObject.OLVDataType.Positions:
						if (_statDetails != null)
						{
							var value = ((PositionStats)_statDetails).Position.ToString();
							formTitle += "Position Stats (" + value + ")";
						}
						break;

					case OLVBaseObject.OLVDataType.Sites:
						if (_statDetails != null)
						{
							var value = ((SiteStats)_statDetails).SiteName;
							formTitle += "Site Stats (" + value + ")";
						}
						break;
					case OLVBaseObject.OLVDataType.Sessions:
						if (_statDetails != null)
						{
							var value = ((SessionStats)_statDetails).SessionID.ToString();
							formTitle += "Session Stats (ID :" + value + ")";
						}
						break;
					case OLVBaseObject.OLVDataType.Stakes:
						if (_statDetails != null)
						{
							var value = "$" + ((StakeStats)_statDetails).SmallBlind + " / $" +
								((StakeStats)_statDetails).BigBlind;
							formTitle += "Stake Stats (" + value + ")";
						}
						break;
					case OLVBaseObject.OLVDataType.Opponents:
						if (_statDetails != null)
						{
							var value = ((OpponentStats)_statDetails).OpponentName;
							formTitle += "Opposition Stats (" + value + ")";
						}
						break;
					case OLVBaseObject.OLVDataType.Tournaments:
						if (_statDetails != null)
						{
							// Only the date part of Finish appears, in the current culture's long
							// date format.
							var value = ((TournamentPlayer)_statDetails).Finish.ToLongDateString();
							formTitle += "Tournament Stats (" + value + ")";
						}
						break;
					default:
						break;
				}
			}

			this.Text = formTitle;
		}

		/// <summary>
		/// Placeholder until InitLuckometer replaces it before starting the timer. The tick handler
		/// reads it as the final needle position.
		/// </summary>
		int luckValue = 35;
		/// <summary>
		/// Returns BaseLuckScore plus LuckMultiplier times the gap between the actual and expected
		/// hand-weighted average luck. Averages of 2.0 actual and 1.8 expected give 50 + 0.2 * 15 =
		/// 53.
		/// </summary>
		private int CalculateLuckValue()
		{
			int luck = 0;

			// the groups have to be specific: A-A has to be the highest ranking and should count for 100%,
			// while each successively lower should count less (unless they total almost 100%)

			// The number of hands the expected and actual have been dealt (should be identical)
			double expectedTotalHands = 0, actualTotalHands = 0;
			// The expected total luck (for the actual number of hands that have been dealt)
			double expectedTotalLuck = 0, actualTotalLuck = 0;
			foreach (var group in _mySklanskyGroups)
			{
				expectedTotalHands += group.NumHands;
				expectedTotalLuck += group.LuckScore * group.NumHands;
			}

			foreach (var stats in _mySklanskyStats)
			{
				actualTotalHands += stats.NumHands;
				actualTotalLuck += stats.NumHands * stats.LuckScore;
			}

			// this is a weighted average (adjusting for number of hands)
			// adjusting for base expectation (50) and the multiplier
			var weightedLuck = actualTotalHands > 0 ? actualTotalLuck / actualTotalHands
				: expectedTotalLuck / expectedTotalHands;
			// An empty or all-zero actual collection uses the expected average, giving
			// BaseLuckScore. Convert.ToInt32 rounds halves to even, so 52.5 gives
			// 52. A gap beyond about ±3.33 puts the result outside the gauge's 0 to 100 range.
			var expectedLuck = expectedTotalLuck / expectedTotalHands;

			// calculate the luck value and convert it to an int
			// it is only int for the aquacontrol - better to have smoother gradation
			luck = Convert.ToInt32(BaseLuckScore + ((weightedLuck - expectedLuck) * LuckMultiplier));

			return luck;
		}

		/// <summary>
		/// The designer leaves MinValue and MaxValue at 0, so the range is set here before any
		/// value is assigned.
		/// </summary>
		private void InitLuckometer()
		{
			luckometer.MaxValue = 100;
			luckometer.MinValue = 0;
			
			// Tag must be reset before Start, because each tick unboxes it as the step counter.
			animationTimer.Tag = 0;
			luckometer.Value = 0;

			//calculate the luckvalue
			luckValue = CalculateLuckValue();

			animationTimer.Interval = AnimationSpeed;
			animationTimer.Start();
		}

		/// <summary>
		/// Each slice is a group's share of totalHands in percent, so 30 hands of 600 give a 5.0
		/// slice. A totalHands of 0 gives non-finite slice values.
		/// </summary>
		private GraphPane AddNewPieChart(string detailsString, HandsDistStatsType statType,
			double totalHands)
		{
			// add the pane to the chart
			var _myPane = new GraphPane
			{
				Title = { Text = "Starting Hands - " + detailsString, FontSpec = { Size = 30 } }
			};

			if (statType == HandsDistStatsType.Actual)
				_myPane.Tag = "Actual Frequency Of Starting Hands";
			else if (statType == HandsDistStatsType.Expected)
				_myPane.Tag = "Expected Frequency Of Starting Hands";

			_myPane.Fill = new Fill(SystemColors.Control);
			_myPane.Chart.Fill = new Fill(SystemColors.Control);

			// hide the legend
			_myPane.Legend.Position = LegendPos.Top;
			_myPane.Legend.IsVisible = false;

			// hide the border
			_myPane.Border.IsVisible = false;
			_myPane.Border.Width = 0.0f;

			// stats to add to the pie chart
			PointPairList plist = new PointPairList();
			
			// number of pie pieces that have been added to the chart
			int numAdded = 0;

			double freqHand;
			PieItem curve;

			if (statType == HandsDistStatsType.Expected)
			{
				#region Expected Handling

				// Get the stats we need to add
				foreach (var sklanskyGroup in _mySklanskyGroups)
				{
					freqHand = Convert.ToDouble(sklanskyGroup.NumHands) / totalHands * 100;

					// numAdded indexes itemColours, so slices take colours in collection order.
					curve = _myPane.AddPieSlice(freqHand, itemColours[numAdded], 0,
						"Group " + sklanskyGroup.Name);
					curve.Tag = "Group " + sklanskyGroup.Name;
					curve.LabelType = PieLabelType.Name_Percent;
					curve.LabelDetail.IsClippedToChartRect = false;
					curve.LabelDetail.ZOrder = ZOrder.A_InFront;
					curve.LabelDetail.FontSpec = new FontSpec("Arial", 14.0f, Color.Black, false,
						false, false);

					numAdded++;
				}

				#endregion
			}
			else if (statType == HandsDistStatsType.Actual)
			{
				#region Actual Handling

				// Get the stats we need to add
				foreach (var sklanskyGroup in _mySklanskyStats)
				{
					freqHand = Convert.ToDouble(sklanskyGroup.NumHands) / totalHands * 100;

					curve = _myPane.AddPieSlice(freqHand, itemColours[numAdded], 0,
						"Group " + sklanskyGroup.Name);
					curve.Tag = "Group " + sklanskyGroup.Name;
					curve.LabelType = PieLabelType.Name_Percent;
					curve.LabelDetail.IsClippedToChartRect = false;
					curve.LabelDetail.ZOrder = ZOrder.A_InFront;
					curve.LabelDetail.FontSpec = new FontSpec("Arial", 14.0f, Color.Black, false,
						false, false);

					numAdded++;
				}
				#endregion
			}

			return _myPane;
		}

		/// <summary>
		/// Rebuilds the chart from scratch as two pies in one master pane, with the expected pane
		/// added first and each pie scaled to its own total.
		/// </summary>
		private void LoadPieChart()
		{
			//remove all panes in the master chart
			zgHandDists.MasterPane.PaneList.Clear();

			// We have to adjust the margin of a MasterPane in order to do this
			zgHandDists.MasterPane.Margin.All = 5f;
			
			// We adjust the InnerPaneGap so that a single pie chart will be centered
			zgHandDists.MasterPane.InnerPaneGap = 5f;

			// hide the border
			zgHandDists.MasterPane.Border.IsVisible = false;

			zgHandDists.MasterPane.Fill = new Fill(Color.Transparent);

			// hide the legend
			zgHandDists.MasterPane.Legend.IsVisible = false;
			zgHandDists.MasterPane.Legend.Position = LegendPos.TopCenter;
			// do this when the inner panes have a legend or margin so that all
			// entries are visible?
			zgHandDists.MasterPane.IsUniformLegendEntries = true;

			double ex_handsPlayed = 0;
			foreach (var group in this._mySklanskyGroups)
			{
				ex_handsPlayed += group.NumHands;
			}

			double act_handsPlayed = 0;
			foreach (var group in this._mySklanskyStats)
			{
				act_handsPlayed += group.NumHands;
			}

			var expPane = AddNewPieChart("Expected", HandsDistStatsType.Expected, ex_handsPlayed);
			var actPane = AddNewPieChart("Actual", HandsDistStatsType.Actual, act_handsPlayed);

			zgHandDists.MasterPane.Add(expPane);
			zgHandDists.MasterPane.Add(actPane);

			// SetLayout and AxisChange need a Graphics for measuring, and the using block disposes
			// it.
			using (Graphics g = zgHandDists.CreateGraphics())
			{
				zgHandDists.MasterPane.SetLayout(g, PaneLayout.ExplicitCol12);
				zgHandDists.MasterPane.AxisChange(g);
			}
		}

		/// <summary>
		/// Expected bars are scaled to the actual hand total, so both series compare counts over
		/// the same number of hands.
		/// </summary>
		private void LoadBarChart()
		{
			// remove the other panes
			zgHandDists.MasterPane.PaneList.Clear();

			// hide the legend
			zgHandDists.MasterPane.Legend.IsVisible = false;

			#region Add pane

			// add the pane to the chart
			GraphPane _myPane = new GraphPane();
			_myPane.Tag = "Frequency Of Starting Hands";
			// Sizing the new pane to the master pane lets the single bar pane fill the control.
			_myPane.Rect = zgHandDists.MasterPane.Rect;

			//set the title of the chart
			_myPane.Title.Text = "Starting Hands";
			_myPane.Title.FontSpec.Size = 30;

			// hide the border
			_myPane.Border.IsVisible = false;

			// Set the XAxis and YAxis titles
			_myPane.XAxis.Title.Text = "Sklansky Group";
			_myPane.YAxis.Title.Text = "Frequency";

			_myPane.Fill = new Fill(SystemColors.Control);
			_myPane.Chart.Fill = new Fill(SystemColors.Control);

			#endregion

			// used to get the total number of hands that were done
			
			double ex_handsPlayed = 0;
			foreach (var sklanskyGroup in this._mySklanskyGroups)
			{
				ex_handsPlayed += sklanskyGroup.NumHands;
			}

			// Actual number of hands played
			double act_handsPlayed = 0;
			foreach (var handsStat in this._mySklanskyStats)
			{
				act_handsPlayed += handsStat.NumHands;
			}

			// Expected numbers
			PointPairList plist1 = new PointPairList();
			foreach (var handsStat in this._mySklanskyGroups)
			{
				// Expected count = actual total / expected total * group count, so 600 actual and
				// 1200 expected hands with 60 in the group give 30. Both series use the group
				// Number as X, so bars pair up only when the collections share Number values.
				plist1.Add((double)handsStat.Number, (act_handsPlayed / ex_handsPlayed)
					* (double)handsStat.NumHands, "Group " + handsStat.Name + " (Expected)");
			}

			// Actual Numbers
			PointPairList plist2 = new PointPairList();
			foreach (var handsStat in this._mySklanskyStats)
			{
				plist2.Add((double)handsStat.Number, (double)handsStat.NumHands, "Group " +
					handsStat.Name + " (Actual)");
			}

			// create the bar item and add it
			BarItem bar1 = _myPane.AddBar("Expected", plist1, Color.Blue);
			BarItem bar2 = _myPane.AddBar("Actual", plist2, Color.Red);

			// Filling from the colour to white at 90 degrees gives each bar a vertical gradient.
			bar1.Bar.Fill = new Fill(Color.Blue, Color.White, 90.0f);
			bar2.Bar.Fill = new Fill(Color.Red, Color.White, 90.0f);

			// show the bar border
			bar1.Bar.Border.IsVisible = true;
			bar2.Bar.Border.IsVisible = true;

			zgHandDists.MasterPane.Add(_myPane);

			//re-draw the chart
			zgHandDists.AxisChange();
			zgHandDists.PerformLayout();
			zgHandDists.Invalidate();
		}

		#endregion
	}
}
