using System;
using System.IO;
using System.Net;

namespace EvteTo.VimServices.Query {
    /// <summary>
    /// A web result the commands fill in as they process the exchange.
    ///
    /// Not for external use.
    /// </summary>
    internal interface WebResultInternal : WebResult {
        new string RedirectedUrl { get; set; }
        new Exception Error { get; set; }
        new WebResponse Response { get; set; }
        new Stream ResponseStream { get; set; }
    }
}
