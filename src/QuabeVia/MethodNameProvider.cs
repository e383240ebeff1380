using System;

namespace QuabeVia {
   /// <summary>
   /// Hands out the method names of one managed object type, as the meta types' static
   /// constructors fill their fields.
   /// </summary>
   public class MethodNameProvider {
      private readonly Type mType;

      public MethodNameProvider(Type type) {
         mType = type;
      }

      public MethodName this[string name, string wireName] {
         get { return new MethodName(mType, name, wireName); }
      }
   }
}
