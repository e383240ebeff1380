// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AnswerFileStatusResult : global::Vmomi.DynamicData {
      /// <summary>
      /// Calls DataObject.New with this exact type and casts the returned object back; static new
      /// hides the inherited factory.
      /// </summary>
      public static new global::Vmomi.Profile.Host.AnswerFileStatusResult NewInstance() {
         return (global::Vmomi.Profile.Host.AnswerFileStatusResult)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.Host.AnswerFileStatusResult));
      }
      /// <summary>
      /// A plain DateTime, not nullable like ComplianceResult.CheckTime, so an unset value reads as
      /// DateTime.MinValue rather than null.
      /// </summary>
      protected System.DateTime mCheckedTime;
      /// <summary>
      /// A required HostSystem reference with no initializer. It starts null, and the setter does
      /// not check it.
      /// </summary>
      protected global::Vmomi.HostSystem mHost;
      /// <summary>
      /// Starts as "". This status is a free string, and the class has no enum to compare it
      /// against.
      /// </summary>
      protected string mStatus = "";
      [global::QuabeVia.FilteredAsAttribute("checkedTime")]
      public System.DateTime CheckedTime {
         get { return this.mCheckedTime; }
         set { this.mCheckedTime = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("host")]
      public global::Vmomi.HostSystem Host {
         get { return this.mHost; }
         set { this.mHost = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("status")]
      public string Status {
         get { return this.mStatus; }
         set { this.mStatus = value; }
      }
   }
   /// <summary>
   /// Holds data records over ArrayObject, so unlike HostProfileArray it has no
   /// ICollection&lt;ManagedObject&gt; constructor.
   /// </summary>
   [System.Serializable]
   public class AnswerFileStatusResultArray : global::QuabeVia.ArrayObject {
      public AnswerFileStatusResultArray() {
      }
      public AnswerFileStatusResultArray(int capacity) : base(capacity) {
      }
      public AnswerFileStatusResultArray(global::Vmomi.Profile.Host.AnswerFileStatusResult[] c) : base(c) {
      }
      /// <summary>
      /// Wraps an AnswerFileStatusResult[] through the array constructor, so a plain array can be
      /// assigned directly.
      /// </summary>
      public static implicit operator AnswerFileStatusResultArray(global::Vmomi.Profile.Host.AnswerFileStatusResult[] rhs) {
         return new AnswerFileStatusResultArray(rhs);
      }
      public new global::Vmomi.Profile.Host.AnswerFileStatusResult this[int index] {
         get { return (global::Vmomi.Profile.Host.AnswerFileStatusResult)GetElement(index); }
      }
      /// <summary>
      /// The cast to object selects the base Append(object); without it, this overload would call
      /// itself.
      /// </summary>
      public void Append(global::Vmomi.Profile.Host.AnswerFileStatusResult item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.Host.AnswerFileStatusResult val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.Host.AnswerFileStatusResult item) {
         Remove((object)item);
      }
   }
}
