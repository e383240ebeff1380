/*
 * Extends the shared scripting object so that assigning a VIApp also selects the vCenter service
 * that script calls will use.
 */
using System.Security.Permissions;

using VpxClient.Common.Util;

namespace VpxClient.Plugins
{
   /// <summary>
   /// VpxClientUI's WebScriptingObject subclass is
   /// meant to support VpxClientUI-specific LocalPlugins (those running in VC/Explorer).
   /// Currently, the only extension is setting the Service from the VIApp
   /// so that plugins work against the selected item's vCenter Service.
   /// </summary>
   /// <remarks>
   /// This is a work-around for allowing plugins to run in VC/Explorer.
   /// </remarks>

	[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
	[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
   public sealed class WebScriptingObject : VpxClientCommon.Util.WebScriptingObject
   {
	   public WebScriptingObject()
      {
      }

	   public override EvteTo.VIClient.Plugins2.VIApp VIApp {
			get {
				return base.VIApp;
			}
			set {
				base.VIApp = value;

				// The base value is set first. Service changes only when the app is a VIAppImpl
				// with at least one service; otherwise the previously set Service stays.
				if ( ( value as VIAppImpl ) != null && (value as VIAppImpl).Service.Count > 0 ) {
               // Service getter returns the first service in the service collection.
               // Since this value is determined based on the selected item, it will
               // be set as desired (with selected item's vCenter Service the first
               // in the collection).
					Service = (value as VIAppImpl).Service[0];
				}
			}
		}
   }
}
