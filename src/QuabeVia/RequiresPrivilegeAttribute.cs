using System;

namespace QuabeVia {
   /// <summary>
   /// Marks an operation with a privilege the caller must hold on its object, by its id, such as
   /// "VirtualMachine.Interact.PowerOn".
   /// </summary>
   [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
   public class RequiresPrivilegeAttribute : Attribute {
      private readonly string mName;

      public RequiresPrivilegeAttribute(string name) {
         mName = name;
      }

      public string Name {
         get { return mName; }
      }
   }
}
