/*
 * Checks a TopicData with the same rules as replies. Its append and update hooks both throw a
 * plain Exception for a null topic or an empty PostTalker, Title or TextContent.
 */
using System;
using Com.Altatro.Extension.DummyImpl;
using Com.Altatro.Model.Msg;
namespace Com.Altatro.Extension.CheckingContent
{
    public class TopicExtensionImpl : TopicExtensionDummy
   {
       public override void BeforeAppend(TopicData newTopic)
       {
           this.CheckingContent(newTopic);
       }
        public override void BeforeUpdate(TopicData newTopic)
        {
            this.CheckingContent(newTopic);
        }

        private void CheckingContent(TopicData topic)
        {
            // The null test must come before the property reads, which would otherwise throw
            // NullReferenceException rather than this message. Title is required here, unlike the
            // LWordData check.
            if (topic == null) throw new Exception("回复为空");
            if (string.IsNullOrEmpty(topic.PostTalker)) throw new Exception("发言者名称为空");
            if (string.IsNullOrEmpty(topic.Title)) throw new Exception("回复标题为空");
            if (string.IsNullOrEmpty(topic.TextContent)) throw new Exception("回复内容为空");
        }
    }
}
