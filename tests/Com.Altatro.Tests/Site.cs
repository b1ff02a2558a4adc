/*
 * Acts as one browser session: an HttpClient with its own cookie container aimed at BaseUrl, so
 * cookies set through one Site reach only later requests on that instance. Get and Page throw with
 * the address, status and body on any answer but 200. PostBack rebuilds a WebForms postback from a
 * page's HTML.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace Com.Altatro.Tests
{
    /// <summary>One browser session against the started site (ALTATRO_URL, by default the start command's).</summary>
    public class Site
    {
        /// <summary>
        /// Read once, when the class is first used. If ALTATRO_URL is not set, a local default is
        /// used.
        /// </summary>
        public static readonly Uri BaseUrl = new Uri(Environment.GetEnvironmentVariable("ALTATRO_URL") ?? "http://127.0.0.1:8088/");

        /// <summary>
        /// The default handler follows redirects, which is why tests read RequestMessage.RequestUri
        /// to learn the final page.
        /// </summary>
        private readonly HttpClient m_client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = BaseUrl };

        public HttpResponseMessage Get(string url)
        {
            HttpResponseMessage response = m_client.GetAsync(url).Result;
            Assert200(response);
            return response;
        }

        public string Page(string url)
        {
            return Get(url).Content.ReadAsStringAsync().Result;
        }

        /// <summary>Posts the page's form back as the browser does when the control whose ID ends in target is clicked.</summary>
        public HttpResponseMessage PostBack(string url, string html, string target, params string[] idAndValues)
        {
            List<KeyValuePair<string, string>> form = new List<KeyValuePair<string, string>>();
            // Copies each hidden field named with two underscores and capitals, decoding HTML
            // entities. __EVENTTARGET is skipped here and set below to the clicked control. Fields
            // are found only when attributes come in type, name, id, value order.
            foreach (Match m in Regex.Matches(html, "<input type=\"hidden\" name=\"(__[A-Z]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                if (m.Groups[1].Value != "__EVENTTARGET") form.Add(Field(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value)));
            form.Add(Field("__EVENTTARGET", Name(html, target)));
            // idAndValues alternates control ID suffix and value. An odd length throws at
            // idAndValues[i + 1].
            for (int i = 0; i < idAndValues.Length; i += 2)
                form.Add(Field(Name(html, idAndValues[i]), idAndValues[i + 1]));
            HttpResponseMessage response = m_client.PostAsync(url, new FormUrlEncodedContent(form)).Result;
            Assert200(response);
            return response;
        }

        private static string Name(string html, string id)
        {
            // Finds the full ctl00$...$id name in the markup, ended by a quote or an ampersand. If
            // no control matches, it returns an empty string.
            return Regex.Match(html, "(ctl00\\$[^\"'&]*\\$" + id + ")[\"'&]").Groups[1].Value;
        }

        private static KeyValuePair<string, string> Field(string name, string value)
        {
            return new KeyValuePair<string, string>(name, value);
        }

        public static string Label(string html, string id)
        {
            // Returns the text of the first element whose id ends in the given id, or null if
            // there is none. The text stops at the first tag.
            Match m = Regex.Match(html, "id=\"[^\"]*" + id + "\"[^>]*>([^<]*)<");
            return m.Success ? m.Groups[1].Value : null;
        }

        private static void Assert200(HttpResponseMessage response)
        {
            if (response.StatusCode != HttpStatusCode.OK)
                throw new Exception(response.RequestMessage.RequestUri + " answered " + (int)response.StatusCode + ": " + response.Content.ReadAsStringAsync().Result);
        }
    }
}
