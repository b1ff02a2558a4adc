using System;
using Com.Altatro.Model.Msg;
using Com.Altatro.DBTask.SQLServer2005.Entity;

namespace Com.Altatro.DBTask.SQLServer2005.Converter
{
    class CatalogRowwConverter : IConverter<CatalogEntity, CatalogRoww>
    {
        /// <summary>
        /// Returns null for a null source. Topic and reply counts are copied as stored on the
        /// entity.
        /// </summary>
        public CatalogRoww Convert(CatalogEntity objSrc)
        {
            if (objSrc == null) return null;

            CatalogRoww objTrg = new CatalogRoww();
            objTrg.ID = objSrc.ID;
            objTrg.ParentID = objSrc.ParentCatalogID;
            objTrg.Name = objSrc.CatalogName;
            objTrg.Description = objSrc.CatalogDescription;
            objTrg.OrderID = objSrc.OrderID;
            objTrg.CreateTime = objSrc.CreateTime;

            objTrg.TopicCount = objSrc._TopicCount;

            objTrg.ReplyCount = objSrc._ReplyCount;

            // A _LastTopicID of 0 or below (a new catalog stores -1) means there is no last topic,
            // and LastTopic is left unset. The last topic's catalog is always this catalog's ID.
            if (objSrc._LastTopicID > 0)
            {
                objTrg.LastTopic = new TopicRoww();
                objTrg.LastTopic.ID = objSrc._LastTopicID;
                objTrg.LastTopic.ParentCatalogID = objSrc.ID;
                objTrg.LastTopic.IconHeart = objSrc._LastTopicIconHeart;
                objTrg.LastTopic.Title = objSrc._LastTopicTitle;
                objTrg.LastTopic.PostTalker = objSrc._LastTopicPostTalker;
                objTrg.LastTopic.PostTime = objSrc._LastTopicPostTime;
            }

            return objTrg;
        }
    }
}
