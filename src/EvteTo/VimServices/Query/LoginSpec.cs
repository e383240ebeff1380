namespace EvteTo.VimServices.Query {
    /// <summary>
    /// How to log in to the query service: by ticket when a ticket source is set, otherwise by the
    /// login method.
    /// </summary>
    public class LoginSpec {
        string _webServicesUrl;
        TicketSource _authenticationTicketSource;
        LoginMethod _loginMethod;
        string _sspiKerberosSPN;

        public string WebServicesUrl {
            get { return _webServicesUrl; }
            set { _webServicesUrl = value; }
        }

        public TicketSource AuthenticationTicketSource {
            get { return _authenticationTicketSource; }
            set { _authenticationTicketSource = value; }
        }

        public LoginMethod LoginMethod {
            get { return _loginMethod; }
            set { _loginMethod = value; }
        }

        public string SspiKerberosSPN {
            get { return _sspiKerberosSPN; }
            set { _sspiKerberosSPN = value; }
        }
    }
}
