/*
 * Wraps a DrsMachine as a list item with a checkbox mark and tracks whether the current mark
 * differs from its starting value. ToString shows the display name captured at construction.
 */
using System;
using System.Text;
using VpxClient.Common;
using VpxClient.Common.Localization;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules
{
   internal class VirtualMachineItem
   {
      private DrsMachine mDrsMachine;
      private bool mMarked = false;
      private bool mMarkedInitial = false;
      private bool mMarkedModified = false;

      /// <summary>
      /// DrsMachine
      /// </summary>
      public DrsMachine DrsMachine
      {
         get { return mDrsMachine; }
      }

      /// <summary>
      /// Marked - Determines CheckBox Marked or not
      /// </summary>
      public bool Marked
      {
         get { return mMarked; }
         set
         {
            mMarked = value;
            // Modified means different from the initial mark. Example: initial true, set false
            // gives true; set true again gives false.
            mMarkedModified = !(mMarked == mMarkedInitial);
         }
      }

      /// <summary>
      /// MarkedModified
      /// </summary>
      public bool MarkedModified
      {
         get { return mMarkedModified; }
      }

      /// <summary>
      /// This overload leaves both the initial and current marks false.
      /// </summary>
      public VirtualMachineItem(DrsMachine drsMachine)
      {
         VpxDebug.Assert(null != drsMachine);

         mDrsMachine = drsMachine;
         // The display name is read once here, so later name changes on the machine are not shown.
         mName = this.mDrsMachine.GetDisplayName();
      }

      public VirtualMachineItem(DrsMachine drsMachine, bool isMarked)
      {
         VpxDebug.Assert(null != drsMachine);

         mMarkedInitial = mMarked = isMarked;
         mDrsMachine = drsMachine;
         mName = this.mDrsMachine.GetDisplayName();
      }

      string mName = String.Empty;

      public override string ToString()
      {
         if (null != mDrsMachine)
         {
            return String.Format("{0}", mName);
         }
         // Reached only when mDrsMachine is null.
         return VpxClient.Common.Localization.Resource.GetString("Common.Rules.NullParen");
      }

   }
}
