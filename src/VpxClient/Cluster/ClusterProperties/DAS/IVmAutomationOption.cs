using Vmomi;

namespace VpxClient.Cluster.ClusterProperties.DAS
{
   /// <summary>
   /// One machine row with the DRS level it applies.
   /// </summary>
   interface IVmAutomationOption
   {

      /// <summary>
      /// The VM name.
      /// </summary>
      string VmName
      {
         get;
      }

      /// <summary>
      /// The underlying VM.
      /// </summary>
      VirtualMachine VM
      {
         get;
      }

      /// <summary>
      /// The DRS automation level applying.
      /// </summary>
      VpxClient.Cluster.ClusterProperties.DRS.DrsAutomation.Level DrsLevel
      {
         // Setting changes only this machine's row.
         get;
         set;
      }

   }
}
