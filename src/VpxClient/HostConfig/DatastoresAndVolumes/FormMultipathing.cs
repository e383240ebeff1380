/*
 * A dialog that lists every path to one storage device on a host and lets the user pick its path
 * selection policy, enable or disable a path, and mark a preferred path. SetData stores the
 * storage system and device name, then registers a property collector filter whose Updates
 * callback receives StorageDeviceInfo and MultipathStateInfo. A device change runs a full Update,
 * which starts two asynchronous option queries and rebuilds the path list; a path state change
 * only rebuilds the list. Three loading flags, one for the paths and one for each query, keep the
 * controls disabled until the last of the three work items finishes. Edits go to the host as
 * asynchronous calls, and the list changes only when the filter reports new state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using Vmomi.Core;
using Vmomi.Host;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using VpxClient.Common.Util;

namespace VpxClient.HostConfig.DatastoresAndVolumes {
   /// <summary>
   /// Shows the paths to one device; SetData must be called before any data appears, and Dispose
   /// removes the filter that SetData registers.
   /// </summary>
   public class FormMultipathing : FormPropertiesBase {
      private GroupBox mPolicyGroupBox;
      private GroupBox groupBox2;
      private ColumnHeaderEx mAdapterColumn;
      private ColumnHeaderEx mTargetColumn;
      private ColumnHeaderEx mPreferredColumn;
      private IContainer components;
      private ListViewEx mListPaths;
      private StorageSystem mStorageSystem;
      private StorageDeviceInfo mStorageDeviceInfo;
      private MultipathStateInfo mMultipathStateInfo;
      private String mCanonicalName;
      private ColumnHeaderEx mStatusColumn;
      /// <summary>
      /// Logical unit for the device, taken from StorageDeviceInfo on each full Update; null hides
      /// the preferred column and the Preferred menu item.
      /// </summary>
      private MultipathInfo.LogicalUnit mLu;
      /// <summary>
      /// Number of paths whose state is active or standby, recomputed on each UpdatePaths.
      /// </summary>
      private int mActive;
      private Button mRefreshButton;
      private Label mLabelStorageArrayType;
      private Label mLabelPathSelection;
      private Label mTextStorageArrayType;
      private ComboBox mComboPathPolicy;
      private ContextMenuStripEx mContextMenu;
      private ToolStripMenuItemEx mEnable;
      private ToolStripMenuItemEx mPreferred;
      private ToolStripMenuItemEx mDisable;
      /// <summary>
      /// These three flags are set before their work starts and cleared when it ends;
      /// UpdateLoadingStatus re-enables the UI only once all three are false.
      /// </summary>
      private Boolean mLoadingPSP;
      private Boolean mLoadingSATP;
      private Boolean mLoadingPaths;
      /// <summary>
      /// Plug store topology device whose canonical name equals mCanonicalName; its Path list
      /// drives the rows in UpdatePaths.
      /// </summary>
      private PlugStoreTopology.Device mPstDevice;
      private PathDetails mPathDetails;
      private ToolStripMenuItem mCopyPath;
      private ColumnHeaderEx mRuntimeName;
      /// <summary>
      /// Options returned by the host; null or empty means the host offered none, and ChangePSP
      /// then uses the short keys instead of the option map.
      /// </summary>
      private PathSelectionPolicyOptionArray mPathSelectionPolicies;
      /// <summary>
      /// Maps each listed PlugStoreTopology.Path to the state object that supplied its state,
      /// either a MultipathStateInfo.Path or a MultipathInfo.Path; the context menu reads it to
      /// decide between Enable and Disable.
      /// </summary>
      private Hashtable mHashPathState = new Hashtable();
      /// <summary>
      /// These keys are not constant: OnQueryPathSelectionPolicyOptions replaces the first three
      /// with short lowercase forms when the host returns no options, and every later comparison in
      /// this form uses the replaced values.
      /// </summary>
      private String FIXED_PATH = "VMW_PSP_FIXED";
      private String MOST_RECENTLY_USED_PATH = "VMW_PSP_MRU";
      private String ROUND_ROBIN = "VMW_PSP_RR";
      private String UNKNOWN = "VMW_PSP_UNKN";
      private ColumnHeaderEx mLUNColumn;
      private Button mChangePSPButton;
      /// <summary>
      /// Combo text to option, filled only when the host returns options; ChangePSP uses it to turn
      /// the chosen text back into a policy key.
      /// </summary>
      private Dictionary<string, PathSelectionPolicyOption> mPathSelectionPolicyMap = new Dictionary<string, PathSelectionPolicyOption>();

      /// <summary>
      /// The constructor of FormMultipathing.
      /// </summary>
      public FormMultipathing() {
         // Controls must exist before the images, the handlers and the help ID below are attached
         // to them.
         InitializeComponent();

         FormCloseStyle = FormCloseStyles.Close; // init with close mode
         DialogsDisplayParams.SetDialogDisplayParams(this);
         InitImages();

         // disable the base context menu and use our own derived version
         mListPaths.ContextMenuStrip = null;
         mListPaths.ShowingContextMenu += new ContextMenuEventHandler(mListPaths_ShowingContextMenu);
         // Any change of selection enables the Change button, including a change made in code,
         // which is why OnQueryPathSelectionPolicyOptions disables the button again after it sets
         // the selection.
         mComboPathPolicy.SelectedIndexChanged += new EventHandler(ComboPathPolicy_SelectedIndexChanged);
         mHelpID = "IDH_HOST_STORAGE_EDITPATH";
      }

      /// <summary>
      /// The images are added in the order active, standby, disabled, dead, so the image id passed
      /// with the status subitem picks one by that position.
      /// </summary>
      private void InitImages() {
         mStatusColumn.AddColumnImage(Resource.GetImage("hostConfig/storage/path-active"));
         mStatusColumn.AddColumnImage(Resource.GetImage("hostConfig/storage/path-standby"));
         mStatusColumn.AddColumnImage(Resource.GetImage("hostConfig/storage/path-disabled"));
         mStatusColumn.AddColumnImage(Resource.GetImage("hostConfig/storage/path-dead"));
      }

      /// <summary>
      /// Sets the storage system and the device whose paths are shown.
      /// </summary>
      public void SetData(StorageSystem storageSystem,
                                 string canonicalName,
                                 string displayName) {
         // block ui until the data is available
         SetLoadingStatus(true);
         
         try{         
            mStorageSystem = storageSystem;
            mCanonicalName = canonicalName;

            // An empty or null display name falls back to the canonical name, so the title always
            // names the device.
            if (displayName == null || displayName.Length == 0) {
               displayName = canonicalName;
            }

            Text = String.Format(Resource.GetString("DatastoresAndVolumes.FormMultipathing.ManagePaths"), displayName);
         
            // create the filter to monitor the storage system
            CreateFilter();
         } catch(Exception e) {
            // Errors while registering are shown to the user rather than thrown to the caller.
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Create the filter to monitor the storage device info from
      /// the storage system. 
      /// </summary>
      private void CreateFilter() {
         // Watches the one storage system for exactly two properties, StorageDeviceInfo and
         // MultipathStateInfo; every change to either is delivered to Updates.
         PropertyCollector.FilterSpec filterSpec = PropertyCollector.FilterSpec.NewInstance();
         PropertyCollector.ObjectSpec objSpec = PropertyCollector.ObjectSpec.NewInstance();
         objSpec.Obj = mStorageSystem;

         PropertyCollector.PropertySpec propSpec = PropertyCollector.PropertySpec.NewInstance();
         propSpec.Type = typeof(StorageSystem);
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.StorageDeviceInfo);
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.MultipathStateInfo);
          
         filterSpec.ObjectSet.Append(objSpec);
         filterSpec.PropSet.Append(propSpec);

         mStorageSystem.Service.UpdatesManager.CreateFilter(
                  null, filterSpec, false, Updates);         
      }

      /// <summary>
      /// Reads every change in the batch and keeps the last value of each property. A
      /// StorageDeviceInfo change also looks up the topology device whose LUN canonical name equals
      /// mCanonicalName and stops at the first match.
      /// </summary>
      private void Updates(PropertyCollector.FilterUpdateArray fUpdates) {
         bool changedStorageInfo = false;
         bool changedPathInfo = false;
         foreach( PropertyCollector.FilterUpdate fu in fUpdates)  {
            PropertyCollector.ObjectUpdateArray ous = fu.ObjectSet;
            foreach( PropertyCollector.ObjectUpdate ou in ous ) {
               foreach( PropertyCollector.Change c in ou.ChangeSet ) {
                  if (c.Val is Vmomi.Host.StorageDeviceInfo) {
                     mStorageDeviceInfo = (Vmomi.Host.StorageDeviceInfo)c.Val;
                     // get the pst device from StorageDeviceInfo
                     if (mStorageDeviceInfo.PlugStoreTopology != null) {
                        foreach (Vmomi.Host.PlugStoreTopology.Device pd in mStorageDeviceInfo.PlugStoreTopology.Device_) {
                           if (mCanonicalName == pd.Lun.CanonicalName) {
                              mPstDevice = pd;
                              break;
                           }
                        }
                     }
                     changedStorageInfo = true;
                  } else if (c.Val is MultipathStateInfo) {
                     mMultipathStateInfo = (MultipathStateInfo)c.Val;
                     changedPathInfo = true;
                  }
               }
            }
         }
         
         // full refresh on adding or removing paths or adapters
         if (changedStorageInfo) {
            Update(-1);
         } else if (changedPathInfo) {  // minor refresh on path state change
            UpdatePaths(-1);
         }
      }

      /// <summary>
      /// Full refresh: disables the UI, takes the logical unit, starts the policy and array type
      /// queries, then rebuilds the list. pathSelected -1 means reuse the first selected index, or
      /// row 0 when nothing is selected.
      /// </summary>
      private void Update(int pathSelected) {
         //basically turn everything off until its ready
         SetLoadingStatus(true);

         // Clears the details pane until the new list is ready.
         mPathDetails.Render(null);

         if (pathSelected == -1) {
            if (mListPaths.SelectedIndices.Count > 0) {
               pathSelected = mListPaths.SelectedIndices[0];
            } else {
               pathSelected = 0;
            }
         }

         // get the logical unit
         mLu = Util.GetMPLogicalUnit(mStorageDeviceInfo, mCanonicalName);
         
         try {
            mComboPathPolicy.Items.Clear();
            // if the logical unit is null or the device is a SATP,
            // then the path policy should not be editable and the
            // path listing should not list preferred
            if (mLu == null) {
               mPolicyGroupBox.Enabled = false;
               mPreferred.Visible = false;
               mListPaths.HideColumn(mPreferredColumn.Index, true);
            }
            else {
               mPolicyGroupBox.Enabled = true;
               mPreferred.Visible = true;
               mListPaths.HideColumn(mPreferredColumn.Index, false);

               // The flag is set before the call so the UpdateLoadingStatus at the end of
               // UpdatePaths does not re-enable the UI while the reply is still pending.
               mLoadingPSP = true;
               mStorageSystem.QueryPathSelectionPolicyOptions(new MethodInvocationReturnHandler(OnQueryPathSelectionPolicyOptions));
               
               // The array type query runs only when the unit names an array type policy;
               // otherwise the label shows the not-applicable text and mLoadingSATP stays false.
               if (mLu.StorageArrayTypePolicy != null && mLu.StorageArrayTypePolicy.Policy != null) {
                  mLoadingSATP = true;
                  mStorageSystem.QueryStorageArrayTypePolicyOptions(
                                  new MethodInvocationReturnHandler(OnQueryStorageArrayTypePolicyOptions));
               }
               else {
                  mTextStorageArrayType.Text = Resource.GetString("vpxClient.NA");
               } // end if (mLu.StorageArrayTypePolicy != null)
            } // end if (mLu == null)
         
            // UpdatePaths clears its own flag and calls UpdateLoadingStatus, which returns early
            // while either query is still running.
            UpdatePaths(pathSelected);
         } catch(Exception e) {
            Dialogs.ShowException(e);
         }
      }

      private void OnQueryPathSelectionPolicyOptions(MethodInvocation mi) {
         // The flag is cleared first so that even the error path below lets the loading state
         // finish.
         mLoadingPSP = false;

         // If there was an exception, show it and cancel the operation.
         if (mi.Error != null) {
            Dialogs.ShowException(mi.Error);
            if (!IsDisposed) {
               UpdateLoadingStatus();
            }

            return;
         }

         if (IsDisposed || mLu == null) {
            return;
         }

         // A null return is treated like an empty array below, because only errors are handled
         // above.
         mPathSelectionPolicies = mi.ReturnValue as PathSelectionPolicyOptionArray;   

         // Grab the active path selection policy for comparison later
         string activePolicy = null;

         // Check to see if the policy options were returned.
         // ESX < 3i does not implement this method and will return 
         // an empty array here.
         mComboPathPolicy.Items.Clear();
         if (mPathSelectionPolicies != null && mPathSelectionPolicies.Count > 0) {
            mPathSelectionPolicyMap.Clear();
            foreach (PathSelectionPolicyOption policyOption in mPathSelectionPolicies) {
               string policyOptionText;

               // Combo text comes from the server label if it has one, otherwise the local label
               // for a known key, otherwise the raw key. For example key VMW_PSP_RR with an empty
               // label becomes the RoundRobin resource string.
               if (policyOption.Policy.Label != null && policyOption.Policy.Label.Length > 0) {
                  policyOptionText = policyOption.Policy.Label;
               } else {
                  string label = GetPathSelectionPolicyLabel(policyOption.Policy.Key);
                  if (label != null) {
                     policyOptionText = label;
                  } else {
                     policyOptionText = policyOption.Policy.Key;
                  }
               }

               mComboPathPolicy.Items.Add(policyOptionText);
               // The text is also the dictionary key, so two options that produce the same text
               // make Add throw.
               mPathSelectionPolicyMap.Add(policyOptionText, policyOption);

               // Remembers the text of the option whose key equals the unit's current policy, so
               // it can be selected once the list is complete.
               if (mLu.Policy.Policy == policyOption.Policy.Key) {
                  activePolicy = policyOptionText;
               }
            }
         } else {
            // we're doing classic ESX here
            FIXED_PATH = "fixed";
            MOST_RECENTLY_USED_PATH = "mru";
            ROUND_ROBIN = "rr";
            mComboPathPolicy.Items.Add(Resource.GetString("DatastoresAndVolumes.Util.Fixed"));
            mComboPathPolicy.Items.Add(Resource.GetString("DatastoresAndVolumes.Util.MostRecentlyUsed"));
            mComboPathPolicy.Items.Add(Resource.GetString("DatastoresAndVolumes.Util.RoundRobin"));
            // The current policy key is turned into one of the three fixed labels, or null if it
            // is none of the short keys.
            activePolicy = GetPathSelectionPolicyLabel(mLu.Policy.Policy);
         }
         if (activePolicy != null) {
            mComboPathPolicy.SelectedItem = activePolicy;
         } else if (mLu.Policy.Policy.Length > 0) {
            // We might have a policy it wasn't able to recognize.
            mComboPathPolicy.Items.Add(mLu.Policy.Policy);
            mComboPathPolicy.SelectedItem = mLu.Policy.Policy;
         }
         // Setting SelectedItem above raised SelectedIndexChanged and enabled the button;
         // disabling it here leaves it enabled only after the user picks an entry.
         mChangePSPButton.Enabled = false;

         UpdateLoadingStatus();
      }

      /// <summary>
      /// Shows the array type policy of the unit, turning its key into the server label when one is
      /// available.
      /// </summary>
      private void OnQueryStorageArrayTypePolicyOptions(MethodInvocation mi) {
         mLoadingSATP = false;

         // If there was an exception, show it and cancel the operation.
         if (mi.Error != null) {
            Dialogs.ShowException(mi.Error);
            if (!IsDisposed) {
               UpdateLoadingStatus();
            }
            return;
         }

         if (IsDisposed || mLu == null) {
            return;
         }

         StorageArrayTypePolicyOptionArray satps = 
             mi.ReturnValue as StorageArrayTypePolicyOptionArray;
         // Defaults to the raw key, which stays on screen when the reply is null, has no matching
         // key, or the matching option has an empty label.
         string storageArrayTypeText = mLu.StorageArrayTypePolicy.Policy;

         if (satps != null) { 
            foreach (StorageArrayTypePolicyOption satp in satps) {
               if (satp.Policy.Key == storageArrayTypeText) {
                  if (satp.Policy.Label != null && satp.Policy.Label.Length > 0) 
                  {
                     storageArrayTypeText = satp.Policy.Label;
                     break;
                  }
               }
            }
        }

         mTextStorageArrayType.Text = storageArrayTypeText;
         UpdateLoadingStatus();
      }

      /// <summary>
      /// Rebuilds one row per path of mPstDevice with runtime name, adapter, target, LUN, state and
      /// preferred mark, and rebuilds mHashPathState alongside. With no topology device the list
      /// stays empty.
      /// </summary>
      private void UpdatePaths(int pathSelected) {
         try {
            mLoadingPaths = true;

            // clear the existing paths in the list view, with avoidance of unintended invocation of SelectedIndexChanged event
            mListPaths.RemoveItems(false);
            mHashPathState.Clear();

            int numActiveEntries = 0;
            int numStandbyEntries = 0;

            if (mPstDevice != null) {
               foreach (PlugStoreTopology.Path path in mPstDevice.Path) {
                  MultipathStateInfo.Path mpPath = Util.FindMultiPath(mMultipathStateInfo, path.Name);

                  ListViewItem listItem = null;
                  string runtimeName = Util.GetRuntimeName(path);
                  if (runtimeName != null)
                  {
                     // A path without a runtime name still gets a row, with an empty first column.
                     listItem = mListPaths.AddItem(runtimeName, 0);
                  }
                  else
                  {
                     listItem = mListPaths.AddItem("", 0);
                  }

                  string adapter = "";
                  string target = "";
                  TargetTransport transport = null;
                  if (path.Target != null) {
                     transport = path.Target.Transport;
                  }
                  // Adapter and target text come from Util; a path with no target passes a null
                  // transport.
                  Util.GetPathAdapterTargetInfo(path.Adapter.Adapter_, transport, out adapter, out target);
                  mListPaths.AddSubItem(listItem, adapter, 0);
                  mListPaths.AddSubItem(listItem, target, 0);

                  //Add LUN
                  mListPaths.AddSubItem(listItem, path.LunNumber.Value.ToString(CultureInfo.CurrentCulture), 0);


                  // Add the path state subitem
                  string pathState = "";
                  int imageId = 0;
                  // State text comes from MultipathStateInfo when it has the path, otherwise from
                  // the logical unit's own path entry; with neither, the state is an empty string.
                  string psaPathState = "";
                  MultipathInfo.Path psaMPPath = Util.FindNMPMultiPath(mLu, path.Name);

                  //Get the PSP Path State from the MPState
                  if (mpPath != null) {
                     psaPathState = mpPath.PathState; 
                  } else if (psaMPPath != null) { 
                     //Get the PSP Path State from the NMP device state
                     psaPathState = psaMPPath.PathState; 
                  }
                  
                  // Get the UI information based on the path state
                  Util.GetPathStateWidgets(psaPathState, psaMPPath, out imageId, out pathState);
                  
                  // count the active paths
                  if (CheckPathState(psaPathState, MultipathInfo.PathState.active)) {
                    numActiveEntries++;
                  } else if (CheckPathState(psaPathState, MultipathInfo.PathState.standby)) {
                    numStandbyEntries++;
                  }

                  mListPaths.AddSubItem(listItem, pathState, imageId);

                  // Put in the preferred mark if enabled
                  if (mLu != null &&
                      mLu.Policy is MultipathInfo.FixedLogicalUnitPolicy &&
                      mLu.Policy.Policy == FIXED_PATH &&
                      path.Name == ((MultipathInfo.FixedLogicalUnitPolicy)mLu.Policy).Prefer) {
                     mListPaths.AddSubItem(listItem, "*", 0);
                  } else {
                     mListPaths.AddSubItem(listItem, " ", 0);
                  }

                  // The tag carries the path so GetItemPath can recover it from a row later.
                  ItemInfo itemTag = new ItemInfo(path);

                  mListPaths.SetItemTag(listItem, itemTag);
                  mListPaths.Items.Add(listItem);

                  //cache the mpState path
                  if (mpPath != null) {
                     mHashPathState.Add(path, mpPath);
                  } else if (psaMPPath != null) {
                     mHashPathState.Add(path, psaMPPath);
                  }
               }
            }
            
            // The saved index is applied to the rebuilt list; if it is out of range nothing is
            // selected. If paths were added or removed, the same index can point at a different
            // path.
            if (pathSelected != -1 && pathSelected < mListPaths.Items.Count) {
               mListPaths.SelectItem(mListPaths.GetItemTag(mListPaths.Items[pathSelected]));
            }

            mActive = numActiveEntries + numStandbyEntries;
         } catch(Exception e) {
            Dialogs.ShowException(e);
         } finally {
            // Runs even after an exception, so a failed rebuild cannot leave the path flag set and
            // the UI disabled.
            mLoadingPaths = false;

            UpdateLoadingStatus();
         }
      }


      /// <summary>
      /// Returns true if any updates are still loading.
      /// </summary>
      /// <returns>True if still loading, false if complete.</returns>
      private bool IsLoading() {
         // True while any of the three work items is still running.
         return (mLoadingPaths || mLoadingPSP || mLoadingSATP);
      }

      /// <summary>
      /// Disable UI to show data is still loading.
      /// Or re-enable UI when it is done.
      /// </summary>
      /// <param name="loading"></param>
      private void SetLoadingStatus(bool loading) {
         // Besides the cursor and the list state, this re-renders the details pane for the current
         // selection, which covers selection changes ignored while the list was loading.
         Cursor = (loading) ? Cursors.WaitCursor : Cursors.Default;

         mListPaths.Loading = loading;
         mListPaths.Refresh();

         // update the path details box based on the selection
         if (mListPaths.SelectedItems.Count > 0) {
            mPathDetails.Render(GetItemPath(mListPaths.SelectedItems[0]));
         }

         // The policy group is disabled while loading and enabled when loading ends.
         mPolicyGroupBox.Enabled = !loading;
      }

      /// <summary>
      /// Called at the end of each work item; the one that finishes last is the one that re-enables
      /// the UI.
      /// </summary>
      private void UpdateLoadingStatus() {
         if (IsLoading()) {
            return;
         }

         SetLoadingStatus(false);
      }

      /// <summary>
      /// Compares against the current key fields, so once the short keys are in use the long keys
      /// no longer match. Returns null for any other key.
      /// </summary>
      private string GetPathSelectionPolicyLabel(string key) {
         if (key == FIXED_PATH) {
            return Resource.GetString("DatastoresAndVolumes.Util.Fixed");
         } else if (key == MOST_RECENTLY_USED_PATH) {
            return Resource.GetString("DatastoresAndVolumes.Util.MostRecentlyUsed");
         } else if (key == ROUND_ROBIN) {
            return Resource.GetString("DatastoresAndVolumes.Util.RoundRobin");
         } else if (key == UNKNOWN) {
            return Resource.GetString("DatastoresAndVolumes.Util.Unknown");
         } else {
            return null;
         }
      }

      /// <summary>
      /// Returns the path stored by UpdatePaths in the row's tag, or null when the row has no tag.
      /// </summary>
      private PlugStoreTopology.Path GetItemPath(ListViewItem item) {
         PlugStoreTopology.Path path = null;
         ItemInfo itemInfo = (ItemInfo)mListPaths.GetItemTag(item);
         if (itemInfo != null)
         {
            path = (PlugStoreTopology.Path)itemInfo.Tag;
         }
         return path;
      }

      /// <summary>
      /// Null when the row has no path, which is then passed on as the path name.
      /// </summary>
      private String GetItemPathName(ListViewItem item) {
         PlugStoreTopology.Path path = GetItemPath(item);
         if (path != null) {
            return path.Name;
         }

         return null;
      }


      /// <summary>
      /// Compares a state string from the host with the name the server uses for the enum value.
      /// </summary>
      private bool CheckPathState(string state, MultipathInfo.PathState stateToCheck) {
         return state == TypeOps.ServerGivenEnumName(stateToCheck);
      }

      protected override void Dispose(bool disposing) {
         // Detaches the Updates callback registered in CreateFilter before the controls are
         // disposed.
         mStorageSystem.Service.UpdatesManager.RemoveAssociatedFilters(Updates);

         if (disposing && components != null) {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMultipathing));
         this.mPolicyGroupBox = new System.Windows.Forms.GroupBox();
         this.mChangePSPButton = new System.Windows.Forms.Button();
         this.mComboPathPolicy = new System.Windows.Forms.ComboBox();
         this.mTextStorageArrayType = new System.Windows.Forms.Label();
         this.mLabelStorageArrayType = new System.Windows.Forms.Label();
         this.mLabelPathSelection = new System.Windows.Forms.Label();
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this.mPathDetails = new VpxClient.HostConfig.DatastoresAndVolumes.PathDetails();
         this.mRefreshButton = new System.Windows.Forms.Button();
         this.mListPaths = new EvteTo.CustomControls.ListViewEx();
         this.mRuntimeName = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mAdapterColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mTargetColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mLUNColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStatusColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mPreferredColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mContextMenu = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
         this.mEnable = new EvteTo.CustomControls.ToolStripMenuItemEx();
         this.mDisable = new EvteTo.CustomControls.ToolStripMenuItemEx();
         this.mPreferred = new EvteTo.CustomControls.ToolStripMenuItemEx();
         this.mCopyPath = new System.Windows.Forms.ToolStripMenuItem();
         this.mPolicyGroupBox.SuspendLayout();
         this.groupBox2.SuspendLayout();
         this.mContextMenu.SuspendLayout();
         this.SuspendLayout();
         // 
         // mPolicyGroupBox
         // 
         resources.ApplyResources(this.mPolicyGroupBox, "mPolicyGroupBox");
         this.mPolicyGroupBox.Controls.Add(this.mChangePSPButton);
         this.mPolicyGroupBox.Controls.Add(this.mComboPathPolicy);
         this.mPolicyGroupBox.Controls.Add(this.mTextStorageArrayType);
         this.mPolicyGroupBox.Controls.Add(this.mLabelStorageArrayType);
         this.mPolicyGroupBox.Controls.Add(this.mLabelPathSelection);
         this.mPolicyGroupBox.Name = "mPolicyGroupBox";
         this.mPolicyGroupBox.TabStop = false;
         // 
         // mChangePSPButton
         // 
         resources.ApplyResources(this.mChangePSPButton, "mChangePSPButton");
         this.mChangePSPButton.Name = "mChangePSPButton";
         this.mChangePSPButton.UseVisualStyleBackColor = true;
         this.mChangePSPButton.Click += new System.EventHandler(this.ChangePSPButton_Click);
         // 
         // mComboPathPolicy
         // 
         resources.ApplyResources(this.mComboPathPolicy, "mComboPathPolicy");
         this.mComboPathPolicy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mComboPathPolicy.FormattingEnabled = true;
         this.mComboPathPolicy.Name = "mComboPathPolicy";
         // 
         // mTextStorageArrayType
         // 
         resources.ApplyResources(this.mTextStorageArrayType, "mTextStorageArrayType");
         this.mTextStorageArrayType.Name = "mTextStorageArrayType";
         // 
         // mLabelStorageArrayType
         // 
         resources.ApplyResources(this.mLabelStorageArrayType, "mLabelStorageArrayType");
         this.mLabelStorageArrayType.Name = "mLabelStorageArrayType";
         // 
         // mLabelPathSelection
         // 
         resources.ApplyResources(this.mLabelPathSelection, "mLabelPathSelection");
         this.mLabelPathSelection.Name = "mLabelPathSelection";
         // 
         // groupBox2
         // 
         resources.ApplyResources(this.groupBox2, "groupBox2");
         this.groupBox2.Controls.Add(this.mPathDetails);
         this.groupBox2.Controls.Add(this.mRefreshButton);
         this.groupBox2.Controls.Add(this.mListPaths);
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.TabStop = false;
         // 
         // mPathDetails
         // 
         resources.ApplyResources(this.mPathDetails, "mPathDetails");
         this.mPathDetails.BackColor = System.Drawing.Color.White;
         this.mPathDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.mPathDetails.Name = "mPathDetails";
         // 
         // mRefreshButton
         // 
         resources.ApplyResources(this.mRefreshButton, "mRefreshButton");
         this.mRefreshButton.Name = "mRefreshButton";
         this.mRefreshButton.UseVisualStyleBackColor = true;
         this.mRefreshButton.Click += new System.EventHandler(this.mRefreshButton_Click);
         // 
         // mListPaths
         // 
         this.mListPaths.AllowColumnReorder = true;
         this.mListPaths.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mListPaths, "mListPaths");
         this.mListPaths.AntiAliasedText = false;
         this.mListPaths.ApplyMultiSelectionChanges = false;
         this.mListPaths.AutoResizeVertical = false;
         this.mListPaths.AutoSizeColumn = false;
         this.mListPaths.AutoSizeLastCol = false;
         this.mListPaths.BackColor = System.Drawing.Color.White;
         this.mListPaths.CacheFilteredItems = false;
         this.mListPaths.CanSelectColumn = true;
         this.mListPaths.CanSelectSubItem = true;
         this.mListPaths.CanShowHeaderContextMenu = true;
         this.mListPaths.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListPaths.CenterDraw = true;
         this.mListPaths.ChangeSelectionOnRightClick = true;
         this.mListPaths.CollapseExpandColumn = null;
         this.mListPaths.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mRuntimeName,
            this.mAdapterColumn,
            this.mTargetColumn,
            this.mLUNColumn,
            this.mStatusColumn,
            this.mPreferredColumn});
         this.mListPaths.ColumnsEx.Add(this.mRuntimeName);
         this.mListPaths.ColumnsEx.Add(this.mAdapterColumn);
         this.mListPaths.ColumnsEx.Add(this.mTargetColumn);
         this.mListPaths.ColumnsEx.Add(this.mLUNColumn);
         this.mListPaths.ColumnsEx.Add(this.mStatusColumn);
         this.mListPaths.ColumnsEx.Add(this.mPreferredColumn);
         this.mListPaths.ComboBoxAutoSuggest = false;
         this.mListPaths.ContextMenuStrip = this.mContextMenu;
         this.mListPaths.DefaultFilterColumns = null;
         this.mListPaths.DefaultImageColumn = 0;
         this.mListPaths.DefaultImageColumnIndex = -1;
         this.mListPaths.DefaultInlineEditColumnIndex = -1;
         this.mListPaths.DefaultShowFiltering = false;
         this.mListPaths.DesignProp = true;
         this.mListPaths.DisplayMessage = "";
         this.mListPaths.DoubleBuffer = true;
         this.mListPaths.DrawGrid = false;
         this.mListPaths.EnableClipboardCopying = true;
         this.mListPaths.EnableContextMenu = true;
         this.mListPaths.EnableDelete = false;
         this.mListPaths.EnableDrag = true;
         this.mListPaths.EnableRename = true;
         this.mListPaths.EnableSetRedraw = true;
         this.mListPaths.EnableShowInView = false;
         this.mListPaths.EnableShowInViewColor = false;
         this.mListPaths.EnableSubitemSelection = false;
         this.mListPaths.EndDrag = false;
         this.mListPaths.EndTrack = false;
         this.mListPaths.EscapeEdit = false;
         this.mListPaths.FullRowSelect = true;
         this.mListPaths.HasEmbeddedControls = false;
         this.mListPaths.HasFilterControl = false;
         this.mListPaths.HeaderColumnsWidthProp = "";
         this.mListPaths.HeaderControlHeight = 17;
         this.mListPaths.HeaderControlIntegral = 1;
         this.mListPaths.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.DrawHeaderColumn;
         this.mListPaths.InitialExpandState = true;
         this.mListPaths.InsertItems = false;
         this.mListPaths.IntegralHeight = false;
         this.mListPaths.ItemHeight = 17;
         this.mListPaths.Loading = false;
         this.mListPaths.MatrixView = false;
         this.mListPaths.MaxLengthInlineEditing = 80;
         this.mListPaths.MultiSelect = false;
         this.mListPaths.Name = "mListPaths";
         this.mListPaths.PropagateCheckboxStates = true;
         this.mListPaths.RemoveSelectionOnClick = true;
         this.mListPaths.RemovingItems = false;
         this.mListPaths.SavePropWhenDestroyed = false;
         this.mListPaths.SavePropWhenModified = true;
         this.mListPaths.ShowLines = false;
         this.mListPaths.SortedColumnProp = "";
         this.mListPaths.SubitemSelectionIndex = -1;
         this.mListPaths.TopLevelContextMenu = true;
         this.mListPaths.UseCompatibleStateImageBehavior = false;
         this.mListPaths.UseDefaultLinkColor = true;
         this.mListPaths.UseHeaderFont = true;
         this.mListPaths.UseInitialExpandState = true;
         this.mListPaths.View = System.Windows.Forms.View.Details;
         this.mListPaths.SelectedIndexChanged += new System.EventHandler(this.mListPaths_SelectedIndexChanged);
         // 
         // mRuntimeName
         // 
         this.mRuntimeName.AllowDuplicateText = true;
         this.mRuntimeName.AntiAliasedText = false;
         this.mRuntimeName.CanCollapseExpand = false;
         this.mRuntimeName.CanDisposeFont = true;
         this.mRuntimeName.CanDrag = true;
         this.mRuntimeName.CanEdit = false;
         this.mRuntimeName.CanEditMultiSelect = false;
         this.mRuntimeName.CanResize = true;
         this.mRuntimeName.CanShowHide = true;
         this.mRuntimeName.CanSort = true;
         this.mRuntimeName.CheckBoxImage = null;
         this.mRuntimeName.CheckBoxImageCount = 5;
         this.mRuntimeName.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Invisible;
         this.mRuntimeName.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mRuntimeName.CollapseExpandImage = null;
         this.mRuntimeName.CollapseExpandImageCount = 2;
         this.mRuntimeName.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mRuntimeName.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.DrawHeaderColumn;
         this.mRuntimeName.ColumnImage = null;
         this.mRuntimeName.ColumnImageCount = 1;
         this.mRuntimeName.ColumnImageCountEx = 1;
         this.mRuntimeName.ColumnImageEx = null;
         this.mRuntimeName.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
         this.mRuntimeName.Custom = false;
         this.mRuntimeName.Disabled = false;
         this.mRuntimeName.HasCheckBox = false;
         this.mRuntimeName.HasMultiLineText = false;
         this.mRuntimeName.HasRadioButton = false;
         this.mRuntimeName.HdrColumnImageCount = 1;
         this.mRuntimeName.HdrImageIndex = 0;
         this.mRuntimeName.HeaderImage = null;
         this.mRuntimeName.Hidden = false;
         this.mRuntimeName.ImageOffset = 4;
         this.mRuntimeName.IntegralHeight = false;
         this.mRuntimeName.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mRuntimeName.LinkColor = System.Drawing.Color.Blue;
         this.mRuntimeName.LinkLabel = false;
         this.mRuntimeName.RadioButtonImage = null;
         this.mRuntimeName.RadioButtonImageCount = 4;
         this.mRuntimeName.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mRuntimeName.Selected = false;
         this.mRuntimeName.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mRuntimeName.TagEx = null;
         resources.ApplyResources(this.mRuntimeName, "mRuntimeName");
         this.mRuntimeName.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mRuntimeName.TextEx = "";
         this.mRuntimeName.TextWrap = false;
         this.mRuntimeName.ToolTip = null;
         this.mRuntimeName.TransparentColor = System.Drawing.Color.Empty;
         this.mRuntimeName.ValidateValue = false;
         this.mRuntimeName.WidthEx = 110;
         // 
         // mAdapterColumn
         // 
         this.mAdapterColumn.AllowDuplicateText = true;
         this.mAdapterColumn.AntiAliasedText = false;
         this.mAdapterColumn.CanCollapseExpand = false;
         this.mAdapterColumn.CanDisposeFont = true;
         this.mAdapterColumn.CanDrag = true;
         this.mAdapterColumn.CanEdit = false;
         this.mAdapterColumn.CanEditMultiSelect = false;
         this.mAdapterColumn.CanResize = true;
         this.mAdapterColumn.CanShowHide = true;
         this.mAdapterColumn.CanSort = true;
         this.mAdapterColumn.CheckBoxImage = null;
         this.mAdapterColumn.CheckBoxImageCount = 5;
         this.mAdapterColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Invisible;
         this.mAdapterColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mAdapterColumn.CollapseExpandImage = null;
         this.mAdapterColumn.CollapseExpandImageCount = 2;
         this.mAdapterColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mAdapterColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.DrawHeaderColumn;
         this.mAdapterColumn.ColumnImage = null;
         this.mAdapterColumn.ColumnImageCount = 1;
         this.mAdapterColumn.ColumnImageCountEx = 1;
         this.mAdapterColumn.ColumnImageEx = null;
         this.mAdapterColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
         this.mAdapterColumn.Custom = false;
         this.mAdapterColumn.Disabled = false;
         this.mAdapterColumn.HasCheckBox = false;
         this.mAdapterColumn.HasMultiLineText = false;
         this.mAdapterColumn.HasRadioButton = false;
         this.mAdapterColumn.HdrColumnImageCount = 1;
         this.mAdapterColumn.HdrImageIndex = 0;
         this.mAdapterColumn.HeaderImage = null;
         this.mAdapterColumn.Hidden = true;
         this.mAdapterColumn.ImageOffset = 4;
         this.mAdapterColumn.IntegralHeight = false;
         this.mAdapterColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mAdapterColumn.LinkColor = System.Drawing.Color.Blue;
         this.mAdapterColumn.LinkLabel = false;
         this.mAdapterColumn.RadioButtonImage = null;
         this.mAdapterColumn.RadioButtonImageCount = 4;
         this.mAdapterColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mAdapterColumn.Selected = false;
         this.mAdapterColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mAdapterColumn.TagEx = null;
         resources.ApplyResources(this.mAdapterColumn, "mAdapterColumn");
         this.mAdapterColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mAdapterColumn.TextEx = "";
         this.mAdapterColumn.TextWrap = false;
         this.mAdapterColumn.ToolTip = null;
         this.mAdapterColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mAdapterColumn.ValidateValue = false;
         this.mAdapterColumn.WidthEx = 270;
         // 
         // mTargetColumn
         // 
         this.mTargetColumn.AllowDuplicateText = true;
         this.mTargetColumn.AntiAliasedText = false;
         this.mTargetColumn.CanCollapseExpand = false;
         this.mTargetColumn.CanDisposeFont = true;
         this.mTargetColumn.CanDrag = true;
         this.mTargetColumn.CanEdit = false;
         this.mTargetColumn.CanEditMultiSelect = false;
         this.mTargetColumn.CanResize = true;
         this.mTargetColumn.CanShowHide = true;
         this.mTargetColumn.CanSort = true;
         this.mTargetColumn.CheckBoxImage = null;
         this.mTargetColumn.CheckBoxImageCount = 5;
         this.mTargetColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Invisible;
         this.mTargetColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mTargetColumn.CollapseExpandImage = null;
         this.mTargetColumn.CollapseExpandImageCount = 2;
         this.mTargetColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mTargetColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.DrawHeaderColumn;
         this.mTargetColumn.ColumnImage = null;
         this.mTargetColumn.ColumnImageCount = 1;
         this.mTargetColumn.ColumnImageCountEx = 1;
         this.mTargetColumn.ColumnImageEx = null;
         this.mTargetColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
         this.mTargetColumn.Custom = false;
         this.mTargetColumn.Disabled = false;
         this.mTargetColumn.HasCheckBox = false;
         this.mTargetColumn.HasMultiLineText = false;
         this.mTargetColumn.HasRadioButton = false;
         this.mTargetColumn.HdrColumnImageCount = 1;
         this.mTargetColumn.HdrImageIndex = 0;
         this.mTargetColumn.HeaderImage = null;
         this.mTargetColumn.Hidden = false;
         this.mTargetColumn.ImageOffset = 4;
         this.mTargetColumn.IntegralHeight = false;
         this.mTargetColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mTargetColumn.LinkColor = System.Drawing.Color.Blue;
         this.mTargetColumn.LinkLabel = false;
         this.mTargetColumn.RadioButtonImage = null;
         this.mTargetColumn.RadioButtonImageCount = 4;
         this.mTargetColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mTargetColumn.Selected = false;
         this.mTargetColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mTargetColumn.TagEx = null;
         resources.ApplyResources(this.mTargetColumn, "mTargetColumn");
         this.mTargetColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mTargetColumn.TextEx = "";
         this.mTargetColumn.TextWrap = false;
         this.mTargetColumn.ToolTip = null;
         this.mTargetColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mTargetColumn.ValidateValue = false;
         this.mTargetColumn.WidthEx = 300;
         // 
         // mLUNColumn
         // 
         this.mLUNColumn.AllowDuplicateText = true;
         this.mLUNColumn.AntiAliasedText = false;
         this.mLUNColumn.CanCollapseExpand = false;
         this.mLUNColumn.CanDisposeFont = true;
         this.mLUNColumn.CanDrag = true;
         this.mLUNColumn.CanEdit = false;
         this.mLUNColumn.CanEditMultiSelect = false;
         this.mLUNColumn.CanResize = true;
         this.mLUNColumn.CanShowHide = true;
         this.mLUNColumn.CanSort = true;
         this.mLUNColumn.CheckBoxImage = null;
         this.mLUNColumn.CheckBoxImageCount = 5;
         this.mLUNColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Invisible;
         this.mLUNColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mLUNColumn.CollapseExpandImage = null;
         this.mLUNColumn.CollapseExpandImageCount = 2;
         this.mLUNColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mLUNColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.DrawHeaderColumn;
         this.mLUNColumn.ColumnImage = null;
         this.mLUNColumn.ColumnImageCount = 1;
         this.mLUNColumn.ColumnImageCountEx = 1;
         this.mLUNColumn.ColumnImageEx = null;
         this.mLUNColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.RightAlignText;
         this.mLUNColumn.Custom = false;
         this.mLUNColumn.Disabled = false;
         this.mLUNColumn.HasCheckBox = false;
         this.mLUNColumn.HasMultiLineText = false;
         this.mLUNColumn.HasRadioButton = false;
         this.mLUNColumn.HdrColumnImageCount = 1;
         this.mLUNColumn.HdrImageIndex = 0;
         this.mLUNColumn.HeaderImage = null;
         this.mLUNColumn.Hidden = false;
         this.mLUNColumn.ImageOffset = 4;
         this.mLUNColumn.IntegralHeight = false;
         this.mLUNColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mLUNColumn.LinkColor = System.Drawing.Color.Blue;
         this.mLUNColumn.LinkLabel = false;
         this.mLUNColumn.RadioButtonImage = null;
         this.mLUNColumn.RadioButtonImageCount = 6;
         this.mLUNColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mLUNColumn.Selected = false;
         this.mLUNColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mLUNColumn.TagEx = null;
         resources.ApplyResources(this.mLUNColumn, "mLUNColumn");
         this.mLUNColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mLUNColumn.TextEx = "";
         this.mLUNColumn.TextWrap = false;
         this.mLUNColumn.ToolTip = null;
         this.mLUNColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mLUNColumn.ValidateValue = false;
         this.mLUNColumn.WidthEx = 60;
         // 
         // mStatusColumn
         // 
         this.mStatusColumn.AllowDuplicateText = true;
         this.mStatusColumn.AntiAliasedText = false;
         this.mStatusColumn.CanCollapseExpand = false;
         this.mStatusColumn.CanDisposeFont = true;
         this.mStatusColumn.CanDrag = true;
         this.mStatusColumn.CanEdit = false;
         this.mStatusColumn.CanEditMultiSelect = false;
         this.mStatusColumn.CanResize = true;
         this.mStatusColumn.CanShowHide = true;
         this.mStatusColumn.CanSort = true;
         this.mStatusColumn.CheckBoxImage = null;
         this.mStatusColumn.CheckBoxImageCount = 5;
         this.mStatusColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Invisible;
         this.mStatusColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStatusColumn.CollapseExpandImage = null;
         this.mStatusColumn.CollapseExpandImageCount = 2;
         this.mStatusColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStatusColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.DrawHeaderColumn;
         this.mStatusColumn.ColumnImage = null;
         this.mStatusColumn.ColumnImageCount = 1;
         this.mStatusColumn.ColumnImageCountEx = 1;
         this.mStatusColumn.ColumnImageEx = null;
         this.mStatusColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
         this.mStatusColumn.Custom = false;
         this.mStatusColumn.Disabled = false;
         this.mStatusColumn.HasCheckBox = false;
         this.mStatusColumn.HasMultiLineText = false;
         this.mStatusColumn.HasRadioButton = false;
         this.mStatusColumn.HdrColumnImageCount = 1;
         this.mStatusColumn.HdrImageIndex = 0;
         this.mStatusColumn.HeaderImage = null;
         this.mStatusColumn.Hidden = false;
         this.mStatusColumn.ImageOffset = 4;
         this.mStatusColumn.IntegralHeight = false;
         this.mStatusColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStatusColumn.LinkColor = System.Drawing.Color.Blue;
         this.mStatusColumn.LinkLabel = false;
         this.mStatusColumn.RadioButtonImage = null;
         this.mStatusColumn.RadioButtonImageCount = 4;
         this.mStatusColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStatusColumn.Selected = false;
         this.mStatusColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStatusColumn.TagEx = null;
         resources.ApplyResources(this.mStatusColumn, "mStatusColumn");
         this.mStatusColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mStatusColumn.TextEx = "";
         this.mStatusColumn.TextWrap = false;
         this.mStatusColumn.ToolTip = null;
         this.mStatusColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mStatusColumn.ValidateValue = false;
         this.mStatusColumn.WidthEx = 100;
         // 
         // mPreferredColumn
         // 
         this.mPreferredColumn.AllowDuplicateText = true;
         this.mPreferredColumn.AntiAliasedText = false;
         this.mPreferredColumn.CanCollapseExpand = false;
         this.mPreferredColumn.CanDisposeFont = true;
         this.mPreferredColumn.CanDrag = true;
         this.mPreferredColumn.CanEdit = false;
         this.mPreferredColumn.CanEditMultiSelect = false;
         this.mPreferredColumn.CanResize = true;
         this.mPreferredColumn.CanShowHide = true;
         this.mPreferredColumn.CanSort = true;
         this.mPreferredColumn.CheckBoxImage = null;
         this.mPreferredColumn.CheckBoxImageCount = 5;
         this.mPreferredColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Invisible;
         this.mPreferredColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mPreferredColumn.CollapseExpandImage = null;
         this.mPreferredColumn.CollapseExpandImageCount = 2;
         this.mPreferredColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mPreferredColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.DrawHeaderColumn;
         this.mPreferredColumn.ColumnImage = null;
         this.mPreferredColumn.ColumnImageCount = 1;
         this.mPreferredColumn.ColumnImageCountEx = 1;
         this.mPreferredColumn.ColumnImageEx = null;
         this.mPreferredColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
         this.mPreferredColumn.Custom = false;
         this.mPreferredColumn.Disabled = false;
         this.mPreferredColumn.HasCheckBox = false;
         this.mPreferredColumn.HasMultiLineText = false;
         this.mPreferredColumn.HasRadioButton = false;
         this.mPreferredColumn.HdrColumnImageCount = 1;
         this.mPreferredColumn.HdrImageIndex = 0;
         this.mPreferredColumn.HeaderImage = null;
         this.mPreferredColumn.Hidden = false;
         this.mPreferredColumn.ImageOffset = 4;
         this.mPreferredColumn.IntegralHeight = false;
         this.mPreferredColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mPreferredColumn.LinkColor = System.Drawing.Color.Blue;
         this.mPreferredColumn.LinkLabel = false;
         this.mPreferredColumn.RadioButtonImage = null;
         this.mPreferredColumn.RadioButtonImageCount = 4;
         this.mPreferredColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mPreferredColumn.Selected = false;
         this.mPreferredColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mPreferredColumn.TagEx = null;
         resources.ApplyResources(this.mPreferredColumn, "mPreferredColumn");
         this.mPreferredColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mPreferredColumn.TextEx = "";
         this.mPreferredColumn.TextWrap = false;
         this.mPreferredColumn.ToolTip = null;
         this.mPreferredColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mPreferredColumn.ValidateValue = false;
         this.mPreferredColumn.WidthEx = 70;
         // 
         // mContextMenu
         // 
         this.mContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mEnable,
            this.mDisable,
            this.mPreferred,
            this.mCopyPath});
         this.mContextMenu.Name = "mContextMenu";
         resources.ApplyResources(this.mContextMenu, "mContextMenu");
         // 
         // mEnable
         // 
         this.mEnable.Id = -1;
         this.mEnable.Name = "mEnable";
         this.mEnable.Padding = new System.Windows.Forms.Padding(0);
         resources.ApplyResources(this.mEnable, "mEnable");
         this.mEnable.Click += new System.EventHandler(this.mEnable_Click);
         // 
         // mDisable
         // 
         this.mDisable.Id = -1;
         this.mDisable.Name = "mDisable";
         this.mDisable.Padding = new System.Windows.Forms.Padding(0);
         resources.ApplyResources(this.mDisable, "mDisable");
         this.mDisable.Click += new System.EventHandler(this.mDisable_Click);
         // 
         // mPreferred
         // 
         this.mPreferred.CheckOnClick = true;
         this.mPreferred.Id = -1;
         this.mPreferred.Name = "mPreferred";
         this.mPreferred.Padding = new System.Windows.Forms.Padding(0);
         resources.ApplyResources(this.mPreferred, "mPreferred");
         this.mPreferred.Click += new System.EventHandler(this.mPreferred_Click);
         // 
         // mCopyPath
         // 
         this.mCopyPath.Name = "mCopyPath";
         resources.ApplyResources(this.mCopyPath, "mCopyPath");
         this.mCopyPath.Click += new System.EventHandler(this.mCopyPath_Click);
         // 
         // FormMultipathing
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.groupBox2);
         this.Controls.Add(this.mPolicyGroupBox);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
         this.Name = "FormMultipathing";
         this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
         this.Controls.SetChildIndex(this.mPolicyGroupBox, 0);
         this.Controls.SetChildIndex(this.groupBox2, 0);
         this.mPolicyGroupBox.ResumeLayout(false);
         this.groupBox2.ResumeLayout(false);
         this.mContextMenu.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// Apply the policy to the logical unit selected.
      /// </summary>
      private void ChangePSP() {
         // Converts the chosen combo text into a policy and sends it only if it differs from the
         // unit's current key.
         string selectedItemText = (string)mComboPathPolicy.SelectedItem;
         if (selectedItemText == null || selectedItemText.Length == 0) {
            return;
         }

         // Make a new LogicalUnitPolicy.
         try {
            MultipathInfo.LogicalUnitPolicy policy;

            // Handle the fixed policy case, populate the 
            // preferred path if it is fixed
            if (selectedItemText == Resource.GetString("DatastoresAndVolumes.Util.Fixed")) {
               // Choosing Fixed makes the first path of the logical unit the preferred path.
               policy = MultipathInfo.FixedLogicalUnitPolicy.NewInstance();
               ((MultipathInfo.FixedLogicalUnitPolicy)policy).Prefer = mLu.Path[0].Name;
            } else {
               policy = MultipathInfo.LogicalUnitPolicy.NewInstance();
            }

            // With host options the key comes from the option map; with none, Fixed and
            // MostRecentlyUsed map to their short keys and any other text becomes ROUND_ROBIN.
            if (mPathSelectionPolicies != null && mPathSelectionPolicies.Count > 0) {
               // If the list is filled then this host supports the new API
               // for PSPs and we need to use the full key.
               if (mPathSelectionPolicyMap.ContainsKey(selectedItemText)) {
                  policy.Policy = mPathSelectionPolicyMap[selectedItemText].Policy.Key;
               } else {
                  // We might have a policy it wasn't able to recognize.
                  policy.Policy = selectedItemText;
               }
            } else if (selectedItemText == Resource.GetString("DatastoresAndVolumes.Util.Fixed")) {
               // classic ESX host model
               policy.Policy = FIXED_PATH;
            } else if (selectedItemText == Resource.GetString("DatastoresAndVolumes.Util.MostRecentlyUsed")) {
               policy.Policy = MOST_RECENTLY_USED_PATH;
            } else {
               policy.Policy = ROUND_ROBIN;
            }

            // only set policy if different
            if (policy.Policy != mLu.Policy.Policy) {
               Cursor = Cursors.WaitCursor;
               // The result arrives in OnPathUpdated, which resets the cursor and traces and
               // shows errors. The list refreshes when the host's MultipathStateInfo or
               // StorageDeviceInfo changes through the filter in CreateFilter.
               mStorageSystem.SetMultipathLunPolicy(mLu.Id,
                                                    policy,
                                                    new MethodInvocationReturnHandler(OnPathUpdated));
            }
         } catch(Exception exception) {
            Dialogs.ShowException(exception);
         }
      }

      /// <summary>
      /// Builds the path context menu for the selected row; while loading or with no selection the
      /// menu is not shown.
      /// </summary>
      private void mListPaths_ShowingContextMenu(object sender, ContextMenuEventArgs e) {
         if (mListPaths.Loading || mListPaths.SelectedItems.Count == 0) {
            return;
         }

         String pathState = "";
         String pathName = "";
         PlugStoreTopology.Path path = GetItemPath(mListPaths.SelectedItems[0]);
         if (path != null) {
            pathName = path.Name;
         }

         // With no cache entry the state stays empty, which hides both Enable and Disable below.
         if (mHashPathState.Contains(path)) {
            Object mpState = mHashPathState[path];

            // MPStateInfoPath will have pathstates in a enabled or disabled state
            if (mpState is MultipathStateInfo.Path) {
               MultipathStateInfo.Path statePath = (MultipathStateInfo.Path)mHashPathState[path];
               pathState = statePath.PathState;
            } else {
               //The PSA mpState has all path states excluding disabled
               MultipathInfo.Path psaPath = (MultipathInfo.Path)mHashPathState[path];
               pathState = psaPath.PathState;
            }
         }

         // A disabled path offers only Enable, an active or standby path offers only Disable, and
         // any other state such as dead offers neither.
         if (CheckPathState(pathState, MultipathInfo.PathState.disabled)) {
            mEnable.Visible = true;
            mDisable.Visible = false;
            mEnable.Enabled = true;
         } else if (CheckPathState(pathState, MultipathInfo.PathState.active) ||
                    CheckPathState(pathState, MultipathInfo.PathState.standby)) {
            mDisable.Visible = true;
            mDisable.Enabled = true;
            mEnable.Visible = false;
         } else {
            mEnable.Visible = false;
            mDisable.Visible = false;
         }

         // preferred menu option only active if one path is selected and policy is fixed
         if (mListPaths.SelectedItems.Count == 1 && mLu != null && mLu.Policy.Policy == FIXED_PATH) {
            mPreferred.Enabled = true;
         } else {
            mPreferred.Enabled = false;
         }

         // set the preferred flag on the context menu if this is preferred path
         if (mLu != null && mLu.Policy is MultipathInfo.FixedLogicalUnitPolicy && ((MultipathInfo.FixedLogicalUnitPolicy)mLu.Policy).Prefer == pathName) {
            mPreferred.Checked = true;
         } else {
            mPreferred.Checked = false;
         }

         mCopyPath.Enabled = mListPaths.SelectedItems.Count == 1;

         // The menu is shown by hand at the mouse position because the list's own menu was
         // detached in the constructor.
         mContextMenu.Show(this, PointToClient(Control.MousePosition));
      }

      /// <summary>
      /// Event handler for enabling a path.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void mEnable_Click(object sender, EventArgs e) {
         // Enables the selected path; the list changes once the host reports the new path state
         // through the filter.
         if (mListPaths.SelectedItems.Count == 0) {
            return;
         }

         try {
            string pathName = GetItemPathName(mListPaths.SelectedItems[0]);
            Cursor = Cursors.WaitCursor;
            mStorageSystem.EnableMultipathPath(pathName, new MethodInvocationReturnHandler(OnPathUpdated));
         } catch(Exception exception) {
            Dialogs.ShowException(exception);
         }
      }

      /// <summary>
      /// Event handler for disabling a path.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void mDisable_Click(object sender, EventArgs e) {
         // Disables the selected path; the result is reported to OnPathUpdated and the list
         // follows the filter.
         if (mListPaths.SelectedItems.Count == 0) {
            return;
         }
         try {
            string pathName = GetItemPathName(mListPaths.SelectedItems[0]);
            mStorageSystem.DisableMultipathPath(pathName, new MethodInvocationReturnHandler(OnPathUpdated));
         } catch(Exception exception) {
            Dialogs.ShowException(exception);
         }
      }

      /// <summary>
      /// Event handler for setting a preferred path of path.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void mPreferred_Click(object sender, EventArgs e) {
         if (mListPaths.SelectedItems.Count == 0) {
            return;
         }
         
         try {
            if (mLu == null) {
               return;
            }
            string pathName = GetItemPathName(mListPaths.SelectedItems[0]);
            // The cast relies on the menu item being enabled only under the fixed key; an
            // InvalidCastException would be shown by the catch below.
            if (pathName != ((MultipathInfo.FixedLogicalUnitPolicy)mLu.Policy).Prefer) {
               ((MultipathInfo.FixedLogicalUnitPolicy)mLu.Policy).Prefer = pathName;
               Cursor = Cursors.WaitCursor;
               mStorageSystem.SetMultipathLunPolicy(mLu.Id, 
                                                    mLu.Policy, 
                                                    new MethodInvocationReturnHandler(OnPathUpdated));
            }
         } catch(Exception exception) {
            Dialogs.ShowException(exception);
         }
      }

      private void mRefreshButton_Click(object sender, EventArgs e) {
         // Refresh button was clicked, refresh datastores
         if (mStorageSystem == null)  {
            return;
         }
         // Disables the UI and clears the details during the host refresh; the refreshed data
         // itself reaches the list through the filter.
         SetLoadingStatus(true);
         mPathDetails.Render(null);
         mStorageSystem.Refresh(new MethodInvocationReturnHandler(OnStorageRefreshDone));
      }

      private void OnStorageRefreshDone(MethodInvocation mi)
      {
         // The error is shown before the disposal check, so it appears even if the dialog has
         // closed.
         if (mi.Error != null)
         {
            Dialogs.ShowException(mi.Error);
         }

         if (IsDisposed) {
            return;
         }
         SetLoadingStatus(false);
      }

      /// <summary>
      /// Shared completion for policy and path calls: logs and shows any error, and always restores
      /// the cursor.
      /// </summary>
      private void OnPathUpdated(MethodInvocation method) {
         if (method.Error != null) {
            Log.Trace(method.Error.Message);
            Dialogs.ShowException(method.Error);
         }
         Cursor = Cursors.Default;
      }

      private void mListPaths_SelectedIndexChanged(object sender, EventArgs e) {
         // ignore events when listview is loading new items
         if (mListPaths.Loading) {
            return;
         }

         if (mListPaths.SelectedItems.Count == 0)
         {
            mPathDetails.Render(null);
            return;
         }
         PlugStoreTopology.Path path = GetItemPath(mListPaths.SelectedItems[0]);
         mPathDetails.Render(path);
      }

      private void mCopyPath_Click(object sender, EventArgs e) {
         if (mListPaths.SelectedItems.Count == 0)
         {
            return;
         }

         PlugStoreTopology.Path path = GetItemPath(mListPaths.SelectedItems[0]);
         if (null != path) 
         {
            // Copies the path's full name, not the runtime name shown in the first column.
            Clipboard.SetText(path.Name);
         }
      }

      private void ChangePSPButton_Click(object sender, EventArgs e) {
         // Sends the policy selected in the combo.
         ChangePSP();
      }

      private void ComboPathPolicy_SelectedIndexChanged(object sender, EventArgs e) {
         // Any selection enables the button, even reselecting the current policy; ChangePSP then
         // sends nothing because the keys are equal.
         mChangePSPButton.Enabled = true;
      }
   }
}
