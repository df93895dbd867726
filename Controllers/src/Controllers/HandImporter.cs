/*
 * Imports poker hand-history and tournament-summary files into the tracker's business objects.
 * PerformImport picks the site and file type from the filename, builds a site-specific parser
 * controller and subscribes one of two handlers to its events; those handlers build the current
 * hand, session, tournament and players in shared fields. Each hand must begin with a
 * TableInformation event, which sets myCurrentHand and may switch sessions. Later betting events
 * update pots and per-round counters, and HandFinished computes the hand's statistics. Hand
 * histories are written in one SaveAllData batch after parsing, tournament-summary handlers save
 * as they go, and ProcessFileImported reports each file's outcome.
 */
using System;
using System.IO;
using System.ComponentModel;
using Tracker.BLL;
using RennoRex;
using PokerHandOdds;

namespace Controllers
{
    /// <summary>
    /// Imports hand history and tournament summary files.
    /// </summary>
    public class HandImporter
    {
        // Data
        private FullTiltController ftController;
        /// <summary>
        /// These parser controllers, with ftController above, hold the parser for the file being
        /// read. PerformImport replaces the matching one for every file, and the handlers set
        /// GameType and CurrencySymbol on it during parsing, so they must stay fields rather than
        /// locals.
        /// </summary>
        private PokerStarsController psController;
        private PokerStarsTournamentController psTournyController;
        private FullTiltTournamentController ftTournyController;

        /// <summary>
        /// Files already recorded, loaded once in the constructor and searched by PerformImport
        /// with a case-insensitive name comparison so that repeats are skipped.
        /// </summary>
        private ProcessedFilesCollection pFiles;

        /// <summary>
        /// Lookup tables loaded once per importer: game types feed the TableInformation handler,
        /// ring types feed ProcessNumPlayers and PostProcessHand, hole-card types feed
        /// UpdateHoleCards and limit types feed ParseLimitType.
        /// </summary>
        private StageTypeCollection myStageTypes = StageTypeCollection.Create();
        private EventTypeCollection myEventTypes = EventTypeCollection.Create();
        private GameTypeCollection myGameTypes = GameTypeCollection.Create();
        private RingTypeCollection myRingTypes = RingTypeCollection.Create();
        private HoleCardsTypeCollection myHoleCardsTypes = HoleCardsTypeCollection.Create();
        private LimitTypeCollection myLimitTypes = LimitTypeCollection.Create();
        /// <summary>
        /// Never null after the constructor; PerformImport reads GenBackupImpFiles from it and
        /// SaveAllData may write FltPlayerID back and save it.
        /// </summary>
        private Options myOptions;
        /// <summary>
        /// Position definitions keyed by player count and position number, read by
        /// SetDealerPosition.
        /// </summary>
        private PositionsCollection myPositions = PositionsCollection.Create();
        /// <summary>
        /// Street of the last event handled. Controller_ProcessUpdate compares it with each event's
        /// stage to clear per-round amounts, bet and card events are tagged with it, and
        /// DealTableCards advances it by one.
        /// </summary>
        private HistoryParserBase.TableStage myStageType = HistoryParserBase.TableStage.PreFlop;
        /// <summary>
        /// Session receiving the hands being parsed; it is replaced when the tournament, game type,
        /// blinds or currency change, and SaveAllData writes it with all its new hands.
        /// </summary>
        private Session mySession;
        /// <summary>
        /// Tournament of the hands or summary being parsed, or null for cash games; the summary
        /// handlers read it without a null check, so TournamentInfo must arrive before them.
        /// </summary>
        private Tournament myTournament;
        /// <summary>
        /// Stage the current tournament hand is counted under, reused while tournament, stage
        /// number and level stay the same.
        /// </summary>
        private TournamentStage myTournamentStage;
        /// <summary>
        /// Game type of the current hand, set on TableInformation and read by UpdatePlayerInfo.
        /// </summary>
        private GameType myGameType;
        /// <summary>
        /// Site of the file or text being parsed, set from the detected site id before any parser
        /// runs.
        /// </summary>
        private Tracker.BLL.Site mySite;
        /// <summary>
        /// Hand being built, set on each TableInformation event; every per-hand handler writes to
        /// it and so depends on that event coming first.
        /// </summary>
        private Hand myCurrentHand;
        /// <summary>
        /// Seat number from the last SetDealerPosition event, used when hole cards are received.
        /// </summary>
        private int myDealerSeat = 0;
        /// <summary>
        /// True while the current hand was found in the database by its identifier; most handlers
        /// then leave it untouched and its history text is not extended. Reset to false for each
        /// new hand.
        /// </summary>
        bool alreadyProcessedHand = false;

        /// <summary>
        /// A null options object is replaced by Options.Create(Constants.DefaultOptionsID).
        /// </summary>
        public HandImporter(Options options)
        {
            if (options != null)
                myOptions = options;
            else
                myOptions = Options.Create(Constants.DefaultOptionsID);
            // Controllers start null and are created per file in PerformImport or per text in
            // PerformImportWithoutSave.
            ftController = null;
            psController = null;
            psTournyController = null;
            ftTournyController = null;
            // The processed-file list is read once here and is not reloaded by this class.
            pFiles = ProcessedFilesCollection.Create();
        }

        /// <summary>
        /// Walks every site and, for each enabled and existing import folder, imports all files
        /// found below it recursively, hand histories first and then tournament summaries.
        /// numHandsImported carries the running hand count across files and sites for the trial
        /// limit. Returns how many files PerformImport reported as imported; progress is reported
        /// per folder as a percentage of that folder's files.
        /// </summary>
        public int PerformAutoImport(BackgroundWorker workerThread, bool isAuthorised, int numTrialHands, ref int numHandsImported)
        {
            bool retVal=false;
            int numFilesImported = 0;

            SiteCollection sCol = SiteCollection.Create();
            // This loop variable hides the mySite field inside the loop; PerformImport sets the
            // field on its own from each filename.
            foreach (Tracker.BLL.Site mySite in sCol)
            {
                // Both the flag and the folder must hold; a missing folder skips the site without
                // any report.
                if (mySite.AutoImport && Directory.Exists(mySite.ImportFolder))
                {
                    int numFilesProcessed = 0;
                    System.Collections.Generic.List<string> files = FileHelper.GetFilesRecursive(mySite.ImportFolder);

                    foreach (string file in files)
                    {
                        // The loop stops when cancellation is pending, or when an unauthorised user
                        // has reached the trial limit.
                        if (workerThread.CancellationPending || (!isAuthorised && numHandsImported >= numTrialHands))
                        {
                            // Leaving here ends only the hand-history folder; the
                            // tournament-summary folder below checks only cancellation, so
                            // summaries are still imported after the trial limit is reached.
                            break;
                        }
                        else
                        {
                            // PerformImport returns false for files already imported or not
                            // recognised, so such files count toward progress but not toward the
                            // result.
                            bool isSuccessfulImport = PerformImport(file, isAuthorised, numTrialHands, ref numHandsImported);
                            retVal = isSuccessfulImport ? true : retVal;
                            if (isSuccessfulImport)
                                numFilesImported++;
                            numFilesProcessed++;
                            string displayVal = numFilesProcessed.ToString() + " of " + files.Count.ToString();
                            // Percentage within this folder, rounded by Convert.ToInt32 to the
                            // nearest even integer on ties: 3 of 8 files gives 37.5, reported as
                            // 38, and 1 of 8 gives 12.5, reported as 12.
                            workerThread.ReportProgress(Convert.ToInt32(((double)numFilesProcessed / (double)files.Count) * 100), displayVal);
                        }
                    }
                }
                // Cancellation during the hand-history folder also stops the site loop before the
                // tournament folder is read.
                if (workerThread.CancellationPending)
                    break;
                // Tournament summaries go through the same PerformImport, which tells the two
                // kinds apart by filename.
                if (mySite.TAutoImport && Directory.Exists(mySite.TImportFolder))
                {
                    int numFilesProcessed = 0;
                    System.Collections.Generic.List<string> tFiles = FileHelper.GetFilesRecursive(mySite.TImportFolder);

                    foreach (string tFile in tFiles)
                    {
                        if (workerThread.CancellationPending)
                        {
                            break;
                        }
                        else
                        {
                            bool isSuccessfulImport = PerformImport(tFile, isAuthorised, numTrialHands, ref numHandsImported);
                            retVal = isSuccessfulImport ? true : retVal;
                            if (isSuccessfulImport)
                                numFilesImported++;
                            numFilesProcessed++;
                            string displayVal = numFilesProcessed.ToString() + " of " + tFiles.Count.ToString();
                            workerThread.ReportProgress(Convert.ToInt32(((double)numFilesProcessed / (double)tFiles.Count) * 100), displayVal);
                        }
                    }
                }
            }
            return numFilesImported;
        }
        /// <summary>
        /// Imports one file. It is skipped when its name matches a recorded file; otherwise the
        /// site and file type come from the filename and the site's parser controller reads it,
        /// firing the handlers below. Returns true only when a known site and type reached a
        /// parser; every path that returns raises ProcessFileImported once, and numHandsImported
        /// grows by the hands this file yielded.
        /// </summary>
        public bool PerformImport(string filename, bool isAuthorised, int numTrialHands, ref int numHandsImported)
        {
            bool retVal = false;
            bool needToSave = false;
            int numHandsThisFile = 0; 

            // Have we already processed this file?
            bool WasAlreadyProcessed = false;
            // The flag is overwritten on every pass, so the break is what keeps a match; names are
            // compared upper-cased, so "a.txt" matches "A.TXT".
            foreach (ProcessedFiles pf in pFiles)
            {
                WasAlreadyProcessed = (pf.Filename.ToUpper() == filename.ToUpper());

                if (WasAlreadyProcessed)
                    break;
            }

            if (!WasAlreadyProcessed)
            {
                Site.FileType theFileType = Site.FileType.Unknown;
                // The file type comes back through the ref argument and stays Unknown when the
                // name is not recognised.
                Site.SiteDefs theSiteID = Site.GetSiteFromFilename(filename, ref theFileType);
                mySite = Tracker.BLL.Site.Create((int)theSiteID);
                // An unknown site or file type falls through to the unknown-file summary and a
                // false result.
                if (mySite != null && theFileType != Site.FileType.Unknown)
                {
                    if (theFileType == Site.FileType.TournamentSummary)
                    {
                        switch (theSiteID)
                        {
                            case Site.SiteDefs.FullTilt:
                                {
                                    // A new controller per file means only this importer's handler
                                    // is subscribed to it.
                                    ftTournyController = new FullTiltTournamentController();
                                    ftTournyController.ProcessUpdate += new TournamentParserBase.UpdateHandler(Controller_TournamentProcessUpdate);
                                    // The count returned by the summary parser is reported as this
                                    // file's hands.
                                    numHandsThisFile = ftTournyController.ParseTournamentFile(filename);
                                    retVal = true;
                                }
                                break;
                            case Site.SiteDefs.PokerStars:
                                {
                                    psTournyController = new PokerStarsTournamentController();
                                    psTournyController.ProcessUpdate += new TournamentParserBase.UpdateHandler(Controller_TournamentProcessUpdate);
                                    numHandsThisFile = psTournyController.ParseTournamentFile(filename);
                                    retVal = true;
                                }
                                break;
                        }
                    }
                    else if (theFileType == Site.FileType.HandHistory)
                    {
                        switch (theSiteID)
                        {
                            case Site.SiteDefs.FullTilt:
                                {
                                    ftController = new FullTiltController();
                                    ftController.ProcessUpdate += new HistoryParserBase.UpdateHandler(Controller_ProcessUpdate);
                                    // The parser gets the authorisation flag, the trial limit and
                                    // the total imported before this file, and returns the count
                                    // that is added to the total below.
                                    numHandsThisFile = ftController.ParseHistoryFile(filename, isAuthorised, numTrialHands, numHandsImported);
                                    retVal = true;
                                }
                                break;
                            case Site.SiteDefs.PokerStars:
                                {
                                    psController = new PokerStarsController();
                                    psController.ProcessUpdate += new HistoryParserBase.UpdateHandler(Controller_ProcessUpdate);
                                    numHandsThisFile = psController.ParseHistoryFile(filename, isAuthorised, numTrialHands, numHandsImported);
                                    retVal = true;
                                }
                                break;
                        }
                    }
                    // Hand histories are saved in one batch after parsing, when a hand was read.
                    // Tournament summaries save as they go in their event handlers.
                    if (theFileType == Site.FileType.HandHistory && mySession != null)
                    {
                        // SaveAllData writes the session, its tournament data and the hands still
                        // marked new.
                        SaveAllData();
                    }
                    // The total grows even when this file pushes it past the trial limit.
                    numHandsImported += numHandsThisFile;

                    ImportSummaryObject newSummary = new ImportSummaryObject();
                    newSummary.Filename = Path.GetFileName(filename);
                    newSummary.NumHands = numHandsThisFile;
                    // Decided on the total after this file: with a limit of 100, 90 hands before
                    // and 15 in this file the total is 105, so an unauthorised import is reported
                    // as NumTrialHandsExceeded even though the hands were already saved above.
                    if (isAuthorised || theFileType == Site.FileType.TournamentSummary || numHandsImported < numTrialHands)
                    {
                        newSummary.Status = ImportSummaryObject.ImportStatusType.Success;
                        newSummary.Details = "Successfully imported.";
                    }
                    else
                    {
                        newSummary.Status = ImportSummaryObject.ImportStatusType.NumTrialHandsExceeded;
                        newSummary.Details = "Exceeded trial import limit.";
                    }
                    if (ProcessFileImported != null)
                        ProcessFileImported(newSummary);

                    // Remember that we've processed this file and backup if applicable 
                    if (theFileType == Site.FileType.TournamentSummary || isAuthorised || numHandsImported < numTrialHands)
                    {
                        ProcessedFiles pf = new ProcessedFiles();
                        pf.Filename = filename;
                        // Local time of the import.
                        pf.ProcessDate = DateTime.Now;
                        pf.Save();

                        if (myOptions != null && myOptions.GenBackupImpFiles)
                        {
                            // Backups go flat into one folder, joined with a backslash and keyed
                            // by file name, and the copy overwrites, so same-named files from
                            // different import folders replace each other there.
                            string destFilename = Constants.GetBackupFilesPath();
                            destFilename = destFilename + "\\" + Path.GetFileName(filename);

                            File.Copy(filename, destFilename, true);
                        }

                    }
                }
                else
                {
                    // Unknown site or file type: nothing is parsed and the method returns false.
                    ImportSummaryObject newSummary = new ImportSummaryObject();
                    newSummary.Filename = Path.GetFileName(filename);
                    newSummary.Status = ImportSummaryObject.ImportStatusType.UnknownSite;
                    newSummary.NumHands = 0;
                    newSummary.Details = "Unknown file type.";
                    if (ProcessFileImported != null)
                        ProcessFileImported(newSummary);
                }
            }
            else
            {
                // Already recorded: nothing is parsed or counted.
                ImportSummaryObject newSummary = new ImportSummaryObject();
                newSummary.Filename = Path.GetFileName(filename);
                newSummary.Status = ImportSummaryObject.ImportStatusType.AlreadyImported;
                newSummary.NumHands = 0;
                newSummary.Details = "File already imported.";
                if (ProcessFileImported != null)
                    ProcessFileImported(newSummary);
            }
            return retVal;
        }

