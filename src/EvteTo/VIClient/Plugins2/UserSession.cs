/*
 * UserSessionDelegate passes the ServerInfo that raised it and the event type; UserSession exposes
 * the key, user name, locale and session cookie.
 */
using System;
using System.Net;

namespace EvteTo.VIClient.Plugins2
{
   //Note: Modified Renewed to post-notification model.
   public enum UserSessionEventType { Invalid, Renewed }
   public delegate void UserSessionDelegate( ServerInfo sender, UserSessionEventType type );

   public interface UserSession
   {
      String Key { get; } 
      String UserName { get; }
      String Locale{ get; }
      Cookie SessionCookie { get; }
   }
}
