/*
 * Callback that receives a decoded LicenseData and a LicenseEditorFault in one call.
 */
#region Using Directives


#endregion

namespace VpxClient.Licensing.InMemoryModel
{
   public delegate void DecodeLicenseReturnHandler( LicenseData license, LicenseEditorFault fault );
}
