/*
 * Exercises licensing, trial, about box, update checks, preferences, help links, ads and the test
 * dialogs by clicking ribbon buttons on a hosted add-in and answering the forms they open. Before
 * runs ahead of the add-in's start to seed registry settings and, when asked, a trial start date,
 * and Setting reads the same key back after the add-in has written to it. Server answers
 * update-feed and ad requests on a free loopback port and counts them, so tests can wait for the
 * add-in's background checks, while Browser records which pages the add-in asked to open. Several
 * tests shut the host down and start it again on the same deck to check what persists between
 * runs.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using PowerPointAddIn.Commands;
using PowerPointHost;
using Valmeria.SharedAddIn;
using Valmeria.Tests;
using Xunit;

namespace PowerPointAddIn.Tests
{
    /// <summary>
    /// Licensing, trial, about box, updates, preferences, help links, ads and the test dialogs
    /// (jobs I1-I14), through the ribbon, the status panel and the forms they open. The update
    /// feed and the ads are served on 127.0.0.1; settings go where ThisAddIn reads them.
    /// </summary>
    public class LicensingTests
    {
        /// <summary>
        /// The key shared by Before and Setting, so values seeded before start and values the
        /// add-in writes are read from the same place.
        /// </summary>
        const string Key = @"Software\Valmeria\Slidewise";
        /// <summary>
        /// Prefix of every vendor page the tests expect the browser to be asked to open.
        /// </summary>
        const string Site = "https://vendor.example/slidewise/";

        /// <summary>
        /// Two slides with different fonts and one picture, giving the index fonts and images and a
        /// TextBox 1 on slide 2 to select.
        /// </summary>
        static void Deck(TestDeck d)
        {
            d.Slide().Text("One", "Arial").Picture();
            d.Slide().Text("Two", "Verdana");
        }

        /// <summary>Stores settings as an earlier run or the user would have, and starts the trial the given days back (both trial stores).</summary>
        static Action<TempHome> Before(int? trialStartedDaysAgo, params (string Name, object Value)[] values) => home =>
        {
            using (var settings = new RegistryPersistSettings(Key))
            {
                foreach (var (name, value) in values)
                {
                    // String values are written as strings and any other value is cast to bool, so
                    // passing another type throws.
                    if (value is string text)
                        settings.WriteString(name, text);
                    else
                        settings.WriteBool(name, (bool)value);
                }
                if (trialStartedDaysAgo != null)
                {
                    // The start time is now minus the given days, as a UTC file time; for example
                    // 31 days back is past the 30-day trial and 10 days back leaves 20 days.
                    settings.WriteLong("SlidewiseActivation", DateTime.UtcNow.AddDays(-trialStartedDaysAgo.Value).ToFileTimeUtc());
                    // The TrialPeriod is created only for its constructor's effect, with the same
                    // activation name and the app-data file name that the expiry theory deletes.
                    new TrialPeriod(settings, new TrialPeriodProduct("SlidewiseActivation", "Slidewise.dat"));
                }
            }
        };

        static string Setting(string name)
        {
            using (var settings = new RegistryPersistSettings(Key))
                return settings.ReadString(name, SettingScope.PerUser) ?? settings.ReadBool(name, SettingScope.PerUser)?.ToString();
        }

        static T Field<T>(object owner, string name) => Session.Get<T>(owner, name);

        /// <summary>
        /// Invokes the control's OnClick directly, for controls that have no PerformClick.
        /// </summary>
        static void Click(Control control) => Session.Call(control, "OnClick", EventArgs.Empty);

        /// <summary>Clicks the first link of a label's markup, where it is drawn.</summary>
        static void ClickLink(LabelControl label)
        {
            // Painting into an offscreen bitmap lays out the label's links and fills the links
            // list read next; index 0 throws if no link was laid out.
            using (var bitmap = new Bitmap(label.Width, label.Height))
            using (var graphics = Graphics.FromImage(bitmap))
                Session.Call(label, "OnPaint", new PaintEventArgs(graphics, label.ClientRectangle));
            var box = Field<List<KeyValuePair<Rectangle, string>>>(label, "links")[0].Key;
            // Clicks with the left button one pixel inside the first link's rectangle.
            Session.Call(label, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, box.X + 1, box.Y + 1, 0));
        }

        /// <summary>
        /// Only Always counts; hidden or customisation-only items count as not shown.
        /// </summary>
        static bool Shows(LayoutControlItem item) => item.Visibility == LayoutVisibility.Always;

        /// <summary>
        /// Checks the three notification slots in order and returns the texts of the visible ones,
        /// so a hidden slot shifts the later texts forward.
        /// </summary>
        static string[] Notifications(Session s) =>
            new[] { 1, 2, 3 }.Where(i => Shows(Field<LayoutControlItem>(s.Main, "notification" + i + "LayoutItem")))
                .Select(i => Field<Control>(s.Main, "notification" + i).Text).ToArray();

        /// <summary>Runs an action after the current dialog answer returns, e.g. a click that opens a further dialog.</summary>
        static void Later(Control form, Action action) => form.BeginInvoke(action);

        /// <summary>The maker's update feed and ads (and any web page a test needs), served on 127.0.0.1 with the answers the test sets.</summary>
        internal sealed class Server : IDisposable
        {
            readonly HttpListener listener = new HttpListener();
            /// <summary>
            /// Maps a path without its leading slash to a status and body; concurrent because tests
            /// change answers while the serving loop reads them.
            /// </summary>
            readonly ConcurrentDictionary<string, (int Status, string Body)> answers = new ConcurrentDictionary<string, (int, string)>();
            /// <summary>
            /// Count of completed responses, written only by the serving loop.
            /// </summary>
            int requests;

            public Server()
            {
                // Binding a TcpListener to port 0 lets the system pick a free port, which is then
                // released for the HttpListener to take.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Address = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
                probe.Stop();
                listener.Prefixes.Add(Address);
                listener.Start();
                // The serving loop runs in the background until Dispose closes the listener.
                Task.Run(Serve);
            }

            public string Address { get; }

            /// <summary>
            /// A volatile read so a polling test thread sees the serving loop's increments.
            /// </summary>
            public int Requests => Volatile.Read(ref requests);

            public Server Answer(string path, string body, int status = 200)
            {
                // A later call for the same path replaces the earlier answer, so a test can change
                // the feed between checks.
                answers[path] = (status, body);
                return this;
            }

            /// <summary>
            /// A download containing a colon is taken as a full address, anything else is made
            /// relative to this server, and the ${VERSION} text is sent unchanged; for example
            /// Version("1.2") sends latestVersion 1.2 and a downloadUrl of the server address
            /// followed by download/${VERSION}.
            /// </summary>
            public Server Version(string latest, string download = "download/${VERSION}") =>
                Answer("version", $"{{\"latestVersion\": \"{latest}\", \"downloadUrl\": \"{(download.Contains(":") ? download : Address + download)}\"}}");

            async Task Serve()
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        // GetContextAsync throws once the listener is closed, which ends the loop.
                        context = await listener.GetContextAsync();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    // A path with no answer set gets 404 and an empty body.
                    var (status, body) = answers.TryGetValue(context.Request.Url.AbsolutePath.TrimStart('/'), out var answer) ? answer : (404, "");
                    var bytes = Encoding.UTF8.GetBytes(body);
                    context.Response.StatusCode = status;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                    // Counted only after the response is closed, so a test waiting for N requests
                    // knows N answers were sent.
                    Interlocked.Increment(ref requests);
                }
            }

            public void Dispose() => listener.Close();
        }

        /// <summary>
        /// The message expected when the feed answers with an error status or gives a download
        /// address in another scheme.
        /// </summary>
        const string UpdateError = "Slidewise: Could not check for updates. Check your internet connection and try again.";

        /// <summary>
        /// A setting pair for Before that points the add-in's update check at this server's version
        /// path.
        /// </summary>
        static (string, object) UpdateFeed(Server server) => ("UpdateCheckerUri", server.Address + "version");

        [Fact]
        public void EnterKeyIsRefusedAndTheTrialStays()
        {
            using (var s = new Session(Deck))
            {
                s.ShowPane();
                bool okWithBlankName = true, noteShown = false, keptOpen = false;
                // The first answer fills in the key, checks that a name made only of spaces keeps
                // OK disabled, then clicks OK and reads whether the invalid-key note became
                // visible.
                s.Answer<RegistrationForm>(f =>
                {
                    var ok = Field<SimpleButton>(f, "okButton");
                    Field<TextEdit>(f, "licenceKeyText").Text = "ABCDE-12345-FGHIJ-67890";
                    Field<TextEdit>(f, "registeredNameText").Text = "   ";
                    okWithBlankName = ok.Enabled;
                    Field<TextEdit>(f, "registeredNameText").Text = "Ann Example";
                    ok.PerformClick();
                    noteShown = Field<LayoutControlItem>(f, "invalidKeyLayoutItem").ContentVisible;
                });
                // This second answer for the same form type only runs if the form is shown again
                // after the refused OK; it records that and cancels.
                s.Answer<RegistrationForm>(f =>
                {
                    keptOpen = true;
                    Field<SimpleButton>(f, "cancelButton").PerformClick();
                });

                s.Host.ClickRibbonControl("RibbonEnterKeyButton");
                s.DoEvents();

                // Two shows: the registration form before and after the refused key.
                Assert.Equal(2, s.Shown.Count);
                Assert.False(okWithBlankName);
                Assert.True(noteShown);
                Assert.True(keptOpen);
                // A refused key stores neither key nor name and leaves a fresh 30-day trial with
                // the enter-key button still enabled.
                Assert.Null(Setting("LicenceKey"));
                Assert.Null(Setting("RegisteredName"));
                Assert.True(s.AddIn.AddInServices.TrialAndRegistration.IsTrialMode);
                Assert.True(s.Host.Ribbon.IsEnabled("RibbonEnterKeyButton"));
                Assert.False(s.Host.Ribbon.IsEnabled("TestEnterKeyButton"));
                Assert.Equal(AddInStatus.Clean, s.Status);
                Assert.Equal(new[] { "Trial: 30 days left. <href=BuyNow>Buy now</href>" }, Notifications(s));
            }
        }

        /// <summary>
        /// Null removes nothing; the other cases delete one of the two trial stores after the
        /// expired start was written, and each case must still report the trial as expired.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("registry value")]
        [InlineData("app-data file")]
        public void ExpiredTrialStopsTheAnalysis(string removedAfterExpiry)
        {
            Action<TempHome> before = home =>
            {
                Before(31)(home);
                if (removedAfterExpiry == "registry value")
                    using (var settings = new RegistryPersistSettings(Key))
                        settings.WriteLong("SlidewiseActivation", null);
                if (removedAfterExpiry == "app-data file")
                    File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Slidewise.dat"));
            };
            using (var s = new Session(Deck, before))
            {
                // The pane is shown, toggled with the tab's show/hide button and shown again, so
                // the expired status must hold on every opening.
                s.Host.Form.Show();
                s.ShowPane();
                s.Host.ClickRibbonControl("SlidewiseTabShowHideButton");
                s.ShowPane();

                // An expired trial leaves the index empty and the main view hidden, while the
                // status panel offers buying, entering a key and switching to free.
                Assert.Equal(AddInStatus.TrialExpired, s.Status);
                Assert.Empty(s.Tree("treeList1").Nodes);
                Assert.False(s.Main.Visible);
                var panel = Field<GlobalStatusControl>(s.Pane, "globalStatusControl");
                Assert.Equal("Your 30-day trial has ended", Field<LabelControl>(panel, "statusHeading").Text);
                Assert.All(new[] { "buyNowButton", "enterKeyButton", "switchToFreeLink" }, name => Assert.True(Field<Control>(panel, name).Visible));
            }
        }

        [Fact]
        public void AboutBoxCountsDownTheTrialAndShowsTheLicence()
        {
            using (var browser = new Browser(Site + "purchase"))
            using (var s = new Session(Deck, Before(10)))
            {
                s.ShowPane();
                string heading = null, version = null, licence = null;
                var links = new List<bool>();
                // Reads the heading and link visibility, clicks Buy now, and posts the Show
                // Licence click so it runs after this answer returns and the licence form meets
                // its own answer.
                s.Answer<AboutBox>(a =>
                {
                    heading = Field<LabelControl>(a, "headingLabel").Text;
                    version = Field<LabelControl>(a, "versionLabel").Text;
                    links.AddRange(new[] { "buyNowButtonLayoutItem", "enterKeyButtonLayoutItem", "switchToFreeLinkLayoutItem", "extendTrialLinkLayoutItem" }
                        .Select(name => Shows(Field<LayoutControlItem>(a, name))));
                    Field<SimpleButton>(a, "buyNowButton").PerformClick();
                    Later(a, () => Field<SimpleButton>(a, "showLicenceButton").PerformClick());
                });
                s.Answer<LicenceAgreementForm>(f =>
                {
                    licence = Field<RichTextBox>(f, "licenceText").Text;
                    Field<SimpleButton>(f, "closeButton").PerformClick();
                });
                s.AnswerMessage("Close");

                s.Host.ClickRibbonControl("RibbonAboutButton");
                // Buy now opens its page in the background, so the test waits for the browser
                // before asserting.
                s.WaitFor(() => browser.Opened.Length > 0);

                Assert.Equal(new[] { "About", "Licence Agreement", "About" }, s.Shown);
                // Ten days into a 30-day trial leaves 20.
                Assert.Equal("Trial: 20 days left", heading);
                Assert.Equal("Version 1.0.0", version);
                // During the trial Buy now and Enter key show while the switch-to-free and
                // extend-trial links stay hidden.
                Assert.Equal(new[] { true, true, false, false }, links);
                Assert.StartsWith("Licence agreement", licence);
                Assert.Equal(new[] { Site + "purchase" }, browser.Opened);
                Assert.Equal(new[] { "Trial: 20 days left. <href=BuyNow>Buy now</href>" }, Notifications(s));
            }
        }

        [Fact]
        public void FreeModeAfterTheTrialRunsOnlyTheFreeCommands()
        {
            using (var browser = new Browser(Site + "supportextendtrial"))
            using (var s = new Session(Deck, Before(31)))
            {
                s.Host.Form.Show();
                s.ShowPane();
                var links = new List<bool>();
                string heading = null;
                s.Answer<AboutBox>(a =>
                {
                    // Link visibility is read before and after switching to free, giving four
                    // flags: both links show once the trial has expired and both hide in free
                    // mode.
                    links.AddRange(new[] { "switchToFreeLinkLayoutItem", "extendTrialLinkLayoutItem" }.Select(name => Shows(Field<LayoutControlItem>(a, name))));
                    // The extend-trial label is clicked through its drawn link, which opens the
                    // support page checked below.
                    ClickLink(Field<LabelControl>(a, "extendTrialLink"));
                    Click(Field<Control>(a, "switchToFreeLink"));
                    heading = Field<LabelControl>(a, "headingLabel").Text;
                    links.AddRange(new[] { "switchToFreeLinkLayoutItem", "extendTrialLinkLayoutItem" }.Select(name => Shows(Field<LayoutControlItem>(a, name))));
                    Field<SimpleButton>(a, "closeButton").PerformClick();
                });
                s.Host.ClickRibbonControl("RibbonAboutButton");
                s.WaitForAnalysis();

                Assert.Equal(new[] { true, true, false, false }, links);
                Assert.Equal("Slidewise (free version)", heading);
                s.WaitFor(() => browser.Opened.Length > 0);
                Assert.Equal(new[] { Site + "supportextendtrial" }, browser.Opened);
                Assert.Equal(AddInStatus.Clean, s.Status);
                // Switching stores FreeMode as true.
                Assert.Equal("True", Setting("FreeMode"));
                Assert.StartsWith("You are using the free version.", Notifications(s).Single());
                // Every node under Other is hidden in free mode.
                Assert.All(s.Node("treeList1", "Other").Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>(), n => Assert.False(n.Visible));

                // The paywall answer is for ReplaceFonts, which free mode blocks; ShowInPowerPoint
                // still runs and selects its shape.
                s.Answer<PaywallForm>(f => Field<SimpleButton>(f, "okButton").PerformClick());
                s.Run<ReplaceFontsCommand>(s.Node("treeList1", "Arial"));
                s.Run<ShowInPowerPointCommand>(s.Node("treeList1", "Slide 2: TextBox 1"));

                // Choosing the second tab lets the masters tree be checked as disabled in free
                // mode.
                Field<ImageComboBoxEdit>(s.Main, "tabSelectCombo").SelectedIndex = 1;
                s.DoEvents();

                // Exactly one shown entry is Slidewise.
                Assert.Single(s.Shown, "Slidewise");
                Assert.True(Field<Control>(s.Main, "freeModeLabel").Visible);
                Assert.False(s.Tree("mastersTreeList").Enabled);
                // The selection of TextBox 1 on slide 2 shows that the free command ran.
                Assert.Equal("TextBox 1", s.Host.Form.ActiveWindow.Selection.ShapeRange[1].Name);
                Assert.Equal(2, s.Host.Form.ActiveWindow.Selection.SlideRange.Cast<Microsoft.Office.Interop.PowerPoint.Slide>().Single().SlideIndex);
            }
        }

        [Fact]
        public void BuyNowAndHelpOpenTheirPages()
        {
            // The expected pages in click order; purchase appears twice because the ribbon button
            // and the trial notice's link both open it.
            var pages = new[] { "purchase", "helpcenter", "contactsupport", "userguide", "purchase", "slidewisestandalonemigration" }.Select(page => Site + page).ToArray();
            using (var browser = new Browser(pages))
            using (var s = new Session(Deck))
            {
                s.ShowPane();
                var clicks = new Action[]
                {
                    () => s.Host.ClickRibbonControl("RibbonBuyNowButton"),
                    () => s.Host.ClickRibbonControl("RibbonHelpCentreButton"),
                    () => s.Host.ClickRibbonControl("RibbonContactSupportButton"),
                    () => s.Host.ClickRibbonControl("RibbonGuideButton"),
                    () => ClickLink(Field<LabelControl>(s.Main, "notification1")),
                };
                // Each click waits for its own page before the next one, so the opened list keeps
                // the click order.
                for (int i = 0; i < clicks.Length; i++)
                {
                    clicks[i]();
                    s.WaitFor(() => browser.Opened.Length == i + 1);
                }
                // The export form's help link opens the last page, and the form is then cancelled.
                s.Answer<ExportSlidesForm>(f =>
                {
                    Click(Field<Control>(f, "helpLink"));
                    Field<SimpleButton>(f, "cancelButton").PerformClick();
                });
                s.Host.ClickRibbonControl("RibbonExportSlidesButton");
                s.WaitFor(() => browser.Opened.Length == pages.Length);

                Assert.Equal(pages, browser.Opened);
            }
        }

        [Fact]
        public void CheckForUpdatesAsksTheFeed()
        {
            // The feed first answers 503 with an HTML body, so the check made at start fails.
            using (var server = new Server().Answer("version", "<html>Service unavailable</html>", 503))
            using (var browser = new Browser(server.Address + "download/1.0.0.0"))
            using (var s = new Session(Deck, Before(null, UpdateFeed(server))))
            {
                // One request means the start-up check has run; events are pumped before the
                // manual checks begin.
                s.WaitFor(() => server.Requests == 1);
                s.DoEvents();
                var steps = new[] { ((string)null, "OK"), ("1.0.0.0", "OK"), ("1.2.0.0", "Yes") };
                for (int i = 0; i < steps.Length; i++)
                {
                    if (steps[i].Item1 != null)
                        server.Version(steps[i].Item1);
                    s.AnswerMessage(steps[i].Item2);
                    s.Host.ClickRibbonControl("RibbonCheckForUpdatesButton");
                    s.WaitFor(() => s.Shown.Count == i + 1);
                }
                // Yes on the new-version message opens the download page given by the feed.
                s.WaitFor(() => browser.Opened.Length == 1);

                Assert.Equal(new[] { UpdateError, "Slidewise: You have the latest version.", "Slidewise: A new version is available. Would you like to see what is new?" }, s.Shown);
                Assert.Equal(new[] { server.Address + "download/1.0.0.0" }, browser.Opened);
                // The last version seen is stored, and with an update known the check button is
                // disabled while view updates is enabled.
                Assert.Equal("1.2.0.0", Setting("UpdateCheckLastVersion"));
                Assert.False(s.Host.Ribbon.IsEnabled("RibbonCheckForUpdatesButton"));
                Assert.True(s.Host.Ribbon.IsEnabled("RibbonViewUpdatesButton"));
            }
        }

        [Fact]
        public void ReleaseNotesOpenTheFeedsDownloadPage()
        {
            using (var server = new Server().Version("1.0.0.0"))
            using (var browser = new Browser(server.Address + "download/1.0.0.0"))
            using (var s = new Session(Deck, Before(null, UpdateFeed(server))))
            {
                s.WaitFor(() => server.Requests == 1);
                // With a valid feed the release-notes button opens the download address without
                // showing a message.
                s.Host.ClickRibbonControl("RibbonReleaseNotesButton");
                s.WaitFor(() => browser.Opened.Length == 1);
                // A download address in another scheme makes the add-in show the update error and
                // open nothing.
                server.Version("1.2.0.0", "ftp://vendor.example/slidewise.exe");
                s.AnswerMessage("OK");
                s.Host.ClickRibbonControl("RibbonReleaseNotesButton");
                s.WaitFor(() => s.Shown.Count == 1);

                Assert.Equal(new[] { server.Address + "download/1.0.0.0" }, browser.Opened);
                Assert.Equal(new[] { UpdateError }, s.Shown);
            }
        }

        [Fact]
        public void UpdateFoundAtStartIsShownAndAnnouncedOnce()
        {
            using (var server = new Server().Version("1.2.0.0"))
            using (var browser = new Browser(server.Address + "download/1.0.0.0"))
            using (var s = new Session(Deck, Before(null, UpdateFeed(server))))
            {
                s.WaitFor(() => s.AddIn.AddInServices.UpdateCheckerService.IsUpdateAvailable);
                s.ShowPane();

                Assert.True(s.Host.Ribbon.IsEnabled("RibbonViewUpdatesButton"));
                Assert.False(s.Host.Ribbon.IsEnabled("RibbonCheckForUpdatesButton"));
                // The update notice takes the second notification slot, after the trial notice.
                Assert.Equal("A new version is available. <href=ViewUpdates>View updates</href>", Notifications(s)[1]);
                Assert.Empty(s.Shown);

                // The queued OK answers the update notification form when it appears; after two
                // further starts only one entry is in Shown and the announced version is stored.
                s.Answer<UpdateNotificationForm>(f => Field<SimpleButton>(f, "okButton").PerformClick());
                s.Host.Shutdown();
                for (int run = 0; run < 2; run++)
                    using (var again = Host.Start(s.Path))
                        again.DoEvents();
                // Across the shutdown and the restarts the browser is asked for the download page
                // exactly once.
                s.WaitFor(() => browser.Opened.Length == 1);

                Assert.Equal(new[] { "Slidewise" }, s.Shown);
                Assert.Equal("1.2.0.0", Setting("UpdateCheckLastVersionNotified"));
            }
        }

        [Fact]
        public void StartGoesOnWhenTheFeedGaveAVersionOfTwoParts()
        {
            using (var server = new Server().Version("1.2"))
            using (var s = new Session(Deck, Before(null, UpdateFeed(server))))
            {
                s.WaitFor(() => server.Requests == 1);
                s.Host.Shutdown();
                // That version is not cached, so the next start asks the feed again and takes the later one it gives then.
                server.Version("1.3.0.0");
                // A second host on the same deck; its events are pumped inside the wait, since s
                // does not pump them.
                using (var again = Host.Start(s.Path))
                {
                    again.ClickRibbonControl("SlidewiseTabShowHideButton");
                    // Polls until the feed's newer version is stored and the new pane's main view
                    // reports Clean, pumping the new host's events on each poll.
                    s.WaitFor(() => { again.DoEvents(); return Setting("UpdateCheckLastVersion") == "1.3.0.0" && again.TaskPanes.Cast<TaskPane>().Single().Control is SlidewiseTaskPane pane && Session.Get<AddInStatus>(Session.Get<MainViewControl>(pane, "mainViewControl"), "status") == AddInStatus.Clean; });
                }
            }
        }

        [Fact]
        public void PreferencesAreSavedAndApplied()
        {
            using (var server = new Server().Version("1.0.0.0"))
            using (var s = new Session(Deck, Before(null, UpdateFeed(server))))
            {
                s.WaitFor(() => server.Requests == 1);
                s.ShowPane();
                var column = Field<DevExpress.XtraTreeList.Columns.TreeListColumn>(s.Main, "coloursNameColumn");
                // Returns the first colours row whose name contains Accent 1, reread on each call
                // so it shows the current format.
                Func<string> accent1 = () => Session.All(s.Tree("coloursTreeList")).Select(n => n.GetValue(column) as string).First(n => n?.Contains("Accent 1") == true);
                s.Answer<PreferencesForm>(f =>
                {
                    Field<CheckEdit>(f, "showHexColoursCheck").Checked = true;
                    Field<SimpleButton>(f, "cancelButton").PerformClick();
                });
                s.Host.ClickRibbonControl("RibbonPreferencesButton");
                // Cancel discards the ticked hex option, so the colour still shows as RGB values.
                Assert.EndsWith("Accent 1 — 68,114,196", accent1());

                s.Answer<PreferencesForm>(f =>
                {
                    foreach (var (check, value) in new[] { ("showSlidewiseOnHomeTabCheck", false), ("showOnPresentationOpenCheck", true), ("showCloseFileWarningCheck", false), ("enableAutoUpdateCheck", false), ("showHexColoursCheck", true) })
                        Field<CheckEdit>(f, check).Checked = value;
                    Field<SimpleButton>(f, "okButton").PerformClick();
                });
                s.Host.ClickRibbonControl("RibbonPreferencesButton");

                // The same colour in hex: 68, 114 and 196 are 44, 72 and C4.
                Assert.EndsWith("Accent 1 — #4472C4", accent1());
                Assert.False(s.Host.Ribbon.IsEnabled("HomeTabShowHideButton"));
                // Stored values follow the ticks except SuppressCloseFileWarning, which is the
                // inverse of showing the warning.
                Assert.Equal(new[] { "False", "True", "True", "False", "True" },
                    new[] { "ShowGroupOnHomeTab", "ShowOnPresentationOpen", "SuppressCloseFileWarning", "EnableAutoUpdates", "ShowHexColours" }.Select(Setting));
                s.Host.Shutdown();
                using (var again = Host.Start(s.Path))
                {
                    again.DoEvents();
                    // ShowOnPresentationOpen makes the restarted host open the pane.
                    Assert.True(again.AddIn.IsTaskPaneVisible);
                }
                // With auto updates off, the restart does not ask the feed again, so the count
                // stays at one.
                Assert.Equal(1, server.Requests);
            }
        }

        [Fact]
        public void AdFromTheServerShowsInTheNotificationArea()
        {
            // The UI cultures are process-wide state, saved here and restored in finally so later
            // tests see them unchanged.
            var (defaultCulture, culture) = (CultureInfo.DefaultThreadCurrentUICulture, CultureInfo.CurrentUICulture);
            // An English UI culture makes the add-in take the en ads rather than the de list.
            CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentUICulture = new CultureInfo("en-GB");
            try
            {
                // Of the two en ads, one has an end time long past and the other a start time long
                // past; only the started one is shown.
                const string ads = "{\"de\": [{\"id\": \"fr\", \"title\": \"Fr\u00fchling:\", \"body\": \"halber Preis\"}], \"en\": ["
                    + "{\"id\": \"old\", \"title\": \"Winter offer:\", \"body\": \"ended.\", \"endTime\": \"2000-01-31T00:00:00Z\"},"
                    + "{\"id\": \"spring\", \"title\": \"Spring offer:\", \"body\": \"half price.\", \"startTime\": \"2000-03-01T00:00:00\"}]}";
                using (var server = new Server().Answer("ads", ads))
                using (var s = new Session(Deck, Before(null, ("AdsUri", server.Address + "ads"))))
                {
                    s.WaitFor(() => s.AddIn.Ad != null);
                    s.ShowPane();

                    // The ad takes the slot after the trial notice, as its title and body joined
                    // by a space.
                    Assert.Equal(new[] { "Trial: 30 days left. <href=BuyNow>Buy now</href>", "Spring offer: half price." }, Notifications(s));

                    // On the next start the ads path fails, which must leave no ad.
                    server.Answer("ads", ads, 503);
                    s.Host.Shutdown();
                    using (var again = Host.Start(s.Path))
                    {
                        // The second ads request is the restarted host's; the extra event pumping
                        // gives it time to handle the failure before the check.
                        s.WaitFor(() => server.Requests == 2);
                        s.DoEvents(200);
                        Assert.Null(again.AddIn.Ad);
                    }
                }
            }
            finally
            {
                (CultureInfo.DefaultThreadCurrentUICulture, CultureInfo.CurrentUICulture) = (defaultCulture, culture);
            }
        }

        [Fact]
        public void TestDialogsMenuOpensEachDialog()
        {
            // Seeds EnableTestDialogs before start, for the Test buttons clicked below.
            using (var s = new Session(Deck, Before(null, ("EnableTestDialogs", true))))
            {
                // Setting DialogResult closes each modal dialog without pressing any of its
                // buttons.
                Action<Form> cancel = f => f.DialogResult = DialogResult.Cancel;
                s.Answer<ConfirmReopenForm>(cancel);
                s.Answer<RegistrationForm>(cancel);
                s.Answer<ReplaceFontForm>(cancel);
                s.Answer<PaywallForm>(cancel);

                foreach (var button in new[] { "TestConfirmReopenButton", "TestEnterKeyButton", "TestReplaceFontsButton", "TestPaywallButton" })
                    s.Host.ClickRibbonControl(button);

                // One shown entry per button.
                Assert.Equal(4, s.Shown.Count);
            }
        }
    }
}
