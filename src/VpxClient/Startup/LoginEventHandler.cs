/*
 * Callback taking a message string plus any number of extra arguments through params.
 */
using System;

namespace VpxClient.Startup
{
   public delegate void LoginEventHandler(String message, params object [] args);      
}
