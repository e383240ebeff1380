// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// This class derives from FibreChannelHba, so an instance carries the inherited members plus
   /// the four declared here.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FibreChannelOverEthernetHba : global::Vmomi.Host.FibreChannelHba {
      /// <summary>
      /// NewInstance is redeclared with new so that, through this type, it yields a
      /// FibreChannelOverEthernetHba rather than an instance of the base class. The cast depends on
      /// DataObject.New returning the requested type.
      /// </summary>
      public static new global::Vmomi.Host.FibreChannelOverEthernetHba NewInstance() {
         return (global::Vmomi.Host.FibreChannelOverEthernetHba)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.FibreChannelOverEthernetHba));
      }
      /// <summary>
      /// UnderlyingNic is required and starts as an empty string, so it is not null on a new
      /// instance unless a caller assigns null.
      /// </summary>
      protected string mUnderlyingNic = "";
      protected global::Vmomi.Host.FibreChannelOverEthernetHba.LinkInfo mLinkInfo_;
      /// <summary>
      /// Both flags have no initializer and so read false until set.
      /// </summary>
      protected bool mIsSoftwareFcoe;
      protected bool mMarkedForRemoval;
      [global::QuabeVia.FilteredAsAttribute("underlyingNic")]
      public string UnderlyingNic {
         get { return this.mUnderlyingNic; }
         set { this.mUnderlyingNic = value; }
      }
      /// <summary>
      /// The property carries an underscore because C# forbids a member sharing the name of the
      /// nested LinkInfo class. The attribute keeps the plain name linkInfo.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("linkInfo")]
      public global::Vmomi.Host.FibreChannelOverEthernetHba.LinkInfo LinkInfo_ {
         get { return this.mLinkInfo_; }
         set { this.mLinkInfo_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("isSoftwareFcoe")]
      public bool IsSoftwareFcoe {
         get { return this.mIsSoftwareFcoe; }
         set { this.mIsSoftwareFcoe = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("markedForRemoval")]
      public bool MarkedForRemoval {
         get { return this.mMarkedForRemoval; }
         set { this.mMarkedForRemoval = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class LinkInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.FibreChannelOverEthernetHba.LinkInfo NewInstance() {
            return (global::Vmomi.Host.FibreChannelOverEthernetHba.LinkInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.FibreChannelOverEthernetHba.LinkInfo));
         }
         /// <summary>
         /// Both MAC strings start as empty strings and VlanId starts as 0, so a new LinkInfo reads
         /// as empty values rather than null.
         /// </summary>
         protected string mVnportMac = "";
         protected string mFcfMac = "";
         protected int mVlanId;
         [global::QuabeVia.FilteredAsAttribute("vnportMac")]
         public string VnportMac {
            get { return this.mVnportMac; }
            set { this.mVnportMac = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("fcfMac")]
         public string FcfMac {
            get { return this.mFcfMac; }
            set { this.mFcfMac = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vlanId")]
         public int VlanId {
            get { return this.mVlanId; }
            set { this.mVlanId = value; }
         }
      }
   }
}
