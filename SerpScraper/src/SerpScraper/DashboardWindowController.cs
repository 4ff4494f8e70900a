/*
 * Controller for the dashboard window. AwakeFromNib wires the toolbar progress indicator, the
 * buttons, the combo boxes and the text fields. Scrape reads the query and proxy lines, asks for a
 * CSV path, builds GoogleScraperSettings from the combos and runs GoogleScraper.Prospect on a
 * background task. Scraper events arrive off the main thread, so UI work goes through
 * InvokeOnMainThread. _path and _scraper link the start of a run to its Done and Cancel handlers.
 * FindAndHideProgress must run before any progress method, because those methods use the fields it
 * sets.
 */
using System;
using System.Data;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.ObjCRuntime;
using MonoMac.WebKit;
using SimpleSerpScraper;
using SimpleSerpScraper.Core;

namespace SerpScraper
{
    [Register ("DashboardWindowController")]
    public partial class DashboardWindowController : NSWindowController
    {
		/// <summary>
		/// CSV destination chosen in the save panel. The Done handler reads it after the scrape
		/// ends, both to write the file and to open it.
		/// </summary>
		private string _path;
		/// <summary>
		/// Set by FindAndHideProgress from the toolbar. HideProgress, StartProgress and
		/// UpdateProgress dereference both fields, so the toolbar must contain a progress item.
		/// </summary>
		private NSProgressIndicator _progressIndicator;
		private NSToolbarItem _progressIndicatorItem;
		
		/// <summary>
		/// Scraper for the current run, assigned only when a scrape starts. Cancel is enabled only
		/// after this assignment.
		/// </summary>
		private GoogleScraper _scraper;
		
        #region Constructors

        // Called when created from unmanaged code.

        public DashboardWindowController(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public DashboardWindowController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        // Call to load from the XIB/NIB file
        public DashboardWindowController() : base("DashboardWindow")
        {
            Initialize();
        }

        // Shared initialization code
        void Initialize()
        {
        }

        #endregion

        // Strongly typed window accessor
        public new DashboardWindow Window
        {
            get { return (DashboardWindow) base.Window; }
        }

        /// <summary>
        /// Runs once the nib has connected the outlets, which every Init step uses. The toolbar
        /// stays hidden until a scrape starts.
        /// </summary>
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
	        Window.Title = "Simple SERP Scraper by AltaRio.example";
	        MainToolbar.Visible = false;
	        FindAndHideProgress();
			InitButtons();
			InitComboBoxes();
			InitTextFields();
			AltaRioButton.Activated += (sender, e) =>
			{
				System.Diagnostics.Process.Start("http://altario.example/");
			};			
        }

