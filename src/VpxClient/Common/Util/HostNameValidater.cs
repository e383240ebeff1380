/*
 * Checks whether a host string, optionally followed by ":port", names a reachable or well-formed
 * host. The string is fixed at construction and read by every check. IsValidConnect resolves the
 * host part through DNS, while IsValidNoConnect and IsValidDomainNameNoConnect test only its form
 * with regular expressions or IP parsing. Both port-aware checks split off the port the same way
 * and share PortValid.
 */
using System;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;

namespace VpxClient.Common.Util
{
   public class HostNameValidater
   {
      /// <summary>
      /// Host text every check reads; the parameterless constructor leaves it empty.
      /// </summary>
      private String mHostname = "";

      public HostNameValidater()
      {
      }

      public HostNameValidater(String dns)
      {
         mHostname = dns;
      }

      public bool IsValidConnect()
      {
         bool result = false;
         try
         {
            String[] components = mHostname.Split(':');
            // Exactly one colon means "host:port", e.g. "server:443" checks host "server" and port
            // "443".
            if (components.Length == 2)
            {
               result = IsValidNameConnect(components[0]) && PortValid(components[1]);
            }
            else
            {
               result = IsValidNameConnect(mHostname);
               if (!result)
               {
                  // With two or more colons the whole string is tried first; only if that fails is
                  // the text left of the last colon taken as the host and the text after it as the
                  // port.
                  int colonPos = mHostname.LastIndexOf(':');
                  if (colonPos != -1)
                  {
                     // Try to split on the last colon and operate on left side.  Since in IPV6, there are possible colons in ip.
                     // In IPV6, IPAddress.TryParse need [ipv6 address]:port
                     string hostname = mHostname.Substring(0, colonPos);
                     result = IsValidNameConnect(hostname) && PortValid(components[components.Length - 1]);
                  }
               }
            }
         }
         catch (Exception)
         {
            // Any exception from splitting, resolving or port parsing becomes false rather than
            // reaching the caller.
            result = false;
         }
         return result;
      }      
      
      /// <summary>
      /// only validate domain name without connecting, it accepts simple name and fully qualified name
      /// </summary>
      public bool IsValidDomainNameNoConnect()
      {
         // Accepts a dotless simple name or a dotted name with a listed top-level domain, but not
         // an IP literal.
         return IsSimpleName(mHostname) || IsDNSName(mHostname);

      }

      private bool IsSimpleNameNoConnect(string name)
      {
         return IsSimpleName(name);
      }

      /// <summary>
      /// Follows the same split rules as IsValidConnect, but judges the host part by form alone
      /// through IPValid, so no network access occurs.
      /// </summary>
      public bool IsValidNoConnect()
      {
         bool result = false;
         try
         {
            String[] components = mHostname.Split(':');
            if (components.Length == 2)
            {
               result = IPValid(components[0]) && PortValid(components[1]);
            }
            else
            {
               result = IPValid(mHostname);
               if (!result)
               {
                  int colonPos = mHostname.LastIndexOf(':');
                  if (colonPos != -1)
                  {
                     // Try to split on the last colon and operate on left side.  Since in IPV6, there are possible colons in ip.
                     // In IPV6, IPAddress.TryParse need [ipv6 address]:port
                     string hostname = mHostname.Substring(0, colonPos);
                     result = IPValid(hostname) && PortValid(components[components.Length - 1]);
                  }
               }
            }
         }
         catch (Exception)
         {
            result = false;
         }
         return result;
      }

      /// <summary>
      /// GetHostEntry performs a resolution that can block on the network; any failure counts as
      /// invalid.
      /// </summary>
      private bool IsValidNameConnect(string name)
      {
         try
         {
            IPHostEntry host = Dns.GetHostEntry(name);
            Trace.WriteLine(host.HostName);
         }
         catch (Exception)
         {
            return false;
         }
         return true;
      }

      /// <summary>
      /// A host passes if it is an IP literal, a simple name or a dotted DNS name.
      /// </summary>
      private bool IPValid(string name)
      {
          return IsIPAddress(name) || IsSimpleName(name) || IsDNSName(name);
      }

      /// <summary>
      /// Check a fully qualified DNS name
      /// </summary>
      private bool IsDNSName(string name)
      {
         // Lowercases, then requires one or more labels each ending in a dot followed by a listed
         // domain: "files.example.com" matches, "localhost" does not.
         return System.Text.RegularExpressions.Regex.IsMatch(name.ToLower(), "^([a-zA-Z0-9](([-a-zA-Z0-9])*)\\.)+((a[cdefgilmnoqrstuwxz]|aero|arpa)|(b[abdefghijmnorstvwyz]|biz)|(c[acdfghiklmnorsuvxyz]|cat|com|coop)|d[ejkmoz]|(e[ceghrstu]|edu)|f[ijkmor]|(g[abdefghilmnpqrstuwy]|gov)|h[kmnrtu]|(i[delmnoqrst]|info|int)|(j[emop]|jobs)|k[eghimnprwyz]|l[abcikrstuvy]|(m[acdghklmnopqrstuvwxyz]|mil|mobi|museum)|(n[acefgilopruz]|name|net)|(om|org)|(p[aefghklmnrstwy]|pro)|qa|r[eouw]|s[abcdeghijklmnortvyz]|(t[cdfghjklmnoprtvwz]|travel)|u[agkmsyz]|v[aceginu]|w[fs]|y[etu]|z[amw])$");
      }

      private bool IsSimpleName(string name)
      {
         // Needs at least three characters, starting and ending alphanumeric, with letters,
         // digits, underscores or hyphens between and no dots: "db1" matches, "ab" fails.
         return System.Text.RegularExpressions.Regex.IsMatch(name, "^[a-zA-Z0-9]([\\w-]+)[a-zA-Z0-9]$");
      }

      private bool IsIPAddress(string ipAddress)
      {
         try
         {
             Trace.WriteLine("\r\nSupportsIPv4: " + Socket.SupportsIPv4);
             Trace.WriteLine("SupportsIPv6: " + Socket.OSSupportsIPv6);
            // Parse throws on malformed text; every exception is mapped to false below.
            IPAddress.Parse(ipAddress);
         }
         catch (System.ArgumentNullException)
         {
            return false;
         }
         catch (System.FormatException)
         {
            return false;
         }
         catch (System.Exception)
         {
            return false;
         }
         return true;
      }

      private bool PortValid(string portStr)
      {
         try
         {
            int port = System.Convert.ToInt32(portStr);
            // IPEndPoint rejects ports outside 0 to 65535, so "70000" returns false while "443"
            // returns true; non-numeric text fails in ToInt32 first.
            IPEndPoint ep = new IPEndPoint(0, port);
         }
         catch (System.FormatException)
         {
            return false;
         }
         catch (System.ArgumentOutOfRangeException)
         {
            return false;
         }
         return true;
      }
   }
}
