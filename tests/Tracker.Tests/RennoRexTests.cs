/*
 * Exercises the RennoRex program above its data layer: the trial-licence file, the main window and
 * its statistics window, the Luckometer, the import dialog, database creation and reset, and the
 * feedback and activation service clients. The constructor gives each test a fresh database, the
 * invariant culture and a Windows Forms synchronization context. Dispose puts the culture back
 * afterwards. Private helpers find test files beside the assembly, read private form fields by
 * reflection, and pump the message loop while background work finishes. ImportHeroHands leaves
 * five hero hands and a hero filter in the database before the main-window test builds its form.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Controllers;
using RennoRex;
using Tracker.BLL;
using Xunit;
using Application = System.Windows.Forms.Application;

namespace Tracker.Tests
{
    /// <summary>
    /// The program (RennoRex): its trial file, the main window's wiring of the filters and the
    /// statistics window, and the jobs its menus start.
    /// </summary>
    public class RennoRexTests : IDisposable
    {
        /// <summary>
        /// Read when the instance is constructed, before the constructor body switches the culture,
        /// so Dispose can restore whatever culture the runner had.
        /// </summary>
        private readonly CultureInfo savedCulture = CultureInfo.CurrentCulture;

        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts on a freshly reset
        /// database.
        /// </summary>
        public RennoRexTests()
        {
            // Keeps number and date formatting the same whatever the machine's locale.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            TestDatabase.Fresh();
            // Background workers report back through the window's message loop, as in the program.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public void Dispose()
        {
            CultureInfo.CurrentCulture = savedCulture;
        }

        private static string Data(string folder, string name)
        {
            // Test files sit in a data folder next to the test assembly, independent of the
            // current directory. For example, Data("stats", "ps_cash.txt") gives <assembly
            // folder>/data/stats/ps_cash.txt.
            return Path.Combine(Path.GetDirectoryName(typeof(RennoRexTests).Assembly.Location), "data", folder, name);
        }

        /// <summary>
        /// Reads a non-public instance field by name, so tests can reach controls and state the
        /// forms keep private. A misspelt name makes GetField return null, and the call then throws
        /// a NullReferenceException. The cast throws if T doesn't match the field's type.
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Polls done up to 600 times, 50 ms apart, which is roughly 30 seconds in all. Each round
        /// pumps the message loop so completion callbacks posted through the synchronization
        /// context can run. It returns quietly on timeout, and the caller's asserts then report the
        /// failure.
        /// </summary>
        private static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 600 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>Imports the statistics test file and makes its hero the filtered player.</summary>
        private static Player ImportHeroHands()
        {
            int numHandsImported = 0;
            // The count goes out through the ref parameter and is not checked here; 500 is passed
            // as given.
            new HandImporter(null).PerformImport(Data("stats", "ps_cash.txt"), true, 500, ref numHandsImported);
            Player hero = Player.Create("Hero");
            Options options = Options.Create(Constants.DefaultOptionsID);
            // The hero becomes the filtered player and tips are switched off. Both are saved, so
            // later reads of the default options see them.
            options.FltPlayerID = hero.PlayerID;
            options.GenShowTips = false;
            options.Save();
            return hero;
        }

        [Fact]
        public void NewInstallIsInTheTrialAndAnExpiredTrialIsNot()
        {
            // A new install is unregistered, inside the trial with all 30 days left, and has an
            // empty registration code.
            CopyProtection.InitTrialVersion();
            Assert.False(CopyProtection.IsApplicationAuthorised());
            Assert.True(CopyProtection.IsTrialVersionStillValid());
            Assert.Equal(30, CopyProtection.numDaysRemaining);
            Assert.Equal(string.Empty, CopyProtection.GetRegistrationCode());

            // The file is kept encrypted; written back with an install date 31 days ago, the
            // trial has run out.
            string file = Path.Combine(Constants.GetAppDataPath().Replace('\\', '/'), Constants.TrialVersionFile);
            string text = Encryption.Decrypt(Constants.DecryptionGuid, File.ReadAllText(file));
            Assert.Contains("<InstalledDate>", text);
            long installed = DateTime.Now.AddDays(-31).Ticks;
            // start is the index just past the opening tag. Keeping the text before it and from
            // the closing tag on replaces only the stored tick count, so
            // <InstalledDate>old</InstalledDate> becomes <InstalledDate>ticks of 31 days
            // ago</InstalledDate>.
            int start = text.IndexOf("<InstalledDate>") + "<InstalledDate>".Length;
            text = text.Substring(0, start) + installed + text.Substring(text.IndexOf("</InstalledDate>"));
            // Attributes are reset before writing, because WriteAllText throws on a file marked
            // read-only.
            File.SetAttributes(file, FileAttributes.Normal);
            File.WriteAllText(file, Encryption.Encrypt(Constants.DecryptionGuid, text));
            // Thirty days minus 31 would be -1, but numDaysRemaining reads 0 once the trial has
            // run out.
            Assert.False(CopyProtection.IsTrialVersionStillValid());
            Assert.Equal(0, CopyProtection.numDaysRemaining);
        }

        [Fact]
        public void MainFormFillsTheStatisticsWindowForTheFilteredPlayer()
        {
            ImportHeroHands();
            using (MainForm form = new MainForm())
            {
                // Show followed by one DoEvents lets the form finish loading and fill its data
                // window before any fields are read.
                form.Show();
                Application.DoEvents();
                DataWindow dataWindow = Field<DataWindow>(form, "dataWindow");
                int numHands = 0;
                // Summing NumHands over every hole-card row gives the filtered player's total,
                // five hands for this file.
                foreach (HoleCardsStats stats in dataWindow.GetOLVControl(DataWindow.OLVType.HoleCards).Objects)
                    numHands += stats.NumHands;
                Assert.Equal(5, numHands);

                // The session marks sit on each session's last hand (hands 3 and 5).
                ZedGraph.ZedGraphControl graph = dataWindow.GetWinningsGraph();
                Assert.Equal(new[] { 3.0, 5.0 }, ((ZedGraph.PointPairList)graph.GraphPane.CurveList["Hero Total(sym only)"].Points).Select(p => p.X));
                // The stats history graph starts with the oldest session (3 hands).
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field<Label>(dataWindow, "lblHSVPIPHeading"), new object[] { EventArgs.Empty });
                using (StatsGraphPopup popup = Field<StatsGraphPopup>(dataWindow, "sgPopup"))
                    Assert.Equal(3.0, Field<ZedGraph.ZedGraphControl>(popup, "zgStats").GraphPane.CurveList[0].Points[0].X);

                // A GUID file name keeps runs from clashing. The check is only that CreatePDF
                // wrote a file starting with the PDF header.
                string pdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
                PDFReport report = new PDFReport();
                report.WinningsGraph = dataWindow.GetWinningsGraph();
                report.HoleCardsList = dataWindow.GetOLVControl(DataWindow.OLVType.HoleCards);
                report.PositionsList = dataWindow.GetOLVControl(DataWindow.OLVType.Positions);
                report.CreatePDF(pdf);
                Assert.StartsWith("%PDF", File.ReadAllText(pdf));

                // Game type Tournament, all four curves ticked: no cash hands, so only the total and
                // tournament curves have points, and the tournament box hides the tournament pair
                // and nothing else.
                int numTourneyHands = 0;
                // The tournament hands and the summary file are both imported, and numTourneyHands
                // accumulates across the two calls.
                new HandImporter(null).PerformImport(Data("stats", "ps_tourney.txt"), true, 500, ref numTourneyHands);
                new HandImporter(null).PerformImport(Data("stats", "ps_summary.txt"), true, 500, ref numTourneyHands);
                foreach (string box in new[] { "chkWSDProfit", "chkWOSDProfit", "chkTournyProfit" })
                    Field<CheckBox>(dataWindow, box).Checked = true;
                // Game type 2 is Tournament. UpdateDisplayedData rebuilds the lists and graph for
                // the changed filter, leaving the sym-only total with a single point at X = 1.
                dataWindow.Options.FltGameTypeID = 2;
                dataWindow.UpdateDisplayedData();
                Assert.Equal(new[] { 1.0 }, ((ZedGraph.PointPairList)graph.GraphPane.CurveList["Hero Total(sym only)"].Points).Select(p => p.X));
                // Toggling a box changes curve visibility at once, without another
                // UpdateDisplayedData.
                Field<CheckBox>(dataWindow, "chkTournyProfit").Checked = false;
                Assert.Equal(new[] { "Hero Total", "Hero Total(sym only)" }, graph.GraphPane.CurveList.Where(c => c.IsVisible && c.Points.Count > 0).Select(c => c.Label.Text));
                Field<CheckBox>(dataWindow, "chkTournyProfit").Checked = true;
                Assert.True(graph.GraphPane.CurveList["Hero Tournaments"].IsVisible);
                // The total box takes its legend entry away with its curves.
                Field<CheckBox>(dataWindow, "chkTotalProfit").Checked = false;
                Assert.Equal("", graph.GraphPane.CurveList[0].Label.Text);
            }
        }

        [Fact]
        public void LuckometerOfAFilterWithoutHandsShowsTheBaseScore()
        {
            // As the lists' Luckometer item builds it, here for a database that holds no hands.
            using (HandsDistributionForm luckometer = new HandsDistributionForm())
            {
                luckometer.MySklanskyStats = SklanskyStatsCollection.Create(0, new DateTime(2000, 1, 1), DateTime.Now, 0, 0, 0, 0);
                luckometer.Show();
                // With no hands at all, the private luckValue read after Show equals the form's
                // BaseLuckScore.
                Assert.Equal((int)HandsDistributionForm.BaseLuckScore, Field<int>(luckometer, "luckValue"));
            }
        }

        [Fact]
        public void ImportDialogListsEachFileImported()
        {
            using (HandImportDlg dialog = new HandImportDlg(null))
            {
                // The worker imports whatever file the dialog's OpenFileDialog names, so setting
                // FileName is how the test chooses the file.
                Field<OpenFileDialog>(dialog, "openFileDialog").FileName = Data("stats", "ps_cash.txt");
                BackgroundWorker worker = Field<BackgroundWorker>(dialog, "myBackgroundWorker");
                worker.RunWorkerAsync();
                WaitFor(() => !worker.IsBusy);
                // This extra DoEvents lets the completion callback, posted to the message loop,
                // fill SummaryCollection before it is read.
                Application.DoEvents();

                // Indexing throws if nothing was summarised. Here the single entry reports success
                // and the file's five hands.
                ImportSummaryObject summary = (ImportSummaryObject)dialog.SummaryCollection[0];
                Assert.Equal(ImportSummaryObject.ImportStatusType.Success, summary.Status);
                Assert.Equal(5, summary.NumHands);
            }
        }

        [Fact]
        public void DatabaseIsCreatedFromTheTemplateAndResetToIt()
        {
            // The program starts in its own folder, next to the template Tracker.GDB.
            string home = Path.Combine(Path.GetTempPath(), "tracker-tests", Guid.NewGuid().ToString("N"));
            // The GUID-named folder is new on every run, so nothing from an earlier run is found
            // under it.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            Directory.CreateDirectory(Constants.GetAppDataPath());
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(RennoRexTests).Assembly.Location));
            DatabaseInitialisation.InitDatabase();
            string file = Tracker.DAL.DataAccessBase.GetDefaultDatabaseFilename();
            Assert.True(File.Exists(file));

            // The database file is overwritten with plain text. Reset followed by Init must bring
            // back a working copy whose DBVersion is 1.
            File.WriteAllText(file, "damaged");
            DatabaseInitialisation.ResetDatabase();
            DatabaseInitialisation.InitDatabase();
            Assert.Equal(1, Tracker.BLL.Application.Create().DBVersion);
        }

        [Fact]
        public void FeedbackIsStoredAndActivationRefusedByTheServiceStandIn()
        {
            string feedbackFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            // The service runs on a background thread, so it doesn't keep the test process alive,
            // and it is given the feedback file as its argument. The half-second sleep gives it
            // time to start before the clients call it.
            Thread service = new Thread(() => WebServices.Program.Main(new string[] { feedbackFile }));
            service.IsBackground = true;
            service.Start();
            Thread.Sleep(500);

            Assert.True(new RennoRex.FeedbackWebservice.PlaceFeedback().CreateCustomerComment("user@example.org", "Nice graphs"));
            Assert.Contains("user@example.org\tNice graphs", File.ReadAllText(feedbackFile));
            // The service refuses this key for this machine name, so the reply contains Error.
            Assert.Contains("Error", new RennoRex.ActivationWebservice.Activation().ActivateProduct(
                Constants.AppGuid.ToString(), Constants.Version, "MACHINE1", "AAAA-BBBB-CCCC-DDDD-EEEE-FFFF-GGGG-HHHH"));
        }
    }
}
