// WARNING
//
// This file has been generated automatically by MonoDevelop to store outlets and
// actions made in the UI designer. If it is removed, they will be lost.
// Manual changes to this file may not be handled correctly.
//
using MonoMac.Foundation;

namespace SerpScraper
{
	partial class DashboardWindowController
	{
		[Outlet]
		MonoMac.AppKit.NSTextField ProxiesTextBox { get; set; }

		[Outlet]
		MonoMac.AppKit.NSButton CancelButton { get; set; }

		[Outlet]
		MonoMac.AppKit.NSComboBox CountryCombo { get; set; }

		[Outlet]
		MonoMac.AppKit.NSComboBox DelayCombo { get; set; }

		[Outlet]
		MonoMac.AppKit.NSToolbar MainToolbar { get; set; }

		[Outlet]
		MonoMac.AppKit.NSComboBox PagesCombo { get; set; }

		[Outlet]
		MonoMac.AppKit.NSTextField QueriesTextField { get; set; }

		[Outlet]
		MonoMac.AppKit.NSComboBox ResultsCombo { get; set; }

		[Outlet]
		MonoMac.AppKit.NSButton ScrapeButton { get; set; }

		[Outlet]
		MonoMac.AppKit.NSButton AltaRioButton { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
			if (ProxiesTextBox != null) {
				ProxiesTextBox.Dispose ();
				ProxiesTextBox = null;
			}
			if (CancelButton != null) {
				CancelButton.Dispose ();
				CancelButton = null;
			}
			if (CountryCombo != null) {
				CountryCombo.Dispose ();
				CountryCombo = null;
			}
			if (DelayCombo != null) {
				DelayCombo.Dispose ();
				DelayCombo = null;
			}
			if (MainToolbar != null) {
				MainToolbar.Dispose ();
				MainToolbar = null;
			}
			if (PagesCombo != null) {
				PagesCombo.Dispose ();
				PagesCombo = null;
			}
			if (QueriesTextField != null) {
				QueriesTextField.Dispose ();
				QueriesTextField = null;
			}
			if (ResultsCombo != null) {
				ResultsCombo.Dispose ();
				ResultsCombo = null;
			}
			if (ScrapeButton != null) {
				ScrapeButton.Dispose ();
				ScrapeButton = null;
			}
			if (AltaRioButton != null) {
				AltaRioButton.Dispose ();
				AltaRioButton = null;
			}
		}
	}
}
