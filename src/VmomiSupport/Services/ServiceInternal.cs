namespace VmomiSupport.Services {
   /// <summary>
   /// A service as the client's other services see it: named by the instance uuid of its server.
   /// </summary>
   public interface ServiceInternal {
      string ServerUuid { get; }
   }
}
