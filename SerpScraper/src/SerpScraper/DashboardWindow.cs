using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.WebKit;
using MonoMac.AppKit;
using SimpleSerpScraper;
using SimpleSerpScraper.Core;

namespace SerpScraper
{
	[Register("DashboardWindow")]
	public partial class DashboardWindow : NSWindow
	{
		#region Constructors
		
		// Called when created from unmanaged code
		public DashboardWindow (IntPtr handle) : base (handle)
		{
			// Both constructors share the same setup, whether the window comes from native code or
			// the nib.
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public DashboardWindow (NSCoder coder) : base (coder)
		{
			Initialize ();
		}
		
		// Shared initialization code
		void Initialize ()
		{

		}

		#endregion
	}
}
