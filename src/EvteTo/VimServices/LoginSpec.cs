using EvteTo.VimServices.Query;

namespace EvteTo.VimServices
{
   /// <summary>
   /// How the search service logs in to its query service. Without a web services URL the query
   /// service is looked for on the server's host.
   /// </summary>
   public class LoginSpec
   {
      private string _webServicesUrl;
      private TicketSource _authenticationTicketSource;
      private LoginMethod _loginMethod;
      private string _sspiKerberosSPN;

      public string WebServicesUrl
      {
         get { return _webServicesUrl; }
         set { _webServicesUrl = value; }
      }

      public TicketSource AuthenticationTicketSource
      {
         get { return _authenticationTicketSource; }
         set { _authenticationTicketSource = value; }
      }

      public LoginMethod LoginMethod
      {
         get { return _loginMethod; }
         set { _loginMethod = value; }
      }

      public string SspiKerberosSPN
      {
         get { return _sspiKerberosSPN; }
         set { _sspiKerberosSPN = value; }
      }
   }
}
