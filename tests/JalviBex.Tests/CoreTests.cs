/*
 * Checks the string extension methods of JalviBex.Core by example: HTML and URL text conversion,
 * slugs, validation, URL parts and hashes, summaries and keyword ranking. The last test drives
 * HttpRequestState by hand against a local HttpListener to see what CallAndClose closes and when.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using JalviBex.Core;
using Xunit;

namespace JalviBex.Tests
{
    public class CoreTests
    {
        [Fact]
        public void TextToHtmlAndEncodings()
        {
            Assert.Equal("a<br />b", "a\r\nb".NewLine2Br());
            Assert.Equal("<p>a</p><p>b</p>", "a\r\n\r\nb".NewLine2Paragraph());
            // The two spaces show each of \r and \n becoming a space.
            Assert.Equal("a  b", "a\r\nb".RemoveNewLines());
            Assert.Equal("&lt;b&gt;&amp;", "<b>&".HtmlEncode());
            Assert.Equal("<b>&", "&lt;b&gt;&amp;".HtmlDecode());
            Assert.Equal("a&quot;b", "a\"b".AttributeEncode());
            Assert.Equal("a+b%26c", "a b&c".UrlEncode());
            Assert.Equal("caf\u00e9", "caf\u00e9".UTF8String(Encoding.Unicode));
        }

        [Fact]
        public void UrlDecodeKeepsPlusAndTurnsSpacesIntoPlus()
        {
            // A literal plus stays a plus, and an encoded space comes back as a plus rather than a
            // space.
            Assert.Equal("a+b&c", "a+b%26c".UrlDecode());
            Assert.Equal("a+b", "a%20b".UrlDecode());
        }

        [Fact]
        public void NamesSlugsAndFormatting()
        {
            Assert.Equal("my_filetxt", "My File!.txt".ConvertToFileName());
            // The # becomes "sharp", spaces become hyphens and the run of hyphens collapses to
            // one.
            Assert.Equal("csharp-tips-2", "C# Tips -- 2".ConvertToUrlPath());
            Assert.Equal("a-b", "a---b".RemoveDoubleHyphens());
            Assert.Equal("a b", "a   b".RemoveDoubleSpaces());
            // The ellipsis is added beyond the limit: 3 keeps "abc" and gives six characters in
            // all.
            Assert.Equal("abc...", "abcdef".WrapAt(3));
            Assert.Equal("x=1", "x={0}".FormatWith(1));
        }

        [Fact]
        public void SlugAndWrapEdges()
        {
            Assert.Equal(string.Empty, ((string)null).ConvertToUrlPath());
            // The leading space and hyphen are stripped but the trailing hyphen stays.
            Assert.Equal("a-", " -a -".ConvertToUrlPath());
            Assert.Equal("abcde", "abcde".WrapAt(5));
            Assert.Equal("ab...", "ab...cd".WrapAt(5));
        }

        [Fact]
        public void Validation()
        {
            Assert.True("c#".IsValidTag());
            Assert.True("john.doe_1".IsValidUserName());
            Assert.True("john.doe@mail.example.com".IsValidEmail());
            // A URL inside longer text is enough to pass.
            Assert.True("see https://www.example.com/a?b=1".IsValidUrl());
        }

        [Fact]
        public void ValidationRejections()
        {
            Assert.False("c++".IsValidTag());
            Assert.False("  ".IsValidTag());
            Assert.False("john-doe".IsValidUserName());
            Assert.False(" ".IsValidUserName());
            // An address needs a dot in its domain and no dot just before the @.
            Assert.False("john@localhost".IsValidEmail());
            Assert.False("john.@example.com".IsValidEmail());
            Assert.False("ftp://example.com".IsValidUrl());
        }

        [Fact]
        public void UrlPartsAndHashes()
        {
            Assert.Equal("example.com", "http://www.example.com/a/b".ExtractDomainNameFromURL());
            Assert.Equal("https://example.com", "https://example.com/a?b=1".ExtractSiteFromURL());
            // The hash ignores case across scheme, host and path, yet tells different hosts apart.
            Assert.Equal("http://rss.example.com:8080/x".GetURLHash(), "HTTP://RSS.example.com:8080/X".GetURLHash());
            Assert.NotEqual("http://a.example/".GetURLHash(), "http://b.example/".GetURLHash());
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", "abc".EncryptMD5());
        }

        [Fact]
        public void UrlWithoutSchemeIsTakenAsHttp()
        {
            Assert.Equal("example.com", "www.example.com/page".ExtractDomainNameFromURL());
            Assert.Equal("http://blog.example.com", "blog.example.com/page".ExtractSiteFromURL());
        }

        [Fact]
        public void SummariesAndKeywords()
        {
            Assert.Equal("Short text", "Short  text ".GetSummary(0, 20));
            // Matching ignores case: net occurs three times and c# twice, so net leads; java never
            // occurs and is left out.
            Assert.Equal(new[] { "net", "c#" }, "C# and .NET: net, c#, net".FindKeyWords(new[] { "c#", "net", "java" }, 5));
        }

        [Fact]
        public void SummaryCutsAtNewLineThenPeriodThenHard()
        {
            // Trace: the newline at position 10 lies between 5 and 20, so the cut falls there; in
            // the third case the period at position 2 lies before 5 and is passed over, so the
            // text is cut hard at 20 characters.
            Assert.Equal("First line", ("First line" + Environment.NewLine + "then. more text here").GetSummary(5, 20));
            Assert.Equal("One two three.", "One two three. Four five six".GetSummary(0, 20));
            Assert.Equal("Hi. This is a longer", "Hi. This is a longer sentence".GetSummary(5, 20));
            Assert.Equal("abcdefghij", "abcdefghijklmnop".GetSummary(0, 10));
            Assert.Equal(string.Empty, "".GetSummary(0, 10));
        }

        [Fact]
        public void KeywordsCountOverlapsPreferLongerOnTiesAndStopAtTop()
        {
            // Overlaps count: "a" is found three times in "aaa" and "aa" twice.
            Assert.Equal(new[] { "a", "aa" }, "aaa".FindKeyWords(new[] { "aa", "a", "b" }, 5));
            // "a" and "ab" both occur twice; the longer one wins the tie, and the top count of 1
            // keeps only it.
            Assert.Equal(new[] { "ab" }, "ab ab".FindKeyWords(new[] { "a", "ab" }, 1));
            Assert.Empty("".FindKeyWords(new[] { "a" }, 5));
        }

        [Fact]
        public void HttpRequestStateHandsDownloadToCallbackAfterClosingResponse()
        {
            // Port 0 lets the system pick a free port, which is read here and released for
            // HttpListener.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                listener.BeginGetContext(ar =>
                {
                    var response = listener.EndGetContext(ar).Response;
                    var body = Encoding.UTF8.GetBytes("hello");
                    response.OutputStream.Write(body, 0, body.Length);
                    response.Close();
                }, null);

                var state = new HttpRequestState { Request = (HttpWebRequest)WebRequest.Create(url) };
                string received = null;
                // Starts true so the false assertion passes only if the callback ran and saw the
                // stream closed.
                var streamOpenInCallback = true;
                state.EndGetDataCallback = ar =>
                {
                    streamOpenInCallback = state.Stream.CanRead;
                    // GetBuffer may be longer than what was written, so Length bounds the read.
                    received = Encoding.UTF8.GetString(state.DataStream.GetBuffer(), 0, (int)state.DataStream.Length);
                };
                state.Response = (HttpWebResponse)state.Request.GetResponse();
                state.Stream = new BufferedStream(state.Response.GetResponseStream());
                state.Stream.CopyTo(state.DataStream);
                state.CallAndClose();

                Assert.Equal("hello", received);
                // CallAndClose closed Stream before calling back while DataStream stayed readable;
                // only Dispose closes DataStream.
                Assert.False(streamOpenInCallback);
                state.Dispose();
                Assert.Throws<ObjectDisposedException>(() => state.DataStream.Length);
            }
        }
    }
}
