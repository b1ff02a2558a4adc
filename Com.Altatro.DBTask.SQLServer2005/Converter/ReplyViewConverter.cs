/*
 * Builds a new ReplyView from a ReplyEntity by copying the ID, parent topic, icon, title, post
 * time, text and client IP field by field; a null entity gives null.
 */
using System;
using Com.Altatro.Model.Msg;
using Com.Altatro.DBTask.SQLServer2005.Entity;

namespace Com.Altatro.DBTask.SQLServer2005.Converter
{
    class ReplyViewConverter : IConverter<ReplyEntity, ReplyView>
    {
        public ReplyView Convert(ReplyEntity objSrc)
        {
            if (objSrc == null) return null;

            ReplyView view = new ReplyView();
            view.ID = objSrc.ID;
            view.ParentTopicID = objSrc.ParentTopicID;
            view.IconHeart = objSrc.IconHeart;
            view.Title = objSrc.Title;
            view.PostTime = objSrc.PostTime;
            view.TextContent = objSrc.TextContent;
            view.ClientIP = objSrc.ClientIP;

            return view;
        }
    }
}
