/*
 * Before an LWordData is appended, it is rejected with a plain Exception if it is null or its
 * PostTalker or TextContent is null or empty.
 */
using System;
using Com.Altatro.Extension.DummyImpl;
using Com.Altatro.Model.Msg;
namespace Com.Altatro.Extension.CheckingContent
{
   public class LWordExtensionImpl : LWordExtensionDummy
   {
       public override void BeforeAppend(LWordData newLWord)
       {
           this.CheckingContent(newLWord);
       }
       private void CheckingContent(LWordData lword)
       {
            // The null test must come first, or the property reads below would throw
            // NullReferenceException instead.
            if (lword == null) throw new Exception("留言为空");
           if (string.IsNullOrEmpty(lword.PostTalker)) throw new Exception("发言者名称为空");
          if (string.IsNullOrEmpty(lword.TextContent)) throw new Exception("留言内容为空");
       }
   }
}
