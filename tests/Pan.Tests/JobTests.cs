/*
 * Drives Form1 end to end against a court site served on a loopback port. The tests check search
 * filling, scraping into the grid and XML, section filtering, saving, cancelling, and the debug
 * and caller-driven runs. Static initialization starts the Site once and points environment
 * variables at it, so every test shares that site and the file it writes posted bodies to. Each
 * test gets a new instance, whose constructor starts a timer that records and closes stray forms
 * and empties that file; Dispose closes every open form. Parallel runs are off because the tests
 * share the site, the file, static settings and the process's open forms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CourtSite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pan.Tests
{
    /// <summary>
    /// Each of Pan's uses run through Form1, the stand-in engine (mono-webkit) and the
    /// stand-in court site, started here on a free port.
    /// </summary>
    public class JobTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file. The site writes each posted body here, and the
        /// save test polls it until it is non-empty.
        /// </summary>
        private static readonly string SavedFile = Path.GetTempFileName();
        /// <summary>
        /// Static initializers run in textual order, so SavedFile already exists when StartSite
        /// hands it to Site.
        /// </summary>
        private static readonly string SiteAddress = StartSite();
        /// <summary>
        /// Holds the names of forms the guard closed. Pump asserts this list is empty, so any such
        /// form fails the test.
        /// </summary>
        private readonly List<string> _dialogs = new List<string>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread, so it only fires while messages are pumped, as
        /// in Pump's DoEvents loop.
        /// </summary>
        private readonly System.Windows.Forms.Timer _guard = new System.Windows.Forms.Timer { Interval = 200 };

        private static string StartSite()
        {
            // Binding to port 0 lets the OS choose a free port; the listener is stopped at once so
            // Site can bind that port instead.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            new Site(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cases.xml"), SavedFile).Start(port);
            // These variables are set during static initialization, which finishes before any test
            // constructs a Form1.
            Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
            Environment.SetEnvironmentVariable("PAN_SITE", "http://127.0.0.1:" + port);
            return "http://127.0.0.1:" + port;
        }

        public JobTests()
        {
            // A message box or error dialog would wait for a click: it is closed and the test fails.
            _guard.Tick += (s, e) =>
            {
                // ToList takes a copy because Close removes forms from Application.OpenForms while
                // the loop runs.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (!(open is Form1) && !(open is FrmProg))
                    {
                        // Records the type name and caption so the failing assertion shows which
                        // form appeared.
                        _dialogs.Add(open.GetType().Name + " " + open.Text);
                        open.Close();
                    }
            };
            _guard.Start();
            // Emptied for each test so the save test's poll sees only its own post.
            File.WriteAllText(SavedFile, "");
        }

        public void Dispose()
        {
            _guard.Dispose();
            // Closes whatever a test left open so the next test starts with only the forms it
            // opens itself.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
        }

        /// <summary>
        /// The party name goes into ds_nm, and jspurl points at the site's save page, so a save
        /// posts back to this site. Tests vary the court and serial by calling Replace on these
        /// pieces.
        /// </summary>
        private static string[] Meta(string party)
        {
            // ^ stands for a space and # for a double quote; the pieces are joined.
            return new[]
            {
                "<?xml^version=#1.0#?><meta><pan><caseid>1111</caseid><serial>63913</serial>",
                "<ds_nm>" + party + "</ds_nm><bub_nm>인천지방법원</bub_nm><sa_gbn>가합</sa_gbn><sa_year>2018</sa_year>",
                "<startdt>2021.04.01</startdt><suitid>S1</suitid><jspurl>" + SiteAddress + "/SaveResult_PAN_Provider.jsp</jspurl></pan></meta>",
            };
        }

        private void Pump(Func<bool> until)
        {
            // The 30-second deadline is measured on the wall clock from the first call.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!until())
            {
                // Checked on every pass so a dialog fails the test at once instead of after the
                // timeout.
                Assert.Empty(_dialogs);
                Assert.True(DateTime.Now < end, "timed out");
                // DoEvents lets the browser load pages, the guard tick and the form's handlers run
                // on this thread; the sleep keeps the loop from spinning.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Catches a dialog raised on the same pass that satisfied the condition.
            Assert.Empty(_dialogs);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too; Single throws when no control, or more than one, has
            // the name.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static string SearchInput(Form form, string name)
        {
            // Reads the live DOM of the form's browser. This is null before any document loads, so
            // a waiting Pump just keeps going.
            HtmlDocument page = Find<WebBrowser>(form, "webBrowser1").Document;
            if (page == null) return null;
            HtmlElementCollection inputs = page.GetElementsByTagName("INPUT").GetElementsByName(name);
            // Returns null while the page has no INPUT of that name, so the condition stays false
            // until the form has filled it.
            return inputs.Count == 0 ? null : inputs[0].GetAttribute("value");
        }

        private static DataTable Grid(Form form)
        {
            // Assumes the grid is bound directly to a DataTable; the cast throws otherwise.
            return (DataTable)Find<DataGridView>(form, "dataGridView1").DataSource;
        }

        /// <summary>
        /// Opens the form, waits for the filled search page and presses the big 검색 button.
        /// </summary>
        private Form1 Search(Form1 form, string serial)
        {
            form.Show();
            // Waits until the page's sa_serial input shows the serial, meaning the form has filled
            // the search page, before clicking.
            Pump(() => SearchInput(form, "sa_serial") == serial);
            Find<Button>(form, "button1").PerformClick();
            return form;
        }

        private Form1 Scrape(Form1 form)
        {
            Search(form, "63913");
            // The scrape counts as finished when the form switches to its second tab.
            Pump(() => Find<TabControl>(form, "tabControl1").SelectedIndex == 1);
            return form;
        }

        [Fact]
        public void MetadataRun_FillsTheSearch_AndTheScrapeShowsTheCase()
        {
            Form1 form = new Form1(Meta("가나다상사"));
            form.Show();
            // Waits until the party name from the metadata appears in the search page's ds_nm
            // input.
            Pump(() => SearchInput(form, "ds_nm") == "가나다상사");
            Assert.Equal("63913", SearchInput(form, "sa_serial"));
            Assert.Equal("1111", Find<TextBox>(form, "textBox_caseId").Text);

            Find<Button>(form, "button1").PerformClick();
            Pump(() => Find<TabControl>(form, "tabControl1").SelectedIndex == 1);

            // The case number joins year, kind and serial: 2018, 가합 and 63913 give 2018가합63913.
            Assert.Equal("2018가합63913", Find<TextBox>(form, "textBox_caseNo").Text);
            Assert.Equal("주식회사 가나다상사", Find<TextBox>(form, "textBox_wongo").Text);
            Assert.Equal("라마바건설 주식회사", Find<TextBox>(form, "textBox_pigo").Text);
            Assert.Equal("650,000", Find<TextBox>(form, "textBox_injiAmt").Text);
            DataRow[] rows = Grid(form).Select();
            // By default the grid lists four rows in date order, and only the last two are
            // pre-selected.
            Assert.Equal(new[] { "2019.03.14", "2021.04.01", "2021.05.20", "2021.06.17" }, rows.Select(r => r["날짜"]));
            Assert.Equal(new[] { "False", "False", "True", "True" }, rows.Select(r => r["선택"].ToString()));
            Assert.Contains("공시송달", form.Xml);
        }

        [Fact]
        public void Search_EndsAfterTheLastSectionThePageOffers()
        {
            // 성남지원's pages offer 기일 to 제출서류 and no 송달, only 기일, only 명령, or no section.
            foreach (string[] expected in new[] { new[] { "20417", "기일", "명령", "제출서류" }, new[] { "20418", "기일" }, new[] { "20419", "명령" }, new[] { "20420" } })
            {
                // Each run moves the metadata to the 성남지원 court and swaps in that case's serial,
                // which Search then waits for.
                Form1 form = Search(new Form1(Meta("가나다상사").Select(s => s.Replace("인천지방법원", "수원지방법원^성남지원").Replace("63913", expected[0])).ToArray()), expected[0]);
                Pump(() => Find<TabControl>(form, "tabControl1").SelectedIndex == 1);
                // The procGbn values are read in document order and must equal the listed
                // sections; the last case expects none.
                Assert.Equal(expected.Skip(1), Regex.Matches(form.Xml, "procGbn=\"(.*?)\"").Cast<Match>().Select(m => m.Groups[1].Value));
                // Closed so the loop's forms do not pile up across iterations.
                form.Close();
            }
        }

        [Fact]
        public void SectionFilter_RebuildsTheGrid()
        {
            Form1 form = Scrape(new Form1(Meta("가나다상사")));

            Find<CheckBox>(form, "checkBox_전체").Checked = true;
            // Assigning Checked rebuilds the grid synchronously; the count is asserted with no
            // pumping, and 전체 shows eleven rows.
            Assert.Equal(11, Grid(form).Rows.Count);

            Find<CheckBox>(form, "checkBox_전체").Checked = false;
            Find<CheckBox>(form, "checkBox_기일").Checked = false;
            Find<CheckBox>(form, "checkBox_송달").Checked = true;
            // With 전체 and 기일 cleared and only 송달 set, the grid holds just the two delivery rows.
            Assert.Equal(new[] { "송달", "송달" }, Grid(form).Select().Select(r => r["프로세스구분"]));
            // The second delivery row keeps its 공시송달 mark in the 공시 column.
            Assert.Equal("공시송달", Grid(form).Rows[1]["공시"]);
        }

        [Fact]
        public void Save_PostsTheTrimmedCase_AndClosesWithOk()
        {
            Form1 form = Scrape(new Form1(Meta("가나다상사")));
            Find<CheckBox>(form, "checkBox_송달").Checked = true;
            // Unticks one row by writing straight to the bound DataRow; the save must then leave
            // that entry out.
            Grid(form).Select("날짜 = '2021.05.20'")[0]["선택"] = false;

            Find<Button>(form, "button_save").PerformClick();
            // Waits until the site has written the posted body to SavedFile.
            Pump(() => File.ReadAllText(SavedFile) != "");

            string saved = File.ReadAllText(SavedFile).Trim();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // After trimming, the posted body equals form.Xml, so Xml holds exactly what was sent.
            Assert.Equal(form.Xml.Trim(), saved);
            Assert.Contains("판결선고기일", saved);
            Assert.Contains("판결정본 송달", saved);
            // Neither the deselected row nor the entries of the unchecked 명령 and 제출서류 sections
            // reach the post.
            Assert.DoesNotContain("2021.05.20", saved);
            Assert.DoesNotContain("보정명령", saved);
            Assert.DoesNotContain("준비서면", saved);
        }

        [Fact]
        public void CancelAndClose_EmptyXml_AndCloseWithOk()
        {
            foreach (string button in new[] { "button_cancel", "button_close" })
            {
                Form1 form = new Form1(Meta("가나다상사"));
                form.Show();
                Pump(() => SearchInput(form, "sa_serial") == "63913");
                // A non-empty value is set first so the test shows that each button clears it.
                form.Xml = "<Pandata />";
                // 취소 is on the 사건정보 tab, 닫기 on the first.
                Find<TabControl>(form, "tabControl1").SelectedIndex = button == "button_cancel" ? 1 : 0;
                Find<Button>(form, button).PerformClick();
                // Both buttons end the dialog with OK and an empty Xml, and nothing is posted.
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("", form.Xml);
            }
        }

        [Fact]
        public void WrongPartyName_EndsWithAbort()
        {
            Form1 form = Search(new Form1(Meta("없는사람")), "63913");
            // A party name that matches no case ends the run with the form hidden or disposed.
            Pump(() => form.IsDisposed || !form.Visible);
            Assert.Equal(DialogResult.Abort, form.DialogResult);
        }

        [Fact]
        public void NoArguments_TestSettingSearchesTheSample_TotalZeroKeepsLastRows()
        {
            // configXml replaces the app configuration. TEST 1 makes a run with no arguments
            // search the sample case, and TOTAL 0 keeps only the last row of each section.
            clsDef.configXml = "<configuration><appSettings><add key=\"TOTAL\" value=\"0\" /><add key=\"TEST\" value=\"1\" /></appSettings></configuration>";
            try
            {
                Form1 form = Scrape(new Form1(new string[0]));
                Find<CheckBox>(form, "checkBox_전체").Checked = true;
                // Even with 전체 checked there are just four rows, listed by section rather than by
                // date.
                Assert.Equal(new[] { "2021.06.17", "2021.04.15", "2021.05.10", "2021.06.18" }, Grid(form).Select().Select(r => r["날짜"]));
            }
            finally { clsDef.configXml = ""; }
        }

        [Fact]
        public void DebugRun_ReadsTheFixedMetadataFile_AndLogsTheSearchPage()
        {
            // A fresh current directory, so relative paths the run uses land in a throwaway
            // folder.
            string scratch = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string home = Environment.CurrentDirectory;
            Directory.CreateDirectory(scratch);
            Environment.CurrentDirectory = scratch;
            try
            {
                // Joins the pieces, turns ^ and # back into spaces and quotes, and writes the
                // metadata to the fixed path this argument reads.
                File.WriteAllText(@"C:\velvetix\metaXml.xml", string.Concat(Meta("가나다상사")).Replace("^", " ").Replace("#", "\""));
                // The finally block resets clsDef.debug, which this run leaves set.
                Form1 form = new Form1(new[] { "test1360" });
                form.Show();
                Pump(() => SearchInput(form, "ds_nm") == "가나다상사");
                // The run writes the loaded search page into a log file; the sa_serial input must
                // appear there.
                Assert.Contains("name=\"sa_serial\"", File.ReadAllText(@"c:\velvetix\log\panlog_searchCase.txt"));
            }
            finally
            {
                clsDef.debug = false;
                Environment.CurrentDirectory = home;
            }
        }

        [Fact]
        public void CallersRun_SearchesOffScreen_AndLeavesOutEarlierEntries()
        {
            // The caller fills the fields directly instead of passing metadata arguments.
            Form1 form = new Form1();
            form.strCaseid = "2222";
            form.strsch_bub_nm = "인천지방법원";
            form.strsa_year = "2018";
            form.strsch_sa_gbn = "가합";
            form.strsa_serial = "63913";
            form.strds_nm = "가나다상사";
            form.startdt = "2021.04.01";
            form._strCom_date = "2021.04.01";
            form._strSa_bun = "S100";
            // With fromFrmInput set, rows on or before _strCom_date are dropped, as RuleTests also
            // shows.
            form.fromFrmInput = true;
            // When popup is false, the form closes itself with OK once it has its result.
            form.popup = false;
            form.SetParent(new Main());
            form.Xml = "";
            try
            {
                form.Show();
                Pump(() => form.Xml != "");
                // The form places itself at X 3000, off the visible screen.
                Assert.Equal(3000, form.Location.X);
                Assert.Contains("caseid=\"2222\"", form.Xml);
                Assert.Contains("Sabun=\"S100\"", form.Xml);
                Assert.Contains("2021.05.20", form.Xml);
                // An entry dated exactly on the comparison date is excluded, as well as earlier
                // ones.
                Assert.DoesNotContain("Date=\"2021.04.01\"", form.Xml);
                Assert.DoesNotContain("2018.05.21", form.Xml);
                // Not a popup: the dialog closes by itself with OK.
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            finally { form.fromFrmInput = false; form.popup = true; }
        }
    }
}
