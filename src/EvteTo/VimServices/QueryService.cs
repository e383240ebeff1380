using System;
using System.Net;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.VimServices.Query;

namespace EvteTo.VimServices {
    /// <summary>
    /// Client of the server's query web service: logs in, runs queries and keeps the session
    /// alive by pinging it.
    /// </summary>
    public interface QueryService : IDisposable {
        string Url { get; set; }
        Query.LoginSpec LoginSpec { get; }
        Diagnostics Diagnostics { get; set; }
        Logger Log { get; }
        Cookie SessionCookie { get; }
        CookieCollection SessionCookies { get; }
        bool Authenticated { get; }

        void Login();
        void Logout();
        bool Ping();

        ResultSet Query(string query, int maxResult, LanguageId method);
        string ResourceByQueryString(string query);

        event NotifyHandler<Query.ServiceEventArgs> EventListeners;
        event NotifyHandler<EventArgs> ServicePinged;
    }
}
