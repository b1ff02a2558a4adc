/*
 * Checks a ReplyData before it is appended and before it is updated. Both hooks share one private
 * check, which throws a plain Exception when the reply is null or its PostTalker, Title or
 * TextContent is null or empty.
 */
using System;
using Com.Altatro.Extension.DummyImpl;
using Com.Altatro.Model.Msg;
namespace Com.Altatro.Extension.CheckingContent
{
    public class ReplyExtensionImpl : ReplyExtensionDummy
   {
       public override void BeforeAppend(ReplyData newReply)
       {
           this.CheckingContent(newReply);
       }
        public override void BeforeUpdate(ReplyData newReply)
        {
            this.CheckingContent(newReply);
        }

        private void CheckingContent(ReplyData reply)
        {
            // The checks run in order, so the message names only the first missing field. A field
            // that holds only whitespace passes, because IsNullOrEmpty does not trim.
            if (reply == null) throw new Exception("回复为空");
            if (string.IsNullOrEmpty(reply.PostTalker)) throw new Exception("发言者名称为空");
            if (string.IsNullOrEmpty(reply.Title)) throw new Exception("回复标题为空");
            if (string.IsNullOrEmpty(reply.TextContent)) throw new Exception("回复内容为空");
        }
    }
}
