/*
 * Maps a loaded TopicEntity onto the TopicRoww list-row model, copying scalar fields one to one
 * and folding the flattened last-reply columns into a nested ReplyRoww.
 */
using System;
using Com.Altatro.Model.Msg;
using Com.Altatro.DBTask.SQLServer2005.Entity;

namespace Com.Altatro.DBTask.SQLServer2005.Converter
{
    class TopicRowwConverter : IConverter<TopicEntity, TopicRoww>
    {
        #region IConverter<TopicEntity,TopicRoww> 成员

        /// <summary>
        /// A null entity gives null. TopicLevel is cast to TopicLevelEnum without range checking,
        /// so an unknown stored number stays as an undefined enum value.
        /// </summary>
        public TopicRoww Convert(TopicEntity objSrc)
        {
            if (objSrc == null)
                return null;

            TopicRoww dest = new TopicRoww();
            dest.ID = objSrc.ID;
            dest.ParentCatalogID = objSrc.ParentCatalogID;
            dest.Level = (TopicLevelEnum)objSrc.TopicLevel;
            dest.IconHeart = objSrc.IconHeart;
            dest.Title = objSrc.Title;
            dest.PostTalker = objSrc.PostTalker;
            dest.PostTime = objSrc.PostTime;
            dest.IsClassic = objSrc.IsClassic;
            dest.ClickCount = objSrc.ClickCount;
            dest.ReplyCount = objSrc._ReplyCount;
            dest.UpdateTime = objSrc.UpdateTime;
            // A last-reply ID of 0 means the topic has no reply yet, so LastReply is left unset
            // instead of holding an empty ReplyRoww.
            if (objSrc._LastReplyID != 0)
            {
                dest.LastReply = new ReplyRoww();
                dest.LastReply.ID = objSrc._LastReplyID;
                dest.LastReply.IconHeart = objSrc._LastReplyIconHeart;
                dest.LastReply.Title = objSrc._LastReplyTitle;
                dest.LastReply.PostTalker = objSrc._LastReplyPostTalker;
                dest.LastReply.PostTime = objSrc._LastReplyPostTime;
            }
            return dest;
        }
        #endregion
    }
}
