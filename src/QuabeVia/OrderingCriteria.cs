using System.Collections.Generic;

namespace QuabeVia {
   /// <summary>
   /// How a list of objects is ordered: by the applicable properties, the first one first.
   /// </summary>
   public class OrderingCriteria {
      private readonly List<PropertyPath> mApplicableProperties = new List<PropertyPath>();

      public List<PropertyPath> ApplicableProperties {
         get { return mApplicableProperties; }
      }
   }
}
