using System;

namespace QuabeVia {
   /// <summary>
   /// How a managed object is named on the wire: its wire type name and its id on the server,
   /// such as "VServiceManager" and "vsmMgmtApi".
   /// </summary>
   [Serializable]
   public class ManagedObjectReference {
      private readonly string mType;
      private readonly string mValue;

      public ManagedObjectReference(string type, string value) {
         mType = type;
         mValue = value;
      }

      public string Type {
         get { return mType; }
      }

      public string Value {
         get { return mValue; }
      }

      /// <summary>
      /// "Type:id", as the service's ManagedObjects table takes it back.
      /// </summary>
      public override string ToString() {
         return mType + ":" + mValue;
      }
   }
}
