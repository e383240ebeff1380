/*
 * Holds a server's name, UUID and URL as plain settable properties, implementing both the spec and
 * info interfaces over one set of fields.
 */
#region

using System;
using EvteTo.VimServices;
using EvteTo.VimServices.Search;

#endregion

namespace EvteTo.VimServices
{
    #region Spec members implementation

    internal class VimServerSpecImpl : VimServerSpec, VimServerInfo
    {
        #region Spec members implementation

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// The UUID is stored in _guid as an unvalidated string, and any value, including null, is
        /// accepted.
        /// </summary>
        public string Uuid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public Uri Url
        {
            get { return _url; }
            set { _url = value; }
        }

        #endregion

        #region Instance state

        private string _name;
        private string _guid;
        private Uri _url;

        #endregion
    }

    #endregion
}
