namespace QuabeVia {
   /// <summary>
   /// One field of a registered type: its wire name and the delegates that read and write it.
   /// </summary>
   public class ReflectorFieldInfo {
      private readonly string mName;
      private readonly ReflectorFieldGetter mGetter;
      private readonly ReflectorFieldSetter mSetter;

      public ReflectorFieldInfo(string name, ReflectorFieldGetter getter, ReflectorFieldSetter setter) {
         mName = name;
         mGetter = getter;
         mSetter = setter;
      }

      public string Name {
         get { return mName; }
      }

      public ReflectorFieldGetter Getter {
         get { return mGetter; }
      }

      public ReflectorFieldSetter Setter {
         get { return mSetter; }
      }
   }
}
