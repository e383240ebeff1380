// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Registration record for one extension. Description, Key and Version have no Optional mark,
   /// and the Key and Version strings start empty. Every Optional member, including Company, starts
   /// null. The nested ServerInfo, ClientInfo and HealthInfo types and their array wrappers define
   /// the shape of the server, client and health entries this record holds.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Extension : global::Vmomi.DynamicData {
      public static new global::Vmomi.Extension NewInstance() {
         return (global::Vmomi.Extension)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Extension));
      }
      /// <summary>
      /// A reference with no initializer, so it is null on a new record even though it is not
      /// marked Optional.
      /// </summary>
      protected global::Vmomi.Description mDescription;
      /// <summary>
      /// Required string that defaults to empty, so a new record does not carry null here unless a
      /// caller assigns it.
      /// </summary>
      protected string mKey = "";
      protected string mCompany;
      protected string mVersion = "";
      protected global::Vmomi.Extension.ServerInfoArray mServer;
      protected global::Vmomi.Extension.ClientInfoArray mClient;
      protected global::Vmomi.Extension.HealthInfo mHealthInfo_;
      protected global::Vmomi.Ext.ExtendedProductInfo mExtendedProductInfo;
      /// <summary>
      /// Nullable, so three states are kept: null for not set, plus true and false.
      /// </summary>
      protected bool? mShownInSolutionManager;
      protected global::Vmomi.Ext.SolutionManagerInfo mSolutionManagerInfo;
      [global::QuabeVia.FilteredAsAttribute("description")]
      public global::Vmomi.Description Description {
         get { return this.mDescription; }
         set { this.mDescription = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("key")]
      public string Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("company")]
      [global::QuabeVia.OptionalAttribute()]
      public string Company {
         get { return this.mCompany; }
         set { this.mCompany = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("version")]
      public string Version {
         get { return this.mVersion; }
         set { this.mVersion = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("server")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Extension.ServerInfoArray Server {
         get { return this.mServer; }
         set { this.mServer = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("client")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Extension.ClientInfoArray Client {
         get { return this.mClient; }
         set { this.mClient = value; }
      }
      /// <summary>
      /// Named with a trailing underscore because C# does not allow a member with the same name as
      /// the nested HealthInfo type declared in this class.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("healthInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Extension.HealthInfo HealthInfo_ {
         get { return this.mHealthInfo_; }
         set { this.mHealthInfo_ = value; }
      }
      /// <summary>
      /// The property may share its type's simple name because that type is declared in Vmomi.Ext,
      /// not nested in this class.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("extendedProductInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Ext.ExtendedProductInfo ExtendedProductInfo {
         get { return this.mExtendedProductInfo; }
         set { this.mExtendedProductInfo = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("shownInSolutionManager")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? ShownInSolutionManager {
         get { return this.mShownInSolutionManager; }
         set { this.mShownInSolutionManager = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("solutionManagerInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Ext.SolutionManagerInfo SolutionManagerInfo {
         get { return this.mSolutionManagerInfo; }
         set { this.mSolutionManagerInfo = value; }
      }
      /// <summary>
      /// One server entry. Both strings are required and start empty.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ServerInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Extension.ServerInfo NewInstance() {
            return (global::Vmomi.Extension.ServerInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Extension.ServerInfo));
         }
         protected string mUrl = "";
         protected string mType = "";
         [global::QuabeVia.FilteredAsAttribute("url")]
         public string Url {
            get { return this.mUrl; }
            set { this.mUrl = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("type")]
         public string Type {
            get { return this.mType; }
            set { this.mType = value; }
         }
      }
      [System.Serializable]
      public class ServerInfoArray : global::QuabeVia.ArrayObject {
         public ServerInfoArray() {
         }
         public ServerInfoArray(int capacity) : base(capacity) {
         }
         public ServerInfoArray(global::Vmomi.Extension.ServerInfo[] c) : base(c) {
         }
         /// <summary>
         /// Lets a ServerInfo[] be assigned to Extension.Server without explicit wrapping. Each
         /// conversion creates a new wrapper around the array.
         /// </summary>
         public static implicit operator ServerInfoArray(global::Vmomi.Extension.ServerInfo[] rhs) {
            return new ServerInfoArray(rhs);
         }
         /// <summary>
         /// Read-only typed indexer that hides the base one. It casts GetElement's result, so an
         /// element of another type throws InvalidCastException.
         /// </summary>
         public new global::Vmomi.Extension.ServerInfo this[int index] {
            get { return (global::Vmomi.Extension.ServerInfo)GetElement(index); }
         }
         /// <summary>
         /// The cast to object routes the call to the base Append. A typed argument would bind back
         /// to this overload and recurse without end. Insert and Remove below use the same cast.
         /// </summary>
         public void Append(global::Vmomi.Extension.ServerInfo item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Extension.ServerInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Extension.ServerInfo item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// One client entry. Unlike the top-level Extension.Company, this Company is required and
      /// starts empty, while Description starts null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ClientInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Extension.ClientInfo NewInstance() {
            return (global::Vmomi.Extension.ClientInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Extension.ClientInfo));
         }
         /// <summary>
         /// No initializer, so it is null on a new ClientInfo even though it has no Optional mark.
         /// </summary>
         protected global::Vmomi.Description mDescription;
         protected string mCompany = "";
         protected string mType = "";
         protected string mUrl = "";
         [global::QuabeVia.FilteredAsAttribute("description")]
         public global::Vmomi.Description Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("company")]
         public string Company {
            get { return this.mCompany; }
            set { this.mCompany = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("type")]
         public string Type {
            get { return this.mType; }
            set { this.mType = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("url")]
         public string Url {
            get { return this.mUrl; }
            set { this.mUrl = value; }
         }
      }
      [System.Serializable]
      public class ClientInfoArray : global::QuabeVia.ArrayObject {
         public ClientInfoArray() {
         }
         public ClientInfoArray(int capacity) : base(capacity) {
         }
         public ClientInfoArray(global::Vmomi.Extension.ClientInfo[] c) : base(c) {
         }
         /// <summary>
         /// Wraps a ClientInfo[] so it can be assigned to Extension.Client directly; a new wrapper
         /// is made per conversion.
         /// </summary>
         public static implicit operator ClientInfoArray(global::Vmomi.Extension.ClientInfo[] rhs) {
            return new ClientInfoArray(rhs);
         }
         public new global::Vmomi.Extension.ClientInfo this[int index] {
            get { return (global::Vmomi.Extension.ClientInfo)GetElement(index); }
         }
         /// <summary>
         /// The object cast selects the base method; without it this call would resolve to itself.
         /// </summary>
         public void Append(global::Vmomi.Extension.ClientInfo item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Extension.ClientInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Extension.ClientInfo item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Carries one required URL, empty by default. An Extension refers to it through HealthInfo_.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class HealthInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Extension.HealthInfo NewInstance() {
            return (global::Vmomi.Extension.HealthInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Extension.HealthInfo));
         }
         protected string mUrl = "";
         [global::QuabeVia.FilteredAsAttribute("url")]
         public string Url {
            get { return this.mUrl; }
            set { this.mUrl = value; }
         }
      }
   }
   /// <summary>
   /// Top-level typed list of Extension records. ExtensionManager.GetExtensionList casts its result
   /// to this type.
   /// </summary>
   [System.Serializable]
   public class ExtensionArray : global::QuabeVia.ArrayObject {
      public ExtensionArray() {
      }
      public ExtensionArray(int capacity) : base(capacity) {
      }
      /// <summary>
      /// Hands the array to the ArrayObject base. The implicit operator below calls this
      /// constructor.
      /// </summary>
      public ExtensionArray(global::Vmomi.Extension[] c) : base(c) {
      }
      public static implicit operator ExtensionArray(global::Vmomi.Extension[] rhs) {
         return new ExtensionArray(rhs);
      }
      public new global::Vmomi.Extension this[int index] {
         get { return (global::Vmomi.Extension)GetElement(index); }
      }
      /// <summary>
      /// Uses the same object cast as the nested wrappers, which selects the base method and avoids
      /// self-recursion.
      /// </summary>
      public void Append(global::Vmomi.Extension item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Extension val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Extension item) {
         Remove((object)item);
      }
   }
}
