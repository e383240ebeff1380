using System.Windows.Forms;

using VpxClient.Common.ControlBinding;

namespace VpxClient.Cluster.ClusterProperties.DRS
   {
   //
   // This interface acts as a model for the client view of the
   // DRS properties being edited in the cluster properties.
   //
   internal interface IClusterDrsEditor
      {
      /// <summary>
      /// Check box for switching on/off DRS.
      /// </summary>
      IBoolean EnableService
         {
         // Other controls depend on this check box.
         get;
         }

      /// <summary>
      /// Returns true if the current license covers all of the cluster's hosts.
      /// </summary>
      /// <returns></returns>
      bool IsServiceLicensed();

      /// <summary>
      /// Drs automation level.
      /// </summary>
      IEnum Automation
         {
         get;
         }

      /// <summary>
      /// Drs migration enumeretor control.
      /// </summary>
      IEnum MigrationRate
         {
         get;
         }

      /// <summary>
      /// Drs advanced options control.
      /// </summary>
      Vmomi.Option.OptionValueArray AdvancedOptions
         {
         get;
         // Setting replaces the whole option list.
         set;
         }

      /// <summary>
      /// Check box to allow VM overrides.
      /// </summary>
      IBoolean AllowVMOverrides
         {
         get;
         }
      }

   }
