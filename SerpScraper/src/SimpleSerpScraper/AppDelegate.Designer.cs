// WARNING
//
// This file has been generated automatically by MonoDevelop to store outlets and
// actions made in the UI designer. If it is removed, they will be lost.
// Manual changes to this file may not be handled correctly.
//
using MonoMac.Foundation;

namespace SimpleSerpScraper
{
	partial class AppDelegate
	{
		[Outlet]
		MonoMac.AppKit.NSMenuItem EditMenu { get; set; }

		[Outlet]
		MonoMac.AppKit.NSMenuItem HelpMenu { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
			if (EditMenu != null) {
				EditMenu.Dispose ();
				EditMenu = null;
			}
			if (HelpMenu != null) {
				HelpMenu.Dispose ();
				HelpMenu = null;
			}
		}
	}
}
