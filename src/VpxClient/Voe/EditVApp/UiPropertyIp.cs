/*
 * Models an IP address vApp property. The constructor rejects a default that is not empty, a
 * round-tripping IPv4 address, or an IPv6 address. Validate checks a user entry against the chosen
 * protocol and returns a localized error message through its out parameter.
 */
using System;
using System.Net;
using VpxClient.Common.Localization;
using VpxClient.Ovf;

namespace VpxClient.Voe.EditVApp
{
   public class UiPropertyIp : StaticUiProperty
   {
      public UiPropertyIp(int key, string classId, string id, string instanceId, string category,
                          string label, string description,
                          string type, string defaultValue, string value, bool userConfigurable)
         : base(key, classId, id, instanceId, category, label, description, type, defaultValue, value, userConfigurable)
      {
         if (!ValidateDefaultValue())
         {
            throw new InvalidDefaultValue();
         }
      }

      #region Public Methods

      public override Vmomi.VApp.PropertyInfo ToProperty()
      {
         Vmomi.VApp.PropertyInfo prop = base.ToProperty();
         prop.Type = GetVcType();
         return prop;
      }

      public override string ToString()
      {
         return GetVcType();
      }

      #endregion

      public override string GetVcType()
      {
         return "ip";
      }

      #region StaticProperty implementation

      public override string GetUiType()
      {
         return UI_NAME_UiPropertyIp;
      }

      protected override bool ValidateDefaultValue()
      {
         if (mDefaultValue == String.Empty)
         {
            return true;
         }
         IPAddress address;
         if (!IPAddress.TryParse(mDefaultValue, out address))
         {
            return false;
         }
         if (address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
         {
            return (address.ToString() == mDefaultValue);
         }

         // IPv6 defaults are accepted in any parseable form, without the round-trip comparison.
         return address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6;
      }

      #endregion

      public bool Validate(string address, OvfUtils.Protocol protocol, out string error)
      {
         VpxDebug.Assert(address != null);
         VpxDebug.Assert(protocol == OvfUtils.Protocol.Ipv4 || protocol == OvfUtils.Protocol.Ipv6);

         // Stays empty on success.
         error = string.Empty;

         // Only the local copy is trimmed, so whitespace-only input becomes empty and gets the
         // general IP error.
         address = address.Trim();

         if (address == String.Empty)
         {
            error = Resource.GetString("vpxClient.StaticProperty.IpError");
            return false;
         }

         IPAddress iPAddress;
         if (!IPAddress.TryParse(address, out iPAddress))
         {
            error = Resource.GetString("vpxClient.StaticProperty.IpError");
            return false;
         }

         // Unlike ValidateDefaultValue, this path does not compare against ToString, so a short
         // IPv4 form passes here.
         if (protocol == OvfUtils.Protocol.Ipv4)
         {
            if (iPAddress.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
            {
               error = Resource.GetString("vpxClient.StaticProperty.Ipv4Error");
               return false;
            }
         }
         else if (iPAddress.AddressFamily != System.Net.Sockets.AddressFamily.InterNetworkV6)
         {
            error = Resource.GetString("vpxClient.StaticProperty.Ipv6Error");
            return false;
         }

         return true;
      }
   }
}
