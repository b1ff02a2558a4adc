/*
 * Turns a stored topic row into the TopicView shown to readers. Only identity, catalog, level,
 * icon, title, post time and text are copied.
 */
using System;

using Com.Altatro.DBTask.SQLServer2005.Entity;
using Com.Altatro.Model.Msg;

namespace Com.Altatro.DBTask.SQLServer2005.Converter
{
	/// <summary>
	/// 转换器
	/// TopicEntity -> TopicView
	/// </summary>
	internal class TopicViewConverter 
		:IConverter< TopicEntity, TopicView>
	{
		public TopicView Convert(TopicEntity objSrc)
		{
			if(objSrc == null) return null;

			TopicView topicView = new TopicView();
			topicView.ID = objSrc.ID;
			topicView.ParentCatalogID = objSrc.ParentCatalogID;
			// The stored int is cast straight to TopicLevelEnum, so a value with no matching
			// member still casts without error.
			topicView.Level   = (TopicLevelEnum)objSrc.TopicLevel;
			topicView.IconHeart = objSrc.IconHeart;
			topicView.Title       = objSrc.Title;
			topicView.PostTime    = objSrc.PostTime;
			topicView.TextContent = objSrc.TextContent;

			return topicView;
		}
	}
}
