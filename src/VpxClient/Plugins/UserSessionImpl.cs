using System.Net;
using EvteTo.VIClient.Plugins2;

namespace VpxClient.Plugins
{
    /// <summary>
    /// Represents a user session object
    /// </summary>
    internal class UserSessionImpl:UserSession
    {
        /// <summary>
        /// The user session key
        /// </summary>
        private string _key;

        /// <summary>
        /// The UserName
        /// </summary>
        private string _username;

        /// <summary>
        /// The locale.
        /// </summary>
        private string _locale;

        /// <summary>
        /// Session cookie
        /// </summary>
        private Cookie _cookie;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="key"></param>
        /// <param name="userName"></param>
        /// <param name="locale"></param>
        /// <param name="cookie"></param>
        internal UserSessionImpl(string key, string userName, string locale, Cookie cookie)
        {
            // Values are stored as given with no null checks; this object is a snapshot and does
            // not follow later session changes.
            _key = key;
            _username = userName;
            _locale = locale;
            _cookie = cookie;
        }


        /// <summary>
        /// The user session key
        /// </summary>
        public string Key
        {
            get { return _key; }
        }

        /// <summary>
        /// UserName of the user associated with the session.
        /// </summary>
        public string UserName
        {
            get { return _username; }
        }

        /// <summary>
        /// Gets the locale
        /// </summary>
        public string Locale
        {
            get { return _locale; }
        }

        /// <summary>
        /// Session Cookie.
        /// </summary>
        public Cookie SessionCookie
        {
            // The cookie lets a plugin reuse the client's session on its own requests to the
            // server.
            get { return _cookie; }
        }
    }
}
