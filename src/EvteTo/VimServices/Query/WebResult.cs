using System;
using System.IO;
using System.Net;

namespace EvteTo.VimServices.Query {
    /// <summary>
    /// The outcome of a web command. The response and its stream stay usable until the result is
    /// disposed.
    ///
    /// Not for external use.
    /// </summary>
    internal interface WebResult : IDisposable {
        string RedirectedUrl { get; }
        Exception Error { get; }
        WebResponse Response { get; }
        Stream ResponseStream { get; }
    }
}
