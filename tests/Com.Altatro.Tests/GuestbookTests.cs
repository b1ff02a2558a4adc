/*
 * Exercises guestbook messages through LWordServiceProxy. A helper fills an LWordData. One test
 * appends, lists and deletes a message while checking the poster's counters. Another expects
 * Append to throw when the talker name or the text is empty.
 */
using System;
using Com.Altatro.Model.Msg;
using Com.Altatro.ServiceFacade.Integration.Proxy;
using Xunit;

namespace Com.Altatro.Tests
{
    public class GuestbookTests
    {
        /// <summary>
        /// Builds an unsaved message. Its ID is read back from this same object after Append, so
        /// the test needs no further lookup.
        /// </summary>
        private static LWordData Message(int talkerID, string talker, string text)
        {
            LWordData lword = new LWordData();
            lword.PostTalkerID = talkerID;
            lword.PostTalker = talker;
            lword.TextContent = text;
            lword.PostTime = DateTime.Now;
            lword.ClientIP = "127.0.0.1";
            return lword;
        }

        [Fact]
        public void MessageIsListedFirstThenDeletedWithThePostersCounts()
        {
            var talker = Facade.Register();
            LWordData lword = Message(talker.ID, talker.TalkerName, Facade.Unique("hello "));
            new LWordServiceProxy().Append(lword);

            Assert.True(lword.ID > 0);
            LWordWhereCondition wc = new LWordWhereCondition();
            wc.PageIndex = 1;
            wc.PageSize = 20;
            int total;
            // Only the first row of page 1 is checked, so the message just appended is expected to
            // be the newest.
            LWordView first = new LWordServiceProxy().ViewLWordList(wc, out total)[0];
            Assert.Equal(lword.ID, first.ID);
            Assert.Equal(lword.TextContent, first.TextContent);
            Assert.Equal(1, Facade.View(talker).PubCount);

            new LWordServiceProxy().Delete(lword.ID);
            Assert.DoesNotContain(new LWordServiceProxy().ViewLWordList(wc, out total), l => l.ID == lword.ID);
            // After Delete, PubCount stays at 1 and DelCount becomes 1, so a deletion is counted
            // separately instead of lowering the published count.
            Assert.Equal(1, Facade.View(talker).PubCount);
            Assert.Equal(1, Facade.View(talker).DelCount);
        }

        [Fact]
        public void MessageWithoutTextIsRefused()
        {
            string text = Facade.Unique("");
            Assert.Throws<Exception>(() => new LWordServiceProxy().Append(Message(-1, "", text)));
            Assert.Throws<Exception>(() => new LWordServiceProxy().Append(Message(-1, "guest", "")));
        }
    }
}
