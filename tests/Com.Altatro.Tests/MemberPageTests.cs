/*
 * Drives member pages over HTTP: an AJAX name check posted as a form to AjaxCmdReceiver.aspx, the
 * code image page, a login postback with a wrong code, and the redirect a guest gets from the
 * password page. Each Site keeps its own cookies, so steps that must share a session reuse one
 * Site object.
 */
using System.Linq;
using System.Net.Http;
using Xunit;

namespace Com.Altatro.Tests
{
    /// <summary>The member pages, as far as a test reaches them without reading the code image.</summary>
    public class MemberPageTests
    {
        /// <summary>
        /// Posts CmdName and TalkerName as a URL-encoded form on a new client outside any Site
        /// session, and returns the raw body for comparison as text.
        /// </summary>
        private static string NameCheck(string talkerName)
        {
            var form = new FormUrlEncodedContent(new[] {
                new System.Collections.Generic.KeyValuePair<string, string>("CmdName", "ExistsTalkerName"),
                new System.Collections.Generic.KeyValuePair<string, string>("TalkerName", talkerName) });
            return new HttpClient { BaseAddress = Site.BaseUrl }.PostAsync("AjaxCmdReceiver.aspx", form).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void NameCheckAnswersOneForATakenNameAndZeroForAFreeOne()
        {
            var talker = Facade.Register();

            Assert.Equal("1", NameCheck(talker.TalkerName));
            Assert.Equal("0", NameCheck(Facade.Unique("free")));
            // An empty name also answers "1", the same as a taken name.
            Assert.Equal("1", NameCheck(""));
        }

        [Fact]
        public void CodeImageIsANewImageEachTime()
        {
            Site site = new Site();
            var first = site.Get("PageCtrls/Utils/MyVCodeImagePage.aspx");
            var second = site.Get("PageCtrls/Utils/MyVCodeImagePage.aspx");

            Assert.Equal("image/png", first.Content.Headers.ContentType.MediaType);
            byte[] a = first.Content.ReadAsByteArrayAsync().Result, b = second.Content.ReadAsByteArrayAsync().Result;
            // Checks that the body really starts with the PNG signature, not just that the header
            // names PNG.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, a.Take(4));
            Assert.NotEqual(a, b);
        }

        [Fact]
        public void LoginWithAWrongCodeStaysOnTheLoginPage()
        {
            var talker = Facade.Register("secret1");
            Site site = new Site();
            string html = site.Page("Login.aspx");
            // The image is fetched in the same session before posting, as a browser would, so the
            // wrong code is the only thing at fault.
            site.Get("PageCtrls/Utils/MyVCodeImagePage.aspx");

            var response = site.PostBack("Login.aspx", html, "m_aspLogin_Link",
                "m_aspTalkerName_Text", talker.TalkerName, "m_aspTalkerPass_Text", "secret1", "m_aspVCode_Text", "0000");

            // After any redirect the final address must still be Login.aspx. The home page in that
            // same session must still show the guest control and not the member's name.
            Assert.EndsWith("/Login.aspx", response.RequestMessage.RequestUri.AbsolutePath);
            string home = site.Page("Default.aspx");
            Assert.Contains("m_aspGuest", home);
            Assert.DoesNotContain(talker.TalkerName, home);
        }

        [Fact]
        public void GuestIsSentFromPasswordChangeToLogin()
        {
            var response = new Site().Get("TalkerPassUpdate.aspx");

            Assert.EndsWith("/Login.aspx", response.RequestMessage.RequestUri.AbsolutePath);
        }
    }
}
