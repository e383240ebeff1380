using System;

namespace QuabeVia {
   /// <summary>
   /// The outcome of a filter creation: the spec asked for, and the error when the server refused
   /// it (Error is null when the filter was made).
   /// </summary>
   public class CreateFilterArgs {
      private readonly Vmomi.Core.PropertyCollector.FilterSpec mSpec;
      private readonly Exception mError;

      public CreateFilterArgs(Vmomi.Core.PropertyCollector.FilterSpec spec, Exception error) {
         mSpec = spec;
         mError = error;
      }

      public Vmomi.Core.PropertyCollector.FilterSpec Spec {
         get { return mSpec; }
      }

      public Exception Error {
         get { return mError; }
      }
   }
}
