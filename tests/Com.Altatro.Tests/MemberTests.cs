/*
 * Tests member accounts through RegTalkerServiceProxy: login checks, profile updates, password
 * change, and the published and deleted counters, including direct writes through
 * RegTalkerDBTaskImpl. Passwords are always passed to the service as MD5EncryptService.Encrypt
 * output, never as entered.
 */
using System;
using Com.Altatro.DBTask.SQLServer2005;
using Com.Altatro.Model;
using Com.Altatro.Model.People;
using Com.Altatro.SecurityUtil;
using Com.Altatro.ServiceFacade.Integration.Proxy;
using Xunit;

namespace Com.Altatro.Tests
{
    public class MemberTests
    {
        /// <summary>
        /// Returns LoginValidate's result, which the tests expect to be null for a wrong password
        /// and to carry the member's TalkerID on success.
        /// </summary>
        private static RegTalkerLoginResult Login(RegTalkerData talker, string pass)
        {
            RegTalkerLoginCmd cmd = new RegTalkerLoginCmd(talker.TalkerName, MD5EncryptService.Encrypt(pass));
            cmd.LoginTime = DateTime.Now;
            cmd.ClientIP = "127.0.0.2";
            return new RegTalkerServiceProxy().LoginValidate(cmd);
        }

        [Fact]
        public void RegisteredMemberLogsInOnlyWithThePassword()
        {
            RegTalkerData talker = Facade.Register("secret1");

            Assert.True(talker.ID > 0);
            Assert.Null(Login(talker, "wrong"));
            Assert.Equal(talker.ID, Login(talker, "secret1").TalkerID);

            RegTalkerView view = Facade.View(talker);
            Assert.Equal(talker.TalkerName, view.TalkerName);
            Assert.Equal(0, view.PubCount);
            Assert.Equal(0, view.DelCount);
        }

        [Fact]
        public void ProfileIsUpdated()
        {
            RegTalkerData talker = Facade.Register();
            // Starts from the stored view instead of an empty RegTalkerData, then changes three
            // fields and reads them back.
            RegTalkerData data = new RegTalkerData(Facade.View(talker));
            data.QQ = "12345";
            data.SignatureText = "my signature";
            data.BirthDate = new DateTime(1900, 3, 4);
            new RegTalkerServiceProxy().Update(data);

            RegTalkerView view = Facade.View(talker);
            Assert.Equal("12345", view.QQ);
            Assert.Equal("my signature", view.SignatureText);
            Assert.Equal(new DateTime(1900, 3, 4), view.BirthDate);
        }

        [Fact]
        public void PasswordChangeNeedsTheOldPassword()
        {
            RegTalkerData talker = Facade.Register("secret1");
            RegTalkerServiceProxy service = new RegTalkerServiceProxy();

            // A wrong old password must throw AltatroError and leave the first password working.
            // Only the call with the right old password moves logins to the new one.
            Assert.Throws<AltatroError>(() => service.UpdatePass(talker.TalkerName,
                MD5EncryptService.Encrypt("wrong"), MD5EncryptService.Encrypt("secret2")));
            Assert.NotNull(Login(talker, "secret1"));

            service.UpdatePass(talker.TalkerName, MD5EncryptService.Encrypt("secret1"), MD5EncryptService.Encrypt("secret2"));
            Assert.Null(Login(talker, "secret1"));
            Assert.NotNull(Login(talker, "secret2"));
        }

        [Fact]
        public void PublishedCountFollowsTopicsAndReplies()
        {
            RegTalkerData talker = Facade.Register();
            var topic = Facade.Topic(Facade.Section().ID, talker);
            Facade.Reply(topic.ID, talker);

            // One topic plus one reply gives 2, and the topic view's PostTalker reports the same
            // count.
            Assert.Equal(2, Facade.View(talker).PubCount);
            Assert.Equal(2, new TopicServiceProxy().ViewTopic(topic.ID).PostTalker.PubCount);

            // The test expects UpdatePubCount to add to the stored count: 2 + 3 gives 5. DelCount
            // starts at 0 and becomes 2.
            new RegTalkerDBTaskImpl().UpdatePubCount(talker.ID, 3);
            new RegTalkerDBTaskImpl().UpdateDelCount(talker.ID, 2);
            Assert.Equal(5, Facade.View(talker).PubCount);
            Assert.Equal(2, Facade.View(talker).DelCount);
        }
    }
}
