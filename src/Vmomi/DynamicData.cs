using System;

namespace Vmomi {
   /// <summary>
   /// Base of the API's data objects; it has no fields of its own.
   /// </summary>
   [Serializable]
   public class DynamicData : QuabeVia.DataObject {
   }
}
