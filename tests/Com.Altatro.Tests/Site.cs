using System;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace Com.Altatro.Tests
{
    /// <summary>One browser session against the started site (ALTATRO_URL, by default the start command's).</summary>
    public class Site
    {
        public static readonly Uri BaseUrl = new Uri(Environment.GetEnvironmentVariable("ALTATRO_URL") ?? "http://127.0.0.1:8088/");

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

        public static string Label(string html, string id)
        {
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
