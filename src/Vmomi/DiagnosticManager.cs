// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Handle for the server's diagnostic service. Unlike Datastore, it derives straight from
   /// ManagedObject and has no PropertyPath or property getters, only operations. Each operation
   /// comes as a blocking call plus an overload that takes a handler.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DiagnosticManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Protected internal constructor, so outside this assembly instances come only from this
      /// assembly's code or from subclasses.
      /// </summary>
      protected internal DiagnosticManager() {
      }
      public global::Vmomi.DiagnosticManager.LogDescriptorArray QueryDescriptions([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host) {
         // host is optional and goes into the argument array even when null, so the array always
         // has one slot. The position in the array is the only thing that pairs a value with its
         // parameter.
         object[] args = new object[] {host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.DiagnosticManager.QueryDescriptions, args);
         return (global::Vmomi.DiagnosticManager.LogDescriptorArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryDescriptions([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, global::QuabeVia.MethodInvocationReturnHandler h) {
         // The async form builds the identical argument array and adds only the handler, so both
         // overloads send the same request.
         object[] args = new object[] {host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.DiagnosticManager.QueryDescriptions, args);
      }
      public global::Vmomi.DiagnosticManager.LogHeader Browse([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, string key, [global::QuabeVia.OptionalAttribute()]int? start, [global::QuabeVia.OptionalAttribute()]int? lines) {
         // Four slots in parameter order; reordering them would hand values to the wrong
         // parameters, because only positions are sent. A null int? boxes to a null reference,
         // while a set value boxes as a plain int. For example, start = 10 puts a boxed 10 in
         // args[2], and lines = null puts null in args[3].
         object[] args = new object[] {host, key, start, lines};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.DiagnosticManager.Browse, args);
         // Cast to LogHeader: null passes through, and any other result type throws
         // InvalidCastException.
         return (global::Vmomi.DiagnosticManager.LogHeader)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Browse([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, string key, [global::QuabeVia.OptionalAttribute()]int? start, [global::QuabeVia.OptionalAttribute()]int? lines, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host, key, start, lines};
         // Same four-slot array as the blocking Browse, followed by the handler. The
         // MethodInvocation is returned uncast.
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.DiagnosticManager.Browse, args);
      }
      public global::Vmomi.Task GenerateLogBundles(bool includeDefault, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystemArray host) {
         // includeDefault is a required bool and is boxed as true or false. host is an optional
         // HostSystemArray and may be null. The reply is then cast to Task.
         object[] args = new object[] {includeDefault, host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.DiagnosticManager.GenerateLogBundles, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation GenerateLogBundles(bool includeDefault, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystemArray host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {includeDefault, host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.DiagnosticManager.GenerateLogBundles, args);
      }
      /// <summary>
      /// Describes one log entry reported by QueryDescriptions. All four fields are required; the
      /// strings start as "" and the Description reference starts null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class LogDescriptor : global::Vmomi.DynamicData {
         public static new global::Vmomi.DiagnosticManager.LogDescriptor NewInstance() {
            return (global::Vmomi.DiagnosticManager.LogDescriptor)global::QuabeVia.DataObject.New(typeof(global::Vmomi.DiagnosticManager.LogDescriptor));
         }
         protected string mKey = "";
         protected string mFileName = "";
         /// <summary>
         /// Stored as a plain string, so any text is accepted. Nothing here converts it to or from
         /// the nested Format enum.
         /// </summary>
         protected string mFormat_ = "";
         protected global::Vmomi.Description mInfo;
         [global::QuabeVia.FilteredAsAttribute("key")]
         public string Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("fileName")]
         public string FileName {
            get { return this.mFileName; }
            set { this.mFileName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("format")]
         public string Format_ {
            get { return this.mFormat_; }
            set { this.mFormat_ = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("info")]
         public global::Vmomi.Description Info {
            get { return this.mInfo; }
            set { this.mInfo = value; }
         }
         /// <summary>
         /// A one-member enum: plain has the underlying value 0, and Enum.ToString() gives "plain".
         /// </summary>
         public enum Format {
            plain,
         }
      }
      /// <summary>
      /// Typed ArrayObject wrapper that QueryDescriptions returns. Its indexer casts each element
      /// to LogDescriptor on read.
      /// </summary>
      [System.Serializable]
      public class LogDescriptorArray : global::QuabeVia.ArrayObject {
         public LogDescriptorArray() {
         }
         public LogDescriptorArray(int capacity) : base(capacity) {
         }
         public LogDescriptorArray(global::Vmomi.DiagnosticManager.LogDescriptor[] c) : base(c) {
         }
         public static implicit operator LogDescriptorArray(global::Vmomi.DiagnosticManager.LogDescriptor[] rhs) {
            return new LogDescriptorArray(rhs);
         }
         public new global::Vmomi.DiagnosticManager.LogDescriptor this[int index] {
            get { return (global::Vmomi.DiagnosticManager.LogDescriptor)GetElement(index); }
         }
         public void Append(global::Vmomi.DiagnosticManager.LogDescriptor item) {
            // The object cast selects the base Append; dropping it would make this method call
            // itself without end.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.DiagnosticManager.LogDescriptor val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.DiagnosticManager.LogDescriptor item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Result of Browse. LineEnd is a required int that starts at 0. LineText is optional, so it
      /// stays null, not an empty array, when no lines were set.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class LogHeader : global::Vmomi.DynamicData {
         public static new global::Vmomi.DiagnosticManager.LogHeader NewInstance() {
            return (global::Vmomi.DiagnosticManager.LogHeader)global::QuabeVia.DataObject.New(typeof(global::Vmomi.DiagnosticManager.LogHeader));
         }
         protected int mLineEnd;
         protected global::QuabeVia.StringArray mLineText;
         [global::QuabeVia.FilteredAsAttribute("lineEnd")]
         public int LineEnd {
            get { return this.mLineEnd; }
            set { this.mLineEnd = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("lineText")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray LineText {
            get { return this.mLineText; }
            set { this.mLineText = value; }
         }
      }
      /// <summary>
      /// Pairs an optional host with a URL string. Because this class has a member named System, an
      /// unqualified System inside its body resolves to that property, so code added here must
      /// write global::System to reach the namespace.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class BundleInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.DiagnosticManager.BundleInfo NewInstance() {
            return (global::Vmomi.DiagnosticManager.BundleInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.DiagnosticManager.BundleInfo));
         }
         protected global::Vmomi.HostSystem mSystem;
         protected string mUrl = "";
         [global::QuabeVia.FilteredAsAttribute("system")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.HostSystem System {
            get { return this.mSystem; }
            set { this.mSystem = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("url")]
         public string Url {
            get { return this.mUrl; }
            set { this.mUrl = value; }
         }
      }
      /// <summary>
      /// Typed ArrayObject wrapper for BundleInfo records, with the same constructors, implicit
      /// conversion and casts as the other array wrappers here.
      /// </summary>
      [System.Serializable]
      public class BundleInfoArray : global::QuabeVia.ArrayObject {
         public BundleInfoArray() {
         }
         public BundleInfoArray(int capacity) : base(capacity) {
         }
         public BundleInfoArray(global::Vmomi.DiagnosticManager.BundleInfo[] c) : base(c) {
         }
         public static implicit operator BundleInfoArray(global::Vmomi.DiagnosticManager.BundleInfo[] rhs) {
            return new BundleInfoArray(rhs);
         }
         public new global::Vmomi.DiagnosticManager.BundleInfo this[int index] {
            get { return (global::Vmomi.DiagnosticManager.BundleInfo)GetElement(index); }
         }
         public void Append(global::Vmomi.DiagnosticManager.BundleInfo item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.DiagnosticManager.BundleInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.DiagnosticManager.BundleInfo item) {
            Remove((object)item);
         }
      }
   }
   /// <summary>
   /// Typed ManagedObjectArray for DiagnosticManager handles. Elements are stored untyped in the
   /// base and cast on read.
   /// </summary>
   [System.Serializable]
   public class DiagnosticManagerArray : global::QuabeVia.ManagedObjectArray {
      public DiagnosticManagerArray() {
      }
      public DiagnosticManagerArray(int capacity) : base(capacity) {
      }
      public DiagnosticManagerArray(global::Vmomi.DiagnosticManager[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection with Enumerable.ToArray before calling the base. A null collection
      /// throws ArgumentNullException, and a non-DiagnosticManager element fails only when read
      /// through the typed indexer.
      /// </summary>
      public DiagnosticManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator DiagnosticManagerArray(global::Vmomi.DiagnosticManager[] rhs) {
         return new DiagnosticManagerArray(rhs);
      }
      public new global::Vmomi.DiagnosticManager this[int index] {
         get { return (global::Vmomi.DiagnosticManager)GetElement(index); }
      }
      public void Append(global::Vmomi.DiagnosticManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.DiagnosticManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.DiagnosticManager item) {
         Remove((object)item);
      }
   }
}
