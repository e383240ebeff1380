/*
 * Lists the vService dependencies of a virtual machine or vApp and lets the user add, remove and
 * edit them before the changes are sent to the vService manager. Initialize creates the manager
 * and starts an asynchronous query. OnQueryDependencies fills two dictionaries keyed by dependency
 * Id, an original snapshot and a working copy, and Populate redraws the list from them. Add and
 * remove change only the working copy, and edit passes the selected working entry to a form.
 * ApplyChanges later diffs the two dictionaries and issues deletes, updates, creates and bind or
 * unbind calls, in that order. Command availability depends on the manager being reachable,
 * privileges on the entity, the consumer being powered off and the list selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using QuabeVia.Utils;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.Ovf.OvfConsumer.vService.UI.AddDependency;
using VpxClient.Ovf.OvfConsumer.vService.UI.EditDependency;

namespace VpxClient.Ovf.OvfConsumer.vService.UI.DependencyTab
{
   public partial class VServiceDependencyManager : UserControl
   {
      #region Fields

      /// <summary>
      /// Localized texts loaded once in the constructor; the first four label the State column of
      /// the list.
      /// </summary>
      private readonly string mBoundString;
      private readonly string mUnboundString;
      private readonly string mNewString;
      private readonly string mChangingString;
      private readonly string mBindErrorTitleString;
      /// <summary>
      /// Composite format filled with the dependency name, the bound provider name and the server's
      /// message, in that order.
      /// </summary>
      private readonly string mBindErrorFormatString;

      #endregion

      #region Properties

      /// <summary>
      /// Snapshot of the dependencies as queried, keyed by Id; the dictionary is replaced on every
      /// successful query, so a reference taken earlier may go stale.
      /// </summary>
      public Dictionary<string, Vsm.DependencyInfo> OriginalDependencies
      {
         get
         {
            return mOrigDependencies;
         }
      }

      /// <summary>
      /// Working copy: snapshot Ids for existing dependencies plus temporary Ids ("X", "XX", ...)
      /// for ones added in this session, while removed dependencies are simply absent.
      /// </summary>
      public Dictionary<string, Vsm.DependencyInfo> NewDependencies
      {
         get
         {
            return mNewDependencies;
         }
      }

      #endregion

      #region Constructors

      /// <summary>
      /// Both dictionaries start empty, so ApplyChanges called before a query completes has nothing
      /// to send; commands stay off until UpdateCommandLinks runs.
      /// </summary>
      public VServiceDependencyManager()
      {
         InitializeComponent();
         mVsm = null;
         mOrigDependencies = new Dictionary<string, Vsm.DependencyInfo>();
         mNewDependencies = new Dictionary<string, Vsm.DependencyInfo>();
         mBoundString = Resource.GetString("CfgEdit.vService.Bound");
         mUnboundString = Resource.GetString("CfgEdit.vService.Unbound");
         mNewString = Resource.GetString("CfgEdit.vService.New");
         mChangingString = Resource.GetString("CfgEdit.vService.Changing");
         mBindErrorTitleString = Resource.GetString("CfgEdit.vService.BindingErrorTitle");
         mBindErrorFormatString = Resource.GetString("CfgEdit.vService.BindingErrorFormat");
         DisableCommands();
         mQueryDependencies = null;
      }

      #endregion

      #region Public interface

      /// <summary>
      /// Raised after the add wizard returns a dependency and it has been stored in the working
      /// copy, before the list is refreshed.
      /// </summary>
      public event EventHandler DependencyAdded
      {
         add
         {
            mDependencyAdded += value;
         }
         remove
         {
            mDependencyAdded -= value;
         }
      }

      /// <summary>
      /// Sends the difference between the snapshot and the working copy to the vService manager.
      /// Any exception stops the sequence at that point and is logged and shown; calls already sent
      /// are not undone here.
      /// </summary>
      public void ApplyChanges()
      {
         try
         {
            Dictionary<Vsm.DependencyInfo, Vsm.VServiceManager.BindResult> bindingResult;
            // The hourglass covers only the server calls, and disposing it restores the cursor
            // even when a call throws.
            using (new HourglassCursor())
            {
               DeleteDependencies(mOrigDependencies, mNewDependencies, mVsm);
               UpdateDependencies(mOrigDependencies, mNewDependencies, mVsm);
               // Creation must precede binding: it replaces each new entry's temporary Id with the
               // server's Id, which the second loop of BindOrUnbindDependencies passes to Bind.
               CreateDependencies(mOrigDependencies, mNewDependencies, mVsm);
               bindingResult = BindOrUnbindDependencies(mOrigDependencies, mNewDependencies, mVsm);
            }
            StringBuilder msg = new StringBuilder();
            foreach (Vsm.DependencyInfo dep in bindingResult.Keys)
            {
               Vsm.VServiceManager.BindResult bind = bindingResult[dep];
               // Only results whose BindingState is "red" are reported, each failure as its own
               // block followed by a blank line.
               if (bind.BindingState == "red")
               {
                  msg.AppendLine(string.Format(mBindErrorFormatString, dep.Name, dep.BoundProvider.Name, bind.Message));
                  msg.AppendLine();
               }
            }
            // All binding failures are collected into a single error dialog; with none, nothing is
            // shown.
            if (msg.ToString().Length > 0)
            {
               string title = Resource.GetString("CfgEdit.vService.BindingErrorTitle");
               VpxClientCommon.Util.Dialogs.ShowError(msg.ToString(), title);
            }
         }
         catch (Exception ex)
         {
            VpxDebug.Log.Trace("An error occurred while applying vService dependency settings", ex);
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
      }

      #endregion

      #region Private methods

      /// <summary>
      /// Destroys each snapshot dependency whose Id has no entry in the working copy, using the
      /// snapshot's EntityKey and Id.
      /// </summary>
      private static void DeleteDependencies(Dictionary<string, Vsm.DependencyInfo> origDeps, Dictionary<string, Vsm.DependencyInfo> newDeps, Vsm.VServiceManager vsm)
      {
         foreach (string uid in origDeps.Keys)
         {
            if (!newDeps.ContainsKey(uid))
            {
               Vsm.DependencyInfo dead = origDeps[uid];
               vsm.DestroyDependency(dead.EntityKey, dead.Id);
            }
         }
      }

      /// <summary>
      /// For Ids present in both dictionaries with a changed name, description or Required flag,
      /// sends a partial update in which unchanged fields are null and VServiceType is always null.
      /// Example: editing only the description yields Name null, the new Description and Required
      /// null.
      /// </summary>
      private static void UpdateDependencies(Dictionary<string, Vsm.DependencyInfo> origDeps, Dictionary<string, Vsm.DependencyInfo> newDeps, Vsm.VServiceManager vsm)
      {
         foreach (string uid in origDeps.Keys)
         {
            if (newDeps.ContainsKey(uid))
            {
               Vsm.DependencyInfo origDep = origDeps[uid];
               Vsm.DependencyInfo newDep = newDeps[uid];
               if (MustUpdate(origDep, newDep))
               {
                  Vsm.DependencyInfo update = new Vsm.DependencyInfo
                                                 {
                                                    EntityKey = origDep.EntityKey,
                                                    Id = origDep.Id,
                                                    VServiceType = null,
                                                    Name = origDep.Name == newDep.Name ? null : newDep.Name,
                                                    Description = origDep.Description == newDep.Description ? null : newDep.Description,
                                                    Required = (origDep.Required == newDep.Required) ? null : newDep.Required
                                                 };

                  vsm.UpdateDependency(update);
               }
            }
         }
      }

      /// <summary>
      /// Creates each working entry whose Id is not in the snapshot, mutating that entry in place:
      /// its temporary Id is cleared so it is not part of the request, then overwritten with the Id
      /// the server returns.
      /// </summary>
      private static void CreateDependencies(Dictionary<string, Vsm.DependencyInfo> origDeps, Dictionary<string, Vsm.DependencyInfo> newDeps, Vsm.VServiceManager vsm)
      {
         foreach (string uid in newDeps.Keys)
         {
            if (!origDeps.ContainsKey(uid))
            {
               Vsm.DependencyInfo newDep = newDeps[uid];
               newDep.Id = null;
               newDep.Id = vsm.CreateDependency(newDep);
            }
         }
      }

      /// <summary>
      /// Returns bind results keyed by working entry. Existing dependencies are bound when a
      /// provider was newly chosen or changed and unbound when it was cleared, and unbind outcomes
      /// are not collected. New dependencies are bound only when they have a provider.
      /// </summary>
      private static Dictionary<Vsm.DependencyInfo, Vsm.VServiceManager.BindResult> BindOrUnbindDependencies(Dictionary<string, Vsm.DependencyInfo> origDeps, Dictionary<string, Vsm.DependencyInfo> newDeps, Vsm.VServiceManager vsm)
      {
         Dictionary<Vsm.DependencyInfo, Vsm.VServiceManager.BindResult> bindingResult = new Dictionary<Vsm.DependencyInfo, Vsm.VServiceManager.BindResult>();
         foreach (string uid in origDeps.Keys)
         {
            if (newDeps.ContainsKey(uid))
            {
               Vsm.DependencyInfo origDep = origDeps[uid];
               Vsm.DependencyInfo newDep = newDeps[uid];
               if (MustBind(origDep.BoundProvider, newDep.BoundProvider))
               {
                  // Switching to a different provider is a single Bind call, with no Unbind before
                  // it.
                  Vsm.VServiceManager.BindResult br = vsm.Bind(origDep.EntityKey, origDep.Id, newDep.BoundProvider.EntityKey, newDep.BoundProvider.Id);
                  bindingResult.Add(newDep, br);
               }
               else if (MustUnbind(origDep.BoundProvider, newDep.BoundProvider))
               {
                  vsm.Unbind(origDep.EntityKey, origDep.Id);
               }
            }
         }
         foreach (string uid in newDeps.Keys)
         {
            if (!origDeps.ContainsKey(uid))
            {
               Vsm.DependencyInfo newDep = newDeps[uid];
               if (newDep.BoundProvider != null)
               {
                  Vsm.VServiceManager.BindResult br = vsm.Bind(newDep.EntityKey, newDep.Id, newDep.BoundProvider.EntityKey, newDep.BoundProvider.Id);
                  bindingResult.Add(newDep, br);
               }
            }
         }
         return bindingResult;
      }

      /// <summary>
      /// True when any update, bind or unbind would be sent for this dependency; used to show the
      /// changing label in the list.
      /// </summary>
      private static bool IsChanging(Vsm.DependencyInfo origDep, Vsm.DependencyInfo newDep)
      {
         return MustUpdate(origDep, newDep) || MustBind(origDep.BoundProvider, newDep.BoundProvider) || MustUnbind(origDep.BoundProvider, newDep.BoundProvider);
      }

      private static bool MustUpdate(Vsm.DependencyInfo oldDep, Vsm.DependencyInfo newDep)
      {
         // Required is compared as a nullable value, so changing it between null and a value also
         // counts as a change.
         return oldDep.Name != newDep.Name || oldDep.Description != newDep.Description || oldDep.Required != newDep.Required;
      }

      /// <summary>
      /// Compares providers by EntityKey and Id, not by reference. Example: old null and new P
      /// gives true; old P and new P' with the same EntityKey and Id gives false; new null gives
      /// false, leaving that case to MustUnbind.
      /// </summary>
      private static bool MustBind(Vsm.ProviderInfo oldP, Vsm.ProviderInfo newP)
      {
         if (newP == null)
            return false;
         if (oldP == null)
            return true;
         return newP.EntityKey != oldP.EntityKey || newP.Id != oldP.Id;
      }

      private static bool MustUnbind(Vsm.ProviderInfo oldP, Vsm.ProviderInfo newP)
      {
         return oldP != null && newP == null;
      }

      /// <summary>
      /// Must be called with a non-null entity before the control is used. A null manager shows the
      /// not-available overlay. An exception leaves mVsm null, which keeps Add, Remove and Edit off
      /// in UpdateCommandLinks. Otherwise the query runs asynchronously, and OnQueryDependencies
      /// fills the list.
      /// </summary>
      public void Initialize(QuabeVia.ManagedObject mo)
      {
         VpxDebug.Assert(mo != null);
         mManagedObject = mo;
         try
         {
            mVsm = VsmService.CreateVServiceManagerInstance(mo.Service);
            if (mVsm == null)
            {
               ShowVServiceManagerNotAvailable();
            }
            else
            {
               // The returned invocation is kept until the callback's finally block clears it.
               mQueryDependencies = mVsm.QueryDependencies(mManagedObject.Suid, OnQueryDependencies);
            }
         }
         catch (Exception ex)
         {
            mVsm = null;
            mQueryDependencies = null;
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Overlays the not-available control and disables both panels and the splitter, so no
      /// command is reachable.
      /// </summary>
      private void ShowVServiceManagerNotAvailable()
      {
         mVsmNotAvailable.Service = mManagedObject.Service;
         mVsmNotAvailable.BringToFront();
         mVsmNotAvailable.Visible = true;
         mRightPanel.Enabled = false;
         mLeftPanel.Enabled = false;
         mSplitter.Enabled = false;
      }

      /// <summary>
      /// On error, shows the not-available overlay and logs the error. On success, rebuilds both
      /// dictionaries from the result and repopulates the list. The pending invocation is cleared
      /// in every case.
      /// </summary>
      private void OnQueryDependencies(QuabeVia.MethodInvocation mi)
      {
         try
         {
            if (mi.Error != null)
            {
               ShowVServiceManagerNotAvailable();
               Log.Trace(mi.Error);
            }
            else
            {
               Vsm.DependencyInfoArray array = mi.ReturnValue as Vsm.DependencyInfoArray;
               VpxDebug.Assert(array != null);
               mOrigDependencies = new Dictionary<string, Vsm.DependencyInfo>();
               mNewDependencies = new Dictionary<string, Vsm.DependencyInfo>();
               foreach (Vsm.DependencyInfo o in array)
               {
                  // Keys are the server Ids; Dictionary.Add throws if the result holds the same Id
                  // twice, and the exception propagates after the finally block runs.
                  mOrigDependencies.Add(o.Id, o);
                  // The working copy gets a clone, so edits to it leave the snapshot entry as the
                  // basis for the diff.
                  mNewDependencies.Add(o.Id, CloneDependency(o));
               }
               Populate();
            }
         }
         finally
         {
            mQueryDependencies = null;
         }
      }

      /// <summary>
      /// Shallow copy: the top-level fields are independent, but BoundProvider refers to the same
      /// object as in the original.
      /// </summary>
      private Vsm.DependencyInfo CloneDependency(Vsm.DependencyInfo orig)
      {
         return new Vsm.DependencyInfo
                             {
                                EntityKey = orig.EntityKey,
                                Id = orig.Id,
                                Name = orig.Name,
                                Description = orig.Description,
                                VServiceType = orig.VServiceType,
                                Required = orig.Required,
                                BoundProvider = orig.BoundProvider
                             };
      }

      /// <summary>
      /// Rebuilds the list from the working copy and restores the previous selection by Id, falling
      /// back to the first row. Selecting a row after Clear raises SelectedIndexChanged, which
      /// refreshes the details and commands. An empty list has no row to select, so both are
      /// refreshed directly.
      /// </summary>
      private void Populate()
      {
         // Remember the selected dependency.
         Vsm.DependencyInfo oldDep = null;
         if (mDependencyList.SelectedItems.Count == 1)
            oldDep = mDependencyList.SelectedItems[0].Tag as Vsm.DependencyInfo;

         mDependencyList.Items.Clear();
         AddDependenciesToList(mOrigDependencies, mNewDependencies, mDependencyList);
         if (mDependencyList.Items.Count > 1)
         {
            // A width of -2 asks the list view to autosize the column; this is done only when
            // there is more than one row.
            mColumnHeaderDependency.Width = -2;
         }

         // Restore selection for the selected item.
         if (mDependencyList.Items.Count > 0)
         {
            ListViewItem itemToSelect = mDependencyList.Items[0];
            if (oldDep != null)
            {
               foreach (ListViewItem lvi in mDependencyList.Items)
               {
                  if (lvi.Tag is Vsm.DependencyInfo)
                  {
                     Vsm.DependencyInfo currentDep = (Vsm.DependencyInfo)lvi.Tag;
                     // A dependency added in this session keeps its temporary Id until
                     // ApplyChanges, so it can be reselected as well.
                     if (currentDep.Id == oldDep.Id)
                        itemToSelect = lvi;
                  }
               }
            }
            itemToSelect.Selected = true;
         }
         else
         {
            PopulateDetails(null);
            UpdateCommandLinks();
         }
      }

      /// <summary>
      /// State column priority: New if the Id is not in the snapshot, Changing if any server call
      /// would be made for it, otherwise Bound or Unbound from the working entry's provider. Rows
      /// follow the working dictionary's enumeration order, and removed dependencies get no row.
      /// </summary>
      private void AddDependenciesToList(Dictionary<string, Vsm.DependencyInfo> origDeps, Dictionary<string, Vsm.DependencyInfo> newDeps, EvteTo.CustomControls.ListViewEx list)
      {
         foreach (string uid in newDeps.Keys)
         {
            Vsm.DependencyInfo dep = newDeps[uid];
            ListViewItem item = new ListViewItem();
            item.Tag = dep;
            list.AddTextSubItem(item, "", 0, dep.Name);
            string state;
            if (!origDeps.ContainsKey(uid))
               state = mNewString;
            else if (IsChanging(origDeps[uid], newDeps[uid]))
               state = mChangingString;
            else
               state = dep.BoundProvider == null ? mUnboundString : mBoundString;
            list.AddTextSubItem(item, "", 1, state);
            list.Items.Add(item);
         }
      }

      /// <summary>
      /// The details pane is disabled when null is passed; layout is suspended while it is refilled
      /// and always resumed.
      /// </summary>
      private void PopulateDetails(Vsm.DependencyInfo dependency)
      {
         try
         {
            SuspendLayout();
            mDependencyDetails.Enabled = dependency != null;
            mDependencyDetails.SetDependency(dependency, this.mManagedObject.Service);
         }
         finally
         {
            ResumeLayout();
         }
      }

      /// <summary>
      /// Add needs the manager, a powered-off consumer and the CreateDependency privilege. Remove
      /// also needs exactly one selected row and the DestroyDependency privilege. Edit needs only a
      /// single selection and the manager, and it is toggled by the button's visibility rather than
      /// its enabled state.
      /// </summary>
      private void UpdateCommandLinks()
      {
         bool vSmAvailable = mVsm != null;
         bool veConsumerPoweredOff = IsVServiceConsumerPoweredOff();
         bool singleSelection = mDependencyList.SelectedItems.Count == 1;
         bool enableAdd = false;
         bool enableRemove = false;
         Vmomi.ManagedEntity mo = this.mManagedObject as Vmomi.ManagedEntity;

         // If the object is not a ManagedEntity, both privileges count as missing, so Add and
         // Remove stay off.
         if (mo != null)
         {
            enableAdd = VpxClientCommon.Util.Helper.CheckPrivilegeOnEntity(mo, VmomiSupport.PrivilegeIds.vService.CreateDependency);
            enableRemove = VpxClientCommon.Util.Helper.CheckPrivilegeOnEntity(mo, VmomiSupport.PrivilegeIds.vService.DestroyDependency);
         }

         mAddButton.Enabled = veConsumerPoweredOff && enableAdd && vSmAvailable;
         miAdd.Enabled = mAddButton.Enabled;
         mRemoveButton.Enabled = enableRemove && veConsumerPoweredOff && singleSelection && vSmAvailable;
         miRemove.Enabled = mRemoveButton.Enabled;
         mEditButton.Visible = singleSelection && vSmAvailable;
         miEdit.Enabled = mEditButton.Visible;
      }

      /// <summary>
      /// False before Initialize. For a vApp, a missing state counts as stopped and a missing
      /// suspended flag as not suspended, so only a stopped vApp that is not suspended qualifies. A
      /// virtual machine must be poweredOff.
      /// </summary>
      private bool IsVServiceConsumerPoweredOff()
      {
         if (mManagedObject == null)
            return false;
         VpxDebug.Assert(mManagedObject is Vmomi.VirtualMachine || mManagedObject is Vmomi.VirtualApp);
         if (mManagedObject is Vmomi.VirtualApp)
         {
            VmomiSupport.VirtualAppNode va = mManagedObject.Service.Inventory.GetNode<VmomiSupport.VirtualAppNode>(mManagedObject);
            Vmomi.VirtualApp.VAppState state = va.vAppSummary.VAppState.HasValue ? va.vAppSummary.VAppState.GetValueOrDefault() : Vmomi.VirtualApp.VAppState.stopped;
            bool suspended = va.vAppSummary.Suspended.HasValue ? va.vAppSummary.Suspended.GetValueOrDefault() : false;
            return state == Vmomi.VirtualApp.VAppState.stopped && !suspended;
         }
         else
         {
            VmomiSupport.VirtualMachineNode vm = mManagedObject.Service.Inventory.GetNode<VmomiSupport.VirtualMachineNode>(mManagedObject);
            return vm.PowerState == Vmomi.VirtualMachine.PowerState.poweredOff;
         }
      }

      /// <summary>
      /// Turns every command off; used at construction and while the add wizard is open, until the
      /// following refresh runs UpdateCommandLinks again.
      /// </summary>
      private void DisableCommands()
      {
         miAdd.Enabled = false;
         mAddButton.Enabled = false;
         miRemove.Enabled = false;
         mRemoveButton.Enabled = false;
         miEdit.Enabled = false;
         mEditButton.Visible = false;
      }

      #endregion

      #region UI interactions

      private void mAddButton_Click(object sender, EventArgs e)
      {
         AddDependency();
      }

      private void miAdd_Click(object sender, EventArgs e)
      {
         AddDependency();
      }

      /// <summary>
      /// A dependency returned by the wizard gets a temporary Id and joins only the working copy;
      /// nothing reaches the server until ApplyChanges. The list is refreshed even when the wizard
      /// returns nothing.
      /// </summary>
      private void AddDependency()
      {
         DisableCommands();
         using (AddDependencyWizard wizard = new AddDependencyWizard(mVsm, this.mManagedObject as Vmomi.ManagedEntity))
         {
            wizard.Run(ParentForm);
            if (wizard.NewDependency != null)
            {
               Vsm.DependencyInfo newDep = wizard.NewDependency;
               newDep.Id = GenerateTemporaryUniqueID(mNewDependencies);
               this.mNewDependencies.Add(newDep.Id, newDep);
               if (mDependencyAdded != null)
                  mDependencyAdded(this, EventArgs.Empty);
            }
         }
         // Refresh even if a dependency was not to be added.
         Populate();
      }

      private void mRemoveButton_Click(object sender, EventArgs e)
      {
         RemoveDependency();
      }

      private void miRemove_Click(object sender, EventArgs e)
      {
         RemoveDependency();
      }

      /// <summary>
      /// Removes the selected entry from the working copy. For a snapshot dependency, ApplyChanges
      /// will then destroy it; one added in this session is just dropped, with no server call. An
      /// Id that is not in the working copy is ignored.
      /// </summary>
      private void RemoveDependency()
      {
         VpxDebug.Assert(mDependencyList.SelectedItems.Count == 1);
         Vsm.DependencyInfo dependency = mDependencyList.SelectedItems[0].Tag as Vsm.DependencyInfo;
         VpxDebug.Assert(dependency != null);

         if (!mNewDependencies.ContainsKey(dependency.Id))
            return;

         mNewDependencies.Remove(dependency.Id);
         Populate();
      }

      private void mEditButton_Click(object sender, EventArgs e)
      {
         EditDependency();
      }

      private void miEdit_Click(object sender, EventArgs e)
      {
         EditDependency();
      }

      /// <summary>
      /// The form receives the working entry itself, the snapshot's provider and whether the
      /// dependency already exists on the server; the list is refreshed only when the dialog
      /// returns OK.
      /// </summary>
      private void EditDependency()
      {
         VpxDebug.Assert(mDependencyList.SelectedItems.Count == 1);
         Vsm.DependencyInfo dependency = mDependencyList.SelectedItems[0].Tag as Vsm.DependencyInfo;
         VpxDebug.Assert(dependency != null);

         bool veConsumerPoweredOff = IsVServiceConsumerPoweredOff();
         using (EditDependencyForm form = new EditDependencyForm(veConsumerPoweredOff, this.mManagedObject.Service))
         {
            bool existing = IsExistingDependency(dependency);
            form.Initialize(mVsm, this.mManagedObject as Vmomi.ManagedEntity, dependency, GetBoundProvider(dependency), existing);
            if (form.ShowDialog(ParentForm) == DialogResult.OK)
            {
               Populate();
            }
         }
      }

      /// <summary>
      /// Returns the provider from the snapshot, not from the working copy, or null for
      /// dependencies added in this session.
      /// </summary>
      private Vsm.ProviderInfo GetBoundProvider(Vsm.DependencyInfo dependency)
      {
         if (mOrigDependencies.ContainsKey(dependency.Id))
         {
            Vsm.DependencyInfo origDep = mOrigDependencies[dependency.Id];
            return origDep.BoundProvider;
         }
         return null;
      }

      private bool IsExistingDependency(Vsm.DependencyInfo dep)
      {
         return mOrigDependencies.ContainsKey(dep.Id);
      }

      /// <summary>
      /// Appends 'X' until the string is not a key of the given dictionary. Example: with "X" and
      /// "XX" present, the result is "XXX".
      /// </summary>
      private string GenerateTemporaryUniqueID(Dictionary<string, Vsm.DependencyInfo> deps)
      {
         StringBuilder id = new StringBuilder();
         do
         {
            id.Append('X');
         } while (deps.ContainsKey(id.ToString()));
         return id.ToString();
      }

      /// <summary>
      /// Refreshes the commands first, then shows the single selected dependency, or clears the
      /// details for zero or several selected rows.
      /// </summary>
      private void mDependencyList_SelectedIndexChanged(object sender, EventArgs e)
      {
         UpdateCommandLinks();
         if (mDependencyList.SelectedItems.Count == 1)
            PopulateDetails(mDependencyList.SelectedItems[0].Tag as Vsm.DependencyInfo);
         else
            PopulateDetails(null);
      }

      #endregion

      #region Fields

      /// <summary>
      /// Pending asynchronous query, set in Initialize and cleared when its callback finishes or
      /// setup fails.
      /// </summary>
      private QuabeVia.MethodInvocation mQueryDependencies;
      /// <summary>
      /// Null until Initialize succeeds and after a failed setup; UpdateCommandLinks checks it to
      /// enable commands.
      /// </summary>
      private Vsm.VServiceManager mVsm;
      private QuabeVia.ManagedObject mManagedObject;
      private Dictionary<string, Vsm.DependencyInfo> mOrigDependencies;
      private Dictionary<string, Vsm.DependencyInfo> mNewDependencies;
      /// <summary>
      /// Backing delegate for the DependencyAdded event; null when no handler is attached.
      /// </summary>
      private EventHandler mDependencyAdded;

      #endregion
   }
}