        /// <summary>
        /// This method performs an import of all data that's contained within the given text block. It doesn't save
        /// any data nor check permission levels. 
        /// </summary>
        /// <param name="text">The hand history text</param>
        /// <returns>The generated hand</returns>
        public Hand PerformImportWithoutSave(String text)
        {
            // The site and type come from the text itself; only hand histories are parsed, and
            // tournament summaries or unrecognised text give null.
            Site.FileType theFileType = Site.FileType.Unknown;
            Site.SiteDefs theSiteID = Site.GetSiteFromHandText(text, ref theFileType);
            mySite = Tracker.BLL.Site.Create((int)theSiteID);
            bool thisRetVal = false;
            if (mySite != null && theFileType != Site.FileType.Unknown)
            {
                if (theFileType == Site.FileType.HandHistory)
                {
                    switch (theSiteID)
                    {
                        case Site.SiteDefs.FullTilt:
                            {
                                ftController = new FullTiltController();
                                ftController.ProcessUpdate += new HistoryParserBase.UpdateHandler(Controller_ProcessUpdate);
                                // ParseSingleHand drives Controller_ProcessUpdate as a file does,
                                // so the hand is built in myCurrentHand and the shared session
                                // fields change too. A hand already stored comes back loaded from
                                // the database, and the TableInformation branch can call
                                // SaveAllData when a session from earlier parsing is open and the
                                // new hand's stakes, game type, currency or tournament differ.
                                thisRetVal = ftController.ParseSingleHand(text);
                            }
                            break;
                        case Site.SiteDefs.PokerStars:
                            {
                                psController = new PokerStarsController();
                                psController.ProcessUpdate += new HistoryParserBase.UpdateHandler(Controller_ProcessUpdate);
                                thisRetVal = psController.ParseSingleHand(text);
                            }
                            break;
                    }
                }
            }

            // myCurrentHand is returned only when the parser reported success.
            if (thisRetVal)
                return myCurrentHand;
            else
                return null;
        }

        //---------------------------------------------------------------------------

