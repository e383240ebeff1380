// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Power operation settings held as seven string properties, all Optional and starting null,
   /// plus two nested enums that list named values. The properties are typed string, not these
   /// enums, so any text can be stored.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DefaultPowerOpInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.DefaultPowerOpInfo NewInstance() {
         return (global::Vmomi.Vm.DefaultPowerOpInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.DefaultPowerOpInfo));
      }
      /// <summary>
      /// The three Default* fields sit beside PowerOffType, ResetType and SuspendType. The class
      /// stores each pair separately and never derives one from the other.
      /// </summary>
      protected string mDefaultPowerOffType;
      protected string mDefaultResetType;
      protected string mDefaultSuspendType;
      protected string mPowerOffType;
      protected string mResetType;
      /// <summary>
      /// A plain string. If a caller converts from the enum,
      /// StandbyActionType.guestStandby.ToString() yields "guestStandby".
      /// </summary>
      protected string mStandbyAction;
      protected string mSuspendType;
      [global::QuabeVia.FilteredAsAttribute("defaultPowerOffType")]
      [global::QuabeVia.OptionalAttribute()]
      public string DefaultPowerOffType {
         get { return this.mDefaultPowerOffType; }
         set { this.mDefaultPowerOffType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("defaultResetType")]
      [global::QuabeVia.OptionalAttribute()]
      public string DefaultResetType {
         get { return this.mDefaultResetType; }
         set { this.mDefaultResetType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("defaultSuspendType")]
      [global::QuabeVia.OptionalAttribute()]
      public string DefaultSuspendType {
         get { return this.mDefaultSuspendType; }
         set { this.mDefaultSuspendType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("powerOffType")]
      [global::QuabeVia.OptionalAttribute()]
      public string PowerOffType {
         get { return this.mPowerOffType; }
         set { this.mPowerOffType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("resetType")]
      [global::QuabeVia.OptionalAttribute()]
      public string ResetType {
         get { return this.mResetType; }
         set { this.mResetType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("standbyAction")]
      [global::QuabeVia.OptionalAttribute()]
      public string StandbyAction {
         get { return this.mStandbyAction; }
         set { this.mStandbyAction = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("suspendType")]
      [global::QuabeVia.OptionalAttribute()]
      public string SuspendType {
         get { return this.mSuspendType; }
         set { this.mSuspendType = value; }
      }
      /// <summary>
      /// Member names are lower camel case, so ToString() on a member gives exactly that name, and
      /// Enum.Parse with the same text returns the member. Nothing in this class performs that
      /// conversion.
      /// </summary>
      public enum StandbyActionType {
         checkpoint,
         guestStandby,
      }
      /// <summary>
      /// Members take the default underlying values in declaration order: soft 0, hard 1, preset 2.
      /// Reordering them changes those numbers for any code that keeps the numeric value.
      /// </summary>
      public enum PowerOpType {
         soft,
         hard,
         preset,
      }
   }
}
