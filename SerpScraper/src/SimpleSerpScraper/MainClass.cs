/*
 * Entry point: Init must come before Main, which runs the Cocoa event loop.
 */
using MonoMac.ObjCRuntime;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.WebKit;

namespace SimpleSerpScraper
{
	class MainClass
	{
		static void Main (string[] args)
		{
			NSApplication.Init ();
			NSApplication.Main(args);
		}
	}
}
