using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Timers;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Windows.Forms;
using System.Security.Principal;
using System.Security.Permissions;
using System.Management;

using WeifenLuo.WinFormsUI.Docking;
using Tracker.BLL;
using Gios.Pdf;

namespace RennoRex
{
	public class StatsGraphPopup : System.Windows.Forms.Form
	{
		private Tracker.BLL.SessionStatsCollection _statsCol = null;
		private ArrayList _statsList = null;
		Color[] statsColours = { Color.Red, Color.Blue, Color.SeaGreen, Color.Gray, Color.Yellow, Color.Purple, Color.Orange, Color.Black, Color.Brown, Color.Salmon };

		private ZedGraph.ZedGraphControl zgStats;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.GroupBox gbOptions;
		private System.Windows.Forms.RadioButton rbSession;
		private System.Windows.Forms.RadioButton rbCumulative;
		private System.Windows.Forms.Label lblHints;
		
		public StatsGraphPopup()
		{
			InitializeComponent();

			// Checking the radio button here fires its CheckedChanged handler, which draws the
			// graph before the form loads.
			rbCumulative.Checked = true;

			_statsList = new ArrayList();

			lblHints.Text = "Tip :\nYou can select the stats using Ctrl-Click to display multiple stats on a single graph.";
		}

		#region Getter/Setters
		public Tracker.BLL.SessionStatsCollection StatsCol
		{
			set { _statsCol = value; }
			get { return _statsCol; }
		}

		public ArrayList StatsList
		{
			set { _statsList = value; }
			get { return _statsList; }
		}

		private void rbCumulative_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both radio buttons raise an event when the choice changes, so a switch of mode draws
			// the graph twice.
			PopulateGraph();
		}