	    private void ProcessQueries()
	    {
		    var queries = QueriesTextField.Lines();
		    // Lines drops empty entries, so blank or empty text gives an empty array and no save
		    // panel opens.
		    if (queries == null || queries.Length == 0) return;

		    var defaultFileName = "scrape-results-" + DateTime.Now.ToString("yyMMddHHmmss") + ".csv";

		    using (var savepanel = NSSavePanel.SavePanel)
		    {
			    savepanel.AllowedFileTypes = new[] {"csv"};
			    savepanel.NameFieldStringValue = defaultFileName;
			    var userAction = savepanel.RunModal();

			    // RunModal returns 0 when the user cancels the panel, which ends the run before
			    // any button or progress state changes.
			    if (userAction == 0) return;

			    _path = savepanel.Url.Path;
		    }

		    // Cancel becomes enabled, and UpdateScrapeButton reads that flag to keep Scrape
		    // disabled while this run lasts.
		    StartProgress();
		    ScrapeButton.Enabled = false;
			CancelButton.Enabled = true;

		    var settings = new GoogleScraperSettings();
		    settings.Queries = queries.ToList();

		    var proxies = ProxiesTextBox.Lines();
		    // Proxies are set only when at least one non-empty line exists; otherwise the settings
		    // keep their default.
		    if (proxies != null && proxies.Length > 0) settings.Proxies = proxies.ToList();

		    settings.SetDelay((string) DelayCombo.SelectedValue.ToObject(typeof (string)));
		    settings.SetIndex((string) DelayCombo.SelectedValue.ToObject(typeof (string)));
		    settings.Tld = CountryCombo.SelectedValue.ToString();
		    // The pages and results combos hold NSNumber items, so ToObject with int returns their
		    // Int32Value.
		    settings.NumberOfPages = (int) PagesCombo.SelectedValue.ToObject(typeof (int));
		    settings.NumberOfResults = (int) ResultsCombo.SelectedValue.ToObject(typeof (int));
		    settings.Index = IndexType.Web;

		    _scraper = new GoogleScraper(settings);
		    _scraper.QueryCompleted += () =>
		    {
		    };
		    // Receives the collected results on the scraper's task. The file is written and opened
		    // there, and only the button and toolbar reset is sent to the main thread.
		    _scraper.Done += (serps) =>
		    {
			    var fileBuilder = new FileBuilder();
			    fileBuilder.BuildFromSerps(_path, serps);
			    Alert("Done");
			    System.Diagnostics.Process.Start(_path);
			    InvokeOnMainThread(() =>
			    {
				    HideProgress();
				    ScrapeButton.Enabled = true;
					CancelButton.Enabled = false;
					MainToolbar.Visible = false;
			    });
		    };
		    _scraper.Message += (message) => UpdateProgress(message);

		    // Prospect runs on a background task so the window stays responsive while queries are
		    // processed.
		    System.Threading.Tasks.Task.Factory.StartNew(_scraper.Prospect);
	    }

	    private void InitTextFields()
	    {
		    // Both fields send editor commands through handleCommandSelectors, so Return inserts a
		    // line break and paste is handled.
		    QueriesTextField.DoCommandBySelector = handleCommandSelectors;
			ProxiesTextBox.DoCommandBySelector = handleCommandSelectors;

			QueriesTextField.Changed += (e, v) => UpdateScrapeButton(QueriesTextField.StringValue);
	    }

	    /// <summary>
	    /// Returns true only for insertNewline:, which tells the editor the command is handled. The
	    /// paste branch inserts text but returns false, leaving the command to the text view's
	    /// default handling.
	    /// </summary>
	    bool handleCommandSelectors(NSControl control, NSTextView textView, Selector commandSelector)
	    {
		    bool retval = false;

		    // noop: comes for every chord without a binding, so only one on the v key pastes.
		    if (commandSelector.Name == "noop:" && NSApplication.SharedApplication.CurrentEvent.CharactersIgnoringModifiers == "v")
		    {
			    // command+v or ctrl+v; a clipboard without text, such as an image, inserts nothing.
			    var pasteboardText = NSPasteboard.GeneralPasteboard.GetStringForType("NSStringPboardType");
				if (pasteboardText != null)
				{
					var attributedString = new NSAttributedString(pasteboardText);
					textView.InsertText(attributedString);
				}
		    }
		    else if (commandSelector.Name == "insertNewline:")
		    {
			    retval = true;
			    
				var attributedString = new NSAttributedString("\n");
				textView.InsertText(attributedString);
		    }

		    return retval;
	    }

		private void Error(string error)
		{
			Alert(error);
		}

		private void UpdateScrapeButton(string value)
		{
			// Cancel is enabled only while a scrape runs, and then Scrape stays off until Done.
			ScrapeButton.Enabled = !String.IsNullOrEmpty(value) && !CancelButton.Enabled;
		}

	    private void InitButtons()
	    {
			ScrapeButton.Activated += (sender, e) =>
			{
				ProcessQueries();
			};
		    // Both buttons start disabled. Scrape turns on once the queries field has text.
		    ScrapeButton.Enabled = false;
			CancelButton.Enabled = false;
			CancelButton.Activated += (sender, e) =>
			{
				_scraper.Cancel();
				// After this label is set, UpdateProgress stops replacing it, so the cancelling
				// notice stays visible.
				UpdateProgress("Cancelling scrape.");
			};
	    }

