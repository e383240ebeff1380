/*
 * Wraps a privilege id string in a mutable PrivilegeId, created by GetPrivilegeId and read back
 * through Value during privilege checks.
 */
namespace VpxClient.Plugins
{
   internal class PrivilegeIdImpl : EvteTo.VIClient.Plugins2.PrivilegeId
   {
      private string _value;

      internal PrivilegeIdImpl(string id)
      {
         _value = id;
      }

      #region public accessors

      public string Value
      {
         get { return _value; }
         set { _value = value; }
      }

      #endregion
   }
}
