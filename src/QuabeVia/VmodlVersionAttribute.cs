using System;

namespace QuabeVia {
   /// <summary>
   /// Names the API version that introduced the type, such as "vsm.version.version1".
   /// </summary>
   [AttributeUsage(AttributeTargets.All, Inherited = false)]
   public class VmodlVersionAttribute : Attribute {
      private readonly string mVersion;

      public VmodlVersionAttribute(string version) {
         mVersion = version;
      }

      public string Version {
         get { return mVersion; }
      }
   }
}
