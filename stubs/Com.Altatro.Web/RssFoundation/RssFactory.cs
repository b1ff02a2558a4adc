// Stand-in for the maker's web library (Com.Altatro.Web), which can't be had: a small working
// replacement written from the forum's calls. Makes feeds that share one item converter.
namespace Com.Altatro.Web.RssFoundation
{
    public class RssFactory
    {
        public IRssItemTagConverter RssItemTagConverter { get; set; }

        public Rss Create()
        {
            return new Rss(RssItemTagConverter);
        }
    }
}
