/*
 * Builds the main window of a search-results scraper and stores every option the user picks in the
 * application settings. The constructor fills the combo boxes and restores saved choices.
 * ScrapeButton_Click asks for a CSV path, packs the form values into GoogleScraperSettings and
 * starts GoogleScraper.Prospect on a background task. The scraper's QueryCompleted, Message and
 * Done events then drive the progress bar, the status label and the final write of the file. The
 * fields _filePath and _stopwatch carry a run's state from ScrapeButton_Click to Done, and
 * _stopwatch also tells the text-changed handler whether a run is under way.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SimpleSerpScraper.Core;

namespace SimpleSerpScraper
{
    public partial class Dashboard : Form
    {
        /// <summary>
        /// Kept for the whole run so CancelButton_Click can reach the scraper started by the last
        /// ScrapeButton_Click; it stays null until the first scrape.
        /// </summary>
        private GoogleScraper _googleScraper;
        /// <summary>
        /// Set from the save dialog before the scrape starts and read in Done, which runs only
        /// after Prospect finishes.
        /// </summary>
        private string _filePath;
        /// <summary>
        /// Null until the first scrape; while it runs, QueriesTextBox_TextChanged_1 will not
        /// re-enable ScrapeButton. Done stops it.
        /// </summary>
        private Stopwatch _stopwatch;

        public Dashboard()
        {
            // Read before any combo box is filled. Setting ResultsComboBox.SelectedIndex below
            // fires its handler, which rebuilds the page list, selects index 0 and saves Pages as
            // 0. Reading here keeps the value the user last chose.
            int savedPagesIndex = Properties.Settings.Default.Pages;

            InitializeComponent();

            if (Properties.Settings.Default.UpgradeRequired)
            {
                // ApplicationSettingsBase.Upgrade brings in previously stored user settings.
                // Clearing UpgradeRequired and saving makes this run only once for the stored
                // settings.
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.UpgradeRequired = false;
                Properties.Settings.Default.Save();
            }

            // Appends the product name and Application.ProductVersion to whatever title the form
            // already has.
            Text = Text + "Simple SERP Scraper " + Application.ProductVersion + "v By AltaRio.com";
            // Settings.Engine stores the selected index, not the domain text. The order of this
            // list therefore decides which domain a saved index restores, and inserting or
            // reordering entries shifts every saved choice.
            CountryComboBox.Items.Add("google.com");
            CountryComboBox.Items.Add("google.co.uk");
            CountryComboBox.Items.Add("google.ca");
            CountryComboBox.Items.Add("google.com.au");
            CountryComboBox.Items.Add("google.com.af");
            CountryComboBox.Items.Add("google.dz");
            CountryComboBox.Items.Add("google.as");
            CountryComboBox.Items.Add("google.it.ao");
            CountryComboBox.Items.Add("google.com.ai");
            CountryComboBox.Items.Add("google.com.ag");
            CountryComboBox.Items.Add("google.com.ar");
            CountryComboBox.Items.Add("google.am");
            CountryComboBox.Items.Add("google.at");
            CountryComboBox.Items.Add("google.az");
            CountryComboBox.Items.Add("google.bs");
            CountryComboBox.Items.Add("google.com.bh");
            CountryComboBox.Items.Add("google.com.bd");
            CountryComboBox.Items.Add("google.com.by");
            CountryComboBox.Items.Add("google.be");
            CountryComboBox.Items.Add("google.com.bz");
            CountryComboBox.Items.Add("google.com.bo");
            CountryComboBox.Items.Add("google.ba");
            CountryComboBox.Items.Add("google.co.bw");
            CountryComboBox.Items.Add("google.com.br");
            CountryComboBox.Items.Add("google.vg");
            CountryComboBox.Items.Add("google.com.bn");
            CountryComboBox.Items.Add("google.bg");
            CountryComboBox.Items.Add("google.bi");
            CountryComboBox.Items.Add("google.com.kh");
            CountryComboBox.Items.Add("google.cl");
            CountryComboBox.Items.Add("google.cn");
            CountryComboBox.Items.Add("google.com.co");
            CountryComboBox.Items.Add("google.cd");
            CountryComboBox.Items.Add("google.cg");
            CountryComboBox.Items.Add("google.co.ck");
            CountryComboBox.Items.Add("google.co.cr");
            CountryComboBox.Items.Add("google.ci");
            CountryComboBox.Items.Add("google.hr");
            CountryComboBox.Items.Add("google.com.cu");
            CountryComboBox.Items.Add("google.cz");
            CountryComboBox.Items.Add("google.dk");
            CountryComboBox.Items.Add("google.dj");
            CountryComboBox.Items.Add("google.dm");
            CountryComboBox.Items.Add("google.com.do");
            CountryComboBox.Items.Add("google.com.ec");
            CountryComboBox.Items.Add("google.com.eg");
            CountryComboBox.Items.Add("google.com.sv");
            CountryComboBox.Items.Add("google.ee");
            CountryComboBox.Items.Add("google.com.et");
            CountryComboBox.Items.Add("google.com.fj");
            CountryComboBox.Items.Add("google.fi");
            CountryComboBox.Items.Add("google.fr");
            CountryComboBox.Items.Add("google.gm");
            CountryComboBox.Items.Add("google.ge");
            CountryComboBox.Items.Add("google.de");
            CountryComboBox.Items.Add("google.com.gh");
            CountryComboBox.Items.Add("google.com.gi");
            CountryComboBox.Items.Add("google.gr");
            CountryComboBox.Items.Add("google.gl");
            CountryComboBox.Items.Add("google.gp");
            CountryComboBox.Items.Add("google.com.gt");
            CountryComboBox.Items.Add("google.gg");
            CountryComboBox.Items.Add("google.gy");
            CountryComboBox.Items.Add("google.ht");
            CountryComboBox.Items.Add("google.hn");
            CountryComboBox.Items.Add("google.com.hk");
            CountryComboBox.Items.Add("google.hu");
            CountryComboBox.Items.Add("google.is");
            CountryComboBox.Items.Add("google.co.in");
            CountryComboBox.Items.Add("google.co.id");
            CountryComboBox.Items.Add("google.ie");
            CountryComboBox.Items.Add("google.co.im");
            CountryComboBox.Items.Add("google.co.il");
            CountryComboBox.Items.Add("google.it");
            CountryComboBox.Items.Add("google.com.jm");
            CountryComboBox.Items.Add("google.co.jp");
            CountryComboBox.Items.Add("google.co.je");
            CountryComboBox.Items.Add("google.jo");
            CountryComboBox.Items.Add("google.kz");
            CountryComboBox.Items.Add("google.co.ke");
            CountryComboBox.Items.Add("google.com.kw");
            CountryComboBox.Items.Add("google.com.kg");
            CountryComboBox.Items.Add("google.la");
            CountryComboBox.Items.Add("google.lv");
            CountryComboBox.Items.Add("google.com.lb");
            CountryComboBox.Items.Add("google.co.ls");
            CountryComboBox.Items.Add("google.com.ly");
            CountryComboBox.Items.Add("google.li");
            CountryComboBox.Items.Add("google.lt");
            CountryComboBox.Items.Add("google.lu");
            CountryComboBox.Items.Add("google.mg");
            CountryComboBox.Items.Add("google.mw");
            CountryComboBox.Items.Add("google.com.my");
            CountryComboBox.Items.Add("google.mv");
            CountryComboBox.Items.Add("google.com.mt");
            CountryComboBox.Items.Add("google.mu");
            CountryComboBox.Items.Add("google.com.mx");
            CountryComboBox.Items.Add("google.fm");
            CountryComboBox.Items.Add("google.md");
            CountryComboBox.Items.Add("google.mn");
            CountryComboBox.Items.Add("google.me");
            CountryComboBox.Items.Add("google.ms");
            CountryComboBox.Items.Add("google.co.ma");
            CountryComboBox.Items.Add("google.co.mz");
            CountryComboBox.Items.Add("google.com.na");
            CountryComboBox.Items.Add("google.com.np");
            CountryComboBox.Items.Add("google.nl");
            CountryComboBox.Items.Add("google.co.nz");
            CountryComboBox.Items.Add("google.com.ni");
            CountryComboBox.Items.Add("google.com.ng");
            CountryComboBox.Items.Add("google.com.nf");
            CountryComboBox.Items.Add("google.no");
            CountryComboBox.Items.Add("google.com.om");
            CountryComboBox.Items.Add("google.com.pk");
            CountryComboBox.Items.Add("google.ps");
            CountryComboBox.Items.Add("google.com.pa");
            CountryComboBox.Items.Add("google.com.py");
            CountryComboBox.Items.Add("google.com.pe");
            CountryComboBox.Items.Add("google.com.ph");
            CountryComboBox.Items.Add("google.pn");
            CountryComboBox.Items.Add("google.pl");
            CountryComboBox.Items.Add("google.pt");
            CountryComboBox.Items.Add("google.com.pr");
            CountryComboBox.Items.Add("google.com.qa");
            CountryComboBox.Items.Add("google.ro");
            CountryComboBox.Items.Add("google.ru");
            CountryComboBox.Items.Add("google.rw");
            CountryComboBox.Items.Add("google.sh");
            CountryComboBox.Items.Add("google.sm");
            CountryComboBox.Items.Add("google.com.sa");
            CountryComboBox.Items.Add("google.sn");
            CountryComboBox.Items.Add("google.rs");
            CountryComboBox.Items.Add("google.sc");
            CountryComboBox.Items.Add("google.com.sg");
            CountryComboBox.Items.Add("google.sk");
            CountryComboBox.Items.Add("google.si");
            CountryComboBox.Items.Add("google.co.za");
            CountryComboBox.Items.Add("google.co.kr");
            CountryComboBox.Items.Add("google.es");
            CountryComboBox.Items.Add("google.lk");
            CountryComboBox.Items.Add("google.com.vc");
            CountryComboBox.Items.Add("google.se");
            CountryComboBox.Items.Add("google.ch");
            CountryComboBox.Items.Add("google.com.tw");
            CountryComboBox.Items.Add("google.com.tj");
            CountryComboBox.Items.Add("google.co.tz");
            CountryComboBox.Items.Add("google.co.th");
            CountryComboBox.Items.Add("google.to");
            CountryComboBox.Items.Add("google.tt");
            CountryComboBox.Items.Add("google.com.tr");
            CountryComboBox.Items.Add("google.tm");
            CountryComboBox.Items.Add("google.co.ug");
            CountryComboBox.Items.Add("google.com.ua");
            CountryComboBox.Items.Add("google.ae");
            CountryComboBox.Items.Add("google.com.uy");
            CountryComboBox.Items.Add("google.co.uz");
            CountryComboBox.Items.Add("google.co.ve");
            CountryComboBox.Items.Add("google.com.vn");
            CountryComboBox.Items.Add("google.co.vi");
            CountryComboBox.Items.Add("google.co.zm");
            // Setting the index fires CountryComboBox_SelectedIndexChanged, which saves the same
            // value back.
            CountryComboBox.SelectedIndex = Properties.Settings.Default.Engine;
            ResultsComboBox.Items.Add(10);
            ResultsComboBox.Items.Add(20);
            ResultsComboBox.Items.Add(50);
            ResultsComboBox.Items.Add(100);
            // This selection fires ResultsComboBox_SelectedIndexChanged, which calls
            // UpdatePagesCombo and overwrites the saved Pages index with 0. That is why the
            // constructor restores savedPagesIndex at its end.
            ResultsComboBox.SelectedIndex = Properties.Settings.Default.Results;
            DelayComboBox.Items.Add("Random");
            DelayComboBox.Items.Add("15 seconds");
            DelayComboBox.Items.Add("30 seconds");
            DelayComboBox.Items.Add("60 seconds");
            DelayComboBox.Items.Add("No Delay");
            UpdatePagesCombo();
            // Delay is saved as item text, so it is restored by matching the text against the five
            // items added above.
            DelayComboBox.SelectedItem = Properties.Settings.Default.Delay;
            // Runs last, after every handler that resets or saves Pages has already fired. Its own
            // handler then saves the restored index again.
            PagesComboBox.SelectedIndex = savedPagesIndex;
        }

        /// <summary>
        /// Rebuilds the page choices so that results per page times pages never exceeds 1000. For
        /// example, 10 results gives pages 1 to 100, 50 gives 1 to 20 and 100 gives 1 to 10.
        /// Selecting index 0 fires PagesComboBox_SelectedIndexChanged, which saves it.
        /// </summary>
        private void UpdatePagesCombo()
        {
            int results = Convert.ToInt32(ResultsComboBox.SelectedItem);
            int maximum = 1000 / results;
            PagesComboBox.Items.Clear();

            for (int page = 1; page <= maximum; page++)
            {
                PagesComboBox.Items.Add(page);
            }

            PagesComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Subscribed to the scraper's Message event, which is raised from the background task, so
        /// the update goes through UIThread on the status strip.
        /// </summary>
        private void Message(string message)
        {
            BottomStatusStrip.UIThread(() =>
                {
                    // Once CancelButton_Click has set "Cancelling", later scraper messages are
                    // dropped, so the cancel state stays visible. Done writes "Finished" directly
                    // and is not blocked by this check.
                    if (StatusLabel.Text == "Cancelling")
                        return;
                    StatusLabel.Text = message;
                });
        }

        /// <summary>
        /// Runs when the scraper raises Done. It hands the path chosen in ScrapeButton_Click and
        /// the collected results to FileBuilder, stops the timer and then resets the controls
        /// through UIThread.
        /// </summary>
        private void Done(List<Serp> urls)
        {
            var fileBuilder = new FileBuilder();
            fileBuilder.BuildFromSerps(_filePath, urls);
            // Stopping here is what lets QueriesTextBox_TextChanged_1 enable ScrapeButton again.
            _stopwatch.Stop();
            this.UIThread(() =>
                {
                    // TopMost is switched on only around the message box, so the finished dialog
                    // appears in front even if the user has moved to another window.
                    TopMost = true;
                    Activate();
                    Focus();
                    BringToFront();
                    // Whole minutes plus the seconds part of the elapsed time. For example, 125
                    // seconds shows "2 minutes 5 seconds".
                    MessageBox.Show("All Done...and it only took " + (int)_stopwatch.Elapsed.TotalMinutes + " minutes " + _stopwatch.Elapsed.Seconds + " seconds!");
                    TopMost = false;
                });

            BottomStatusStrip.UIThread(() =>
            {
                // Filled to the maximum, because the number of QueryCompleted steps may not reach
                // the line count that set Maximum.
                ProgressBar.Value = ProgressBar.Maximum;
            });

            BottomStatusStrip.UIThread(() =>
                {
                    StatusLabel.Text = "Finished";
                });

            ScrapeButton.UIThread(() =>
                {
                    ScrapeButton.Enabled = true;
                });

            CancelButton.UIThread(() =>
                {
                    CancelButton.Enabled = false;
                });
        }

        /// <summary>
        /// Subscribed to QueryCompleted, and each event advances the bar by Step, which
        /// ScrapeButton_Click sets to 1, so Maximum counts queries.
        /// </summary>
        private void UpdateProgressBar()
        {
            BottomStatusStrip.UIThread(() => ProgressBar.PerformStep());
        }

        private void PagesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each selection change is saved at once, as an index into the current page list.
            Properties.Settings.Default.Pages = PagesComboBox.SelectedIndex;
            Properties.Settings.Default.Save();
        }

        private void ResultsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the page list before saving, so a new results count always comes with pages
            // reset to 1.
            UpdatePagesCombo();
            Properties.Settings.Default.Results = ResultsComboBox.SelectedIndex;
            Properties.Settings.Default.Save();
        }

        private void DelayComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saved as text rather than index; the constructor restores it by SelectedItem.
            Properties.Settings.Default.Delay = DelayComboBox.SelectedItem.ToString();
            Properties.Settings.Default.Save();
        }

        private void CountryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.Engine = CountryComboBox.SelectedIndex;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Nothing happens when there are no queries. No run starts unless the save dialog returns
        /// OK with a file name.
        /// </summary>
        private void ScrapeButton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(QueriesTextBox.Text))
            {
                return;
            }

            var saveFile = new SaveFileDialog { Filter = "CSV File|*.csv", Title = "Save Prospected File" };
            // The default name carries a yyMMddHHmmss timestamp, so a run at 14:05:09 on 3 March
            // 2024 suggests scrape-results-240303140509.csv.
            saveFile.FileName = "scrape-results-" + DateTime.Now.ToString("yyMMddHHmmss") + ".csv";

            DialogResult result = saveFile.ShowDialog();
            string fileName = saveFile.FileName;
            // FileName is copied before Dispose so the dialog can be released right away.
            saveFile.Dispose();

            if ((result != DialogResult.OK) || string.IsNullOrEmpty(fileName))
            {
                return;
            }

            // Starting the stopwatch also marks the run as active for the text-changed handler.
            _stopwatch = Stopwatch.StartNew();
            ScrapeButton.Enabled = false;
            CancelButton.Enabled = true;
            _filePath = fileName;
            ProgressBar.Value = 0;

            // One progress step per line of the query box, counting blank lines, since every line
            // is passed on as a query below.
            ProgressBar.Maximum = QueriesTextBox.Lines.Length;
            ProgressBar.Step = 1;
            StatusLabel.Text = "Scraping";

            var settings = new GoogleScraperSettings();
            settings.Queries = new List<string>(QueriesTextBox.Lines);

            // Delay mapping: "No Delay" becomes 0, "Random" becomes -1, and any "N seconds" item
            // is parsed as N, so "30 seconds" becomes 30.
            if (DelayComboBox.SelectedItem == "No Delay")
            {
                settings.Delay = 0;
            }
            else if (DelayComboBox.SelectedItem == "Random")
            {
                settings.Delay = -1;
            }
            else
            {
                settings.Delay = Convert.ToInt32(DelayComboBox.SelectedItem.ToString().Replace(" seconds", string.Empty));
            }

            settings.Tld = CountryComboBox.SelectedItem.ToString();
            settings.NumberOfPages = Convert.ToInt32(PagesComboBox.SelectedItem);
            settings.NumberOfResults = Convert.ToInt32(ResultsComboBox.SelectedItem);
            // Threads and FilterResults are fixed here. ScrapeSite and ScrapeThreads come only
            // from stored settings, because this form has no control for them.
            settings.Threads = 1;
            settings.ScrapeSite = Properties.Settings.Default.ScrapeSite;
            settings.ScrapeThreads = Properties.Settings.Default.ScrapeThreads;
            settings.FilterResults = false;
            settings.Index = IndexType.Web;

            // Proxies are assigned only when the proxy box has lines; otherwise the property keeps
            // whatever GoogleScraperSettings gives it by default.
            if (ProxiesTextBox.Lines.Length > 0)
            {
                settings.Proxies = ProxiesTextBox.Lines.ToList();
            }
            
           // A new scraper is built for each run, and its handlers are attached before Prospect
           // starts so no early event is missed. Prospect runs on a pool task, so every handler
           // above must touch controls only through UIThread.
           _googleScraper = new GoogleScraper(settings);
           _googleScraper.QueryCompleted += UpdateProgressBar;
           _googleScraper.Done += Done;
           _googleScraper.Message += Message;
           Task.Factory.StartNew(() => _googleScraper.Prospect());
        }

        /// <summary>
        /// Cancel is passed on only if a scrape was ever started. Writing "Cancelling" makes
        /// Message ignore later scraper text. ScrapeButton is not re-enabled here; that happens in
        /// Done, or through an edit to the queries once Done has stopped the stopwatch.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            if (_googleScraper != null)
            {
                _googleScraper.Cancel();
            }

            BottomStatusStrip.UIThread(() =>
                {
                    StatusLabel.Text = "Cancelling";
                });

            CancelButton.UIThread(() =>
                {
                    CancelButton.Enabled = false;
                });
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Clearing the text does not disable ScrapeButton; ScrapeButton_Click checks for empty
        /// text again. While a scrape runs (its stopwatch runs until Done) ScrapeButton stays off.
        /// </summary>
        private void QueriesTextBox_TextChanged_1(object sender, EventArgs e)
        {
            // Empty text leaves the button as it is, and an active run (stopwatch running) keeps
            // it disabled. ScrapeButton_Click repeats the empty check because clearing the text
            // does not disable the button.
            if (string.IsNullOrEmpty(QueriesTextBox.Text) || (_stopwatch != null && _stopwatch.IsRunning))
            {
                return;
            }

            ScrapeButton.Enabled = true;
            StatusLabel.Text = "Ready";
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start is given an address, which the shell opens with the default handler
            // for that kind of link.
            Process.Start("http://altario.com");
        }
    }
}
