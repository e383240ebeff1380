using QuabeVia.Soap;
using QuabeVia.Utils;

namespace QuabeVia {
   /// <summary>
   /// What a service is built from: the API it speaks and the log it writes to.
   /// </summary>
   public class ClientSpec {
      public Logger Log { get; set; }

      public SoapServiceInfo SoapServiceInfo { get; set; }
   }
}
