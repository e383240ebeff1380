/*
 * Display records for the selection combos: a plain network with name and accessibility, and a
 * port group that adds its switch, its switch record and its key. A port group's LongName joins
 * its name and switch name through a localised format.
 */
namespace VpxClient.DVS.Controls
{
   using System;
   using VpxClient.Common.Localization;

   public class NetworkSelectionInfo
   {
      public Vmomi.Network Network;
      public string Name = String.Empty;

      //The network object may not be accessible from the client if the host is disconnected.
      public bool   Accessible = true;

      public virtual string ShortName
      {
         get { return Name; }
      }

      public virtual string LongName
      {
         get { return Name; }
      }
   }

   public class DVPortGroupSelectionInfo : NetworkSelectionInfo
   {
      public Vmomi.Dvs.DistributedVirtualPortgroup DVPortGroup;

      /// <summary>
      /// Set from the loaded properties; DvsInfo is only set when a matching loaded switch record
      /// is found.
      /// </summary>
      public Vmomi.DistributedVirtualSwitch Dvs;

      public DvsSelectionInfo DvsInfo;

      public override string LongName
      {
         get
         {
            if (DvsInfo != null && !String.IsNullOrEmpty(DvsInfo.Name))
            {
               return String.Format(Resource.GetString("vpxClient.PortgroupName.Format"), Name, DvsInfo.Name);
            }

            return Name;
         }
      }

      public string DVPortGroupKey = String.Empty;
   }
}
