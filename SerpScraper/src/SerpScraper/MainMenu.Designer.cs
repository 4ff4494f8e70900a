// WARNING
//
// This file has been generated automatically by MonoDevelop to store outlets and
// actions made in the UI designer. If it is removed, they will be lost.
// Manual changes to this file may not be handled correctly.
//
using MonoMac.Foundation;

namespace SerpScraper
{
	partial class MainMenu
	{
		
		void ReleaseDesignerOutlets ()
		{
		}
	}
}
