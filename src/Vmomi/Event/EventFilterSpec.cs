// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   /// <summary>
   /// Describes which events a collector should cover: by entity with a recursion option, by a time
   /// window, by user, by chain id, by category strings and by event Type. Every top-level part is
   /// Optional, and the value-type parts are nullable, so an unset filter stays distinct from 0 or
   /// false. EventManager.CreateCollector takes an instance of this spec and returns an
   /// EventHistoryCollector.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class EventFilterSpec : global::Vmomi.DynamicData {
      public static new global::Vmomi.Event.EventFilterSpec NewInstance() {
         return (global::Vmomi.Event.EventFilterSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.EventFilterSpec));
      }
      /// <summary>
      /// ByEntity, ByTime and ByUsername start null, so each must be created, for example with its
      /// own NewInstance, and assigned before its fields can be set.
      /// </summary>
      protected global::Vmomi.Event.EventFilterSpec.ByEntity mEntity;
      protected global::Vmomi.Event.EventFilterSpec.ByTime mTime;
      protected global::Vmomi.Event.EventFilterSpec.ByUsername mUserName;
      /// <summary>
      /// These are int? and bool? rather than int and bool: null means the field was never set,
      /// while 0 or false are real values.
      /// </summary>
      protected int? mEventChainId;
      protected bool? mDisableFullMessage;
      /// <summary>
      /// Category holds strings, while Type holds Types; both start null.
      /// </summary>
      protected global::QuabeVia.StringArray mCategory;
      protected global::QuabeVia.TypeArray mType;
      [global::QuabeVia.FilteredAsAttribute("entity")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Event.EventFilterSpec.ByEntity Entity {
         get { return this.mEntity; }
         set { this.mEntity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("time")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Event.EventFilterSpec.ByTime Time {
         get { return this.mTime; }
         set { this.mTime = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("userName")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Event.EventFilterSpec.ByUsername UserName {
         get { return this.mUserName; }
         set { this.mUserName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("eventChainId")]
      [global::QuabeVia.OptionalAttribute()]
      public int? EventChainId {
         get { return this.mEventChainId; }
         set { this.mEventChainId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("disableFullMessage")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? DisableFullMessage {
         get { return this.mDisableFullMessage; }
         set { this.mDisableFullMessage = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("category")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray Category {
         get { return this.mCategory; }
         set { this.mCategory = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("type")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.TypeArray Type {
         get { return this.mType; }
         set { this.mType = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ByEntity : global::Vmomi.DynamicData {
         /// <summary>
         /// A nested type with its own NewInstance; the outer spec does not create it.
         /// </summary>
         public static new global::Vmomi.Event.EventFilterSpec.ByEntity NewInstance() {
            return (global::Vmomi.Event.EventFilterSpec.ByEntity)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.EventFilterSpec.ByEntity));
         }
         /// <summary>
         /// Not tagged Optional, unlike the spec's top-level parts, yet it starts null until it is
         /// assigned.
         /// </summary>
         protected global::Vmomi.ManagedEntity mEntity;
         /// <summary>
         /// An enum field, so a fresh ByEntity has Recursion equal to self, the member with value
         /// 0, until it is set otherwise.
         /// </summary>
         protected global::Vmomi.Event.EventFilterSpec.RecursionOption mRecursion;
         [global::QuabeVia.FilteredAsAttribute("entity")]
         public global::Vmomi.ManagedEntity Entity {
            get { return this.mEntity; }
            set { this.mEntity = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("recursion")]
         public global::Vmomi.Event.EventFilterSpec.RecursionOption Recursion {
            get { return this.mRecursion; }
            set { this.mRecursion = value; }
         }
      }
      /// <summary>
      /// No explicit values are given: self is 0, all is 1 and children is 2.
      /// </summary>
      public enum RecursionOption {
         self,
         all,
         children,
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ByTime : global::Vmomi.DynamicData {
         public static new global::Vmomi.Event.EventFilterSpec.ByTime NewInstance() {
            return (global::Vmomi.Event.EventFilterSpec.ByTime)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.EventFilterSpec.ByTime));
         }
         /// <summary>
         /// Both ends are DateTime? and Optional, so each can be left null on its own; setting
         /// BeginTime alone leaves EndTime null.
         /// </summary>
         protected System.DateTime? mBeginTime;
         protected System.DateTime? mEndTime;
         [global::QuabeVia.FilteredAsAttribute("beginTime")]
         [global::QuabeVia.OptionalAttribute()]
         public System.DateTime? BeginTime {
            get { return this.mBeginTime; }
            set { this.mBeginTime = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("endTime")]
         [global::QuabeVia.OptionalAttribute()]
         public System.DateTime? EndTime {
            get { return this.mEndTime; }
            set { this.mEndTime = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ByUsername : global::Vmomi.DynamicData {
         public static new global::Vmomi.Event.EventFilterSpec.ByUsername NewInstance() {
            return (global::Vmomi.Event.EventFilterSpec.ByUsername)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.EventFilterSpec.ByUsername));
         }
         /// <summary>
         /// A plain bool, so it reads false until set, unlike the nullable flags of the outer spec.
         /// </summary>
         protected bool mSystemUser;
         /// <summary>
         /// An Optional list of user names; it is null until assigned.
         /// </summary>
         protected global::QuabeVia.StringArray mUserList;
         [global::QuabeVia.FilteredAsAttribute("systemUser")]
         public bool SystemUser {
            get { return this.mSystemUser; }
            set { this.mSystemUser = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("userList")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray UserList {
            get { return this.mUserList; }
            set { this.mUserList = value; }
         }
      }
   }
}
