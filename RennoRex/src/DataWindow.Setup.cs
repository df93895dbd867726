/*
 * Sets up the DataWindow dock panel. The constructor hooks its checkboxes, radio buttons, graph
 * and list views to their handlers, turns on cell formatting, and installs column converters for
 * rake, blinds, bounties, positions and notes icons. Setting Options stores them and rebuilds the
 * data filters on the UI thread. Sorting by hole cards is done by the collection itself, with
 * cancelSorting guarding against the list's own re-sort. Double-clicking a notes cell opens a
 * NotesEditor and, on OK, updates that row's HasNotes flag, keeping session and tournament rows
 * for the same session in step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Tracker.BLL;
using ZedGraph;
using System.Diagnostics;
using System.Reflection;
using GUIComponents;
using WeifenLuo.WinFormsUI.Docking;


namespace RennoRex {
	public partial class DataWindow : DockContent {

		#region SetUp work

		/// <summary>
		/// Makes the window borderless and removes the tab-page context menu, then wires every
		/// handler before the lists are configured, so no control change is missed once data
		/// arrives.
		/// </summary>
		public DataWindow() {
			InitializeComponent();
			this.FormBorderStyle = FormBorderStyle.None;
			this.TabPageContextMenu = null;


			//Hook data group controls to change events
			chkExcludeRake.CheckedChanged += chkExcludeRake_CheckedChanged;
			chkWOSDProfit.CheckedChanged += chkWOSDProfit_CheckedChanged;
			chkTournyProfit.CheckedChanged += chkTournyProfit_CheckedChanged;
			chkWSDProfit.CheckedChanged += chkWSDProfit_CheckedChanged;
			chkTotalProfit.CheckedChanged += chkTotalProfit_CheckedChanged;

			rbHandsPlayed.CheckedChanged += rbHandsPlayed_CheckedChanged;
			rbTime.CheckedChanged += rbTime_CheckedChanged;
			rbBBProfit.CheckedChanged += rbBBProfit_CheckedChanged;
			rbProfit.CheckedChanged += rbProfit_CheckedChanged;

			graphWinnings.ContextMenuBuilder +=
				graphWinnings_ContextMenuBuilder;
			graphWinnings.PointValueEvent +=
				graphWinnings_PointValueEvent;

			rbStandardGrouping.CheckedChanged += rbStandardGrouping_CheckedChanged;
			rbSklanskyGrouping.CheckedChanged += rbSklanskyGrouping_CheckedChanged;

			olvHands.SelectedIndexChanged += olvHands_SelectedIndexChanged;

			rbPositionType.CheckedChanged += rbPositionType_CheckedChanged;
			rbPosition.CheckedChanged += rbPosition_CheckedChanged;
			olvPositions.SelectedIndexChanged += olvPositions_SelectedIndexChanged;

			olvSessions.SelectedIndexChanged += olvSessions_SelectedIndexChanged;
			olvSessions.MouseDoubleClick += olvSessions_MouseDoubleClick;
			olvStakes.SelectedIndexChanged += olvStakes_SelectedIndexChanged;

			olvSites.SelectedIndexChanged += olvSites_SelectedIndexChanged;
			olvSites.MouseDoubleClick += olvSites_MouseDoubleClick;

			txtPlayerNotes.Leave += txtPlayerNotes_Leave;
			olvTournaments.SelectedIndexChanged += olvTournaments_SelectedIndexChanged;
			olvTournaments.MouseDoubleClick += olvTournaments_MouseDoubleClick;

			olvOpponents.SelectedIndexChanged += olvOpponents_SelectedIndexChanged;
			olvOpponents.MouseDoubleClick += olvOpponents_MouseDoubleClick;

			InitialiseOLVSettings();

			// ObjectListView raises FormatCell only when UseCellFormatEvents is true, so the
			// profit colouring handlers below depend on these lines.
			olvHands.UseCellFormatEvents = true;
			olvPositions.UseCellFormatEvents = true;
			olvStakes.UseCellFormatEvents = true;

			olvSessions.UseCellFormatEvents = true;
			olvSites.UseCellFormatEvents = true;
			olvOpponents.UseCellFormatEvents = true;

			// Starts false so the first header click sorts normally; olvHands_BeforeSorting raises
			// it only while it rebuilds the list itself.
			cancelSorting = false;
			#region Sort out rake
			// A positive rake shows as currency with two decimals and group separators in the
			// current culture, e.g. 1234.5 gives "$1,234.50". Zero or negative shows "-". The cast
			// throws if the aspect is not a decimal.
			olvColRake.AspectToStringConverter = delegate(object x) {
				decimal amount = (decimal)x;
				if (amount > 0) return "$" + amount.ToString("n2");
				else return "-";
			};
			olvColPosRake.AspectToStringConverter = delegate(object x) {
				decimal amount = (decimal)x;
				if (amount > 0) return "$" + amount.ToString("n2");
				else return "-";
			};
			olvColSessionRake.AspectToStringConverter = delegate(object x) {
				decimal amount = (decimal)x;
				if (amount > 0) return "$" + amount.ToString("n2");
				else return "-";
			};
			olvColStakesRake.AspectToStringConverter = delegate(object x) {
				decimal amount = (decimal)x;
				if (amount > 0) return "$" + amount.ToString("n2");
				else return "-";
			};
			olvColSiteRake.AspectToStringConverter = delegate(object x) {
				decimal amount = (decimal)x;
				if (amount > 0) return "$" + amount.ToString("n2");
				else return "-";
			};
			olvColOppRake.AspectToStringConverter = delegate(object x) {
				decimal amount = (decimal)x;
				if (amount > 0) return "$" + amount.ToString("n2");
				else return "-";
			};
			#endregion
			#region Sort out session SB/BB
			// A negative blind value is treated as not recorded and shows "n/a"; otherwise it is
			// shown to two decimals, e.g. 0.25 gives "0.25".
			olvColSessionBB.AspectToStringConverter = delegate(object x) {
				decimal amount = (decimal)x;
				if (amount < 0) return "n/a";
				return amount.ToString("n2");
			};

			olvColSessionSB.AspectToStringConverter = delegate(object x) {
				decimal amount = (decimal)x;
				if (amount < 0) return "n/a";
				return amount.ToString("n2");
			};
			#endregion

			#region Sort out tournament bounties
			// A null bounty shows blank. Otherwise the count and amount are combined, e.g. 3
			// bounties worth 15 give "3 ($15.00)".
			olvColTournyBounties.AspectToStringConverter = delegate(object x) {
				BountyObject totalBounty = (BountyObject)x;
				if (totalBounty != null) {
					return totalBounty.NumBounties.ToString() + " ($" +
						totalBounty.BountyCollected.ToString("n2") + ")";
				}
				else return "";
			};
			#endregion

			// Reads rbPosition each time a cell is drawn. When it is checked, the raw int is
			// shown. Otherwise the int is cast to Positions.PosType and shown as that type's name,
			// so the same stored value displays differently depending on the radio button.
			olvColPosition.AspectToStringConverter = delegate(object x) {
				int result = (int)x;
				if (rbPosition.Checked) return result.ToString();
				else return Positions.ConvertPosTypeToString((Positions.PosType)result);
			};
			olvHands.FormatCell += olvHoleCardsProfit_FormatCell;
			olvPositions.FormatCell += olvPositions_FormatCell;
			olvStakes.FormatCell += olvStakes_FormatCell;

			olvSessions.FormatCell += olvSessions_FormatCell;
			olvSites.FormatCell += olvSites_FormatCell;
			olvTournaments.FormatCell += olvTournaments_FormatCell;

			olvOpponents.FormatCell += olvOpponents_FormatCell;
			// Each notes column uses the row's HasNotes flag as its aspect and blanks its text, so
			// only the icon is seen. The image getter returns the "Notes" image from miniIcons
			// when notes exist and an empty string when they do not. This pattern repeats for
			// opponents, sessions, sites and tournaments.
			olvColOppNotes.AspectGetter = delegate(object x) {
				return ((OpponentStats)x).HasNotes;
			};

			olvColOppNotes.AspectToStringConverter = delegate(object x) {
				return string.Empty;
			};
			olvColOppNotes.ImageGetter = delegate(object x) {
				if (((OpponentStats)x).HasNotes) return miniIcons.Images["Notes"];
				else return "";
			};

			olvColSessionNotes.AspectGetter = delegate(object x) {
				return ((SessionStats)x).HasNotes;
			};

			olvColSessionNotes.AspectToStringConverter = delegate(object x) {
				return string.Empty;
			};
			olvColSessionNotes.ImageGetter = delegate(object x) {
				if (((SessionStats)x).HasNotes) return miniIcons.Images["Notes"];
				else return "";
			};

			olvColSiteNotes.AspectGetter = delegate(object x) {
				return ((SiteStats)x).HasNotes;
			};

			olvColSiteNotes.AspectToStringConverter = delegate(object x) {
				return string.Empty;
			};
			olvColSiteNotes.ImageGetter = delegate(object x) {
				if (((SiteStats)x).HasNotes) return miniIcons.Images["Notes"];
				else return "";
			};

			olvColTournyNotes.AspectGetter = delegate(object x) {
				return ((TournamentPlayer)x).HasNotes;
			};

			olvColTournyNotes.AspectToStringConverter = delegate(object x) {
				return string.Empty;
			};
			olvColTournyNotes.ImageGetter = delegate(object x) {
				if (((TournamentPlayer)x).HasNotes) return miniIcons.Images["Notes"];
				else return "";
			};

			sgPopup = null;
		}

		#endregion

		#region Process Options

		#region Define Options property
		/// <summary>
		/// The setter stores the value first, because InitialiseDataFilters runs afterwards and
		/// touches controls. When called from a worker thread it marshals through Invoke, which
		/// blocks the caller until the filters are rebuilt.
		/// </summary>
		public Options Options {
			get {
				return myOptions;
			}
			set {
				myOptions = value;
				if (this.InvokeRequired) {
					this.Invoke(new MethodInvoker(delegate() { InitialiseDataFilters(); }));
				}
				else {
					InitialiseDataFilters();
				}
			}
		}
		#endregion
		#endregion

		#region Sorting Events
		/// <summary>
		/// While cancelSorting is true, every sort request is cancelled. This is how the BuildList
		/// call below avoids starting another sort pass. Only the hands column is sorted by hand
		/// here; any other column is left to the list's default sorting.
		/// </summary>
		private void olvHands_BeforeSorting(object sender, BeforeSortingEventArgs e) {
			if (cancelSorting) {
				e.Canceled = true;
				return;
			}
			// A null ColumnToSort skips custom sorting, so the list's own handling applies.
			if ((e.ColumnToSort != null) && (e.ColumnToSort.Index == olvColHands.Index)) {
				System.ComponentModel.ListSortDirection sortDirection;

				//We need a separate object to track sort orders since triggering our own sort event cycles through the ascending/descending orders so we cant tell reliably what the order should be
				if (e.SortOrder == System.Windows.Forms.SortOrder.Ascending) sortDirection = System.ComponentModel.ListSortDirection.Ascending;
				else sortDirection = System.ComponentModel.ListSortDirection.Descending;

				((HoleCardsStatsCollection)olvHands.Objects).SortByHoleCards(sortDirection);

				//now we need to cancel the eveit that is about to occur and manually trigger it again to avoid duplicate handling
				cancelSorting = true;
				// The collection has already been reordered, so the list is rebuilt from it while
				// keeping its state. Handled marks the sort as done, and the flag is lowered
				// afterwards so that later header clicks sort again.
				olvHands.BuildList(true);
				e.Handled = true;
				cancelSorting = false;
			}
		}
		#endregion
		#region Mouse events for Type Editor controls

		/// <summary>
		/// GetItemAt also returns the column under the pointer, and only a double-click on the
		/// notes cell opens the editor. Session notes are keyed by SessionID.
		/// </summary>
		private void olvSessions_MouseDoubleClick(object sender, MouseEventArgs e) {
			OLVColumn lvc;
			OLVListItem item = (OLVListItem)olvSessions.GetItemAt(e.X, e.Y, out lvc);
			if (item != null && item.RowObject != null) {
				SessionStats cStat = (SessionStats)item.RowObject;

				if (lvc == olvColSessionNotes) {
					NotesEditor editor = new NotesEditor(NotesEditor.NotesType.Session, cStat.SessionID);
					if (editor.ShowDialog() == DialogResult.OK) {
						// On OK the flag is taken from the editor's NotesExist, not assumed true,
						// so deleting all notes clears the icon.
						cStat.HasNotes = editor.NotesExist;
						olvSessions.RefreshObject(cStat);
						// A tournament row shares its session's notes, so its flag and icon are
						// updated too; a session with no tournament returns null and is skipped.
						TournamentPlayer player = myTournamentPlayerCollection.FindBySession(cStat.SessionID);
						if (player != null) {
							player.HasNotes = cStat.HasNotes;
							olvTournaments.RefreshObject(player);
						}
					}
				}
			}
		}


		/// <summary>
		/// Opponent notes use the Player notes type keyed by OpponentID. No other list shows them,
		/// so only this row is refreshed.
		/// </summary>
		private void olvOpponents_MouseDoubleClick(object sender, MouseEventArgs e) {
			OLVColumn lvc;
			OLVListItem item = (OLVListItem)olvOpponents.GetItemAt(e.X, e.Y, out lvc);
			if (item != null && item.RowObject != null) {
				OpponentStats cStat = (OpponentStats)item.RowObject;

				if (lvc == olvColOppNotes) {
					NotesEditor editor = new NotesEditor(NotesEditor.NotesType.Player, cStat.OpponentID);
					if (editor.ShowDialog() == DialogResult.OK) {
						cStat.HasNotes = editor.NotesExist;
						olvOpponents.RefreshObject(cStat);
					}
				}
			}
		}
		/// <summary>
		/// Site notes are keyed by SiteID and only the site row is refreshed.
		/// </summary>
		private void olvSites_MouseDoubleClick(object sender, MouseEventArgs e) {
			OLVColumn lvc;
			OLVListItem item = (OLVListItem)olvSites.GetItemAt(e.X, e.Y, out lvc);
			if (item != null && item.RowObject != null) {
				SiteStats cStat = (SiteStats)item.RowObject;
				if (lvc == olvColSiteNotes) {
					NotesEditor editor = new NotesEditor(NotesEditor.NotesType.Site, cStat.SiteID);
					if (editor.ShowDialog() == DialogResult.OK) {
						cStat.HasNotes = editor.NotesExist;
						olvSites.RefreshObject(cStat);
					}
				}
			}
		}

		/// <summary>
		/// Tournament notes are stored as Session notes under the player's SessionID. After OK, the
		/// matching session row found by mySessionStats.Find is updated too, if there is one,
		/// mirroring olvSessions_MouseDoubleClick.
		/// </summary>
		private void olvTournaments_MouseDoubleClick(object sender, MouseEventArgs e) {
			OLVColumn lvc;
			OLVListItem item = (OLVListItem)olvTournaments.GetItemAt(e.X, e.Y, out lvc);
			if (item != null && item.RowObject != null) {
				TournamentPlayer player = (TournamentPlayer)item.RowObject;

				if (lvc == olvColTournyNotes) {
					NotesEditor editor = new NotesEditor(NotesEditor.NotesType.Session, player.SessionID);
					if (editor.ShowDialog() == DialogResult.OK) {
						player.HasNotes = editor.NotesExist;
						olvTournaments.RefreshObject(player);
						SessionStats cSession = mySessionStats.Find(player.SessionID);
						if (cSession != null) {
							cSession.HasNotes = player.HasNotes;
							olvSessions.RefreshObject(cSession);
						}
					}
				}
			}
		}
		#endregion

		#region Format events
		/// <summary>
		/// Colours each profit-type column by the sign of its own stat: above zero green, below
		/// zero red, exactly zero black. Black is set explicitly for zero, and columns not listed
		/// keep their default colour. For example, a BBProfit of -2.5 makes the BB profit cell red.
		/// </summary>
		private void olvHoleCardsProfit_FormatCell(object sender, FormatCellEventArgs e) {
			HoleCardsStats cStat;
			if (e.ColumnIndex == olvColProfit.Index) {
				cStat = (HoleCardsStats)e.Model;
				if (cStat.CashProfit > 0) e.SubItem.ForeColor = Color.Green;
				else if (cStat.CashProfit < 0) e.SubItem.ForeColor = Color.Red;
				else e.SubItem.ForeColor = Color.Black;
			}
			else if (e.ColumnIndex == olvColBBProfit.Index) {
				cStat = (HoleCardsStats)e.Model;
				if (cStat.BBProfit > 0) e.SubItem.ForeColor = Color.Green;
				else if (cStat.BBProfit < 0) e.SubItem.ForeColor = Color.Red;
				else e.SubItem.ForeColor = Color.Black;
			}
			else if (e.ColumnIndex == olvColChipProfit.Index) {
				cStat = (HoleCardsStats)e.Model;
				if (cStat.ChipProfit > 0) e.SubItem.ForeColor = Color.Green;
				else if (cStat.ChipProfit < 0) e.SubItem.ForeColor = Color.Red;
				else e.SubItem.ForeColor = Color.Black;
			}
			else if (e.ColumnIndex == olvColWSDCash.Index) {
				cStat = (HoleCardsStats)e.Model;
				if (cStat.WSDCashProfit > 0) e.SubItem.ForeColor = Color.Green;
				else if (cStat.WSDCashProfit < 0) e.SubItem.ForeColor = Color.Red;
				else e.SubItem.ForeColor = Color.Black;
			}
			else if (e.ColumnIndex == olvColWSDChip.Index) {
				cStat = (HoleCardsStats)e.Model;
				if (cStat.WSDChipProfit > 0) e.SubItem.ForeColor = Color.Green;
				else if (cStat.WSDChipProfit < 0) e.SubItem.ForeColor = Color.Red;
				else e.SubItem.ForeColor = Color.Black;
			}
			else if (e.ColumnIndex == olvColWOSDCash.Index) {
				cStat = (HoleCardsStats)e.Model;
				if (cStat.WOSDCashProfit > 0) e.SubItem.ForeColor = Color.Green;
				else if (cStat.WOSDCashProfit < 0) e.SubItem.ForeColor = Color.Red;
				else e.SubItem.ForeColor = Color.Black;
			}
			else if (e.ColumnIndex == olvColWOSDChip.Index) {
				cStat = (HoleCardsStats)e.Model;
				if (cStat.WOSDChipProfit > 0) e.SubItem.ForeColor = Color.Green;
				else if (cStat.WOSDChipProfit < 0) e.SubItem.ForeColor = Color.Red;
				else e.SubItem.ForeColor = Color.Black;
			}
		}

		/// <summary>
		/// Applies the same sign-based colouring to session rows: positive green, negative red,
		/// zero black, each column checked against its matching SessionStats property.
		/// </summary>
		private void olvSessions_FormatCell(object sender, FormatCellEventArgs e) {
			SessionStats cStat;
			if (e.ColumnIndex == olvColSessionProfit.Index) {
				cStat = (SessionStats)e.Model;
				if (cStat.CashProfit > 0) e.SubItem.ForeColor = Color.Green;
				else if (cStat.CashProfit < 0) e.SubItem.ForeColor = Color.Red;
				else e.SubItem.ForeColor = Color.Black;
			}
			else if (e.ColumnIndex == olvColSessionBBProfit.Index) {
				cStat = (SessionStats)e.Model;
				if (cStat.BBProfit > 0) e.SubItem.ForeColor = Color.Green;
				else if (cStat.BBProfit < 0) e.SubItem.ForeColor = Color.Red;
				else e.SubItem.ForeColor = Color.Black;
			}
			else if (e.ColumnIndex == olvColSessionChipProfit.Index) {
				cStat = (SessionStats)e.Model;
				if (cStat.ChipProfit > 0) e.SubItem.ForeColor = Color.Green;
				else if (cStat.ChipProfit < 0) e.SubItem.ForeColor = Color.Red;
				else e.SubItem.ForeColor = Color.Black;
			}
			else if (e.ColumnIndex == olvColSessionWSDCash.Index) {
				cStat = (SessionStats)e.Model;
				if (cStat.WSDCashProfit > 0) e.SubItem.ForeColor = Color.Green;
				else if (cStat.WSDCashProfit < 0) e.SubItem.ForeColor = Color.Red;
				else e.SubItem.ForeColor = Color.Black;
			}
			else if (e.ColumnIndex == olvColSessionWSDChip.Index) {
				cStat = (SessionStats)e.Model;
				if (cStat.WSDChipProfit > 0) e.SubItem.ForeColor = Color.Green;
				else if (cStat.WSDChipProfit < 0) e.SubItem.ForeColor = Color.Red;
				else e.SubItem.ForeColor = Color.Black;
			}
			else if (e.ColumnIndex == olvColSessionWOSDCash.Index) {
				cStat = (SessionStats)e.Model;
				if (cStat.WOSDCashProfit > 0) e.SubItem.ForeColor = Color.Green;
				else if (cStat.WOSDCashProfit < 0) e.SubItem.ForeColor = Color.Red;
				else e.SubItem.ForeColor = Color.Black;
			}
			else if (e.ColumnIndex == olvColSessionWOSDChip.Index) {
				cStat = (SessionStats)e.Model;
				if (cStat.WOSDChipProfit > 0) e.SubItem.ForeColor = Color.Green;
				else if (cStat.WOSDChipProfit < 0) e.SubItem.ForeColor = Color.Red;
				else e.SubItem.ForeColor = Color.Black;
			}
		}
		#endregion
	}
}
