namespace VpxClient.VMConfig {
   using Vmomi;

   /// <summary>
   /// Defines a method to validate host system during migration. 
   /// </summary>
   internal interface IHostValidator {
      /// <summary>
      /// Validate a host system against criteria.
      /// </summary>
      /// <param name="hostSystem">Host system to be validated.</param>
      /// <returns>Validation result.</returns>
      bool Validate(HostSystem hostSystem);

      /// <summary>
      /// Determines if a host system is a valid failover host
      /// </summary>
      /// <param name="hostSystem">Host system to be validated.</param>
      /// <returns>
      /// True if host is a valid failover host, false otherwise
      /// </returns>
      bool IsFailoverHost(HostSystem hostSystem);
   }
}
