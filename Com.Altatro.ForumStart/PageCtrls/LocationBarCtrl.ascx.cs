/*
 * Breadcrumb control whose SiteMapPath gets its current node from a SiteMapResolve handler, which
 * titles nodes after the catalog or topic being viewed. The handler clones the provider's current
 * node together with its ancestors. It then picks a case from the raw URL, looks up the catalog or
 * topic through the service factory and writes the HTML-encoded names into the cloned nodes. A
 * missing query value or a lookup that returns null falls back to the unmodified clone.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Com.Altatro.ForumStart.PageCtrls
{
    public partial class LocationBarCtrl 
        : System.Web.UI.UserControl
    {
        #region Generate Location Nodes
        /// <summary>
        /// Returning null lets the provider use its normal current node. Cloning with parents lets
        /// titles be changed on copies, leaving the shared site map untouched.
        /// </summary>
        static private SiteMapNode Provider_SiteMapResolve( Object sender , SiteMapResolveEventArgs e )
        {
            if( e.Provider.CurrentNode == null ) return null;

            SiteMapNode newSmn = e.Provider.CurrentNode.Clone( true );

            HttpRequest req = e.Context.Request;
            string _rawUrl = req.RawUrl;
            if( _rawUrl.IndexOf("/CatalogList.aspx") != -1 )
            {
                // The CatalogList case never changes the node, so the clone comes back the same
                // whether or not ParentCatalogID is present.
                if( req.QueryString["ParentCatalogID"] == null ) return newSmn;
            }
            else if( _rawUrl.IndexOf("/TopicList.aspx") != -1 )
            {
                if( req.QueryString["ParentCatalogID"] == null ) return newSmn;
                // A non-numeric ParentCatalogID makes Convert.ToInt32 throw here.
                int parentCatalogID = Convert.ToInt32( req.QueryString["ParentCatalogID"] );
                Com.Altatro.Model.Msg.CatalogView catalog 
                    = CodeLand.ServiceHttpd.ServiceHttpdFactory.CreateCatalogService()
                        .ViewCatalog( parentCatalogID );
                if( catalog == null ) return newSmn;
                newSmn.Title = HttpUtility.HtmlEncode( catalog.Name );
                newSmn.Url = _rawUrl;
            }
            else if( _rawUrl.IndexOf("/TopicViewer.aspx") != -1 )
            {
                if( req.QueryString["ID"] == null ) return newSmn;
                int topicID = Convert.ToInt32( req.QueryString["ID"] );
                Com.Altatro.Model.Msg.TopicView topic 
                    = CodeLand.ServiceHttpd.ServiceHttpdFactory.CreateTopicService()
                        .ViewTopic( topicID );
                if( topic == null ) return newSmn;

                int parentCatalogID = topic.ParentCatalogID;
                Com.Altatro.Model.Msg.CatalogView catalog 
                    = CodeLand.ServiceHttpd.ServiceHttpdFactory
                        .CreateCatalogService()
                        .ViewCatalog( parentCatalogID );
                if( catalog == null ) return newSmn;

                // On a topic page the parent crumb gets the catalog name and the last crumb gets
                // the topic title. For example, a topic in catalog "News" shows as News > its
                // title.
                newSmn.ParentNode.Title = HttpUtility.HtmlEncode( catalog.Name );
                newSmn.Title = HttpUtility.HtmlEncode( topic.Title );
                newSmn.Url = _rawUrl;
            }

            return newSmn;
        }
        #endregion

        /// <summary>
        /// Removing before adding keeps exactly one subscription of this static handler on the
        /// shared provider, however many times the control initializes.
        /// </summary>
        protected void Page_Init( Object sender , EventArgs e )
        {
            m_location.Provider.SiteMapResolve
                -= new SiteMapResolveEventHandler( Provider_SiteMapResolve );
            m_location.Provider.SiteMapResolve
                += new SiteMapResolveEventHandler( Provider_SiteMapResolve );
        }
    }
}