        private bool Controller_TournamentProcessUpdate(TournamentParserBase.UpdateEvent myEvent, string player, string data)
        {
            // Dispatches one summary event. TournamentInfo must arrive first, since the other
            // cases read myTournament and, for dates and currency, mySession without null checks.
            // Always returns true.
            switch (myEvent)
            {
                case TournamentParserBase.UpdateEvent.TournamentInfo:
                    {
                        // data holds the tournament identifier here.
                        myTournament = Tournament.Create(data);
                        // No stored tournament: a placeholder with zero fee and rake, named "#"
                        // plus the identifier (for example "#12345"), is saved with a new
                        // tournament session so later summary fields have somewhere to go.
                        if (myTournament == null)
                        {
                            // This shouldn't happen, in theory....
                            myTournament = new Tournament();
                            myTournament.EntryFee = 0;
                            myTournament.Rake = 0;
                            myTournament.SummaryLoaded = true;
                            myTournament.Identifier = data;
                            myTournament.Name = "#" + data;
                            myTournament.Save();

                            mySession = new Session();
                            mySession.TournamentID = myTournament.TournamentID;
                            // mySite was set by PerformImport from the filename before parsing
                            // began.
                            mySession.SiteID = mySite.SiteID;
                            mySession.GameTypeID = (int)Site.GameTypes.Tournament;
                            mySession.Save();
                        }
                        else
                        {
                            // A stored tournament, normally created while importing its hand
                            // histories: its players and session are loaded so the summary updates
                            // the same rows.
                            myTournament.PopulatePlayers();

                            // Get the session - should be already filled with hands and players if we've already loaded the
                            // hand history.
                            mySession = Session.CreateByTournament(myTournament.TournamentID);
                            if (mySession != null)
                            {
                                // Populate as we'll be using hands soon
                                mySession.PopulateHands();

                                // Needed so we can figure out who is who
                                mySession.PopulatePlayers();
                            }
                            else
                            {
                                // The exception ends parsing of this summary file and propagates
                                // out of PerformImport.
                                throw new Exception("Couldn't open session from existing tournament.");
                            }
                            // Both branches leave the tournament marked SummaryLoaded and saved.
                            myTournament.SummaryLoaded = true;
                            myTournament.Save();
                        }
                    }
                    break;
                case TournamentParserBase.UpdateEvent.CurrencyInfo:
                    ProcessCurrencyInfo(player, data);
                    break;
                case TournamentParserBase.UpdateEvent.PlayerWinnings:
                    ProcessPlayerWinnings(player, data);
                    break;
                case TournamentParserBase.UpdateEvent.PlayerName:
                    ProcessPlayer(player);
                    break;
                case TournamentParserBase.UpdateEvent.PlayerPosition:
                    ProcessPlayerPosition(player, data);
                    break;
                case TournamentParserBase.UpdateEvent.PlayerPrizePoolPercentage:
                    ProcessPlayerPrizePoolWon(player, data);
                    break;
                case TournamentParserBase.UpdateEvent.StartDate:
                    ProcessStartDate(player, data);
                    break;
                case TournamentParserBase.UpdateEvent.EndDate:
                    ProcessEndDate(player, data);
                    break;
                case TournamentParserBase.UpdateEvent.NumPlayers:
                    ProcessNumPlayers(player, data);
                    break;
                case TournamentParserBase.UpdateEvent.PrizePool:
                    ProcessTotalPrizePool(player, data);
                    break;
                case TournamentParserBase.UpdateEvent.Stake:
                    ProcessStake(player, data);
                    break;
                case TournamentParserBase.UpdateEvent.Rake:
                    ProcessRake(player, data);
                    break;
                case TournamentParserBase.UpdateEvent.Bounty:
                    ProcessBounty(player, data);
                    break;
                case TournamentParserBase.UpdateEvent.FinalPlacement:
                    ProcessFinalPlacement(player, data);
                    break;
                // Other summary events are ignored.
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Handles one hand-history event. historyLine is the raw text line, tableStage the street
        /// the parser is on, and player and data carry the event's values as text. A
        /// TableInformation event opens each hand and must precede the others, which act on
        /// myCurrentHand; every case returns true.
        /// </summary>
        private bool Controller_ProcessUpdate(
            string historyLine, HistoryParserBase.UpdateEvent myEvent, HistoryParserBase.TableStage tableStage, string player, string data)
        {
            // Values filled from the table line; only the TableInformation case uses them.
            DateTime startTime;
            decimal sb, bb;
            string handIdentifier;
            string tournamentIdentifier;
            string tournamentName;
            int limitTypeID;
            Site.GameTypes theGameType;
            decimal entryFee;
            decimal rake;
            decimal bounty;
            int stageNo, levelNo;

            // A change of street clears the per-round amounts before this event is applied,
            // because raises are reduced by BetInThisRound and AmtToCall carries the round's
            // highest bet. The first event of a file has no hand yet and skips this.
            if (myStageType != tableStage && myCurrentHand!=null)
            {
                // Clear data for new round
                myCurrentHand.AmtToCall = 0;
                myCurrentHand.NumRaisesInThisRound = 0;
                myCurrentHand.NumCallsOrRaisesInThisRound = 0;
                foreach (HandPlayer myPlayer in myCurrentHand.Players)
                {
                    myPlayer.BetInThisRound = 0;
                }
                foreach (HandPot myPot in myCurrentHand.Pots)
                {
                    myPot.AmtToCall = 0;
                    foreach (HandPotPlayer myPotPlayer in myPot.Players)
                    {
                       myPotPlayer.BetInThisRound = 0; 
                    }
                }
                
            }
            // Bet and card events of this call are tagged with the parser's stage, not the
            // previous one.
            myStageType = tableStage;

            switch (myEvent)
            {
                case HistoryParserBase.UpdateEvent.TableInformation:
                    {
                        // Defaults stand for anything the site parser does not fill; startTime is
                        // the import time until the table line supplies one.
                        startTime = DateTime.Now;
                        sb = 0;
                        bb = 0;
                        handIdentifier = string.Empty;
                        tournamentIdentifier = string.Empty;
                        tournamentName = string.Empty;
                        limitTypeID = 0;
                        entryFee = 0; rake = 0; bounty = 0; stageNo = 0; levelNo = 0;
                        theGameType = Site.GameTypes.CashGame;

                        // Work out currency first
                        CurrencyType theCurr = RetrieveCurrency(data);
                        // A hand whose currency cannot be found stops the whole file with an
                        // exception.
                        if(theCurr==null)
                            throw new Exception("Couldn't find the currency type for this hand.");

                        // Site dependent stuff now
                        switch ((Site.SiteDefs)mySite.SiteID)
                        {
                            // This site's table line yields no bounty, stage or level, so they
                            // stay 0 and every hand of one of its tournaments is counted under a
                            // single stage.
                            case Site.SiteDefs.FullTilt:
                                {
                                    FullTiltController.ParseTableInfoData(
                                        data, theCurr.Symbol, ref handIdentifier, ref startTime, ref theGameType, ref sb, ref bb,
                                        ref tournamentIdentifier, ref tournamentName, ref entryFee, ref rake);
                                    // The limit type is found by description in the raw line and
                                    // is 0 when none matches.
                                    limitTypeID = ParseLimitType(data);

                                    // Needs to be set so we can parse finish text
                                    ftController.GameType = theGameType;
                                    ftController.CurrencySymbol = theCurr.Symbol;
                                }
                                break;
                            case Site.SiteDefs.PokerStars:
                                {
                                    PokerStarsController.ParseTableInfoData(
                                        data, theCurr.Symbol, ref handIdentifier, ref startTime, ref theGameType, ref sb, ref bb,
                                        ref tournamentIdentifier, ref tournamentName, ref entryFee, ref rake, ref bounty, ref stageNo, ref levelNo);
                                    limitTypeID = ParseLimitType(data);

                                    // Needs to be set so we can parse finish text
                                    psController.GameType = theGameType;
                                    psController.CurrencySymbol = theCurr.Symbol;
                                }
                                break;
                        }

                        // The game type is looked up by the enum's numeric value.
                        myGameType = myGameTypes.Find(Convert.ToInt32(theGameType));

                        bool isNewSession = false;
                        // Has this hand already been imported? Note that this should never happen with the PokerStars database
                        // as they give unique IDs to each hand. Ok - so there's an off-chance that two websites will give the
                        // same ID but with the amount of different currency types in different countries, I don't think that'll happen 
                        // too often (hopefully).
                        myCurrentHand = Hand.CreateByIdentifier(handIdentifier);
                        // A null result means the hand is new; otherwise it is reloaded and marked
                        // as already processed.
                        if (myCurrentHand == null)
                        {
                            // We haven't created this hand, so create new session object (if needed) and set flag to make new one, if
                            // needed.
                            myCurrentHand = new Hand();

                            // Is it new tournament? First check if it's a tournament
                            if (theGameType == Site.GameTypes.Tournament && tournamentIdentifier.Length > 0)
                            {
                                // A new session is started only when the hand belongs to a
                                // different tournament from the one in memory; further hands of
                                // the same tournament reuse the open session.
                                if (myTournament == null || myTournament.Identifier != tournamentIdentifier)
                                {
                                    // :( we need to save the session, or else the hand loses all info about players
                                    if (mySession == null)
                                    {
                                        mySession = new Session();
                                        isNewSession = true;   
                                    }
                                    else
                                    {
                                        // The open session is saved before it is replaced so its
                                        // hands keep their players.
                                        SaveAllData();
                                        mySession = new Session();
                                        isNewSession = true;
                                    }

                                    // Need to fetch the Tournament item
                                    myTournament = Tournament.Create(tournamentIdentifier);
                                    // A tournament already stored, for example from its summary,
                                    // brings back its own session from the database, replacing the
                                    // one just made, and isNewSession is cleared so no new
                                    // Tournament object is built below.
                                    if (myTournament != null)
                                    {
                                        mySession = Session.CreateByTournament(myTournament.TournamentID);
                                        mySession.PopulateHands();
                                        mySession.PopulatePlayers(); // Needed so we can define what players are what in the hand
                                        myTournament.PopulatePlayers();
                                        isNewSession = false;   
                                    }
                                }
                            }
                            else if (mySession == null)
                            {
                                // First cash-game hand seen by this importer.
                                mySession = new Session();
                                isNewSession = true;
                            }
                            else if (mySession.GameTypeID != Convert.ToInt32(theGameType) || mySession.SmallBlind != sb
                                || mySession.BigBlind != bb || mySession.GameTypeID != myGameType.GameTypeID
                                || mySession.CurrencyTypeID != theCurr.CurrencyTypeID)
                            {
                                // Ok - so the stake or ring type has changed. Since a session is a collection of hands over the
                                // same ring type and numbet of players (basically the same player objects), we need to save this
                                // data first and then create a new session with the correct data 
                                SaveAllData();

                                // Reached when game type, blinds or currency differ from the open
                                // session: a session at 0.5/1 followed by a hand at 1/2 is saved
                                // and a new session begun.
                                mySession = new Session();
                                isNewSession = true;
                            }
                            alreadyProcessedHand = false;
                        }
                        else
                        {
                            // We've already got this hand in the database, so tell us to skip from processing the 
                            // rest of the file
                            myCurrentHand.PopulatePlayers();
                            // The stored hand is reloaded with its players, events and pots;
                            // alreadyProcessedHand makes the other handlers skip it, and its
                            // session and tournament become the current ones.
                            myCurrentHand.PopulateEvents();
                            myCurrentHand.PopulatePots();
                            alreadyProcessedHand = true;

                            // Load in the entire session so we have all the data
                            mySession = Session.Create(myCurrentHand.SessionID);
                            mySession.PopulateHands();
                            mySession.PopulatePlayers();

                            // If we have a tournament as well, make sure we load it in and pop the players
                            myTournament = Tournament.Create(mySession.TournamentID);
                            if (myTournament != null)
                                myTournament.PopulatePlayers();

                        }

                        // Both new and reloaded hands join the session's list; SaveAllData skips
                        // hands whose IsNew is false.
                        mySession.Hands.Add(myCurrentHand);

                        if (isNewSession)
                        {
                            mySession.Started = startTime;
                            mySession.GameTypeID = myGameType.GameTypeID;

                            // A new tournament session gets a fresh Tournament from the table
                            // line; prize pool and player count stay null until a summary supplies
                            // them, and a bounty of 0 is stored as null.
                            if (mySession.GameTypeID == (int)Site.GameTypes.Tournament)
                            {
                                // Tournament
                                myTournament = new Tournament();
                                myTournament.Identifier = tournamentIdentifier;
                                myTournament.Name = tournamentName;
                                myTournament.EntryFee = entryFee;
                                myTournament.Rake = rake;
                                myTournament.TotalPrizePool = null;
                                myTournament.NumPlayers = null;
                                myTournament.Started = startTime;
                                myTournament.Ended = startTime;

                                if (bounty > 0)
                                    myTournament.Bounty = bounty;
                                else
                                    myTournament.Bounty = null;

                                mySession.Tournament = myTournament;
                            }
                        }

                        // Reloaded hands do not touch stage counts.
                        if (theGameType == Site.GameTypes.Tournament && !alreadyProcessedHand)
                        {
                            // The stage key is tournament, stage number and level: level 3
                            // followed by level 4 starts a stage with NumHands 1, and a second
                            // level-4 hand raises it to 2.
                            if (myTournamentStage == null ||
                                myTournamentStage.TournamentID != myTournament.TournamentID ||
                                myTournamentStage.StageNo != stageNo ||
                                myTournamentStage.LevelNo != levelNo)
                            {
                                // New stage
                                myTournamentStage = new TournamentStage();
                                // A stage keeps the blinds of its first hand.
                                myTournamentStage.LevelNo = levelNo;
                                myTournamentStage.StageNo = stageNo;
                                myTournamentStage.BigBlind = bb;
                                myTournamentStage.SmallBlind = sb;
                                myTournamentStage.NumHands = 1;
                                myTournament.Stages.Add(myTournamentStage);
                            }
                            else
                            {
                                // Just increment the number of hands, assume SB and BB haven't changed
                                myTournamentStage.NumHands++; 
                            }
                            myCurrentHand.TStage = myTournamentStage;
                        }

                        // Every hand starts pre-flop, whatever street the previous hand ended on.
                        myStageType = HistoryParserBase.TableStage.PreFlop;
                        if (!alreadyProcessedHand)
                        {
                            // Session blinds and currency follow the latest hand, and Ended moves
                            // to each hand's start, so a session spans its first to its last hand.
                            mySession.SiteID = mySite.SiteID;
                            mySession.SmallBlind = sb;
                            mySession.BigBlind = bb;
                            mySession.Ended = startTime;
                            mySession.CurrencyTypeID = theCurr.CurrencyTypeID;

                            if (mySession.GameTypeID == (int)Site.GameTypes.Tournament)
                            {
                                myTournament.Ended = startTime;
                            }

                            myCurrentHand.StartTime = startTime;
                            myCurrentHand.SmallBlind = sb;
                            myCurrentHand.BigBlind = bb;
                            myCurrentHand.Identifier = handIdentifier;
                            myCurrentHand.LimitTypeID = limitTypeID;
                        }
                        break;
                    }

                case HistoryParserBase.UpdateEvent.PlayerInfo:
                    UpdatePlayerInfo(player, data);
                    break;
                case HistoryParserBase.UpdateEvent.BlindsPosted:
                    PostBlinds(player, data, false, false);
                    break;
                case HistoryParserBase.UpdateEvent.BlindsPostedAllIn:
                    PostBlinds(player, data, false, true);
                    break;
                case HistoryParserBase.UpdateEvent.AntePosted:
                    PostBlinds(player, data, true, false);
                    break;
                case HistoryParserBase.UpdateEvent.AntePostedAllIn:
                    PostBlinds(player, data, true, true); 
                    break;
                case HistoryParserBase.UpdateEvent.DealTableCards:
                    DealTableCards(data);
                    break;
                case HistoryParserBase.UpdateEvent.RakeDetails:
                    ProcessRake(data);
                    break;
                case HistoryParserBase.UpdateEvent.ReceiveHoleCards:
                    // Positions are assigned when hole cards arrive, so the seat list from
                    // PlayerInfo events and the dealer seat must already be known; the assignment
                    // repeats for each hole-card line and gives the same result.
                    UpdateHoleCards(player, data, tableStage);
                    SetDealerPosition();
                    break;

                case HistoryParserBase.UpdateEvent.PlayerFold:
                case HistoryParserBase.UpdateEvent.PlayerCheck:
                case HistoryParserBase.UpdateEvent.PlayerBet:
                case HistoryParserBase.UpdateEvent.PlayerBetAllIn:
                case HistoryParserBase.UpdateEvent.PlayerCall:
                case HistoryParserBase.UpdateEvent.PlayerCallAllIn:
                case HistoryParserBase.UpdateEvent.PlayerRaise:
                case HistoryParserBase.UpdateEvent.PlayerRaiseAllIn:
                    UpdatePlayerBets(player, myEvent, data);
                    break;

                case HistoryParserBase.UpdateEvent.SetDealerPosition:
                    // data is the dealer's seat number as text.
                    myDealerSeat = Convert.ToInt32(data);
                    break;
                case HistoryParserBase.UpdateEvent.ReturnBet:
                    ReturnUncalledBet(player, data);
                    break;
                case HistoryParserBase.UpdateEvent.PotWinnings:
                    ProcessWinner(player, data);
                    break;
                case HistoryParserBase.UpdateEvent.HandFinished:
                    // Statistics for the hand are computed once its finish line is seen.
                    PostProcessHand();
                    break;
                case HistoryParserBase.UpdateEvent.TournamentResult:
                    // Placement is parsed from the finish text; a win forces first place.
                    ProcessTournamentResult(player, data, false);
                    break;
                case HistoryParserBase.UpdateEvent.TournamentWin:
                    ProcessTournamentResult(player, data, true);
                    break;
                case HistoryParserBase.UpdateEvent.BountyClaimed:
                    ProcessBountyWin(player, data);
                    break;
                case HistoryParserBase.UpdateEvent.Showdown:
                    ProcessShowdown();
                    break;
                default:
                    break;

            }
            // Each line handed over for a new hand is kept in its history, once even when it
            // raised more than one event.
            if (myCurrentHand != null && !alreadyProcessedHand && !myCurrentHand.HandHistory.HistoryText.EndsWith(historyLine + "\n"))
                myCurrentHand.HandHistory.HistoryText += historyLine + "\n";
            return true;
        }

        /// <summary>
        /// Loads all currency types on each call and returns the one ParseStringForCurrency finds
        /// in the text, or null; TableInformation turns null into an exception while
        /// ProcessCurrencyInfo ignores it.
        /// </summary>
        private CurrencyType RetrieveCurrency(string data)
        {
            CurrencyTypeCollection CurrTypes = CurrencyTypeCollection.Create();
            if (CurrTypes == null)
            {
                throw new Exception("Can't find any Currency objects");
            }

            CurrencyType retVal = CurrTypes.ParseStringForCurrency(data);

            return retVal;
        }
        /// <summary>
        /// Finds the named player in the tournament or adds a new one with the tournament's id; the
        /// new player is not saved here.
        /// </summary>
        private TournamentPlayer CreateTournamentPlayer(string playerName)
        {
            TournamentPlayer retVal = myTournament.Players.Find(playerName);
            if (retVal == null)
            {
                retVal = new TournamentPlayer();
                retVal.PlayerName = playerName;
                retVal.TournamentID = myTournament.TournamentID;
                myTournament.Players.Add(retVal);
            }
            return retVal;
        }
        /// <summary>
        /// Saves tournament players that already have a placement, first linking each to a Player
        /// row, which is created when the name is unknown. playerName is not used. Players whose
        /// place differs from data are handled only while fewer than ten of them have been, and
        /// every player with data's place is handled; for placement 1 that means the first ten
        /// other placed players in collection order plus all players placed first.
        /// </summary>
        private void ProcessFinalPlacement(string playerName, string data)
        {
            int placement = Convert.ToInt32(data);
            int currentPlayers = 0;

            foreach (TournamentPlayer p in myTournament.Players)
            {
                if (p.Placed.HasValue)
                {
                    if (currentPlayers < 10 || p.Placed.Value == placement)
                    {
                        Player myPlayer = Player.Create(p.PlayerName);
                        if (myPlayer == null)
                        {
                            myPlayer = new Player();
                            myPlayer.Name = p.PlayerName;
                            myPlayer.Save();
                        }
                        p.PlayerID = myPlayer.PlayerID;
                        p.Save();

                        // Only players with a different place count toward the limit of ten.
                        if (p.Placed.Value != placement)
                            currentPlayers++;
                    }
                }
            }
        }
        /// <summary>
        /// The summary's currency symbol is set on this site's tournament controller so it can read
        /// later amounts, and the session's currency is saved.
        /// </summary>
        private void ProcessCurrencyInfo(string playerName, string data)
        {
            CurrencyType theCurr = RetrieveCurrency(data);
            if (theCurr != null)
            {
                // Site dependent stuff now
                switch ((Site.SiteDefs)mySite.SiteID)
                {
                    case Site.SiteDefs.FullTilt:
                        ftTournyController.CurrencySymbol = theCurr.Symbol;
                        break;
                    case Site.SiteDefs.PokerStars:
                        psTournyController.CurrencySymbol = theCurr.Symbol;
                        break;
                }
                mySession.CurrencyTypeID = theCurr.CurrencyTypeID;
                mySession.Save();
            }
        }
        private void ProcessStake(string playerName, string data)
        {
            // data is converted with Convert.ToDecimal in the current culture; text that does not
            // convert throws and stops the summary. Each of these setters saves the tournament at
            // once.
            myTournament.EntryFee = Convert.ToDecimal(data);
            myTournament.Save();
        }
        private void ProcessRake(string playerName, string data)
        {
            myTournament.Rake = Convert.ToDecimal(data);
            myTournament.Save();
        }
        private void ProcessBounty(string playerName, string data)
        {
            myTournament.Bounty = Convert.ToDecimal(data);
            myTournament.Save();
        }

        /// <summary>
        /// Sets the field count and, when no ring type is set yet, the ring type for that many
        /// players; when none matches, the last ring type in the collection is taken.
        /// </summary>
        private void ProcessNumPlayers(string playerName, string data)
        {
            myTournament.NumPlayers = Convert.ToInt32(data);

            if (myTournament.RingTypeID == 0)
            {
                RingType t = myRingTypes.FindByNumPlayers(myTournament.NumPlayers.Value);
                if (t != null)
                    myTournament.RingTypeID = t.RingTypeID;
                else
                    // Basically the last possible ring type
                    myTournament.RingTypeID = myRingTypes[myRingTypes.Count - 1].RingTypeID;
            }

            myTournament.Save();
        }
        private void ProcessTotalPrizePool(string playerName, string data)
        {
            myTournament.TotalPrizePool = Convert.ToDecimal(data);
            myTournament.Save();
        }
        /// <summary>
        /// Start dates are converted with Utils.ConvertWithTimezone. Ended is pulled up to the
        /// start when earlier, so after this call Ended is not before Started: Ended 10:00 and
        /// start 12:00 give Ended 12:00. The session's start is set to match.
        /// </summary>
        private void ProcessStartDate(string playerName, string data)
        {
            DateTime st = Utils.ConvertWithTimezone(data);

            myTournament.Started = st;
            if (myTournament.Ended < myTournament.Started)
                myTournament.Ended = st;

            myTournament.Save();

            mySession.Started = st;
            mySession.Save();
        }
        /// <summary>
        /// The end date overwrites Ended on both tournament and session without comparing it with
        /// Started.
        /// </summary>
        private void ProcessEndDate(string playerName, string data)
        {
            DateTime en = Utils.ConvertWithTimezone(data);

            myTournament.Ended = en;
            myTournament.Save();

            mySession.Ended = en;
            mySession.Save();
        }

        /// <summary>
        /// These player handlers each find or add the named player, so the events can arrive in any
        /// order; none of them saves the player, which is left to ProcessFinalPlacement or
        /// SaveAllData.
        /// </summary>
        private void ProcessPlayerWinnings(string playerName, string data)
        {
            TournamentPlayer p = myTournament.Players.Find(playerName);
            if (p == null)
            {
                p = CreateTournamentPlayer(playerName);
            }
            if (p != null)
                p.Winnings = Convert.ToDecimal(data);
        }

        private void ProcessPlayer(string playerName)
        {
            TournamentPlayer p = myTournament.Players.Find(playerName);
            if (p == null)
            {
                p = CreateTournamentPlayer(playerName);
            }
        }
        /// <summary>
        /// A newly added player gets Winnings and PrizePoolWon of 0, so finishers without prize
        /// lines hold zero rather than null.
        /// </summary>
        private void ProcessPlayerPosition(string playerName, string data)
        {
            TournamentPlayer p = myTournament.Players.Find(playerName);
            if (p == null)
            {
                p = CreateTournamentPlayer(playerName);
                if (p != null)
                {
                    p.Winnings = 0;
                    p.PrizePoolWon = 0;
                }
            }
            if (p != null)
                p.Placed = Convert.ToInt32(data);
        }

        /// <summary>
        /// The share is parsed as a double, unlike the decimal money fields.
        /// </summary>
        private void ProcessPlayerPrizePoolWon(string playerName, string data)
        {
            TournamentPlayer p = myTournament.Players.Find(playerName);
            if (p == null)
            {
                p = CreateTournamentPlayer(playerName);
            }
            if (p != null)
                p.PrizePoolWon = Convert.ToDouble(data);
        }

        /// <summary>
        /// Returns the id of the first limit type, in collection order, whose description occurs in
        /// the line, or 0 when none does; a description contained in another can therefore match a
        /// line meant for the longer one.
        /// </summary>
        private int ParseLimitType(string data)
        {
            int retID = 0;
            foreach (LimitType lt in myLimitTypes)
            {
                if (data.Contains(lt.Description))
                {
                    retID = lt.LimitTypeID;
                    break;
                }
            }
            return retID;
        }
        /// <summary>
        /// Counts bounties for known players of the current tournament, skipping reloaded hands:
        /// two claims of 5 leave NumBounties 2 and BountyCollected 10, starting from null. Unknown
        /// players are ignored.
        /// </summary>
        private void ProcessBountyWin(string playerName, string data)
        {
            if(myTournament!=null && !alreadyProcessedHand)
            {
                TournamentPlayer p = myTournament.Players.Find(playerName);
                if (p != null)
                {
                    if(!p.NumBounties.HasValue)
                        p.NumBounties = 1;
                    else
                        p.NumBounties = p.NumBounties+1;

                    if (!p.BountyCollected.HasValue)
                        p.BountyCollected = Convert.ToDecimal(data);
                    else
                        p.BountyCollected = p.BountyCollected + Convert.ToDecimal(data);
                }
            }
        }
        /// <summary>
        /// Sets placement and winnings from finish text for a known tournament player and throws
        /// for an unknown one; nothing happens without a tournament. Unlike most hand handlers this
        /// also runs for reloaded hands.
        /// </summary>
        private void ProcessTournamentResult(string playerName, string data, bool hasWon)
        {
            if (myTournament != null)
            {
                TournamentPlayer p = myTournament.Players.Find(playerName);
                if (p != null)
                {
                    if(!hasWon)
                    {
                        // The place is every digit before the first space: "5th ..." gives 5. Text
                        // without a space leaves the digits empty, and Convert.ToInt32 then
                        // throws.
                        int endVal = data.IndexOf(" ");
                        string convertedVal = "";
                        for (int x = 0; x < endVal; x++)
                        {
                            if (char.IsDigit(data[x]))
                            {
                                convertedVal += data[x];
                            }
                        }
                        p.Placed = Convert.ToInt32(convertedVal);
                    }
                    else
                        p.Placed = 1;

                    // Winnings are taken from the text after the first "$" up to the next space
                    // or, failing that, the end of the text less a closing full stop. Finish text
                    // with no "$" leaves Winnings unchanged.
                    int numStartPos = data.IndexOf("$");
                    
                    if (numStartPos >= 0)
                    {
                        numStartPos++;
                        // For "... $12.50." the text after "$" has no space, so the end is the
                        // length less one and the amount read is 12.50.
                        int numEndPos = data.IndexOf(" ", numStartPos);
                        if (numEndPos == -1)
                        {
                            // This is cheesy, but we're looking for a full stop at the end of the sentence
                            numEndPos = data.Length;
                            if (data.EndsWith("."))
                                numEndPos = data.Length - 1;
                        }
                        string number = data.Substring(numStartPos, numEndPos - numStartPos);
                        p.Winnings = Convert.ToDecimal(number);
                    }
                }
                else
                    throw new Exception("No TournamentPlayer found.");
            }
        }
        /// <summary>
        /// Writes newly dealt board cards from the first free slot onward and logs a card event;
        /// the street advances for reloaded hands too.
        /// </summary>
        private void DealTableCards(string cards)
        {
            if (!alreadyProcessedHand)
            {
                // Work out what cards have been dealt in
                int[] myTableCards = PokerHandOdds.OddsGenerator.ConvertStringToHand(cards);

                // Store in hand (starting from back)
                for (int x = 0; x < 5; x++)
                {
                    // The first -1 slot marks where the new cards go: a flop fills slots 0 to 2,
                    // the turn slot 3 and the river slot 4. Cards that map to -1 are skipped but
                    // still take their offset, writes past slot 4 are dropped, and a full board
                    // stores nothing.
                    if (myCurrentHand.Cards[x] == -1)
                    {
                        for (int y = 0; y < myTableCards.Length; y++)
                        {
                            if (myTableCards[y] != -1 && (x + y) <= 4)
                                myCurrentHand.Cards[x + y] = myTableCards[y];
                        }

                        break;
                    }
                }
                // Store hand event
                HandEvent myCardEvent = new HandEvent();

                // Ok, since Full Tilt have different names for the streets works like this:
                // Lowest is pre-flop
                // Two up is Flop, which is lowest+1 in this enum
                // Two up is Turn, which is lowest+2 in this enum
                // And so on...
                myCardEvent.EventTypeID = (int)HistoryParserBase.UpdateEvent.DealTableCards;
                // The card event is tagged with the street before the advance below.
                myCardEvent.StageTypeID = (int)myStageType;
                myCurrentHand.Events.Add(myCardEvent);
            }

            // Current stage
            myStageType = myStageType + 1;
        }
        private int TranslateFlags(OddsGenerator.HandType thisHandType, int[] myHand)
        {
            // Some explanation with translating straight/flush possibilities is in order.
            // Hands are eight bits, with the following layout: SSSSSFFF
            // S bits make up our straight possibilities, F bits make up our flush posibilities. 
            // All possibilties (FFF and SSSSS) are ternary flags. This means for the F bits, there's 4 possilities
            // no flop flush is possible, a three-suited flop flush is possible, or a four-suited flop flush is possible.
            int retVal = 0;

            // These comparisons depend on the order of OddsGenerator.HandType values: only types
            // after TwoPair are checked for three or four suited cards, setting TF or FF, and any
            // other suit count adds no flush flag.
            if (thisHandType > OddsGenerator.HandType.TwoPair)
            {
                // This may be a flush or straight already, find out if this is a flush
                int numSuited = OddsGenerator.GetNumSuited(myHand);
                if (numSuited == 3)
                    retVal |= (int)StartingHand.HandFlags.TF;
                else if (numSuited == 4)
                    retVal |= (int)StartingHand.HandFlags.FF;
            }

            // Only types after Flush add the bits from GetStraightPossibilities.
            if (thisHandType > OddsGenerator.HandType.Flush)
            {
                // This is a straight already, and whatever straight flags are required are taken from this method
                retVal |= OddsGenerator.GetStraightPossibilities(myHand);
            }
            return retVal;
        }
        /// <summary>
        /// Maps the four betting streets; any other stage throws, so a bet or fold event reported
        /// outside them aborts the file.
        /// </summary>
        private HandPlayer.HandStage ConvertToHandStage(HistoryParserBase.TableStage tableStage)
        {
            HandPlayer.HandStage retVal = HandPlayer.HandStage.PreFlop;
            switch (tableStage)
            {
                case HistoryParserBase.TableStage.PreFlop:
                    retVal = HandPlayer.HandStage.PreFlop;
                    break;
                case HistoryParserBase.TableStage.Flop:
                    retVal = HandPlayer.HandStage.Flop;
                    break;
                case HistoryParserBase.TableStage.Turn:
                    retVal = HandPlayer.HandStage.Turn;
                    break;
                case HistoryParserBase.TableStage.River:
                    retVal = HandPlayer.HandStage.River;
                    break;
                default:
                    throw new Exception("Trying to convert bad TableStage!");
            }
            return retVal;
        }
        /// <summary>
        /// Records one fold, check, bet, call or raise. It logs a HandEvent, updates the player's
        /// money, per-stage flags and counters, and routes chips through DealWithSidePots once
        /// anyone is all in. Finally it raises the hand's AmtToCall to this player's round total.
        /// Calls and bets carry the chips added by this action; raises carry the total the player
        /// raised to.
        /// </summary>
        private void UpdatePlayerBets(string playerName, HistoryParserBase.UpdateEvent betType, string amount)
        {
            if (!alreadyProcessedHand)
            {
                // Find player involved in this hand
                HandPlayer thisPlayer = myCurrentHand.Players.Find(playerName);
                // The player must have been added by a PlayerInfo event for this hand.
                if (thisPlayer == null)
                    throw new Exception("DataDisplay (UpdatePlayerBets) : Error, can't find opponent!");

                // Look for player in session...
                SessionPlayer thisSessionPlayer = mySession.Players.Find(thisPlayer.PlayerID);
                // UpdatePlayerInfo adds every hand player to the session, so a miss means the hand
                // was not set up.
                if (thisSessionPlayer == null)
                    throw new Exception("DataDisplay (UpdatePlayerBets) : Error, can't find opponent!");

                // Store actions in the event for this hand
                HandEvent myBetEvent = new HandEvent();
                myBetEvent.PlayerID = thisPlayer.PlayerID;
                myBetEvent.StageTypeID = (int)myStageType;

                // Some players will look at the event raw data (eventrawdataview), so we set raises, call and bet events to
                // specific flags if the player went all in. Check for it here.
                if (betType == HistoryParserBase.UpdateEvent.PlayerRaiseAllIn)
                {
                    myBetEvent.EventTypeID = (int)HistoryParserBase.UpdateEvent.PlayerRaiseAllIn;
                    // This method only sets AllIn, never clears it.
                    thisPlayer.AllIn = true;
                }
                else if (betType == HistoryParserBase.UpdateEvent.PlayerCallAllIn)
                {
                    myBetEvent.EventTypeID = (int)HistoryParserBase.UpdateEvent.PlayerCallAllIn;
                    thisPlayer.AllIn = true;
                }
                else if (betType == HistoryParserBase.UpdateEvent.PlayerBetAllIn)
                {
                    myBetEvent.EventTypeID = (int)HistoryParserBase.UpdateEvent.PlayerBetAllIn;
                    thisPlayer.AllIn = true;
                }
                else
                {
                    myBetEvent.EventTypeID = (int)betType;
                }

                if (thisPlayer.AllIn)
                {
                    // Once set, every later bet and blind of the hand goes through side-pot
                    // handling, this one included.
                    myCurrentHand.SomeoneIsAllIn = true;
                }

                // Any 'steal' opportunities?
                if (thisPlayer.Button || thisPlayer.SmallBlind)
                {
                    // The round counters are cleared at each street change, so this also marks a
                    // button or small blind acting before any call, bet or raise on a later
                    // street.
                    if(myCurrentHand.NumCallsOrRaisesInThisRound == 0)
                    {
                        thisPlayer.StealOpp = true;  
                    }
                }
                // These use the raise count before this action, so a player acting after the third
                // counted bet or raise of the round faced a three-bet. Blinds are not counted.
                if (myCurrentHand.NumRaisesInThisRound == 3)
                {
                    thisPlayer.ThreeBetFaced = true;
                }
                if (myCurrentHand.NumRaisesInThisRound == 4)
                {
                    thisPlayer.FourBetFaced = true;
                }

                // Add this event
                //this event must be added after any processing of a player's action,
                // in order for the AllIn and isWinningAmount properites to work
                myCurrentHand.Events.Add(myBetEvent);

                // If a betting action is an all in value, increment the all in counter and/or add a hand event
                switch (betType)
                {
                    case HistoryParserBase.UpdateEvent.PlayerFold:
                        {
                            // A fold keeps IsInHand true, so folders are still counted and
                            // analysed in PostProcessHand.
                            myBetEvent.Amount = null;
                            thisPlayer.IsInHand = true;
                            thisPlayer.TotalActions++;
                            thisPlayer.SetFlagForStage(ConvertToHandStage(myStageType), HandPlayer.BetFlags.Folded,true);
                            // Fold flags follow the raises already made this round: 2 gives
                            // FoldToRaise, 3 FoldToThreeBet and 4 FoldToFourBet.
                            if (myCurrentHand.NumRaisesInThisRound == 2)
                            {
                                thisPlayer.SetFlagForStage(ConvertToHandStage(myStageType), HandPlayer.BetFlags.FoldToRaise, true);
                            }
                            if (myCurrentHand.NumRaisesInThisRound == 3)
                            {
                                thisPlayer.SetFlagForStage(ConvertToHandStage(myStageType), HandPlayer.BetFlags.FoldToThreeBet, true);
                                thisPlayer.ThreeBetFold = true;
                            }
                            if (myCurrentHand.NumRaisesInThisRound == 4)
                            {
                                thisPlayer.SetFlagForStage(ConvertToHandStage(myStageType), HandPlayer.BetFlags.FoldToFourBet, true);
                                thisPlayer.FourBetFold = true;
                            }
                             // HasFolded keeps the player out of new side pots and out of the
                             // showdown.
                             thisPlayer.HasFolded = true;
                             break; 
                        }
                    case HistoryParserBase.UpdateEvent.PlayerCheck:
                        {
                            thisPlayer.TotalActions++;
                            myBetEvent.Amount = null;
                            thisPlayer.IsInHand = true;
                            thisPlayer.SetFlagForStage(ConvertToHandStage(myStageType), HandPlayer.BetFlags.Checked, true);
                            break;
                        }
                    case HistoryParserBase.UpdateEvent.PlayerBet:
                    case HistoryParserBase.UpdateEvent.PlayerCall:
                    case HistoryParserBase.UpdateEvent.PlayerBetAllIn:
                    case HistoryParserBase.UpdateEvent.PlayerCallAllIn:
                        {
                            // The amount is the chips added by this bet or call, used as given.
                            decimal betAmt = Convert.ToDecimal(amount);

                            myBetEvent.Amount = betAmt;
                            thisPlayer.PotAmount += betAmt;
                            thisPlayer.Profit -= betAmt;
                            thisPlayer.TotalActions++;

                            // By calling this, we set up all the side pots. They get calculated by passing betAmt, and it gets reduced
                            // to the correct amount (which is how all those side-pots get generated).
                            if (!DealWithSidePots(thisPlayer, myBetEvent, betType, betAmt))
                            {
                                // Without anyone all in the chips simply add to the round total;
                                // otherwise DealWithSidePots has already set it.
                                thisPlayer.BetInThisRound += betAmt;
                            }

                            // A bet counts toward RaiseCount, a call toward CallCount.
                            if (betType == HistoryParserBase.UpdateEvent.PlayerBet || betType == HistoryParserBase.UpdateEvent.PlayerBetAllIn)
                                thisPlayer.RaiseCount++;
                            else
                                thisPlayer.CallCount++;

                            thisSessionPlayer.Profit -= betAmt;

                            thisPlayer.VPIP = true;
                            thisPlayer.IsInHand = true;
                            myCurrentHand.TotalPot += betAmt;

                            // Count these - we need them for calculating the bet amounts for other events
                            myCurrentHand.NumCallsOrRaisesInThisRound++;

                            // A bet raises the round's raise count just like a raise, but here the
                            // third and fourth only set the stage flags, not the ThreeBet and
                            // FourBet properties that PostProcessHand counts.
                            if (betType == HistoryParserBase.UpdateEvent.PlayerBet || betType == HistoryParserBase.UpdateEvent.PlayerBetAllIn)
                            {
                                myCurrentHand.NumRaisesInThisRound++;

                                // Deal with raising, or bets
                                thisPlayer.SetFlagForStage(ConvertToHandStage(myStageType), HandPlayer.BetFlags.Raised, true);

                                switch (myCurrentHand.NumRaisesInThisRound)
                                {
                                    case 3:
                                        thisPlayer.SetFlagForStage(ConvertToHandStage(myStageType), HandPlayer.BetFlags.ThreeBet, true);
                                        break;
                                    case 4:
                                        thisPlayer.SetFlagForStage(ConvertToHandStage(myStageType), HandPlayer.BetFlags.FourBet, true);
                                        break;
                                }

                            }
                            if (betType == HistoryParserBase.UpdateEvent.PlayerCall || betType == HistoryParserBase.UpdateEvent.PlayerCallAllIn)
                            {
                                thisPlayer.SetFlagForStage(ConvertToHandStage(myStageType), HandPlayer.BetFlags.Called, true);

                                // A call with no bet or raise yet this round is a limp; after one,
                                // a call by a player who has not raised on this street is a cold
                                // call.
                                if (myCurrentHand.NumRaisesInThisRound == 0)
                                {
                                    thisPlayer.Limp = true;
                                }
                                else if (myCurrentHand.NumRaisesInThisRound >= 1 && !thisPlayer.GetFlagForStage(ConvertToHandStage(myStageType),HandPlayer.BetFlags.Raised))
                                {
                                    thisPlayer.ColdCall = true;
                                }
                                
                            }
                            break;
                        }
                    case HistoryParserBase.UpdateEvent.PlayerRaise:
                    case HistoryParserBase.UpdateEvent.PlayerRaiseAllIn: // We store it as raise
                        {
                            decimal betAmt = Convert.ToDecimal(amount);

                            // The raise text is the total raised to, so the chips already in this
                            // round are taken off: 2 in and a raise to 8 puts in 6.
                            betAmt = betAmt - thisPlayer.BetInThisRound;
                            if (!DealWithSidePots(thisPlayer, myBetEvent, betType, betAmt))
                            {
                                thisPlayer.BetInThisRound += betAmt;
                            }

                            thisPlayer.RaiseCount++;
                            thisPlayer.TotalActions++;
                            myCurrentHand.TotalPot += betAmt;

                            myBetEvent.Amount = betAmt;
                            thisPlayer.PotAmount += betAmt;
                            thisPlayer.Profit -= betAmt;

                            thisSessionPlayer.Profit -= betAmt;

                            thisPlayer.VPIP = true;
                            thisPlayer.IsInHand = true;

                            // Are we flagging a Check-Raise?
                            thisPlayer.SetFlagForStage(ConvertToHandStage(myStageType), HandPlayer.BetFlags.Raised, true);
                            // A raise after the same player checked on this street is a
                            // check-raise.
                            if (thisPlayer.GetFlagForStage(ConvertToHandStage(myStageType), HandPlayer.BetFlags.Checked))
                            {
                                thisPlayer.CheckRaise = true;
                            }

                            // Was this a steal attempt?
                            if (thisPlayer.StealOpp)
                            {
                                // Any raise by a player who had a steal opportunity counts as an
                                // attempt, whatever street it comes on.
                                thisPlayer.StealAttempt = true; 
                            }

                            // Set flags for 3-bet/ 4-bet etc
                            myCurrentHand.NumRaisesInThisRound++;
                            myCurrentHand.NumCallsOrRaisesInThisRound++;
                            // Counted after this raise: the third of the round marks a three-bet,
                            // the fourth a four-bet.
                            switch (myCurrentHand.NumRaisesInThisRound)
                            {
                                case 3:
                                    thisPlayer.SetFlagForStage(ConvertToHandStage(myStageType), HandPlayer.BetFlags.ThreeBet, true);
                                    thisPlayer.ThreeBet = true;
                                    break;
                                case 4:
                                    thisPlayer.SetFlagForStage(ConvertToHandStage(myStageType), HandPlayer.BetFlags.FourBet, true);
                                    thisPlayer.FourBet = true;
                                    break;
                            }

                            break;
                        }
                }

                // AmtToCall only grows within a round and is cleared at the next street.
                myCurrentHand.AmtToCall = Math.Max(myCurrentHand.AmtToCall, thisPlayer.BetInThisRound);
            }
        }
        /// <summary>
        /// Splits an existing pot when a player's chips fall short of its AmtToCall. A new pot is
        /// appended, and the player's total in the old pot becomes its AmtToCall. Every other
        /// player with more in it has the excess moved to the new pot, logged as an addition there
        /// and a negative entry against the old one. Players still in the hand join the new pot.
        /// Throws when the total is not short.
        /// </summary>
        private void CreateNewSidePotFromSidePot(
            HandPlayer thisPlayer, HandEvent handEvent, decimal betAmt, HandPot unmatchedPot, HandPotPlayer potPlayer)
        {
            HandPot newPot = new HandPot();
            newPot.Amount = 0;
            newPot.AmtToCall = 0;
            myCurrentHand.Pots.Add(newPot);

            // Remember - this only gets called if we have an unmatched pot amount
            decimal totalBet = potPlayer.BetInThisRound;
            totalBet += betAmt;
            decimal potAmtToCall = unmatchedPot.AmtToCall;
            // With the old pot at AmtToCall 100 and players A and B at 100 each, C's total of 40
            // sets the old pot's AmtToCall to 40 and adds C's 40 to its Amount; A and B each move
            // 60, so the new pot holds 120 with AmtToCall 60.
            if (totalBet < potAmtToCall)
            {
                // New players input was less than the amount to call
                potPlayer.BetInThisRound = totalBet;
                unmatchedPot.AmtToCall = totalBet;
                unmatchedPot.Amount += betAmt;

                // Log the event
                HandEventPot eP = new HandEventPot();
                eP.PlayerID = thisPlayer.PlayerID;
                eP.Pot = unmatchedPot;
                eP.ReferencePot = unmatchedPot;
                eP.RefersToMainPot = false;
                eP.Amount = betAmt;
                handEvent.EventPots.Add(eP);

                // Now we have to iterate back through, removing TotalBet and then making new side pots, if needed
                foreach (HandPotPlayer p in unmatchedPot.Players)
                {
                    // Only players above the short total give up chips; the short player's own
                    // entry is excluded.
                    if (p.PlayerID != thisPlayer.PlayerID && p.BetInThisRound > totalBet)
                    {
                        decimal amtToLower = p.BetInThisRound - totalBet;
                        newPot.Amount += amtToLower;
                        newPot.AmtToCall = Math.Max(amtToLower, newPot.AmtToCall);

                        // Log the event - add the money to the new pot
                        HandEventPot eP2 = new HandEventPot();
                        eP2.PlayerID = p.PlayerID;
                        eP2.Pot = newPot;
                        eP2.ReferencePot = newPot;
                        eP2.RefersToMainPot = false;
                        eP2.Amount = amtToLower;
                        handEvent.EventPots.Add(eP2);

                        // Take the money away from the original pot
                        p.BetInThisRound -= amtToLower;

                        HandEventPot eP3 = new HandEventPot();
                        eP3.PlayerID = p.PlayerID;
                        eP3.Pot = unmatchedPot;
                        eP3.ReferencePot = newPot;
                        eP3.RefersToMainPot = false;
                        eP3.Amount = -amtToLower;
                        handEvent.EventPots.Add(eP3);

                        // Is this guy still in the hand?
                        HandPlayer currentPlayer = myCurrentHand.Players.Find(p.PlayerID);
                        // Folded players lose the excess from the old pot but do not join the new
                        // one.
                        if (!currentPlayer.HasFolded)
                        {
                            HandPotPlayer myPotPlayer = new HandPotPlayer();
                            myPotPlayer.BetInThisRound = amtToLower;
                            myPotPlayer.PlayerID = currentPlayer.PlayerID;
                            newPot.Players.Add(myPotPlayer);
                        }
                    }
                }
            }
            else
            {
                throw new Exception("CreateNewSidePot called incorrectly!");
            }
        }

        /// <summary>
        /// Handles a player whose total falls short of the hand's AmtToCall. A new pot is appended,
        /// the hand's AmtToCall drops to the short player's total, and each other player above it
        /// has the excess moved into the new pot, logged twice. The new pot is added even when
        /// nobody exceeds the total; SaveAllData then skips it for its zero amount.
        /// </summary>
        private void CreateNewSidePot(HandPlayer thisPlayer, HandEvent handEvent, decimal betAmt)
        {
            HandPot newPot = new HandPot();
            newPot.Amount = 0;
            newPot.AmtToCall = 0;
            myCurrentHand.Pots.Add(newPot);

            // Remember - this only gets called if we have an unmatched pot amount
            decimal totalBet = thisPlayer.BetInThisRound;
            totalBet += betAmt;
            decimal potAmtToCall = myCurrentHand.AmtToCall;
            // With AmtToCall 50, A and B at 50 and C all in for a total of 20, AmtToCall becomes
            // 20 and A and B each move 30, giving the new pot 60 with AmtToCall 30.
            if (totalBet < potAmtToCall)
            {
                // New players input was less than the amount to call
                thisPlayer.BetInThisRound = totalBet;
                myCurrentHand.AmtToCall = totalBet;


                // Now we have to iterate back through, removing TotalBet and then making new side pots, if needed
                foreach (HandPlayer p in myCurrentHand.Players)
                {
                    if (p != thisPlayer && p.BetInThisRound > totalBet)
                    {
                        decimal amtToLower = p.BetInThisRound - totalBet;
                        newPot.Amount += amtToLower;
                        newPot.AmtToCall = Math.Max(amtToLower, newPot.AmtToCall);

                        // Log the event - add the money to the new pot
                        HandEventPot eP1 = new HandEventPot();
                        eP1.PlayerID = p.PlayerID;
                        eP1.Pot = newPot;
                        eP1.ReferencePot = newPot;
                        eP1.RefersToMainPot = false;
                        eP1.Amount = amtToLower;
                        handEvent.EventPots.Add(eP1);

                        // Take the money away from the original pot
                        p.BetInThisRound -= amtToLower;

                        // Log the event - remove the money
                        HandEventPot eP2 = new HandEventPot();
                        eP2.PlayerID = p.PlayerID;
                        eP2.Pot = newPot;
                        eP2.ReferencePot = newPot;
                        // This second entry records the removal from the main pot, flagged by
                        // RefersToMainPot.
                        eP2.RefersToMainPot = true;
                        eP2.Amount = -amtToLower;
                        handEvent.EventPots.Add(eP2);

                        // Is this guy still in the hand?
                        if (!p.HasFolded)
                        {
                            HandPotPlayer myPotPlayer = new HandPotPlayer();
                            myPotPlayer.BetInThisRound = amtToLower;
                            myPotPlayer.PlayerID = p.PlayerID;
                            newPot.Players.Add(myPotPlayer);
                        }
                    }
                }
            }
            else
            {
                throw new Exception("CreateNewSidePot called incorrectly!");
            }
        }

        /// <summary>
        /// Returns false when nobody is all in, leaving the caller to add the chips to
        /// BetInThisRound; otherwise it places the chips itself and returns true. A total at least
        /// equal to AmtToCall first tops the player up to AmtToCall, then feeds each pot in order,
        /// and any excess goes to the last pot. A short total goes to CreateNewSidePot.
        /// </summary>
        private bool DealWithSidePots(HandPlayer thisPlayer, HandEvent handEvent, HistoryParserBase.UpdateEvent betType, decimal betAmt)
        {
            bool alreadyProcessed = false;

            // See if we need to process side pots
            if (myCurrentHand.SomeoneIsAllIn)
            {
                // The player's round total if these chips were added: 10 already in and 30 more
                // gives 40.
                decimal totalBetAmt = thisPlayer.BetInThisRound + betAmt;
                alreadyProcessed = true;
                if (totalBetAmt >= myCurrentHand.AmtToCall)
                {
                    // totalBetAmt now holds only what goes beyond the call.
                    totalBetAmt -= myCurrentHand.AmtToCall;
                    if (thisPlayer.BetInThisRound < myCurrentHand.AmtToCall)
                        thisPlayer.BetInThisRound = myCurrentHand.AmtToCall;
                    
                    //Add to pots
                    for (int x = 0; x < myCurrentHand.Pots.Count; x++)
                    {
                        HandPot h = (HandPot)myCurrentHand.Pots[x];
                        HandPotPlayer p = h.Players.Find(thisPlayer.PlayerID);
                        if (p == null)
                        {
                            p = new HandPotPlayer();
                            p.PlayerID = thisPlayer.PlayerID;
                            h.Players.Add(p);
                        }
                        // What the player still owes this pot; when covered, it is logged, added
                        // to the pot and taken from the excess.
                        decimal amtToPutIn = h.AmtToCall - p.BetInThisRound;
                        // When the remaining excess does not cover this pot's AmtToCall the pot is
                        // split and the later pots are not visited.
                        if (totalBetAmt >= h.AmtToCall)
                        {
                            // We want to log the event...
                            HandEventPot eP = new HandEventPot();
                            eP.PlayerID = thisPlayer.PlayerID;
                            eP.Pot = h;
                            eP.ReferencePot = h;
                            eP.RefersToMainPot = false;
                            eP.Amount = amtToPutIn;
                            handEvent.EventPots.Add(eP);
                            h.Amount += (amtToPutIn);
                            p.BetInThisRound += (amtToPutIn);
                            totalBetAmt = totalBetAmt - (amtToPutIn);
                        }
                        // There should be nothing left in input AND myEvent.Amount should equal 0
                        // else we need to adjust thisPlayer.BetShare and remove the money
                        else
                        {
                            CreateNewSidePotFromSidePot(thisPlayer, handEvent, betAmt, h, p);

                            return alreadyProcessed;
                        }

                    }

                    // Excess left after every pot is added to the last pot and raises its
                    // AmtToCall.
                    if (myCurrentHand.Pots.Count > 0 && totalBetAmt > 0)
                    {
                        // Is there any left in the pot, if there is, we've already passed the Amt to Call for
                        // all the pots, so place the rest in the last one
                        HandPot lP = (HandPot)myCurrentHand.Pots[myCurrentHand.Pots.Count - 1];
                        lP.Amount += totalBetAmt;
                        lP.AmtToCall += totalBetAmt;

                        // We want to log the event...
                        HandEventPot eP = new HandEventPot();
                        eP.PlayerID = thisPlayer.PlayerID;
                        eP.Pot = lP;
                        eP.ReferencePot = lP;
                        eP.RefersToMainPot = false;
                        eP.Amount = totalBetAmt;
                        handEvent.EventPots.Add(eP);

                        // Find the player in the pot - if he doesn't exist, we need to create him
                        HandPotPlayer p = lP.Players.Find(thisPlayer.PlayerID);
                        if (p == null)
                        {
                            p = new HandPotPlayer();
                            p.PlayerID = thisPlayer.PlayerID;
                            lP.Players.Add(p);
                        }
                        p.BetInThisRound += totalBetAmt;
                    }

                    // We can just place it back in the player....as it's already been done above
                    if (thisPlayer.AllIn)
                    {
                        // With no pots, the excess goes back onto the player and the hand's
                        // AmtToCall: AmtToCall 10 and an all-in of 30 from nothing leaves
                        // BetInThisRound 30 and AmtToCall 30.
                        if (myCurrentHand.Pots.Count == 0)
                        {
                            thisPlayer.BetInThisRound += totalBetAmt;
                            myCurrentHand.AmtToCall += totalBetAmt;
                        }
                        // Each all-in that reaches the call appends an empty pot, which receives
                        // chips bet above it later.
                        HandPot newPot = new HandPot();
                        newPot.Amount = 0;
                        newPot.AmtToCall = 0;
                        myCurrentHand.Pots.Add(newPot);
                    }
                }
                else
                {
                    // This can only really happen when an all in happens and an all in input is less than the amount
                    // to call for that round. Well, this is a tough one. Grab all remaining amount to call from everyone
                    // still left in the main pot, and then start everything again after that
                    CreateNewSidePot(thisPlayer, handEvent, betAmt);
                    return alreadyProcessed;
                }
            }

            return alreadyProcessed;
        }
        /// <summary>
        /// Numbers positions from the dealer backwards through the hand's player list: the dealer
        /// gets the player count, the entry before him one less, wrapping from the start to the
        /// end. For six players with the dealer at index 2, indexes 2, 1, 0, 5, 4, 3 get 6 down to
        /// 1. Each number also takes UTG, Button, Cutoff and PositionType from the position table.
        /// Entries with PlayerID -1 are passed over.
        /// </summary>
        private void SetDealerPosition()
        {
            if (!alreadyProcessedHand)
            {
                // We don't know the player id, but we DO know the seat number, so find that first
                int startSeat = 0;
                int x;
                for (x = 0; x < myCurrentHand.Players.Count; x++)
                {
                    if (((HandPlayer)myCurrentHand.Players[x]).SeatNo == myDealerSeat)
                    {
                        // If no player sits in the dealer seat, counting starts from the first
                        // entry.
                        startSeat = x;
                        break;
                    }
                }

                // Found the dealer position - when we've done that, start form him and just GO ROUND AND ROUND
                // working out the correct position for each guy. Because there's no other way, provided our seat parsing
                // is correct
                int currentSeatNo = startSeat;
                for (int y = myCurrentHand.Players.Count; y > 0; y--)
                {
                    ((HandPlayer)myCurrentHand.Players[currentSeatNo]).Position = y;

                    // Set positions - anything after the number of opponents should be a null value...
                    Positions thisPos = myPositions.Find(myCurrentHand.Players.Count, y);
                    if (thisPos != null)
                    {
                        ((HandPlayer)myCurrentHand.Players[currentSeatNo]).UTG = thisPos.UTG;
                        ((HandPlayer)myCurrentHand.Players[currentSeatNo]).Button = thisPos.Button;
                        ((HandPlayer)myCurrentHand.Players[currentSeatNo]).Cutoff = thisPos.Cutoff;
                        ((HandPlayer)myCurrentHand.Players[currentSeatNo]).PositionType = thisPos.PositionType;
                    }

                    bool FoundANonDummySeat = false;
                    while (!FoundANonDummySeat)
                    {
                        currentSeatNo--;
                        if (currentSeatNo < 0)
                            currentSeatNo = myCurrentHand.Players.Count - 1;

                        FoundANonDummySeat = !(((HandPlayer)myCurrentHand.Players[currentSeatNo]).PlayerID == -1);
                    }
                }
            }
        }

        /// <summary>
        /// Gives an uncalled bet back: profit on hand and session, a ReturnBet event, and the
        /// amount taken off the total pot and off one side pot.
        /// </summary>
        private void ReturnUncalledBet(string playerName, string betAmount)
        {
            if (!alreadyProcessedHand)
            {
                // Find player involved in this hand
                HandPlayer thisPlayer = myCurrentHand.Players.Find(playerName);
                if (thisPlayer != null)
                {
                    thisPlayer.Profit += Convert.ToDecimal(betAmount);
                    thisPlayer.IsInHand = true;

                    // Look for player in session...
                    SessionPlayer thisSessionPlayer = mySession.Players.Find(thisPlayer.PlayerID);
                    thisSessionPlayer.Profit += Convert.ToDecimal(betAmount);

                    HandEvent myEvent = new HandEvent();
                    myEvent.PlayerID = thisPlayer.PlayerID;
                    myEvent.EventTypeID = (int)HistoryParserBase.UpdateEvent.ReturnBet;
                    myEvent.StageTypeID = (int)myStageType;
                    myEvent.Amount = Convert.ToDecimal(betAmount);
                    myCurrentHand.Events.Add(myEvent);

                    if (myCurrentHand.Pots.Count > 0)
                    {
                        bool done = false;
                        decimal thisAmt = Convert.ToDecimal(betAmount);
                        int x;
                        // Pots are scanned from the last. A pot needs at least the amount; one
                        // with fewer than two players is chosen only when its amount equals it
                        // exactly, and one with several when any player's bet differs from its
                        // AmtToCall. Only the first chosen pot is reduced, and the total pot drops
                        // whether or not one was chosen.
                        for (x = myCurrentHand.Pots.Count - 1; x >= 0; x--)
                        {
                            HandPot p = (HandPot)myCurrentHand.Pots[x];
                            if (p.Amount >= thisAmt)
                            {
                                done = p.Amount == thisAmt;
                                if (p.Players.Count > 1)
                                {
                                    foreach (HandPotPlayer hpp in p.Players)
                                    {
                                        done = p.AmtToCall != hpp.BetInThisRound;
                                        if (done)
                                            break;
                                    }
                                }
                                if (done)
                                {
                                    p.Amount -= thisAmt;
                                    break;
                                }
                            }
                        }
                        myCurrentHand.TotalPot -= thisAmt;
                    }
                    else
                        myCurrentHand.TotalPot -= Convert.ToDecimal(betAmount);
                }
                else
                {
                    throw new Exception("DataDisplay (ReturnUncalledBet) : Error, can't find player in hand!");
                }
            }
        }

        /// <summary>
        /// Credits winnings to the hand and session player and logs a PotWinnings event.
        /// NumPlayersSharingPot counts winning lines, not players, so one player collecting a main
        /// and a side pot counts twice in the rake split.
        /// </summary>
        private void ProcessWinner(string playerName, string winnings)
        {
            if (!alreadyProcessedHand)
            {
                // Everything here is verified by previous events

                // Find player involved in this hand
                HandPlayer thisPlayer = myCurrentHand.Players.Find(playerName);
                if (thisPlayer != null)
                {
                    thisPlayer.Profit += Convert.ToDecimal(winnings);
                    thisPlayer.WonOrSplitPot = true;
                    thisPlayer.IsInHand = true;
                    myCurrentHand.NumPlayersSharingPot++;

                    // Look for player in session...
                    SessionPlayer thisSessionPlayer = mySession.Players.Find(thisPlayer.PlayerID);
                    thisSessionPlayer.Profit += Convert.ToDecimal(winnings);

                    HandEvent myEvent = new HandEvent();
                    myEvent.PlayerID = thisPlayer.PlayerID;
                    myEvent.EventTypeID = (int)HistoryParserBase.UpdateEvent.PotWinnings;
                    myEvent.StageTypeID = (int)myStageType;
                    myEvent.Amount = Convert.ToDecimal(winnings);
                    myCurrentHand.Events.Add(myEvent);
                }
                else
                {
                    throw new Exception("DataDisplay (ProcessWinner) : Error, can't find player in hand!");
                }
            }
        }

        /// <summary>
        /// Marks every player who has not folded as at showdown; this runs for reloaded hands too.
        /// </summary>
        private void ProcessShowdown()
        {
            foreach (HandPlayer p in myCurrentHand.Players)
            {
                if (!p.HasFolded)
                    p.WentToShowdown = true;
            }
        }
        /// <summary>
        /// Finishes a new hand: evaluates made hands on each dealt street, splits the rake among
        /// winners, sets steal and flop flags, adds the hand's flags and profits to each session
        /// player and sets the hand's ring type from the player count.
        /// </summary>
        private void PostProcessHand()
        {
            if (!alreadyProcessedHand)
            {
                mySession.HandsPlayed++;
                // NumPlayers is recounted below from players still marked IsInHand, replacing the
                // count UpdatePlayerInfo kept; HandsPlayed counts only new hands.
                myCurrentHand.NumPlayers = 0;

                // Only the flop, turn and river need to be evaluated - pre-flop is not needed
                for (HandPlayer.HandStage s = HandPlayer.HandStage.Flop; s <= HandPlayer.HandStage.River; s++)
                {
                    // incompleteBoard stays true only when the card that completes this street, at
                    // slot 0, 3 or 4, is set; a street not dealt is not evaluated.
                    bool incompleteBoard = true;
                    switch (s)
                    {
                        case HandPlayer.HandStage.Flop:
                            {
                                if (myCurrentHand.Cards[0] == -1)
                                    incompleteBoard = false;
                                break;
                            }
                        case HandPlayer.HandStage.Turn:
                            {
                                if (myCurrentHand.Cards[3] == -1)
                                    incompleteBoard = false;
                                break;
                            }
                        case HandPlayer.HandStage.River:
                            {
                                if (myCurrentHand.Cards[4] == -1)
                                    incompleteBoard = false;
                                break;
                            }
                    }

                    foreach (HandPlayer p in myCurrentHand.Players)
                    {
                        if (p.IsInHand)
                        {
                            if (incompleteBoard)
                            {
                                // Only players with two known hole cards are evaluated, using the
                                // first 3, 4 or 5 board cards.
                                if (p.Cards.Length == 2 && p.Cards[0] != -1)
                                {
                                    int[] iBestCards = new int[7];
                                    int[] tmpTableCards = new int[] { -1, -1, -1, -1, -1 };
                                    int[] iFlags = new int[14];
                                    int numCards = 0;

                                    // Get a new list of cards based on this given stage (so on the river we translate all five, on the 
                                    // turn we translate 4 and so forth
                                    switch (s)
                                    {
                                        case HandPlayer.HandStage.Flop:
                                            numCards = 3;
                                            break;
                                        case HandPlayer.HandStage.Turn:
                                            numCards = 4;
                                            break;
                                        case HandPlayer.HandStage.River:
                                            numCards = 5;
                                            break;
                                    }
                                    for (int x = 0; x < numCards; x++)
                                    {
                                        tmpTableCards[x] = myCurrentHand.Cards[x];
                                    }
                                    OddsGenerator.CombineTableAndPocketCards(iBestCards, p.Cards, tmpTableCards);
                                    OddsGenerator.HandType thisHandType;
                                    thisHandType = OddsGenerator.DetermineHandType(iBestCards, ref iFlags);

                                    switch (s)
                                    {
                                        case HandPlayer.HandStage.Flop:
                                            p.HandFlop = Convert.ToInt32(thisHandType);
                                            p.HandFlopFlags = TranslateFlags(thisHandType, iBestCards);
                                            break;
                                        case HandPlayer.HandStage.Turn:
                                            p.HandTurn = Convert.ToInt32(thisHandType);
                                            p.HandTurnFlags = TranslateFlags(thisHandType, iBestCards);
                                            break;
                                        // The river stores the hand type but no flags.
                                        case HandPlayer.HandStage.River:
                                            p.HandRiver = Convert.ToInt32(thisHandType);
                                            break;

                                    }
                                }
                            }
                        }
                    }
                }

                foreach (HandPlayer p in myCurrentHand.Players)
                {

                    if (p.IsInHand)
                    {
                        // Since rake is normally at the end of a hands history, change the value of all players
                        // who won/split the pot to show the entire ammount, and make all the rest 0
                        if (p.WonOrSplitPot)
                        {
                            // The rake is split evenly over winning lines, so rake 3 with two
                            // winners gives 1.5 each; everyone else gets 0.
                            p.Rake = myCurrentHand.Rake / myCurrentHand.NumPlayersSharingPot;
                        }
                        else
                        {
                            p.Rake = 0;
                        }

                        // Check here - were we in a steal attempt, but won on the flop?
                        if (p.StealAttempt && p.WonOrSplitPot)
                        {
                            // Need to check if we won also...and we didn't get called. Another check stating we won
                            // on the Flop has already been done
                            if (myCurrentHand.Cards[0] == -1)
                            {
                                // A steal counts as successful only when the player won and no
                                // flop was dealt.
                                p.StealSuccess = true;
                            }
                        }

                        myCurrentHand.NumPlayers++;

                        // Now find session player and set rake as well (which we'll need for BB/100 calculations later)
                        SessionPlayer thisSessionPlayer = mySession.Players.Find(p.PlayerID);
                        thisSessionPlayer.Rake += p.Rake;
                        thisSessionPlayer.HandsPlayed++;

                        // Work out statistical flags
                        if (p.VPIP)
                            thisSessionPlayer.VPIPCount++;

                        if (p.GetFlagForStage(HandPlayer.HandStage.PreFlop,HandPlayer.BetFlags.Raised))
                            thisSessionPlayer.RPFCount++;

                        // Seeing the flop needs a third board card and no pre-flop fold.
                        if (!p.GetFlagForStage(HandPlayer.HandStage.PreFlop,HandPlayer.BetFlags.Folded) && myCurrentHand.Cards[2] != -1)
                        {
                            p.SawFlop = true;
                        }
                        thisSessionPlayer.BetOrRaiseCount += p.RaiseCount;
                        thisSessionPlayer.CallCount += p.CallCount;
                        thisSessionPlayer.TotalActionsCount += p.TotalActions;

                        #region Update SessionPlayer stats for this hand

                        if (p.ThreeBet)
                        {
                            thisSessionPlayer.ThreeBetCount++;
                        }
                        if (p.ThreeBetFold)
                        {
                            thisSessionPlayer.ThreeBetFoldCount++;
                        }
                        if (p.FourBet)
                        {
                            thisSessionPlayer.FourBetCount++;
                        }
                        if (p.FourBetFold)
                        {
                            thisSessionPlayer.FourBetFoldCount++;
                        }
                        if (p.SawFlop)
                        {
                            thisSessionPlayer.SawFlopCount++;
                        }
                        if (p.CheckRaise)
                        {
                            thisSessionPlayer.CheckRaiseCount++;
                        }
                        if (p.AllIn)
                        {
                            thisSessionPlayer.AllInCount++;
                            // An all-in is counted a success when the hand ends at break-even or
                            // better.
                            if (p.Profit >= 0)
                            {
                                thisSessionPlayer.AllInSuccess++;
                            }
                        }
                        if (p.ThreeBetFaced)
                        {
                            thisSessionPlayer.ThreeBetFacedCount++;
                        }
                        if (p.FourBetFaced)
                        {
                            thisSessionPlayer.FourBetFacedCount++;
                        }
                        if (p.Limp)
                        {
                            thisSessionPlayer.LimpCount++;
                        }
                        if (p.ColdCall)
                        {
                            thisSessionPlayer.ColdCallCount++;
                        }
                        if (p.StealOpp)
                        {
                            thisSessionPlayer.StealOppCount++;
                            if (p.StealAttempt)
                            {
                                thisSessionPlayer.StealAttemptCount++;
                                if (p.StealSuccess)
                                {
                                    thisSessionPlayer.StealAttemptSuccess++;
                                }
                            }
                        }
                        if (p.WentToShowdown)
                        {
                            thisSessionPlayer.WentToShowdown++;
                            // Profit is split into went-to-showdown and won-without-showdown
                            // totals, each also counting hands with a positive result.
                            thisSessionPlayer.WSDProfit += p.Profit;
                            if (p.Profit > 0)
                                thisSessionPlayer.WSDWonCount++;
                        }
                        else
                        {
                            thisSessionPlayer.WOSDProfit += p.Profit;
                            if (p.Profit > 0)
                                thisSessionPlayer.WOSDWonCount++;
                        }

                        #endregion

                        // Each session player's end time moves to this hand's start.
                        thisSessionPlayer.Ended = myCurrentHand.StartTime;
                    }
                }

                // Either assign or retrieve the ring type...
                RingType myRingType = myRingTypes.FindByNumPlayers(myCurrentHand.NumPlayers);
                // The ring type follows the recounted players; the first hand of a tournament with
                // no ring type sets it, and a count with no ring type throws.
                if (myRingType != null)
                {
                    myCurrentHand.RingTypeID = myRingType.RingTypeID;
                    if (myTournament != null && myTournament.RingTypeID == 0 && mySession.GameTypeID == (int)Site.GameTypes.Tournament)
                    {
                        myTournament.RingTypeID = myRingType.RingTypeID;
                    }
                }
                else
                {
                    throw new Exception("DataDisplay (PostProcessHand) : Error, can't find RingType!");
                }
            }
        }
        /// <summary>
        /// Writes everything held in memory, in an order that provides each id before it is used:
        /// the tournament when there is one, the session, the options, tournament stages and
        /// players, session players, then each new hand with its history, players, pots and events.
        /// </summary>
        private void SaveAllData()
        {
            if (myTournament != null && mySession.GameTypeID == (int)Site.GameTypes.Tournament)
            {
                myTournament.Save();
                // The tournament is saved first so the session can take its id.
                mySession.TournamentID = myTournament.TournamentID;
            }

            mySession.Save();

            // Save the FT Player ID, if we don't have one already
            if (myOptions.FltPlayerID == -1)
            {
                // When no player id is stored yet, the session's hero is taken and the options
                // saved.
                myOptions.FltPlayerID = mySession.HeroID;
                myOptions.Save();
            } 

            // Store the tournament result
            if (myTournament != null && mySession.GameTypeID == (int)Site.GameTypes.Tournament)
            {
                // Store stages
                foreach (TournamentStage ts in myTournament.Stages)
                {
                    // Stages are saved before hands so each hand can take its stage's id below.
                    ts.TournamentID = myTournament.TournamentID;
                    ts.Save();
                }
                foreach (TournamentPlayer p in myTournament.Players)
                {
                    p.SessionID = mySession.SessionID;
                    p.TournamentID = myTournament.TournamentID;

                    p.Save();
                }
            }

            // Store session players results (Have to resave again now, as we've updated the Rake)
            foreach (SessionPlayer p in mySession.Players)
            {
                p.SessionID = mySession.SessionID;
                p.Save();
            }

            // Add the myCurrentHand to our collection and save our current data
            foreach (Hand h in mySession.Hands)
            {
                // A hand loaded from the database (or saved earlier in this loop) is already stored
                // with its history, players, pots and events.
                if (!h.IsNew)
                    continue;
                h.SessionID = mySession.SessionID;
             
                //Store the stage so we can do stage by stage reporting!
                if (h.TStage != null && mySession.GameTypeID == (int)Site.GameTypes.Tournament)
                    h.TStageID = h.TStage.StageID;               
                
                // The hand is saved first so its id exists for history, players and pots.
                h.Save();
                h.HandHistory.HandID = h.HandID;
                h.HandHistory.Save();
                foreach (HandPlayer p in h.Players)
                {
                    p.HandID = h.HandID;
                    p.SessionID = mySession.SessionID;
                    p.Save();
                }



                
                foreach (HandPot hP in h.Pots)
                {
                    // Don't save this pot if the amount (and therefore the players involved) is empty OR
                    // if there's only one player in the pot - that means it's redundant and therefore don't save
                    // (to avoid clogging up our database with useless entries)
                    if (hP.Amount == 0 || hP.Players.Count == 0)
                    {
                        // Get rid of any events
                        foreach (HandEvent hEv in h.Events)
                        {
                            // Pots with no money or no players are not saved, and the pot entries
                            // pointing at them are marked invalid so events do not reference an
                            // unsaved pot.
                            foreach (HandEventPot hEvPot in hEv.EventPots)
                            {
                                if (hEvPot.Pot == hP)
                                    hEvPot.IsValid = false;
                            }
                        }
                        continue;
                    }
                    else if (hP.Players.Count == 1)
                    {
                        // Get rid of any events
                        foreach (HandEvent hEv in h.Events)
                        {
                            // Single-player pots are dropped too, with entries that use them as
                            // pot or as reference pot.
                            foreach (HandEventPot hEvPot in hEv.EventPots)
                            {
                                if (hEvPot.Pot == hP || hEvPot.ReferencePot == hP)
                                    hEvPot.IsValid = false;
                            }
                        }
                        continue;
                    }
                    hP.HandID = h.HandID;
                    hP.Save();

                    foreach (HandPotPlayer x in hP.Players)
                    {
                        x.PotID = hP.PotID;
                        x.Save();
                    }
                }
                
                // Events are saved after the pots, since each valid pot entry copies the id of a
                // pot saved above.
                foreach (HandEvent hEvent in h.Events)
                {
                    // Save events
                    hEvent.HandID = h.HandID;
                    hEvent.Save();
                    foreach (HandEventPot hEvPot in hEvent.EventPots)
                    {
                        if (hEvPot.IsValid)
                        {
                            hEvPot.HandEventID = hEvent.HandEventID;
                            hEvPot.PotID = hEvPot.Pot.PotID;
                            hEvPot.Save();
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Rake is stored for the hand and split among winners in PostProcessHand.
        /// </summary>
        private void ProcessRake(string rakeAmt)
        {
            if (!alreadyProcessedHand)
            {
                myCurrentHand.Rake = Convert.ToDecimal(rakeAmt);
            }
        }


        /// <summary>
        /// Adds a seated player to the hand, first making sure a session player exists. One already
        /// in the session is reused; otherwise the Player row is found or created, a tournament
        /// player is added for a new tournament entrant, a PlayerSite row is saved for this site,
        /// and a SessionPlayer is added.
        /// </summary>
        private void UpdatePlayerInfo(string playerName, string stack)
        {
            if (playerName != null && !alreadyProcessedHand)
            {
                SessionPlayer p = mySession.Players.Find(playerName);
                if (p == null)
                {
                    // We don't know this player, so try and look him up in the myPlayer table
                    Player myPlayer = Player.Create(playerName);
                    if (myPlayer == null)
                    {
                        // So we don't know him in the player table either, so create a person
                        myPlayer = new Player();
                        myPlayer.Name = playerName;
                        myPlayer.Save();
                    }
                    // In case we have a new tournament, insert the tournament player here too
                    if (myGameType.GameTypeID == (int)Site.GameTypes.Tournament && myTournament != null)
                    {
                        // A tournament player already stored for this tournament is not added to
                        // the in-memory list here.
                        TournamentPlayer t = TournamentPlayer.Create(myTournament.TournamentID, myPlayer.PlayerID);
                        // This new tournament, so create the new tournament player
                        if (t == null)
                        {
                            t = new TournamentPlayer();
                            t.PlayerID = myPlayer.PlayerID;
                            t.PlayerName = playerName;
                            t.Placed = null;
                            t.Winnings = null;
                            t.PrizePoolWon = null;
                            t.BountyCollected = null;
                            t.NumBounties = null;
                            myTournament.Players.Add(t);
                        }
                    }

                    // Make sure we have a place to associate this player's site to
                    myPlayer.CreatePlayerSiteCollection();
                    // The lookup is by this site within the player's site records, and a new site
                    // row is saved immediately.
                    PlayerSite ps = myPlayer.PlayerSites.FindSite(mySite.SiteID);
                    if (ps == null)
                    {
                        ps = new PlayerSite();
                        ps.PlayerID = myPlayer.PlayerID;
                        ps.SiteID = mySite.SiteID;
                        ps.Name = playerName;
                        ps.Save();
                    }

                    // Is this player already in this session? If not...add it...
                    p = new SessionPlayer();

                    // Since every session player object has a status that is one way or the other, we also update the
                    // status of the player (according to the session player object) when every session player is created.

                    p.PlayerID = myPlayer.PlayerID;
                    p.PlayerName = playerName;
                    // The hand's start time is already set, since TableInformation precedes player
                    // lines.
                    p.Started = myCurrentHand.StartTime;
                    mySession.Players.Add(p);
                }

                // The player structure (one included with the hand) doesn't have the same detail that the SessionPlayer does. 
                // This is so we reduce the amount of database writes, and memory storage.

                // Add player to current hand
                HandPlayer newPlayer = new HandPlayer();
                newPlayer.PlayerID = p.PlayerID;
                newPlayer.PlayerName = p.PlayerName;
                newPlayer.PotAmount = 0;
                newPlayer.VPIP = false;
                newPlayer.HasFolded = false;

                // The stack text is seat and chips joined by "-": "3-1500.50" gives seat 3 and a
                // start stack of 1500.50. Text without "-" makes Substring throw.
                int endPos = stack.IndexOf("-");
                newPlayer.SeatNo = Convert.ToInt32(stack.Substring(0, endPos));
                newPlayer.StartStack = Convert.ToDecimal(stack.Substring(endPos + 1));

                myCurrentHand.Players.Add(newPlayer);
                // This running count is replaced in PostProcessHand.
                myCurrentHand.NumPlayers++;
            }
        }
        /// <summary>
        /// Stores a player's hole cards and their starting-hand type; unlike the other hand
        /// handlers it also runs for reloaded hands. Throws when the player is not in the hand.
        /// </summary>
        private void UpdateHoleCards(string playerName, string holeCards, HistoryParserBase.TableStage tableStage)
        {
                HandPlayer thisPlayer = myCurrentHand.Players.Find(playerName);
                if (thisPlayer != null)
                {
                    HoleCardsType myCardsType = null;
                    thisPlayer.Cards = OddsGenerator.ConvertStringToHand(holeCards);
                    // In case we want to see random hands - we need to create a fake session player object so we can add
                    // some fake cards for the session player and get the results back.
                    if (thisPlayer.Cards.Length == 2)
                    {
                        // A two-card holding seen pre-flop always makes its owner the session
                        // hero, so the last such line wins; holdings seen at later stages set the
                        // hero only when HeroID is 0.
                        if (Convert.ToInt32(mySession.HeroID) == 0 || tableStage == HistoryParserBase.TableStage.PreFlop)
                        {
                            // First get cards so we know who's the hero
                            mySession.HeroID = thisPlayer.PlayerID;
                        }
                        string agnosticHand = StartingHand.ConvertHandToAgnosticForm(thisPlayer.Cards);
                        // The cards are reduced to an agnostic form before lookup; a match sets
                        // CardsTypeID and keeps the player in the hand, and no match leaves 0.
                        myCardsType = myHoleCardsTypes.Find(agnosticHand);
                    }

                    thisPlayer.CardsTypeID = 0;
                    if (myCardsType != null)
                    {
                        thisPlayer.CardsTypeID = myCardsType.HoleCardsTypeID;
                        thisPlayer.IsInHand = true;
                    }
                }
                else
                {
                    throw new Exception("DataDisplay (UpdateHoleCards) : Error, can't find player in hand!");
                }
        }

        /// <summary>
        /// Posts a blind or ante: logs the event, marks small or big blind by amount, charges hand
        /// and session profit, and adds the chips to the pot, routing them through DealWithSidePots
        /// once someone is all in.
        /// </summary>
        private void PostBlinds(string playerName, string blinds, bool isAnte, bool isAllIn)
        {
            if (!alreadyProcessedHand)
            {
                // Find player involved in this hand
                HandPlayer thisPlayer = myCurrentHand.Players.Find(playerName);
                if (thisPlayer != null)
                {
                    HandEvent myEvent = new HandEvent();
                    myEvent.PlayerID = thisPlayer.PlayerID;
                    decimal blindsV = Convert.ToDecimal(blinds);

                    // AllIn is set from this post, so a later post by the same player can clear
                    // it.
                    thisPlayer.AllIn = isAllIn;
                    if (thisPlayer.AllIn)
                    {
                        myCurrentHand.SomeoneIsAllIn = true;
                    }

                    HistoryParserBase.UpdateEvent eventType = HistoryParserBase.UpdateEvent.BlindsPosted;
                    if (isAnte)
                        eventType = HistoryParserBase.UpdateEvent.AntePosted;
                    else
                        eventType = HistoryParserBase.UpdateEvent.BlindsPosted;

                    myEvent.EventTypeID = (int)eventType;
                    myEvent.StageTypeID = 2;
                    myEvent.Amount = blindsV;

                    // Work out if it's blinds or not, otherwise assume it's an ante
                    if (!isAnte)
                    {
                        // A blind equal to the small blind is taken as the small blind first, so
                        // with equal blinds nobody is marked big blind; other amounts mark
                        // neither.
                        if (myCurrentHand.SmallBlind == myEvent.Amount && myEvent.Amount != null)
                        {
                            thisPlayer.SmallBlind = true;
                        }
                        else if (myCurrentHand.BigBlind == myEvent.Amount && myEvent.Amount != null)
                        {
                            thisPlayer.BigBlind = true;
                        }
                    }

                    myCurrentHand.Events.Add(myEvent);

                    SessionPlayer thisSessionPlayer = mySession.Players.Find(thisPlayer.PlayerID);
                    if (thisSessionPlayer == null)
                        throw new Exception("DataDisplay (PostBlinds) : Error, can't find opponent!");

                    thisSessionPlayer.Profit -= blindsV;

                    // By calling this, we set up all the side pots. They get calculated by passing betAmt, and it gets reduced
                    // to the correct amount (which is how all those side-pots get generated).
                    if (!DealWithSidePots(thisPlayer, myEvent, eventType, blindsV))
                    {
                        // Antes do not add to the round total here, so they do not raise AmtToCall
                        // unless side-pot handling is active.
                        if(!isAnte)
                            thisPlayer.BetInThisRound += blindsV;
                    }

                    thisPlayer.PotAmount += blindsV;
                    thisPlayer.Profit -= blindsV;
                    thisPlayer.IsInHand = true;
                    myCurrentHand.TotalPot += blindsV;
                    myCurrentHand.AmtToCall = Math.Max(myCurrentHand.AmtToCall, thisPlayer.BetInThisRound);

                }
                else
                {
                    throw new Exception("DataDisplay (PostBlinds) : Error, can't find player in hand!");
                }
            }
        }

        // Events and Delegates
        public delegate void ImportSummaryHandler(ImportSummaryObject newSummary); 
        /// <summary>
        /// Raised synchronously on the importing thread once for each PerformImport call that
        /// returns normally, with the file's name, status, hand count and details.
        /// </summary>
        public event ImportSummaryHandler ProcessFileImported;
    }
}
