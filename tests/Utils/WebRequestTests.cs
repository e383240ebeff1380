/*
 * Checks that the request WebRequestPatch.CreateHttpWebRequest returns for an https address still
 * acts as an HttpWebRequest. A set timeout reads back, and AddRange writes one open-ended Range
 * header. Nothing is sent.
 */
using System;
using System.Net;
using QuabeVia.Utils;
using Xunit;

namespace VpxClient.Tests.Utils
{
    public class WebRequestTests
    {
        [Fact]
        public void AnHttpsAddressGetsTheCheckingRequest()
        {
            HttpWebRequest request = WebRequestPatch.CreateHttpWebRequest(new Uri("https://127.0.0.1:1/sdk"));
            request.Timeout = 1000;
            Assert.Equal(1000, request.Timeout);
            // A call through the checking request reaches the real request once.
            request.AddRange(100);
            Assert.Equal("bytes=100-", request.Headers["Range"]);
        }
    }
}
