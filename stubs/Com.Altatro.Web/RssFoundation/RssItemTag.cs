// Stand-in for the maker's web library (Com.Altatro.Web), which can't be had: a small working
// replacement written from the forum's calls. One item of a feed.
using System;

namespace Com.Altatro.Web.RssFoundation
{
    public class RssItemTag
    {
        public string Title { get; set; }
        public string Author { get; set; }
        public DateTime PubDate { get; set; }
        public string Link { get; set; }
    }

    /// <summary>Turns one data object into a feed item, or gives null to leave it out.</summary>
    public interface IRssItemTagConverter
    {
        RssItemTag Convert(object srcObj);
    }
}
