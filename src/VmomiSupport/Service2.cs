namespace VmomiSupport {
   /// <summary>
   /// A service that also knows the server's EVC modes.
   /// </summary>
   public interface Service2 {
      EvcDataManager EvcDataManager { get; }
   }
}
