/*
 * Application delegate that opens the dashboard window at launch and quits the app once its last
 * window closes.
 */
using MonoMac.ObjCRuntime;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.WebKit;
using SerpScraper;

namespace SimpleSerpScraper
{
	[Register ("AppDelegate")]
	public partial class AppDelegate : NSApplicationDelegate
	{
		/// <summary>
		/// Held in a field so the controller stays referenced while its window is open.
		/// </summary>
		private DashboardWindowController mainWindowController;
		
		public AppDelegate ()
		{
		}
		
		public override bool ApplicationShouldTerminateAfterLastWindowClosed (NSApplication sender)
		{	
			return true;
		}

		public override void FinishedLaunching (NSObject notification)
		{
			mainWindowController = new DashboardWindowController ();
			mainWindowController.Window.MakeKeyAndOrderFront (this);
		}
	}
}
