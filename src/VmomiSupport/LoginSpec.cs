using System;

namespace VmomiSupport {
   /// <summary>
   /// Where and as whom VcService.StartLogin logs in.
   /// </summary>
   public class LoginSpec {
      public Uri Url { get; set; }

      public string UserName { get; set; }

      public string Password { get; set; }

      public string Locale { get; set; }
   }
}
