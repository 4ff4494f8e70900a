/*
 * Registers MainMenu with the Objective-C runtime; native code wraps it through the handle
 * constructor.
 */
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace SerpScraper
{
	[Register("MainMenu")]
	public partial class MainMenu : NSObject
	{
		public MainMenu (System.IntPtr handle) : base (handle)
		{
		}
	}
}
