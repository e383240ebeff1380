/*
 * Turns a port key into its display name by inserting the key into a localized format string that
 * is read once, when the class is first used.
 */
using System;
using Vmomi.Dvs;
using static Vmomi.DistributedVirtualSwitch;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
namespace VpxClient.DVS.DVMirror
{
   /// <summary>
   /// This is a utility class 
   /// </summary>
   internal class DVMirrorUtil
   {
      private static readonly string sPortFormat = Resource.GetString("DVS.DVMirror.PortIDFormatString");

      public static String GetPortName(String portKey)
      {
          return String.Format(sPortFormat, portKey);
      }
   }
}
