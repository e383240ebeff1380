// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   /// <summary>
   /// Carries the common data of a server event record: a numeric key and chain id, the creation
   /// time, the user name, the optional entity arguments the event refers to, and an optional
   /// formatted message. EventArray wraps lists of these, such as the pages that
   /// EventHistoryCollector and EventManager.QueryLastEvent return.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Event : global::Vmomi.DynamicData {
      /// <summary>
      /// Subclasses such as EventEx hide this with their own NewInstance, so each one returns its
      /// own type rather than Event.
      /// </summary>
      public static new global::Vmomi.Event.Event NewInstance() {
         return (global::Vmomi.Event.Event)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.Event));
      }
      /// <summary>
      /// Key and ChainId are plain ints, so both read 0 on a fresh instance, and an unset value
      /// cannot be told apart from a real 0.
      /// </summary>
      protected int mKey;
      protected int mChainId;
      /// <summary>
      /// A non-nullable DateTime: until it is set, it holds default(DateTime), which is
      /// DateTime.MinValue.
      /// </summary>
      protected System.DateTime mCreatedTime;
      /// <summary>
      /// Starts as an empty string, unlike the Optional strings below, so a fresh instance never
      /// returns null from UserName; assigning null later is still allowed.
      /// </summary>
      protected string mUserName = "";
      /// <summary>
      /// Each entity argument is Optional and starts null, so a reader must check for null before
      /// using Datacenter, ComputeResource, Host, Vm, Ds, Net or Dvs.
      /// </summary>
      protected global::Vmomi.Event.DatacenterEventArgument mDatacenter;
      protected global::Vmomi.Event.ComputeResourceEventArgument mComputeResource;
      protected global::Vmomi.Event.HostEventArgument mHost;
      protected global::Vmomi.Event.VmEventArgument mVm;
      protected global::Vmomi.Event.DatastoreEventArgument mDs;
      protected global::Vmomi.Event.NetworkEventArgument mNet;
      protected global::Vmomi.Event.DvsEventArgument mDvs;
      protected string mFullFormattedMessage;
      [global::QuabeVia.FilteredAsAttribute("key")]
      public int Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("chainId")]
      public int ChainId {
         get { return this.mChainId; }
         set { this.mChainId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("createdTime")]
      public System.DateTime CreatedTime {
         get { return this.mCreatedTime; }
         set { this.mCreatedTime = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("userName")]
      public string UserName {
         get { return this.mUserName; }
         set { this.mUserName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("datacenter")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Event.DatacenterEventArgument Datacenter {
         get { return this.mDatacenter; }
         set { this.mDatacenter = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("computeResource")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Event.ComputeResourceEventArgument ComputeResource {
         get { return this.mComputeResource; }
         set { this.mComputeResource = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("host")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Event.HostEventArgument Host {
         get { return this.mHost; }
         set { this.mHost = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vm")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Event.VmEventArgument Vm {
         get { return this.mVm; }
         set { this.mVm = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ds")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Event.DatastoreEventArgument Ds {
         get { return this.mDs; }
         set { this.mDs = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("net")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Event.NetworkEventArgument Net {
         get { return this.mNet; }
         set { this.mNet = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dvs")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Event.DvsEventArgument Dvs {
         get { return this.mDvs; }
         set { this.mDvs = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("fullFormattedMessage")]
      [global::QuabeVia.OptionalAttribute()]
      public string FullFormattedMessage {
         get { return this.mFullFormattedMessage; }
         set { this.mFullFormattedMessage = value; }
      }
   }
   [System.Serializable]
   public class EventArray : global::QuabeVia.ArrayObject {
      public EventArray() {
      }
      public EventArray(int capacity) : base(capacity) {
      }
      public EventArray(global::Vmomi.Event.Event[] c) : base(c) {
      }
      /// <summary>
      /// Lets an Event[] be passed wherever an EventArray is expected; the constructor hands the
      /// array on to ArrayObject.
      /// </summary>
      public static implicit operator EventArray(global::Vmomi.Event.Event[] rhs) {
         return new EventArray(rhs);
      }
      /// <summary>
      /// Get-only: it hides the untyped indexer and casts each element to Event, so an element of
      /// another type throws InvalidCastException.
      /// </summary>
      public new global::Vmomi.Event.Event this[int index] {
         get { return (global::Vmomi.Event.Event)GetElement(index); }
      }
      public void Append(global::Vmomi.Event.Event item) {
         // The cast to object selects the base overload; a plain Append(item) would bind to this
         // method and recurse.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Event.Event val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Event.Event item) {
         Remove((object)item);
      }
   }
}
