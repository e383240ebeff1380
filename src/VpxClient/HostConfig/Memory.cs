/*
 * Shows a host's memory summary as a configuration page and opens the memory or virtual-machine
 * reservation editor from a link. When the host changes, RefreshManagedObjectRelatedData reads
 * total memory from the host summary and subscribes to two streams of updates: the host's resource
 * config, which goes to Updates, and the memory manager's console and VM reservation properties,
 * which OnUpdates picks out. Both handlers cache what they receive in fields and call UpdatePage,
 * which rebuilds every row from those cached values. CleanupManagedObjectRelatedData and Dispose
 * clear the cache and drop the Updates subscription.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using VirtualInfrastructure = global::QuabeVia;

using VpxClient.Common.Util;
using VpxClientCommon.Util;
using QuabeVia.Utils;
using EvteTo.CustomControls;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// Host Configuration - Memory
   /// </summary>
   public class Memory : HostConfigPage
   {
      #region Member variables
      private HeaderLabel headerLabel2;
      private HeaderLabel headerLabel1;
      private LinkButton mButtonProperties;
      private System.ComponentModel.Container components;

      /// <summary>
      /// Rows with designer defaults of "--" until UpdatePage or RefreshManagedObjectRelatedData
      /// fills them.
      /// </summary>
      private ConfigSummaryRow mRowTotalMem;
      private ConfigSummaryRow mRowVmMem;
      private ConfigSummaryRow mRowConsoleMem;

      /// <summary>
      /// Host Memory Manager Object
      /// </summary>
      private Vmomi.Host.MemoryManagerSystem mMemMgr;

      /// <summary>
      /// Total Physical Memory on the host
      /// </summary>
      private long mTotalMem;

      /// <summary>
      /// Service console memory reservation
      /// </summary>
      private Vmomi.Host.MemoryManagerSystem.ServiceConsoleReservationInfo mConsoleInfo;

      /// <summary>
      /// Virtual machine memory reservation
      /// </summary>
      private Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationInfo mVMInfo;
      private ConfigSummaryRow mSystemRow;
      private ConfigSummaryRow mVMAllocationPolicyRow;
      /// <summary>
      /// Resource config of the host, cached by Updates; its memory reservation is in megabytes, as
      /// the arithmetic in UpdatePage shows.
      /// </summary>
      private Vmomi.ResourceConfigSpec mResConfigSpec;

      /// <summary>
      /// Designer position of mRowVmMem, saved so UpdatePage can move the allocation-policy row
      /// into that spot after mRowVmMem itself has been moved.
      /// </summary>
      private Point mRowVmMemLocation;
      #endregion

      #region Public Interface
      /// <summary>
      /// True only when a managed object is set and the privilege check on it passes; UpdatePage
      /// combines this with the connection state to enable the properties link.
      /// </summary>
      public bool HasModifyPrivilege
      {
         get
         {
            return (ManagedObject != null) && Common.Util.Helper.CheckPrivilegeOnEntity(ManagedObject as Vmomi.ManagedEntity, VmomiSupport.PrivilegeIds.Host.Config.Memory);
         }
      }

      #endregion

      #region Constructor & Initialization

      public Memory()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();

         headerLabel2.Caption = Common.Localization.Resource.GetString("HostConfig.Memory.Physical");
         headerLabel1.Caption = Common.Localization.Resource.GetString("HostConfig.Memory.Memory");

         mSystemRow.RowName = Common.Localization.Resource.GetString("HostConfig.Memory.System");
         mRowTotalMem.RowName = Common.Localization.Resource.GetString("HostConfig.Memory.Total");
         mRowVmMem.RowName = Common.Localization.Resource.GetString("HostConfig.Memory.VirtMachine");
         mRowConsoleMem.RowName = Common.Localization.Resource.GetString("HostConfig.Memory.ServiceConsole");
         mVMAllocationPolicyRow.RowName = Common.Localization.Resource.GetString("HostConfig.Memory.AllocationPolicy");

         // Makes the whole link text clickable, not only part of it.
         mButtonProperties.LinkArea = new LinkArea(0, mButtonProperties.Text.Length);

         mMinSize = this.Size;

         // Must be read here, before UpdatePage can change mRowVmMem.Location.
         mRowVmMemLocation = mRowVmMem.Location;
      }

   #endregion

      #region HostConfigPage Implementation
      /// <summary>
      /// Asks the framework for HostSystem properties only.
      /// </summary>
      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl dynamicPropertySpec = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            dynamicPropertySpec.AddPropertyId(typeof(Vmomi.HostSystem));
            return dynamicPropertySpec;
         }
      }

      /// <summary>
      /// Called when the current host changes, or the current host configmgr
      /// changes. Causes a reset of this control's state to that of the new host
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         // Cleared first so that console info from the previous host is not shown for the new one.
         mConsoleInfo = null;

         try
         {
            Vmomi.Host.ConfigManager configMgr = this.HostConfigManager;
            if (configMgr != null)
            {
               mMemMgr = configMgr.MemoryManager;

               // Total memory comes from the summary once, not from the update stream, so it is
               // not refreshed by later server updates.
               Vmomi.Host.Summary hostSummary = ((Vmomi.HostSystem)mManagedObject).GetSummary();
               if (hostSummary != null)
               {
                  mTotalMem = hostSummary.Hardware.MemorySize;
                  mRowTotalMem.RowValue = Format.Storage(mTotalMem);
               }

               // Subscribes to the host's resource config; changes arrive in Updates.
               CreateFilter();

               // The two memory-manager paths requested here are the ones OnUpdates tests for by
               // name.
               VirtualInfrastructure.PropertyPathArray paths = new VirtualInfrastructure.PropertyPathArray();
               paths.Append(VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.PropertyPath.ConsoleReservationInfo);
               paths.Append(VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.PropertyPath.VirtualMachineReservationInfo_);

               CreateFilter(mMemMgr, paths);
            }
         }
         catch (Vmomi.Fault.ManagedObjectNotFound m)
         {
            // A host that disappears in the meantime is only logged; any other failure is shown to
            // the user, and in both cases the base refresh still runs.
            Log.Trace(m);
         }
         catch (Exception e2)
         {
            Dialogs.ShowException(e2);
         }

         base.RefreshManagedObjectRelatedData();
      }

      protected override void CleanupManagedObjectRelatedData()
      {
         mResConfigSpec = null;
         mConsoleInfo = null;
         mVMInfo = null;
         RemoveHandlers();

         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// A fresh delegate for the same method on this instance compares equal to the one given to
      /// CreateFilter, so it finds the filters registered there.
      /// </summary>
      private void RemoveHandlers()
      {
         VirtualInfrastructure.UpdatesManager updatesManager = mVimContext.Service.UpdatesManager;
         updatesManager.RemoveAssociatedFilters(new VirtualInfrastructure.UpdatesHandler(Updates));
      }

      /// <summary>
      /// Create a new filter for the Memory Manager
      /// </summary>
      private void CreateFilter()
      {
         VirtualInfrastructure.UpdatesManager updatesManager = mVimContext.Service.UpdatesManager;

         // set up means to listen for property changes in the host
         Vmomi.Core.PropertyCollector.FilterSpec filter = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
         Vmomi.Core.PropertyCollector.ObjectSpec oSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         oSpec.Obj = mManagedObject;
         Vmomi.Core.PropertyCollector.PropertySpec pSpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
         pSpec.Type = typeof(Vmomi.HostSystem);
         pSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.SystemResources.Config);
         filter.ObjectSet.Append(oSpec);
         filter.PropSet.Append(pSpec);
         updatesManager.CreateFilter(null, filter, false, new VirtualInfrastructure.UpdatesHandler(Updates));
      }

      /// <summary>
      /// Event generated when an updates from the server
      /// </summary>
      /// <param name="fUpdates"></param>
      private void Updates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         foreach (Vmomi.Core.PropertyCollector.FilterUpdate fu in fUpdates)
         {
            Vmomi.Core.PropertyCollector.ObjectUpdateArray objectUpdates = fu.ObjectSet;
            foreach (Vmomi.Core.PropertyCollector.ObjectUpdate ou in objectUpdates)
            {
               foreach (Vmomi.Core.PropertyCollector.Change ch in ou.ChangeSet)
               {
                  // Only the SystemResources.Config path is acted on; other changes in the batch
                  // are skipped.
                  if (ch.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.SystemResources.Config)
                  {
                     mResConfigSpec = (Vmomi.ResourceConfigSpec)ch.Val;
                     UpdatePage();
                  }
               }
            }
         }
      }

      /// <summary>
      /// Event handler for host memory updates
      /// </summary>
      /// <param name="fUpdates">Available updates from the server</param>
      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         foreach (Vmomi.Core.PropertyCollector.FilterUpdate fu in fUpdates)
         {
            Vmomi.Core.PropertyCollector.ObjectUpdateArray objectUpdates = fu.ObjectSet;
            for (int i = 0; i < objectUpdates.Count; i++)
            {
               Vmomi.Core.PropertyCollector.ObjectUpdate ou = objectUpdates[i];
               foreach (Vmomi.Core.PropertyCollector.Change ch in ou.ChangeSet)
               {
                  // A null value keeps the previous cached info. UpdatePage runs after every
                  // change, including changes to other paths or with null values.
                  if (ch.Name == VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.PropertyPath.ConsoleReservationInfo && ch.Val != null)
                     mConsoleInfo = (Vmomi.Host.MemoryManagerSystem.ServiceConsoleReservationInfo)ch.Val;
                  else
                        if (ch.Name == VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.PropertyPath.VirtualMachineReservationInfo_ && ch.Val != null)
                     mVMInfo = (Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationInfo)ch.Val;

                  UpdatePage();
               }
            }
         }
      }
      #endregion

      /// <summary>
      /// Update the Memory configuration page
      /// </summary>
      private void UpdatePage()
      {
         mButtonProperties.Enabled = HasModifyPrivilege && IsHostConnected;

         if (mResConfigSpec != null)
         {
            // The reservation is formatted from megabytes; for example 3072 is shown as 3 GB.
            mRowVmMem.RowValue = Format.Storage(mResConfigSpec.MemoryAllocation.Reservation.Value, 1, "m", "m", "B", 1024L);
         }

         bool isESXEmbedded = false;
            
         if(mManagedObject is Vmomi.HostSystem && Common.Util.Helper.IsEmbeddedESXHost((Vmomi.HostSystem)mManagedObject))
         {
            isESXEmbedded = true;
         }

         long scMem = 0;
         // Embedded hosts never show the console row or the link from this branch, even when
         // console info exists.
         if (mConsoleInfo != null && !isESXEmbedded)
         {
            mRowConsoleMem.Visible = true;
            mButtonProperties.Visible = true;

            scMem = mConsoleInfo.ServiceConsoleReserved;

            mRowConsoleMem.RowValue = Format.Storage(mConsoleInfo.ServiceConsoleReserved);

            // A configured value that differs from the active one is pending; the row shows the
            // active value, then the configured value with the restart text, and the row's restart
            // warning is turned on.
            if (mConsoleInfo.ServiceConsoleReserved != mConsoleInfo.ServiceConsoleReservedCfg)
            {
               mRowConsoleMem.RowValue += " (" + Format.Storage(mConsoleInfo.ServiceConsoleReservedCfg) + " " +
                                         Common.Localization.Resource.GetString("Memory.Restart") + ")";

               mRowConsoleMem.ShowRestartWarning(true);
            }
            else
            {
               mRowConsoleMem.ShowRestartWarning(false);
            }
         }
         else
         {
            mRowConsoleMem.Visible = false;
            mButtonProperties.Visible = false;
         }

         if(mResConfigSpec != null)
         {
            // Reservation is converted from MB to bytes before subtracting. Example: 4096 MB
            // total, 3072 MB reserved and 272 MB for the console leave 752 MB for the system row.
            float systemMem = mTotalMem - mResConfigSpec.MemoryAllocation.Reservation.Value * 1024 *1024 - scMem;

            mSystemRow.RowValue = Format.Storage(systemMem);
         }
         


         // This block runs last, so when VM reservation info exists its visibility settings
         // override those of the console block above.
         if (mVMInfo != null)
         {
            mButtonProperties.Visible = true;
            mSystemRow.Visible = false;
            mRowConsoleMem.Visible = false;

            // Swaps the layout: the policy row takes the VM row's original place, and the VM row
            // takes the system row's place, which is hidden.
            mVMAllocationPolicyRow.Location = mRowVmMemLocation;
            mRowVmMem.Location = mSystemRow.Location;

            // Replaces the value set from mResConfigSpec earlier in this method.
            mRowVmMem.RowValue = Format.Storage(mVMInfo.VirtualMachineReserved);
            
            mVMAllocationPolicyRow.Visible = true;

            // A policy other than these three leaves the row's previous value unchanged.
            switch (mVMInfo.AllocationPolicy_)
            {
               case "swapMost":
                  mVMAllocationPolicyRow.RowValue = Common.Localization.Resource.GetString("AllocationPolicy.SwapMost");
                  break;
               
               case "swapNone":
                  mVMAllocationPolicyRow.RowValue = Common.Localization.Resource.GetString("AllocationPolicy.SwapNone");
                  break;

               case "swapSome":
                  mVMAllocationPolicyRow.RowValue = Common.Localization.Resource.GetString("AllocationPolicy.SwapSome");
                  break;
            }
         }
      }

      /// <summary>
      /// Show the appropriate dialog box depending on whether
      /// the user wants to edit memory or vm overcommit.
      /// </summary>
      public void EditProperties()
      {
         // Console info takes precedence, so the VM dialog opens only when there is no console
         // info; with neither, nothing opens.
         if (mConsoleInfo != null)
         {
            // User wants to edit memory
            using (FormMemory formMemory = new FormMemory())
            {
               formMemory.Init(mMemMgr, mTotalMem);
               formMemory.ShowDialog();
            }
         }
         else
            if (mVMInfo != null)
         {
            // User wants to edit VM allocation policy
            using (FormVirtualMachineReservedMemory formVMRes = new FormVirtualMachineReservedMemory(mMemMgr, mTotalMem, mVMInfo))
            {
               formVMRes.ShowDialog();
            }
         }
      }

      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }

            // The update subscription is removed here too, so a disposed page gets no more Updates
            // calls.
            RemoveHandlers();
         }

         base.Dispose( disposing );
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Memory));
         this.headerLabel2 = new HeaderLabel();
         this.headerLabel1 = new HeaderLabel();
         this.mButtonProperties = new LinkButton();
         this.mRowTotalMem = new ConfigSummaryRow();
         this.mRowVmMem = new ConfigSummaryRow();
         this.mRowConsoleMem = new ConfigSummaryRow();
         this.mSystemRow = new VpxClient.HostConfig.ConfigSummaryRow();
         this.mVMAllocationPolicyRow = new VpxClient.HostConfig.ConfigSummaryRow();
         this.SuspendLayout();
         // 
         // headerLabel2
         //
         resources.ApplyResources(this.headerLabel2, "headerLabel2");
         this.headerLabel2.BorderStyle_ = HeaderLabel.Style.DottedLine;
         this.headerLabel2.Closed = false;
         this.headerLabel2.Name = "headerLabel2";
         // 
         // headerLabel1
         // 
         resources.ApplyResources(this.headerLabel1, "headerLabel1");
         this.headerLabel1.BorderStyle_ = HeaderLabel.Style.Line;
         this.headerLabel1.Closed = false;
         this.headerLabel1.Name = "headerLabel1";
         // 
         // mButtonProperties
         // 
         resources.ApplyResources( this.mButtonProperties, "mButtonProperties" );
         this.mButtonProperties.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mButtonProperties.LinkColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
         this.mButtonProperties.Name = "mButtonProperties";
         this.mButtonProperties.TabStop = true;
         this.mButtonProperties.VisitedLinkColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
         this.mButtonProperties.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.mButtonProperties_LinkClicked );      
         // 
         // mRowTotalMem
         // 
         resources.ApplyResources(this.mRowTotalMem, "mRowTotalMem");
         this.mRowTotalMem.Name = "mRowTotalMem";
         this.mRowTotalMem.NameWidth = 250;
         this.mRowTotalMem.RowValue = "--";
         // 
         // mRowVmMem
         // 
         resources.ApplyResources(this.mRowVmMem, "mRowVmMem");
         this.mRowVmMem.Name = "mRowVmMem";
         this.mRowVmMem.NameWidth = 250;
         this.mRowVmMem.RowValue = "--";
         // 
         // mRowConsoleMem
         // 
         resources.ApplyResources(this.mRowConsoleMem, "mRowConsoleMem");
         this.mRowConsoleMem.Name = "mRowConsoleMem";
         this.mRowConsoleMem.NameWidth = 250;
         this.mRowConsoleMem.RowValue = "--";
         // 
         // mSystemRow
         // 
         resources.ApplyResources(this.mSystemRow, "mSystemRow");
         this.mSystemRow.Name = "mSystemRow";
         this.mSystemRow.NameWidth = 250;
         this.mSystemRow.RowValue = "--";
         // 
         // mVMAllocationPolicyRow
         // 
         resources.ApplyResources(this.mVMAllocationPolicyRow, "mVMAllocationPolicyRow");
         this.mVMAllocationPolicyRow.Name = "mVMAllocationPolicyRow";
         this.mVMAllocationPolicyRow.NameWidth = 250;
         this.mVMAllocationPolicyRow.RowValue = "--";
         // 
         // Memory
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mVMAllocationPolicyRow);
         this.Controls.Add(this.mSystemRow);
         this.Controls.Add(this.mRowConsoleMem);
         this.Controls.Add(this.mRowVmMem);
         this.Controls.Add(this.mRowTotalMem);
         this.Controls.Add(this.mButtonProperties);
         this.Controls.Add(this.headerLabel2);
         this.Controls.Add(this.headerLabel1);
         this.Name = "Memory";
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

      /// <summary>
      /// The link and EditProperties share one path, so both open the same dialog.
      /// </summary>
      private void mButtonProperties_LinkClicked( object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e )
      {
         EditProperties();
      }
   }
}
