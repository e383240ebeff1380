/*
 * Supports the ConfigEditor form with a startup exception that carries a problem code, shared
 * layout values, fonts and localized change labels, and storage helpers that read and write editor
 * state. FindVmxDatastore picks the datastore whose bracketed name starts the VMX path;
 * DetermineIfSdrsIsDisabledPerVm reads that stored datastore (mVmxDatastore) and uses
 * LookupVmConfigInfo to find this VM's entry in the pod editor's Storage DRS settings.
 * FinalizeStorageProfiles may fill in the home profile of mVirtualDiskTaskTrackerSpec, then
 * finalizes that spec into OutSpec.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia.Utils;
using VpxClient.StoragePBM;
using StorageDrsVmConfigInfo = Vmomi.StorageDrs.VmConfigInfo;
using StorageDrsVmConfigInfoArray = Vmomi.StorageDrs.VmConfigInfoArray;
using Resource = VpxClient.Common.Localization.Resource;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace VpxClient.VMConfig
{
   public partial class ConfigEditor : System.Windows.Forms.Form
   {
      /// <summary>
      /// Carries a StartupProblems value and puts the member's name in the message, so NullTarget
      /// gives "...Construction (NullTarget)"; an undefined value makes Enum.GetName return null
      /// and leaves the parentheses empty.
      /// </summary>
      [Serializable]
      public class StartupException : System.Exception
      {
         protected StartupProblems mProblem;
         public StartupProblems Problem => mProblem;
         public StartupException(StartupProblems problem)
            : base("Unrecoverable failure during ConfigEditor Construction (" +
               Enum.GetName(typeof(StartupProblems), problem) + ")")
         {
            mProblem = problem;
         }

         /// <summary>
         /// Rebuilds mProblem during deserialization; the "mProblem" key must match the one
         /// GetObjectData writes, or GetValue throws.
         /// </summary>
         protected StartupException(SerializationInfo info,
            StreamingContext context)
            : base(info, context)
         {
            mProblem = (StartupProblems)info.GetValue("mProblem",
               typeof(StartupProblems));
         }

         [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
         public override void GetObjectData(SerializationInfo info, StreamingContext context)
         {
            // Stores the base exception data first, then adds the problem code, so both survive
            // serialization.
            base.GetObjectData(info, context);
            info.AddValue("mProblem", mProblem);
         }
      }

      protected class LayoutConstants
      {
         public static int Margin
         {
            get
            {
               return 5;
            }
         }
         public static int ImageDefault
         {
            get
            {
               return 1;
            }
         }
      }

      [Serializable]
      public enum StartupProblems
      {
         NullConfig = 0,
         NullEB = 1,
         NullTarget = 2,
         NullOption = 3,
         NullDSB = 4,
         NullCapabilities = 5,
      }

      public delegate void IpAssignmentPolicyChanged(string policy);

      public delegate void PropertiesChanged(Vmomi.VApp.PropertyInfoArray properties);

      public delegate void SupportedAssignmentChanged(QuabeVia.StringArray schemes,
         QuabeVia.StringArray protocols);

      /// <summary>
      /// These are static, so every ConfigEditor instance shares the same Font objects; only the
      /// removed font differs in style, using strikeout.
      /// </summary>
      protected static Font smFontNormal =
         new Font("Tahoma", 8.5f);
      protected static Font smFontBold =
         new Font("Tahoma", 8.5f,
                     System.Drawing.FontStyle.Bold);
      protected static Font smFontAdded =
         new Font("Tahoma", 8.5f,
                     System.Drawing.FontStyle.Bold);
      protected static Font smFontEdited =
         new Font("Tahoma", 8.5f,
                     System.Drawing.FontStyle.Bold);
      protected static Font smFontRemoved =
         new Font("Tahoma", 8.5f,
                     System.Drawing.FontStyle.Strikeout);

      /// <summary>
      /// These static labels are loaded from the localized resources once, when the class is first
      /// initialized, not per form.
      /// </summary>
      protected static string smRemove = Resource.GetString("CfgEdit.HardwarePage.Remove");
      protected static string smRestore = Resource.GetString("CfgEdit.HardwarePage.Restore");
      protected static string smAdded = Resource.GetString("CfgEdit.HardwarePage.Added");
      protected static string smEdited = Resource.GetString("CfgEdit.HardwarePage.Edited");
      protected static string smRemoved = Resource.GetString("CfgEdit.HardwarePage.Removed");
      protected static string smDeleted = Resource.GetString("CfgEdit.HardwarePage.Deleted");
      protected static string smReplaced = Resource.GetString("CfgEdit.HardwarePage.Replaced");
      protected static string smReplacement = Resource.GetString("CfgEdit.HardwarePage.Replacement");

      private static bool sForcingSelection = false;
      private static bool sAvoidDoubleSelectionChanged = false;
      private static bool sAlreadyComplainedAboutGOS = false;

      /// <summary>
      /// Looks up a home profile only when there is a VM, no home profile is set yet and no
      /// ProfilesStorage page exists; it then takes the first storage profile PBM associates with
      /// the VM.
      /// </summary>
      private void FinalizeStorageProfiles()
      {
         if ((VM != null) && (mVirtualDiskTaskTrackerSpec.HomeProfile == null))
         {
            var p = GetGenericPage(mListProfiles) as ProfilesStorage;
            if (p == null)
            {
               mVirtualDiskTaskTrackerSpec.VirtualMachine = VM;

               var p2 = StoragePbmServicesFactory.GetStorageProfileManagerInstance(VIService);
               if (p2 != null)
               {
                  try
                  {
                     var spArr = p2.FindAssociatedStorageProfile(VM);
                     if ((spArr != null) && (spArr.Count > 0))
                     {
                        mVirtualDiskTaskTrackerSpec.HomeProfile = spArr[0];
                     }
                  }
                  catch (Exception ex)
                  {
                     // A failed lookup is only logged, so HomeProfile stays null and finalization
                     // below still runs.
                     Log.Trace(ex);
                  }
               }
            }
         }
         // Runs on every call, whether or not a home profile was found.
         mVirtualDiskTaskTrackerSpec.Finalize(OutSpec, mNewDiskPolicies);
         mVirtualDiskTaskTrackerSpec.Finalized = true;
      }

      /// <summary>
      /// Returns null on null or empty input and returns a lone datastore without checking the
      /// path. Otherwise it matches case-insensitively with the current culture, after unescaping
      /// both sides: "[ds1] vm/vm.vmx" matches ds1, and null means no datastore matched.
      /// </summary>
      private static Vmomi.Datastore FindVmxDatastore(string vmxFilePath, Vmomi.DatastoreArray datastores)
      {
         if ((datastores == null) || (datastores.Count == 0) ||
             string.IsNullOrEmpty(vmxFilePath))
         {
            return null;
         }

         if (datastores.Count == 1)
         {
            return datastores[0];
         }

         var sanitizedPath = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(vmxFilePath);

         foreach (Vmomi.Datastore ds in datastores)
         {
            var dsName = ds.Service.Inventory.GetName(ds);
            dsName = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(dsName);
            // The closing bracket and space stop a name that is a prefix of another from matching:
            // "[ds] " does not match "[ds1] vm.vmx".
            dsName = "[" + dsName + "] ";

            if (sanitizedPath.StartsWith(dsName, true, null))
            {
               return ds;
            }
         }

         return null;
      }

      /// <summary>
      /// Changes mIsSdrsDisabledPerVm only when the VMX datastore's parent is a Storage DRS–enabled
      /// pod with a pod editor and an entry for this VM; in every other case the field keeps its
      /// value.
      /// </summary>
      private void DetermineIfSdrsIsDisabledPerVm()
      {
         if ((mVM != null) && (mVmxDatastore != null) && (mPodEditorsManager != null))
         {
            var datastore = mVmxDatastore;
            var storagePod = mVM.Service.Inventory.GetParent(datastore) as Vmomi.StoragePod;
            if (storagePod != null)
            {
               var storagePodNode = mVM.Service.Inventory.GetNode<VmomiSupport.StoragePodNode>(storagePod);
               if ((storagePodNode != null) && (storagePodNode.DrsEnabled))
               {
                  var podEditor = mPodEditorsManager.GetPodEditorFromMap(storagePod);
                  if (podEditor != null)
                  {
                     var vmConfigInfo = LookupVmConfigInfo(podEditor.VmConfigInfoArray);
                     if (vmConfigInfo != null)
                     {
                        // Enabled false gives true; null counts as enabled, so !(true) gives
                        // false.
                        mIsSdrsDisabledPerVm = !(vmConfigInfo.Enabled ?? true);
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Returns the first entry whose Vm equals mVM by ==, or null when infos or mVM is null or
      /// nothing matches.
      /// </summary>
      private StorageDrsVmConfigInfo LookupVmConfigInfo(StorageDrsVmConfigInfoArray infos)
      {
         if ((infos == null) || (mVM == null))
         {
            return null;
         }

         foreach (StorageDrsVmConfigInfo info in infos)
         {
            if (info.Vm == mVM)
               return info;
         }

         return null;
      }
   }
}
