using System.Resources;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Tracker.BLL;
using WeifenLuo.WinFormsUI.Docking;
using ZedGraph;

namespace RennoRex
{
    public partial class DataWindow : DockContent
    {
        #region Fields (18) 

        /// <summary>
        /// Display options consulted when the graphs and tables are built.
        /// </summary>
        private Options myOptions;
        /// <summary>
        /// The player whose results every tab shows.
        /// </summary>
        private Player myPlayer;
        private HoleCardsStatsCollection myHoleCardsStats;
        private PositionStatsCollection myPositionStats;
        private SessionStatsCollection mySessionStats;
        private StakeStatsCollection myStakeStats;
        private SiteStatsCollection mySiteStats;
        private HandPlayerCollection myProfitCol;
        private TournamentStats myTournyStats;
        private OpponentStatsCollection myOpponentStats;
        private TournamentPlayerCollection myTournamentPlayerCollection;
        /// <summary>
        /// Set to suppress list sorting while a flag is raised; its readers live elsewhere in the
        /// class.
        /// </summary>
        private bool cancelSorting;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// False while InitialiseDataFilters restores the controls from the options, so the
        /// change handlers neither save nor reload during the restore.
        /// </summary>
        private bool processEventHandlers;

        #endregion Fields 
    }
}