		private void rbSession_CheckedChanged(object sender, System.EventArgs e)
		{
			PopulateGraph();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void StatsGraphPopup_Load(object sender, System.EventArgs e)
		{
			PopulateGraph();
		}

		public void AddNewStat(StatsGraphCurve newStatsObject)
		{
			// A duplicate stat is ignored and the graph is not redrawn.
			if (!StatAlreadyExists(newStatsObject))
			{
				_statsList.Add(newStatsObject);
				PopulateGraph();
			}
		}

		/// <summary>
		/// Checks to see if a stat has already been added to the graph
		/// </summary>
		/// <param name="newStatsObject"></param>
		/// <returns></returns>
		private bool StatAlreadyExists(StatsGraphCurve newStatsObject)
		{
			bool retVal = false;

			foreach (StatsGraphCurve statGraph in _statsList)
			{
				// Stats are told apart only by StatName, so two curves with the same name but
				// different titles still count as duplicates.
				if (statGraph.StatName == newStatsObject.StatName) retVal = true;
			}

			return retVal;
		}

		/// <summary>
		/// Updates the zedgraph control to show the appropriate graphs 
		/// </summary>
		private void PopulateGraph()
		{
			//this needs to be done for left and right axes (secondary yaxis)
			StatsGraphCurve.StatGraphType leftAxisStatType = StatsGraphCurve.StatGraphType.None;
			StatsGraphCurve.StatGraphType rightAxisStatType = StatsGraphCurve.StatGraphType.None;

			//reset back to just the main plot area
			ZedGraph.GraphPane myPane = InitialiseWinningsGraph();

			if (_statsList != null)
			{
				//if cumulative graphs required
				if (rbCumulative.Checked)
				{
					//create the line plots
					int iColourCounter = 0;

					foreach (Object obj in _statsList)
					{
						StatsGraphCurve statDetail = (StatsGraphCurve)obj;

						//check which y axis we should use (the types of stats plotted have to be consistent for a given axis)
						//default to left axis
						bool useLeftAxis = true;

						//re-initialise
						string graphTitle = statDetail.Title;
						ZedGraph.PointPairList points = new ZedGraph.PointPairList();

						//decide which y-axis the stat should be plotted against (done to ensure that consistent stats are plotted against the same axis)
						if (leftAxisStatType == statDetail.StatType || leftAxisStatType == StatsGraphCurve.StatGraphType.None)
						{
							useLeftAxis = true;
							leftAxisStatType = statDetail.StatType;
						}
						else if (rightAxisStatType == statDetail.StatType || rightAxisStatType == StatsGraphCurve.StatGraphType.None)
						{
							useLeftAxis = false;
							rightAxisStatType = statDetail.StatType;
						}

						int currentHandsCount = 0;
						
						//double for %'s, decimal for $ stats
						double currentPercentCount = 0.0;
						decimal currentProfitCount = 0;

						if (_statsCol != null)
						{
							// Sessions are read from the last index down to 0; the collection
							// holds the newest session first (SESSIONSTATSGET), so the curve runs
							// from oldest to newest.
							for(int i = _statsCol.Count - 1; i >= 0 ; i--)
							{
								SessionStats sessionStats = (SessionStats)(_statsCol[i]);

								//use reflection to get the property we wish to display
								PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(sessionStats);
								// Find ignores case, and the name it returns is then looked up
								// exactly on SessionStats; if no property matches, statProperty is
								// null and the next line throws.
								PropertyDescriptor statProperty = properties.Find(statDetail.StatName, true);
								object statValue = typeof(SessionStats).GetProperty(statProperty.Name).GetValue(sessionStats, null);

								//currentHandsCount respresents the total hands count (used for cumulative handscount and weighted averages of percentage fields)
								currentHandsCount += sessionStats.NumHands;

								// Stats that are neither double nor decimal add no point, although
								// their hands still count towards the x position of later points.
								if (statValue.GetType() == typeof(double))
								{
									// Percentages are weighted by hands so the plotted value is
									// the hand-weighted average so far, e.g. 20% over 100 hands
									// then 40% over 300 hands gives (2000 + 12000) / 400 = 35%.
									currentPercentCount += ((double)statValue * sessionStats.NumHands);
									// If every session so far has zero hands this divides 0.0 by
									// 0, and the point's y value comes out as NaN rather than
									// throwing.
									points.Add((double)currentHandsCount, currentPercentCount / currentHandsCount);
								}
								else if (statValue.GetType() == typeof(decimal))
								{
									// Decimal stats are summed without weighting, so the line
									// shows the running total, such as profit to date.
									currentProfitCount += (decimal)statValue;
									points.Add((double)currentHandsCount, Convert.ToDouble(currentProfitCount));
								}
							}
						}

						// Colours cycle through the ten-entry palette, so the 11th stat reuses
						// red.
						ZedGraph.LineItem newLineCurve = myPane.AddCurve( graphTitle, points, statsColours[iColourCounter % statsColours.Length]);

						//plot onto requested axis
						newLineCurve.IsY2Axis = !useLeftAxis;

						iColourCounter++;
					}

					//set to cumulative versus enumeration
					myPane.XAxis.Type = ZedGraph.AxisType.Linear;
					myPane.XAxis.Title.Text = "Hands Played";

					//set the axis details 
					SetYAxisDetails(myPane, leftAxisStatType, rightAxisStatType);
					//...and turn the scondary axis on if we have a second graph to plot
					myPane.Y2Axis.IsVisible = !(rightAxisStatType == StatsGraphCurve.StatGraphType.None);
				}
				else if (rbSession.Checked)
				{
					//disable the legend since we're doing a bar plot (legend doesn't useful information in this case)
					zgStats.MasterPane.Legend.IsVisible = false;

					myPane.XAxis.Type = ZedGraph.AxisType.Ordinal;

					myPane.XAxis.Title.Text = "Session";

					int iColourCounter = 0;

					foreach (Object obj in _statsList)
					{
						StatsGraphCurve statDetail = (StatsGraphCurve)obj;


						//default to left axis
						bool useLeftAxis = true;

						ZedGraph.PointPairList points = new ZedGraph.PointPairList();

						if (_statsCol != null)
						{
							int iSessionCounter = 0;

							//decide which y-axis the stat should be plotted against (done to ensure that consistent stats are plotted against the same axis)
							if (leftAxisStatType == statDetail.StatType || leftAxisStatType == StatsGraphCurve.StatGraphType.None)
							{
								useLeftAxis = true;
								leftAxisStatType = statDetail.StatType;
							}
							else if (rightAxisStatType == statDetail.StatType || rightAxisStatType == StatsGraphCurve.StatGraphType.None)
							{
								useLeftAxis = false;
								rightAxisStatType = statDetail.StatType;
							}

							for(int i = _statsCol.Count - 1; i >= 0 ; i--)
							{
								SessionStats sessionStats = (SessionStats)(_statsCol[i]);

								//use reflection to get the property we wish to display
								PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(sessionStats);
								PropertyDescriptor statProperty = properties.Find(statDetail.StatName, true);
								object statValue = typeof(SessionStats).GetProperty(statProperty.Name).GetValue(sessionStats, null);

								//may be double or decimal
								if (statValue.GetType() == typeof(double))
									points.Add((double)iSessionCounter + 1, (double)statValue);
								else if (statValue.GetType() == typeof(decimal))
									points.Add((double)iSessionCounter + 1, Convert.ToDouble(statValue));

								iSessionCounter++;
							}
						}

						ZedGraph.BarItem newBarCurve = myPane.AddBar( statDetail.Title, points, statsColours[iColourCounter % statsColours.Length]);
						// The bar fades from the stat colour to white at an angle of 90 degrees.
						newBarCurve.Bar.Fill = new ZedGraph.Fill(statsColours[iColourCounter % statsColours.Length], Color.White, 90);
						newBarCurve.Bar.Border.IsVisible = true;

						//plot onto requested axis
						newBarCurve.IsY2Axis = !useLeftAxis;

						iColourCounter++;
					}

					//add pane to master (otherwise can't be displayed)
					zgStats.MasterPane.Add(myPane);

					SetYAxisDetails(myPane, leftAxisStatType, rightAxisStatType);
					//...and turn the scondary axis on if we have a second graph to plot
					myPane.Y2Axis.IsVisible = !(rightAxisStatType == StatsGraphCurve.StatGraphType.None);
				}
			}

			//use the newly modified graph pane
			zgStats.GraphPane = myPane;

			//call this to cover certain changes in axis labels (amongst other things)
			zgStats.AxisChange();

			//update the z-order + refresh
			zgStats.PerformLayout();
			zgStats.Invalidate();
		}

		/// <summary>
		/// Called to set the y-axis labels for primary and secondary axis.
		/// </summary>
		/// <param name="newPane"></param>
		/// <param name="type1"></param>
		/// <param name="type2"></param>
		private void SetYAxisDetails(ZedGraph.GraphPane newPane, StatsGraphCurve.StatGraphType type1, StatsGraphCurve.StatGraphType type2)
		{
			//set axis values accordingly
			switch (type1)
			{
				case StatsGraphCurve.StatGraphType.Percent:
					newPane.YAxis.Title.Text = "Frequency (%)";
					// Percent axes are fixed at 0 to 100 whatever the data holds.
					newPane.YAxis.Scale.Min = 0.0;
					newPane.YAxis.Scale.Max = 100.0;
					break;
				case StatsGraphCurve.StatGraphType.Cash:
					newPane.YAxis.Title.Text = "Profit ($)";
					// Turning MagAuto off stops the scale from showing values in thousands with a
					// multiplier label, so the full amounts are printed with separators.
					newPane.YAxis.Scale.MagAuto = false;
					newPane.YAxis.Scale.Format = "#,#";
					break;
				case StatsGraphCurve.StatGraphType.Chip:
					newPane.YAxis.Title.Text = "Profit (Chips)";
					newPane.YAxis.Scale.MagAuto = false;
					newPane.YAxis.Scale.Format = "#,#";
					break;
				case StatsGraphCurve.StatGraphType.Other:
					newPane.YAxis.Title.Text = "";
					break;
			}

			switch (type2)
			{
				case StatsGraphCurve.StatGraphType.Percent:
					newPane.Y2Axis.Title.Text = "Frequency (%)";
					newPane.Y2Axis.Scale.Min = 0.0;
					newPane.Y2Axis.Scale.Max = 100.0;
					break;
				case StatsGraphCurve.StatGraphType.Cash:
					newPane.Y2Axis.Title.Text = "Profit ($)";
					newPane.Y2Axis.Scale.MagAuto = false;
					newPane.Y2Axis.Scale.Format = "#,#";
					break;
				case StatsGraphCurve.StatGraphType.Chip:
					newPane.Y2Axis.Title.Text = "Profit (Chips)";
					newPane.Y2Axis.Scale.MagAuto = false;
					newPane.Y2Axis.Scale.Format = "#,#";
					break;
				case StatsGraphCurve.StatGraphType.Other:
					newPane.Y2Axis.Title.Text = "";
					break;
			}
		}

		/// <summary>
		/// Initialises the ZedGraph Graph control with default values (graph plot - i.e no curves set up yet)
		/// </summary>
		private ZedGraph.GraphPane InitialiseWinningsGraph()
		{
			ZedGraph.GraphPane retVal = new ZedGraph.GraphPane();

			//Use same rectangle size as previous graph pane for correct display
			retVal.Rect = zgStats.GraphPane.Rect;

			if (_statsList != null)
			{
				if (_statsList.Count > 0)
				{
					// Only a single stat gives the pane a title; with several, the legend
					// identifies the curves.
					if (_statsList.Count == 1)
					{
						retVal.Title.Text = ((StatsGraphCurve)_statsList[0]).Title;
					}
					else
					{
						retVal.Title.Text = "";
					}
				}
			}
			retVal.Legend.Fill.Color = System.Drawing.Color.SeaShell;

			// Fill the pane and the plotting area with a solid, flat color
			retVal.Fill = new ZedGraph.Fill(RennoRex.Constants.GraphBackColour);
			retVal.Chart.Fill = new ZedGraph.Fill(RennoRex.Constants.GraphBackColour);

			return retVal;
		}
		#endregion

		#region Disposing
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion


		#region Windows Form Designer support
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.zgStats = new ZedGraph.ZedGraphControl();
			this.btnClose = new System.Windows.Forms.Button();
			this.gbOptions = new System.Windows.Forms.GroupBox();
			this.rbSession = new System.Windows.Forms.RadioButton();
			this.rbCumulative = new System.Windows.Forms.RadioButton();
			this.lblHints = new System.Windows.Forms.Label();
			this.gbOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// zgStats
			// 
			this.zgStats.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.zgStats.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.zgStats.Location = new System.Drawing.Point(104, 0);
			this.zgStats.Name = "zgStats";
			// 
			// zgStats.ScrollGrace
			// 
			this.zgStats.ScrollGrace = 0;
			// 
			// zgStats.ScrollMaxX
			// 
			this.zgStats.ScrollMaxX = 0;
			// 
			// zgStats.ScrollMaxY
			// 
			this.zgStats.ScrollMaxY = 0;
			// 
			// zgStats.ScrollMaxY2
			// 
			this.zgStats.ScrollMaxY2 = 0;
			// 
			// zgStats.ScrollMinX
			// 
			this.zgStats.ScrollMinX = 0;
			// 
			// zgStats.ScrollMinY
			// 
			this.zgStats.ScrollMinY = 0;
			// 
			// zgStats.ScrollMinY2
			// 
			this.zgStats.ScrollMinY2 = 0;
			this.zgStats.Size = new System.Drawing.Size(487, 330);
			this.zgStats.TabIndex = 0;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(506, 336);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "&Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// gbOptions
			// 
			this.gbOptions.Controls.Add(this.rbSession);
			this.gbOptions.Controls.Add(this.rbCumulative);
			this.gbOptions.Location = new System.Drawing.Point(2, 12);
			this.gbOptions.Name = "gbOptions";
			this.gbOptions.Size = new System.Drawing.Size(99, 109);
			this.gbOptions.TabIndex = 2;
			this.gbOptions.TabStop = false;
			this.gbOptions.Text = "Options";
			// 
			// rbSession
			// 
			this.rbSession.Location = new System.Drawing.Point(7, 58);
			this.rbSession.Name = "rbSession";
			this.rbSession.Size = new System.Drawing.Size(82, 49);
			this.rbSession.TabIndex = 1;
			this.rbSession.TabStop = true;
			this.rbSession.Text = "Session By Session";
			this.rbSession.UseVisualStyleBackColor = true;
			this.rbSession.CheckedChanged += new System.EventHandler(this.rbSession_CheckedChanged);
			// 
			// rbCumulative
			// 
			this.rbCumulative.Location = new System.Drawing.Point(7, 28);
			this.rbCumulative.Name = "rbCumulative";
			this.rbCumulative.Size = new System.Drawing.Size(86, 24);
			this.rbCumulative.TabIndex = 0;
			this.rbCumulative.TabStop = true;
			this.rbCumulative.Text = "Cumulative";
			this.rbCumulative.UseVisualStyleBackColor = true;
			this.rbCumulative.CheckedChanged += new System.EventHandler(this.rbCumulative_CheckedChanged);
			// 
			// lblHints
			// 
			this.lblHints.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.lblHints.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblHints.Location = new System.Drawing.Point(2, 124);
			this.lblHints.Name = "lblHints";
			this.lblHints.Size = new System.Drawing.Size(96, 206);
			this.lblHints.TabIndex = 3;
			this.lblHints.Text = "Tips";
			this.lblHints.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// StatsGraphPopup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(593, 364);
			this.Controls.Add(this.lblHints);
			this.Controls.Add(this.gbOptions);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.zgStats);
			this.Name = "StatsGraphPopup";
			this.Text = "Stats History";
			this.Load += new System.EventHandler(this.StatsGraphPopup_Load);
			this.gbOptions.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
