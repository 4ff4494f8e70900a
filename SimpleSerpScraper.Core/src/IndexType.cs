/*
 * Names three index kinds: general web, blog posts and blog homepages.
 */
namespace SimpleSerpScraper.Core
{
    public enum IndexType
    {
        Web,
        BlogPosts,
        BlogHomepages
    }
}
