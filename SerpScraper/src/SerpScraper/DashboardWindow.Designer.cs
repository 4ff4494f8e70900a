namespace SerpScraper
{
	partial class DashboardWindow
	{
		
		void ReleaseDesignerOutlets ()
		{
		}
	}
}