	    private void InitComboBoxes()
	    {
		    CountryCombo.AddList(OptionLists.Countries());
		    DelayCombo.AddList(OptionLists.Delays());
		    ResultsCombo.AddList(OptionLists.Results());

			// Picking a new results count rebuilds the pages list.
			ResultsCombo.Activated += (sender, e) =>
			{
				InitPagesCombo();
			};

		    // Preselects the value 10, so the pages list built right after matches it.
		    ResultsCombo.Select((NSNumber)10);
		    ResultsCombo.Editable = false;
		    
			InitPagesCombo();
	    }

	    private void InitPagesCombo()
	    {
		    if (ResultsCombo.SelectedValue == null) return;

		    // SelectedValue is an NSNumber, so its string form is parsed back into the result
		    // count passed to OptionLists.Pages.
		    var results = Convert.ToInt32(ResultsCombo.SelectedValue.ToString());
		    var pages = OptionLists.Pages(results);
			
			// Clearing first stops options from piling up each time the results count changes.
			PagesCombo.RemoveAll();
		    PagesCombo.AddList(pages);
		    PagesCombo.Editable = false;
		    PagesCombo.Select((NSNumber) 1);
		}

	    /// <summary>
	    /// Keeps the last toolbar item whose view is an NSProgressIndicator. HideProgress, called
	    /// at the end, needs such an item to be found.
	    /// </summary>
	    private void FindAndHideProgress()
	    {
		    foreach (var item in MainToolbar.Items)
		    {
			    var view = item.View;
			    if (view == null)
				    continue;

			    if (!(view is NSProgressIndicator)) continue;

			    _progressIndicator = (NSProgressIndicator) view;
			    _progressIndicator.Hidden = true;
			    _progressIndicatorItem = item;
		    }

		    HideProgress();

		    MainToolbar.AllowsUserCustomization = false;
		    MainToolbar.SizeMode = NSToolbarSizeMode.Small;
	    }

	    private void HideProgress()
	    {
		    _progressIndicator.Hidden = true;
		    _progressIndicatorItem.Label = string.Empty;
	    }

	    private void StartProgress()
	    {
		    MainToolbar.Visible = true;
		    // The range is 0 to 100, and UpdateProgress advances the bar by 1 per scraper message.
		    _progressIndicator.MinValue = 0;
		    _progressIndicator.MaxValue = 100;
		    _progressIndicator.DoubleValue = 0;
		    _progressIndicator.Hidden = false;
		    _progressIndicator.UsesThreadedAnimation = true;
		    _progressIndicator.StartAnimation(this);
		    _progressIndicatorItem.Label = "Starting scraper";
	    }

	    private void UpdateProgress(string message)
	    {
		    InvokeOnMainThread(() =>
		    {
			    // Once the label contains Cancelling, later messages no longer replace it, but the
			    // bar still advances.
			    if (_progressIndicatorItem.Label.IndexOf("Cancelling") == -1)
			    {
			    	_progressIndicatorItem.Label = message;
			    }

			    _progressIndicator.IncrementBy(1);
		    });
	    }

		/// <summary>
		/// Shows the message as a sheet from the main thread, so scraper handlers can call it from
		/// the background task.
		/// </summary>
		private void Alert(string message)
		{
		    InvokeOnMainThread(() =>
		    {
			    var alert = NSAlert.WithMessage(message, "OK", string.Empty, string.Empty, string.Empty);
			    alert.BeginSheet(Window);
		    }
		   );
		}

		private void Error(NSError error)
		{
		    InvokeOnMainThread(() =>
		    {
				var alert = NSAlert.WithError(error);
				alert.BeginSheet(Window);
			});
		}
	}
}
