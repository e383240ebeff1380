namespace VpxClientCommon.Constants
{
   /// <summary>
   /// The client's default values; the plug-in shortcuts name it (as vSphereConstants) and
   /// read none of it yet.
   /// </summary>
   public static class Defaults
   {
   }
}
