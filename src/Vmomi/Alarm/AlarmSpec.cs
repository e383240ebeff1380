// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Alarm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AlarmSpec : global::Vmomi.DynamicData {
      /// <summary>
      /// Builds a spec through DataObject.New and casts it to this type, hiding the base factory.
      /// </summary>
      public static new global::Vmomi.Alarm.AlarmSpec NewInstance() {
         return (global::Vmomi.Alarm.AlarmSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Alarm.AlarmSpec));
      }
      /// <summary>
      /// A fresh spec has an empty Name and Description, Enabled false and no ActionFrequency.
      /// Every reference field starts null, so Expression is unset until assigned, even though only
      /// Action, ActionFrequency and Setting are marked Optional.
      /// </summary>
      protected string mName = "";
      protected string mDescription = "";
      protected bool mEnabled;
      protected global::Vmomi.Alarm.AlarmExpression mExpression;
      protected global::Vmomi.Alarm.AlarmAction mAction;
      /// <summary>
      /// Nullable, so an unset frequency stays distinct from zero.
      /// </summary>
      protected int? mActionFrequency;
      protected global::Vmomi.Alarm.AlarmSetting mSetting;
      [global::QuabeVia.FilteredAsAttribute("name")]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("description")]
      public string Description {
         get { return this.mDescription; }
         set { this.mDescription = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("enabled")]
      public bool Enabled {
         get { return this.mEnabled; }
         set { this.mEnabled = value; }
      }
      /// <summary>
      /// Typed as the base AlarmExpression, so an instance of any subclass can be stored.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("expression")]
      public global::Vmomi.Alarm.AlarmExpression Expression {
         get { return this.mExpression; }
         set { this.mExpression = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("action")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Alarm.AlarmAction Action {
         get { return this.mAction; }
         set { this.mAction = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("actionFrequency")]
      [global::QuabeVia.OptionalAttribute()]
      public int? ActionFrequency {
         get { return this.mActionFrequency; }
         set { this.mActionFrequency = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("setting")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Alarm.AlarmSetting Setting {
         get { return this.mSetting; }
         set { this.mSetting = value; }
      }
   }
}
