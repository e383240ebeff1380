/*
 * Shows a tree with one top node per server of a service group, each with child nodes for the
 * extensions marked for the solution manager. OnFirstVimContext subscribes to the group and passes
 * its current servers to OnServicesAddedOrRemoved. That method adds a node and a null map entry
 * for each server, then calls Populate. Populate starts one asynchronous extension query per
 * server and keeps the invocation in mInvocationMap. OnGetExtensionList maps each answer back to
 * its server, syncs the child nodes by extension key, clears the entry and raises AfterUpdate. A
 * NavigationRequest waits until a matching server has child nodes, then selects the node it names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using VirtualInfrastructure = global::QuabeVia;

namespace VpxClient.SolutionManager
{
   /// <summary>
   /// Each top node's Tag holds a VcData and each child's Tag holds a SolutionInfo; the methods
   /// below cast on that basis.
   /// </summary>
   public class SolutionTreeView : VpxClientCommon.ViewData
   {
      /// <summary>
      /// InitializeImageList must run after InitializeComponent, because InitializeComponent
      /// creates mImageList.
      /// </summary>
      public SolutionTreeView() {
         InitializeComponent();
         InitializeImageList();
         // The tree stands at the left of the view holding it, with its splitter beside it.
         Dock = System.Windows.Forms.DockStyle.Left;
         m_splitter = new System.Windows.Forms.Splitter();
         m_splitter.Dock = System.Windows.Forms.DockStyle.Left;
      }

      /// <summary>
      /// The splitter between the tree and the view beside it (placed by whoever holds both).
      /// </summary>
      public System.Windows.Forms.Splitter m_splitter;

      /// <summary>
      /// Positions in mImageList, in the order InitializeImageList adds the images: Vc is 0 and
      /// Solution is 1.
      /// </summary>
      private enum ImageIndex {
         Vc, Solution,
      }

      /// <summary>
      /// Setting the same instance again does nothing. Otherwise every top node is tried at once.
      /// If no matching server has child nodes yet, the request stays pending and PopulateVcNode
      /// retries it as each extension list arrives.
      /// </summary>
      public NavigationRequest NavigationRequest {
         set {
            if (mNavigationRequest == value) {
               return;
            }
            mNavigationRequest = value;
            TryHandleNavigationRequest();
         }         
      }

      public System.Windows.Forms.TreeView Tree {
         get { return mTreeView; }
      }

      /// <summary>
      /// Gives each server of the service group its node and extension query, and subscribes to
      /// the group so servers connected later get theirs.
      /// </summary>
      public override void OnFirstVimContext() {
         // The group can be null; then no server nodes are built and no queries start.
         VmomiSupport.MultiServiceGroup mServiceGroup =
            VmomiSupport.ServiceManager.MultiServiceGroupFor(mVimContext.Service);
         if (mServiceGroup != null) {
            mServiceGroup.ServiceAddRemoveListeners += OnServicesAddedOrRemoved;
            // The group tells of the servers that join it later; those in it already get their nodes now.
            OnServicesAddedOrRemoved(new VmomiSupport.ServiceAddRemoveEventArgs(mServiceGroup.ParticipatingServices, true));
         }
         base.OnFirstVimContext();
      }

      protected override void Dispose(bool disposing) {
         if (disposing) {
            if (components != null) {
               components.Dispose();
            }
            // If the service gets dissconnected before the probe
            // can be uninstalled, then one of the service instance references
            // will remain present in memory. In that case, unhook ourselves
            // from the multi service group
            if (mVimContext != null) {
               // Unsubscribes from the same group that OnFirstVimContext joined, found again from
               // the service.
               VmomiSupport.MultiServiceGroup mServiceGroup =
                  VmomiSupport.ServiceManager.MultiServiceGroupFor(mVimContext.Service);
               if (mServiceGroup != null)
                  mServiceGroup.ServiceAddRemoveListeners -= OnServicesAddedOrRemoved;
            }
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolutionTreeView));
         this.mImageList = new System.Windows.Forms.ImageList(this.components);
         this.mTreeView = new EvteTo.CustomControls.TreeViewEx();
         this.SuspendLayout();
         //
         // mImageList
         //
         resources.ApplyResources(this.mImageList, "mImageList");
         this.mImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
         this.mImageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("mImageList.ImageSize")));
         this.mImageList.TransparentColor = System.Drawing.Color.Aqua;         
         //
         // mTreeView
         //
         resources.ApplyResources(this.mTreeView, "mTreeView");
         this.mTreeView.AntiAliasedText = false;
         this.mTreeView.DisplayMessage = "";
         this.mTreeView.FireNodeAddedEvent = false;
         this.mTreeView.ImageList = this.mImageList;
         this.mTreeView.IsSelectionOnly = true;
         this.mTreeView.Name = "mTreeView";         
         this.mTreeView.PropagateUp = true;
         this.mTreeView.ShowLines = false;         
         this.mTreeView.TopLevelContextMenu = false;         
         //
         // SolutionTreeView
         //
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;         
         this.Controls.Add(this.mTreeView);
         this.Name = "SolutionTreeView";
         this.ResumeLayout(false);
      }

      /// <summary>
      /// A non-null map entry means a query is already pending for that service, so repeated calls
      /// start no second query. If starting the query throws, the error is logged and the entry
      /// stays null, so a later call tries again.
      /// </summary>
      public void Populate() {
         VcData data;
         VmomiSupport.Service service;
         Vmomi.ExtensionManager extensionManager;
         foreach (System.Windows.Forms.TreeNode node in mTreeView.Nodes) {
            VpxDebug.Assert(node.Tag is VcData, "Node tag type is not VcData");
            data = (VcData)node.Tag;
            service = data.Service;
            if (mInvocationMap[service] == null) {
               extensionManager = service.ServiceInstanceContent.ExtensionManager;
               try {
                  // OnGetExtensionList uses the returned invocation to tell which service
                  // answered.
                  mInvocationMap[service] =
                     extensionManager.GetExtensionList(OnGetExtensionList);
               } catch (System.Exception e) {
                  Log.Trace(e);
               }
            }
         }
      }

      /// <summary>
      /// Finds the service by comparing each stored invocation with the callback's argument. If
      /// none matches, it logs and returns without touching the map or raising AfterUpdate.
      /// </summary>
      private void OnGetExtensionList(VirtualInfrastructure.PropertyInvocation invocation) {
         VmomiSupport.Service service = null;

         foreach (VmomiSupport.Service key in mInvocationMap.Keys) {
            if (mInvocationMap[key] == invocation) {
               service = key;
               break;
            }
         }

         if (service == null) {
            Log.Trace("GetExtensionList mismatch");
            return;
         }

         // The finally block clears the entry and raises AfterUpdate even when the answer carries
         // an error, so a later Populate can query that server again.
         try {
            if (invocation.Error != null) {
               Log.Trace(invocation.Error);
               return;
            }

            Vmomi.ExtensionArray extensions =
               invocation.ReturnValue as Vmomi.ExtensionArray;
            VpxDebug.Assert(extensions != null);

            VcData data;
            System.Windows.Forms.TreeNode vcNode = FindVcNode(service, out data);
            // The list is rebuilt on each answer. For example, A (flag true), B (flag null) and
            // "health-ui" (flag false) give Solutions = [A], and HealthUiExtension is set to the
            // "health-ui" extension.
            data.Solutions.Clear();
            foreach (Vmomi.Extension extension in extensions) {
               // skip vSphere system solutions
               bool shownInSolutionManager = false;
               // The flag is nullable; a null value counts as false, so the extension is not
               // listed.
               if (extension.ShownInSolutionManager != null) {
                  shownInSolutionManager=  (bool)extension.ShownInSolutionManager;
               }
               if (shownInSolutionManager) {
                  data.Solutions.Add(new SolutionInfo(extension, service));
               }
               // Checked apart from the shown flag, so the health extension is recorded even when
               // it gets no node.
               if (extension.Key == HEALTH_UI_EXTENSION_KEY) {
                  data.HealthUiExtension = extension;
               }
            }
            PopulateVcNode(vcNode, data);
         } finally {
            mInvocationMap[service] = null;
            if (mAfterUpdate != null) {
               // Handlers receive the currently selected node, which may belong to any server.
               mAfterUpdate(mTreeView.SelectedNode);
            }
         }
      }

      /// <summary>
      /// Scans the top nodes for the one whose VcData holds this exact service. When none matches,
      /// it asserts and returns null with null data.
      /// </summary>
      private System.Windows.Forms.TreeNode FindVcNode(VmomiSupport.Service service, out VcData data) {
         foreach (System.Windows.Forms.TreeNode node in mTreeView.Nodes) {
            VpxDebug.Assert(node.Tag is VcData, "Node tag type is not VcData");
            VcData currentData = (VcData)node.Tag;
            if (currentData.Service == service) {
               data = currentData;
               return node;
            }
         }
         VpxDebug.Assert(false, "Unable to find VC node for service: " + service);
         data = null;
         return null;
      }

      /// <summary>
      /// The tree update is bracketed by DoBeginUpdate and DoEndUpdate, and the finally block makes
      /// sure the end call runs. With no request pending, the server node is selected only when
      /// nothing is selected, so the user's choice is kept.
      /// </summary>
      private void PopulateVcNode(TreeNode vcNode, VcData data) {
         try {
            mTreeView.DoBeginUpdate();
            AddRemoveNodes(vcNode, data);
            if (mNavigationRequest == null) {
               if (mTreeView.SelectedNode == null) {
                  mTreeView.SelectedNode = vcNode;
               }
            } else {
               TryHandleNavigationRequest(vcNode);
            }
            if (!vcNode.IsExpanded) {
               vcNode.Expand();
            }
         } finally {
            mTreeView.DoEndUpdate();
         }
      }

      /// <summary>
      /// Syncs the children with data.Solutions by extension Key in two passes. For example,
      /// children a and b with new solutions b and c: a is removed, b keeps its text but gets the
      /// new SolutionInfo, and c is appended.
      /// </summary>
      private void AddRemoveNodes(TreeNode vcNode, VcData data) {
         // remove nodes for extensions we no longer have
         List<System.Windows.Forms.TreeNode> nodesToRemove = new List<System.Windows.Forms.TreeNode>();

         // go through the child nodes
         foreach (System.Windows.Forms.TreeNode node in vcNode.Nodes) {
            VpxDebug.Assert(node.Tag is SolutionInfo, "Node tag type is not SolutionInfo");
            SolutionInfo solutionInfo = (SolutionInfo)node.Tag;
            Vmomi.Extension extension = solutionInfo.Solution;
            // find a solution info with the same name in the data
            Predicate<SolutionInfo> matchByName = (SolutionInfo matchSolutionInfo) => {
               return matchSolutionInfo.Solution.Key == solutionInfo.Solution.Key;
            };

            SolutionInfo foundSolutionInfo = data.Solutions.Find(matchByName);
            // if we can't find it, we should remove it
            if (foundSolutionInfo == null) {
               nodesToRemove.Add(node);
            }
         }

         // Nodes are removed after the scan, because removing them inside the foreach over
         // vcNode.Nodes would break that enumeration.
         foreach (System.Windows.Forms.TreeNode node in nodesToRemove) {
            vcNode.Nodes.Remove(node);
         }

         // add new nodes or update existing ones
         foreach (SolutionInfo solutionInfo in data.Solutions) {
            Vmomi.Extension extension = solutionInfo.Solution;
            bool solutionNodeFound = false;

            // go through the child nodes
            foreach (System.Windows.Forms.TreeNode node in vcNode.Nodes) {
               Vmomi.Extension currentExtension = (node.Tag as SolutionInfo).Solution;
               if (currentExtension.Key ==
                   extension.Key) {
                  // found a node for the same extension. update the tag and stop
                  node.Tag = solutionInfo;
                  solutionNodeFound = true;
                  break;
               }
            }

            if (!solutionNodeFound) {
               // didn't find a node for the extension - add one
               System.Windows.Forms.TreeNode node =
                  new System.Windows.Forms.TreeNode(extension.Description.Label);
               node.ImageIndex = (int)ImageIndex.Solution;
               node.SelectedImageIndex = (int)ImageIndex.Solution;
               node.Tag = solutionInfo;
               vcNode.Nodes.Add(node);
            }
         }
      }

      /// <summary>
      /// Stops as soon as one node has used up the request.
      /// </summary>
      private void TryHandleNavigationRequest() {
         foreach (System.Windows.Forms.TreeNode node in mTreeView.Nodes) {
            if (mNavigationRequest == null) {
               break;
            }
            TryHandleNavigationRequest(node);
         }
      }

      /// <summary>
      /// Returns without using up the request when this server has no child nodes yet or its
      /// instance UUID differs. Once both tests pass, the finally block drops the request even if
      /// no child has the key, so an unknown key is never retried.
      /// </summary>
      private void TryHandleNavigationRequest(TreeNode vcNode) {
         if (mNavigationRequest == null) {
            return;
         }

         if(vcNode.Nodes.Count == 0) {
            return;
         }
                  
         VpxDebug.Assert(vcNode.Tag is VcData, "Node tag type is not VcData");
         VcData data = (VcData)vcNode.Tag;
         if (data.Service.ServiceInstanceContent.About.InstanceUuid !=
            mNavigationRequest.ServiceInstanceUuid) {
            return; // wrong vCenter
         }

         try {
            TreeNode candidateNode = null;
            foreach (System.Windows.Forms.TreeNode node in vcNode.Nodes) {
               VpxDebug.Assert(node.Tag is SolutionInfo,
                  "Node tag type is not SolutionInfo");
               SolutionInfo solutionInfo = (SolutionInfo)node.Tag;
               Vmomi.Extension extension = solutionInfo.Solution;
               if (mNavigationRequest.ExtensionKey ==
                   extension.Key) {
                  candidateNode = node;
                  break;
               }
            }
            // When no child has the key, the current selection is left as it is.
            if (candidateNode != null &&
                mTreeView.SelectedNode != candidateNode) {
               mTreeView.SelectedNode = candidateNode;
            }
         } finally {
            mNavigationRequest = null;
         }
      }

      /// <summary>
      /// The order here must match ImageIndex.
      /// </summary>
      private void InitializeImageList() {
         mImageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage("inventory/VirtualCenter"));
         mImageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage("icons/solution"));
      }

      /// <summary>
      /// Removal events are ignored, so nodes of servers that leave the group stay in the tree.
      /// Each added service gets a null map entry, meaning no query is pending, and one Populate
      /// call then queries all of them.
      /// </summary>
      private void OnServicesAddedOrRemoved(
         VmomiSupport.ServiceAddRemoveEventArgs args) {
         if (!args.AreServicesAdded) {
            return;
         }

         foreach (VmomiSupport.Service service in args.Services) {
            mInvocationMap.Add(service, null);
            VmomiSupport.InventoryData inventory = service.Inventory;
            Vmomi.ManagedEntity inventoryRoot =
               VpxClientCommon.NavViewUtils.GetInventoryRoot(inventory);

            System.Windows.Forms.TreeNode node;
            VmomiSupport.InventoryTreeNode inventoryNode =
               inventory.GetNode(inventoryRoot);
            try {
               mTreeView.DoBeginUpdate();
               node = BuildVcNode(service, inventoryNode);
               mTreeView.Nodes.Add(node);
            } finally {
               mTreeView.DoEndUpdate();
            }
         }

         Populate();
      }

      /// <summary>
      /// The node's text and VcData share one display name. The node has no children until its
      /// extension list arrives.
      /// </summary>
      private System.Windows.Forms.TreeNode BuildVcNode(
         VmomiSupport.Service service, 
         VmomiSupport.InventoryTreeNode inventoryNode) {
         string fmtdVcName = VpxClientCommon.Util.Helper.GetRootDisplayableName(service);
         System.Windows.Forms.TreeNode node =
            new System.Windows.Forms.TreeNode(fmtdVcName);
         node.ImageIndex = (int)ImageIndex.Vc;
         node.SelectedImageIndex = (int)ImageIndex.Vc;
         VcData data = new VcData(service, fmtdVcName);
         node.Tag = data;
         return node;
      }

      /// <summary>
      /// Compared with Extension.Key to find the health extension.
      /// </summary>
      private const string HEALTH_UI_EXTENSION_KEY = "health-ui";

      #region Instance Members

      /// <summary>
      /// handlers of the AfterUpdate event
      /// </summary>
      private AfterUpdateEventHandler mAfterUpdate;
      /// <summary>
      /// Maps each server to its pending extension query. A null value means no query is
      /// outstanding.
      /// </summary>
      private Dictionary<VmomiSupport.Service, VirtualInfrastructure.PropertyInvocation> mInvocationMap =
        new Dictionary<VmomiSupport.Service, VirtualInfrastructure.PropertyInvocation>();

      private System.ComponentModel.IContainer components;

      /// <summary>
      /// TreeView imageList
      /// </summary>
      private System.Windows.Forms.ImageList mImageList;

      /// <summary>
      /// Pending navigation request; null when there is none or once it has been used.
      /// </summary>
      private NavigationRequest mNavigationRequest;

      #endregion Instance Members

      /// <summary>
      /// The EvteTo Custom Control Treeview
      /// </summary>
      private EvteTo.CustomControls.TreeViewEx mTreeView;
      /// <summary>
      /// AfterUpdate event 
      /// </summary>
      public event AfterUpdateEventHandler AfterUpdate {
         // Synchronized accessors lock on this instance while the handler list changes.
         [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add { mAfterUpdate += value; }
         [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove { mAfterUpdate -= value; } }
   }
}
