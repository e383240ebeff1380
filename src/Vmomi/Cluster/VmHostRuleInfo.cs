// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Adds three optional group names to the RuleInfo members: one VM group, one affine host group
   /// and one anti-affine host group. All three are plain strings, and nothing in this type checks
   /// them against each other or against existing groups.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VmHostRuleInfo : global::Vmomi.Cluster.RuleInfo {
      /// <summary>
      /// Hides RuleInfo.NewInstance so a VmHostRuleInfo-typed object comes back from
      /// DataObject.New.
      /// </summary>
      public static new global::Vmomi.Cluster.VmHostRuleInfo NewInstance() {
         return (global::Vmomi.Cluster.VmHostRuleInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.VmHostRuleInfo));
      }
      protected string mVmGroupName;
      protected string mAffineHostGroupName;
      protected string mAntiAffineHostGroupName;
      [global::QuabeVia.FilteredAsAttribute("vmGroupName")]
      [global::QuabeVia.OptionalAttribute()]
      public string VmGroupName {
         get { return this.mVmGroupName; }
         set { this.mVmGroupName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("affineHostGroupName")]
      [global::QuabeVia.OptionalAttribute()]
      public string AffineHostGroupName {
         get { return this.mAffineHostGroupName; }
         set { this.mAffineHostGroupName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("antiAffineHostGroupName")]
      [global::QuabeVia.OptionalAttribute()]
      public string AntiAffineHostGroupName {
         get { return this.mAntiAffineHostGroupName; }
         set { this.mAntiAffineHostGroupName = value; }
      }
   }
}
