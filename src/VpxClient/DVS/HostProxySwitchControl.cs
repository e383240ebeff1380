/*
 * Shows one distributed switch's proxy switch on a host as a collapsible panel with a header
 * caption, action links and a diagram area. Init resolves the switch by UUID, and
 * OnQuerySwitchByUuidReturn sets mState, the links and the messages from the result. The diagram
 * loads only on first expansion, either as the built-in DVSDiagramEx or, for a third-party switch,
 * as a browser page found through an extension lookup, with a fallback to the built-in diagram.
 * Privilege handlers on the switch move the control into NeedsRefresh or raise StateChanged. The
 * link handlers open management dialogs or send host and switch reconfiguration calls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using QuabeVia;
using QuabeVia.Utils;
using VpxClient.HostConfig;
using VpxClient.HostConfig.DVS;
using VpxClient.DVS.Diagram;
using EvteTo.Vim.Ui.Framework;
using VpxClient.DVS.Diagram.Data;
using VpxClientGraphics.DVS.Diagram.Data;
using VpxClientGraphics.DVS.Diagram.DVSViews;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;

namespace VpxClient.DVS
{
   #region HostProxySwitchControl

   /// <summary>
   /// One instance per proxy switch; the parent calls Init (or ReInit) and listens to StateChanged
   /// to react when the switch resolves, fails or loses privileges.
   /// </summary>
   public class HostProxySwitchControl : System.Windows.Forms.UserControl
   {
      #region data

      private readonly EvteTo.Vim.Ui.Framework.VimContext mVimContext;
      private Vmomi.Host.HostProxySwitch mProxySwitch;
      private Vmomi.HostSystem mHost;
      private Vmomi.DistributedVirtualSwitch mDvs;

      /// <summary>
      /// Caption prefix taken from the designer text, so SetDvsCaption can rebuild "prefix name" on
      /// every Init without repeating the name.
      /// </summary>
      private string mCaptionDvs = string.Empty;

      private VmomiSupport.InventoryTreeNode mDvsNode;
      private DVSDiagramAdapter mDVSDiagramAdapter;
      private NetworkingData mNWData;
      /// <summary>
      /// Lifecycle state: NotInitialized until the diagram is first loaded, Initialized after, plus
      /// the NeedsRefresh, InitializedWithoutPriv, GhostProxySwitch and Error outcomes that disable
      /// the show/hide button or links.
      /// </summary>
      private ProxySwitchState mState;

      /// <summary>
      /// Whether the diagram area is expanded; read and written through ShowConfigDiagram so the
      /// visibility and button image stay in step.
      /// </summary>
      private bool mShowDiagram;
      /// <summary>
      /// True when the user's own click left the diagram collapsed, as opposed to the default or a
      /// failure collapsing it.
      /// </summary>
      private bool mIsDiagramCollapsedByUser;
      /// <summary>
      /// True selects the built-in DVSDiagramEx, false the web browser page from the switch's
      /// extension.
      /// </summary>
      private bool mShowEvtetoDiagram;
      /// <summary>
      /// Remembered so the "no physical adapters" message reappears when the diagram is expanded
      /// after the count update arrived.
      /// </summary>
      private bool mNoPnicsConnected;
      /// <summary>
      /// Guards Cleanup and EnableLinks so handlers are removed only if added and Properties is
      /// enabled only once privilege tracking is in place.
      /// </summary>
      private bool mPrivilegeUpdateHandlersCreated;

      #endregion

      #region controls

      private System.ComponentModel.IContainer components;
      private LinkButton mRemoveLnk;
      private LinkButton mVirtualLnk;
      private HeaderLabel headerLabel;
      private LinkButton mPhysicalLnk;
      private System.Windows.Forms.Panel mDVSPanel;
      private System.Windows.Forms.WebBrowser mWebBrowser;
      private System.Windows.Forms.Label mCaption;
      private System.Windows.Forms.Label mLabelError;
      private System.Windows.Forms.PictureBox mPictureBoxError;
      private System.Windows.Forms.TableLayoutPanel mDVSPanelTblLayout;
      private System.Windows.Forms.TableLayoutPanel mDVSMessageTblLayout;
      private System.Windows.Forms.TableLayoutPanel mHostProxySwitchTblLayout;
      private System.Windows.Forms.Panel mHeaderPanel;
      private System.Windows.Forms.FlowLayoutPanel mButtonsFlowLayout;
      private System.Windows.Forms.PictureBox mShowHidePictureBox;
      private LinkButton mPropertiesLnk;
      private DVSDiagramEx mDVSDiagram;

      #endregion

      #region event: StateChanged

      /// <summary>
      /// Raised with the switch UUID after every query result and on privilege changes, so a
      /// listener can look at State.
      /// </summary>
      public event EventHandler<ProxySwitchStateChangedEventArgs> StateChanged;

      #endregion

      public HostProxySwitchControl()
      {
         InitializeComponent();
      }

      #region public properties

      public NetworkingData NWData
      {
         // Write-only; Init also sets it, so this matters only when the data is replaced without a
         // new Init.
         set { mNWData = value; }
      }

      public bool IsDiagramCollapsedByUser
      {
         get { return mIsDiagramCollapsedByUser; }
      }

      public bool ShowConfigDiagram
      {
         get { return mShowDiagram; }

         // Setting the value reapplies visibility and the button image right away; it does not
         // load the diagram, which OnShowHidePictureClick and OnQuerySwitchByUuidReturn do.
         set 
         {
            mShowDiagram = value;
            SetDVSDiagram();
            SetShowHidePictureButton();
         }
      }

      #region SetDVSDiagram
      /// <summary>
      /// Shows exactly one of the two diagram views when expanded; the message row is shown here
      /// only for the no-adapters case, while error messages set it visible themselves.
      /// </summary>
      private void SetDVSDiagram()
      {
         if (mShowDiagram)
         {
            if (mShowEvtetoDiagram)
            {
               mDVSDiagram.Visible = true;
               mWebBrowser.Visible = false;
            }
            else
            {
               mDVSDiagram.Visible = false;
               mWebBrowser.Visible = true;
            }
            if (mNoPnicsConnected)
            {
               mDVSMessageTblLayout.Visible = true;
            }
         }
         else
         {
            mDVSDiagram.Visible = false;
            mWebBrowser.Visible = false;
            mDVSMessageTblLayout.Visible = false;
         }
      }
      #endregion

      #region SetShowHidePictureButton
      private void SetShowHidePictureButton()
      {
         // These states have no usable switch data, so the toggle is greyed out and cannot expand
         // the area.
         if(mState == ProxySwitchState.GhostProxySwitch ||
            mState == ProxySwitchState.InitializedWithoutPriv ||
            mState == ProxySwitchState.Error)
         {
            mShowHidePictureBox.Image = Common.Localization.Resource.GetImage("buttons/dvs-show_diagram_disabled");
            mShowHidePictureBox.Enabled = false;
         }
         else
         {
            // The image is picked from the current expanded state; both branches re-enable the
            // button.
            if(ShowConfigDiagram)
            {
               mShowHidePictureBox.Image = Common.Localization.Resource.GetImage("buttons/dvs-show_diagram");
            }
            else
            {
               mShowHidePictureBox.Image = Common.Localization.Resource.GetImage("buttons/dvs-hide_diagram");
            }

            mShowHidePictureBox.Enabled = true;
         }

      }
      #endregion

      public ProxySwitchState State
      {
         get { return mState; }
      }

      #endregion

      #region ctor

      public HostProxySwitchControl(VimContext vimContext)
      {
         InitializeComponent();
         // Goes through the property so the diagram, browser and message rows start hidden and the
         // button image is set.
         ShowConfigDiagram = false;
         mVimContext = vimContext;
         // Read before any Init call, while the label still holds only the designer prefix.
         mCaptionDvs = mCaption.Text.Trim();
      }

      #endregion

      #region public methods

      #region OnShowHidePictureClick
      /// <summary>
      /// Toggles the area; the first expansion after a successful query is also what triggers the
      /// lazy diagram load.
      /// </summary>
      private void OnShowHidePictureClick(object sender, EventArgs arg)
      {
         ShowConfigDiagram = !ShowConfigDiagram;
         // Read after the toggle, so a collapse sets it true and an expand clears it.
         mIsDiagramCollapsedByUser = !ShowConfigDiagram;

         // Only NotInitialized loads; marking Initialized first keeps later toggles from building
         // a second adapter.
         if (ShowConfigDiagram && mState == ProxySwitchState.NotInitialized)
         {
            mState = ProxySwitchState.Initialized;
            LoadConfigDiagram();
         }
      }

      #endregion

      #region Init
      /// <summary>
      /// Needs proxySwitch.DvsName to be non-null, since SetDvsCaption trims it; the host may be
      /// null when the data has no host node.
      /// </summary>
      public void Init(Vmomi.Host.HostProxySwitch proxySwitch, NetworkingData nwData)
      {
         mProxySwitch = proxySwitch;
         mNWData = nwData;
         mHost = (mNWData.HostNode != null) ? ((VmomiSupport.InventoryTreeNode) mNWData.HostNode).ManagedObject as Vmomi.HostSystem : null;
         SetDvsCaption();

         try
         {
            // The result arrives in OnQuerySwitchByUuidReturn; if the call itself throws, the
            // links are disabled and mState is left as it was.
            mVimContext.Service.ServiceInstanceContent.DvSwitchManager.QuerySwitchByUuid(
                                             mProxySwitch.DvsUuid,
                                             OnQuerySwitchByUuidReturn);
         }
         catch (Exception e)
         {
            Log.Trace(e);
            EnableLinks(false);
         }
      }
      #endregion

      #region ReInit
      /// <summary>
      /// Acts only after OnPrivilegeUpdate has set NeedsRefresh and an earlier Init has stored the
      /// switch and data; otherwise it does nothing.
      /// </summary>
      public void ReInit()
      {
         if (mState != ProxySwitchState.NeedsRefresh || mProxySwitch == null || mNWData == null)
         {
            return;
         }

         Init(mProxySwitch, mNWData);
      }
      #endregion

      #region OnQuerySwitchByUuidReturn
      private void OnQuerySwitchByUuidReturn(QuabeVia.MethodInvocation mi)
      {
         // The reply can come back after the control has been disposed, and touching its child
         // controls then must be avoided.
         if(IsDisposed)
         {
            return;
         }

         if (mi.Error == null)
         {
            Vmomi.DistributedVirtualSwitch dvs = mi.ReturnValue as Vmomi.DistributedVirtualSwitch;

            if (dvs != null)
            {
               // A repeat reply for the same switch while Initialized changes nothing here; a
               // ReInit (state NeedsRefresh) or a different switch falls through and rebuilds.
               if (mState != ProxySwitchState.Initialized || mDvs != dvs)
               {
                  mState = ProxySwitchState.NotInitialized;
                  bool addPrivilegeUpdateHandlers = true;

                  // Same switch (e.g. after ReInit): Cleanup(false) only resets the adapter filter
                  // and keeps the registered handlers; a different switch removes the old handlers
                  // and registers new ones below.
                  if (mDvs != null)
                  {
                     addPrivilegeUpdateHandlers = (mDvs != dvs);
                     Cleanup(addPrivilegeUpdateHandlers);
                  }

                  mDvs = dvs;
                  // Single-host connections and this switch type use the built-in diagram; any
                  // other switch tries its extension's browser page first.
                  mShowEvtetoDiagram = mVimContext.Service.Inventory.IsSingleHost || mDvs is Vmomi.Dvs.EvtetoDistributedVirtualSwitch;

                  if (mVimContext.Service.Inventory.IsSingleHost)
                  {
                     mRemoveLnk.Visible = true;
                  }
                  else
                  {
                     mRemoveLnk.Visible = false;
                  }

                  // If the area is already expanded the diagram loads now; otherwise loading waits
                  // for the first expand or for the virtual adapters link.
                  if (ShowConfigDiagram)
                  {
                     mState = ProxySwitchState.Initialized;
                     LoadConfigDiagram();
                  }
                  SetDVSDiagram();
                  SetShowHidePictureButton();
                  if (addPrivilegeUpdateHandlers)
                  {
                     AddPrivilegeUpdateHandlers();
                  }
               }
            }
            else
            {
               // A successful call with no switch object is handled as missing read privilege on
               // the switch.
               if (mDvs != null)
               {
                  Cleanup(true);
               }

               mDvs = null;
               mState = ProxySwitchState.InitializedWithoutPriv;
               ShowConfigDiagram = false;
               EnableLinks(false);
               mPictureBoxError.Image = Common.Localization.Resource.GetImage("icons/warning");
               mLabelError.Text = Common.Localization.Resource.GetString("DVS.HostProxySwitchControl.NoPrivilegesOnDVS");
               mDVSMessageTblLayout.Visible = true;
            }
         }
         else
         {
            if (mDvs != null)
            {
               Cleanup(true);
            }

            mDvs = null;
            // NotFound means the host still has a proxy switch whose switch cannot be found, shown
            // as a "ghost" with the stored name in the error text.
            if (mi.Error is Vmomi.Fault.NotFound)
            {
               Log.Trace(mi.Error);

               mState = ProxySwitchState.GhostProxySwitch;
               ShowConfigDiagram = false;
               EnableLinks(false);
               // Made visible again after EnableLinks(false), which has also set its Enabled to
               // false.
               mRemoveLnk.Visible = true;
               mPictureBoxError.Image = Common.Localization.Resource.GetImage("icons/error");
               mLabelError.Text = string.Format(Common.Localization.Resource.GetString("DVS.GhostProxySwitch.Error"), Helper.UnescapeSpecialCharacters(mProxySwitch.DvsName));
               mDVSMessageTblLayout.Visible = true;
            }
            else
            {
               // Any other fault goes to the shared async error handler and collapses the area.
               mState = ProxySwitchState.Error;
               ShowConfigDiagram = false;
               EnableLinks(false);
               VpxClient.Common.Util.AsyncError.Handler(mi);
            }
         }

         // Caps the caption width at the space left of the link buttons, whose position can move
         // after the Remove link is shown or hidden, so the AutoEllipsis caption does not run
         // under them.
         mCaption.MaximumSize = new Size(mButtonsFlowLayout.Left - mCaption.Left, mCaption.MaximumSize.Height);

         // Raised for every outcome above, including the no-change case.
         if (StateChanged != null && mProxySwitch != null)
         {
            StateChanged(this, new ProxySwitchStateChangedEventArgs(mProxySwitch.DvsUuid));
         }
      }
      #endregion

      #region AddPrivilegeUpdateHandlers
      /// <summary>
      /// Registers for read and host-operation privilege changes on the switch; the flag lets
      /// Cleanup and EnableLinks know this has happened.
      /// </summary>
      private void AddPrivilegeUpdateHandlers()
      {
         if (mDvs != null)
         {
            mDvsNode = mVimContext.Service.Inventory.GetNode(mDvs);

            mPrivilegeUpdateHandlersCreated = true;
            mVimContext.Service.PermissionsManager.AddHandler(mDvs, VmomiSupport.PrivilegeIds.System.Read, OnPrivilegeUpdate);
            mVimContext.Service.PermissionsManager.AddHandler(mDvs, VmomiSupport.PrivilegeIds.DVSwitch.HostOp, OnPrivilegeUpdate);
         }
      }
      #endregion

      #region OnPrivilegeUpdate
      private void OnPrivilegeUpdate(VmomiSupport.PrivilegeUpdateArgs e)
      {
         if(IsDisposed)
         {
            return;
         }

         // Losing read access only marks the control stale; the rebuild happens when ReInit is
         // called. A read grant is ignored.
         if(e.Id == VmomiSupport.PrivilegeIds.System.Read && e.Granted == false)
         {
            mState = ProxySwitchState.NeedsRefresh;
            if(StateChanged != null && mProxySwitch != null)
            {
               StateChanged(this, new ProxySwitchStateChangedEventArgs(mProxySwitch.DvsUuid));
            }
         }
         else if(e.Id == VmomiSupport.PrivilegeIds.DVSwitch.HostOp && StateChanged != null && mProxySwitch != null)
         {
            StateChanged(this, new ProxySwitchStateChangedEventArgs(mProxySwitch.DvsUuid));
         }

      }
      #endregion

      #region LoadConfigDiagram
      private void LoadConfigDiagram()
      {
         //load diagram only after expanded
         if (mShowEvtetoDiagram)
         {
            LoadEvtetoConfigDiagram(true);
         }
         else
         {
            Load3rdPartyConfigDiagram();
         }
      }

      #endregion

      #region Load3rdPartyConfigDiagram
      /// <summary>
      /// Asks the extension manager for the extension keyed by this switch; the reply goes to
      /// OnExtensionReturn.
      /// </summary>
      private void Load3rdPartyConfigDiagram()
      {
         if (mDvs == null)
         {
           return; 
         }

         //Get DVS diagram url and load it in the browser
         try
         {
            Vmomi.ServiceInstanceContent sic = mVimContext.Service.ServiceInstanceContent;
            sic.ExtensionManager.FindExtension(Configuration.GetExtensionKeyForDvs(mDvs), OnExtensionReturn);
         }
         catch (Exception e)
         {
            Log.Trace(e);
            mShowEvtetoDiagram = true;
            SetDVSDiagram();
            LoadEvtetoConfigDiagram(true);
         }
      }
      #endregion

      #region OnExtensionReturn
      private void OnExtensionReturn(QuabeVia.MethodInvocation mi)
      {
         // mDvs can have been cleared by a later failed query while this reply was pending.
         if (IsDisposed || mDvs == null)
         {
            return;
         }

         if(mi.Error == null && mi.ReturnValue != null)
         {
            try
            {
               Vmomi.Extension ex = (mi.ReturnValue as Vmomi.Extension);
               string path = "";
               // The first server entry of type "com.dvs.diagram" wins; its URL plus the query
               // built from the service and switch is opened in the browser.
               foreach (Vmomi.Extension.ServerInfo info in ex.Server)
               {
                  if (info.Type == "com.dvs.diagram")
                  {
                     path = info.Url;
                     break;
                  }
               }

               // A null extension, missing entry, empty URL, error result or exception all fall
               // through to the built-in diagram below.
               if (path != "")
               {
                  string query = Configuration.BuildQueryString(mVimContext.Service, mDvs.Suid);
                  mWebBrowser.Navigate(path + query);
                  return;
               }
            }
            catch(Exception e)
            {
               Log.Trace(e);
            }
         }

         //Go back, load evteto
         mShowEvtetoDiagram = true;
         SetDVSDiagram();
         LoadEvtetoConfigDiagram(true);
      }
      #endregion

      #region LoadEvtetoConfigDiagram
      /// <summary>
      /// showDiagram true shows a loading state until the adapter reports it is initialized; false
      /// keeps the diagram hidden, for the virtual adapters dialog that needs only its data.
      /// </summary>
      private void LoadEvtetoConfigDiagram(bool showDiagram)
      {
         try
         {
            if (mDvs != null)
            {
               // A new adapter is created on every call, and the handlers below are attached to
               // that new instance.
               mDVSDiagramAdapter = new DVSDiagramAdapterEx(mDVSDiagram, mVimContext);
               if (showDiagram)
               {
                  mDVSDiagramAdapter.AfterInitialized += DVSInitialized;
                  mDVSDiagram.Loading = true;
                 
               }
               else
               {
                  mDVSDiagram.Visible = false;
               }
               mDVSDiagramAdapter.PhysicalAdaptersCountUpdated += OnPhysicalAdaptersCountUpdated;
               // Starts filling the diagram for this switch and host; adapter count and
               // initialized events come back through the handlers attached above.
               mDVSDiagramAdapter.InitializeDVSHostView(mDvs, mHost);
            }
         }
         catch (Exception e) // this error should not appear
         {
            QuabeVia.Utils.Log.Trace(e);
         }
      }
      #endregion

      #region OnPhysicalAdaptersCountUpdated
      void OnPhysicalAdaptersCountUpdated(object sender, PhysicalAdaptersCountUpdatedEventArgs e)
      {
         // Zero adapters shows a warning, but only while expanded; mNoPnicsConnected lets
         // SetDVSDiagram show it on a later expand.
         if(e.AdaptersCount == 0)
         {
            mPictureBoxError.Image = Common.Localization.Resource.GetImage("icons/warning");
            mLabelError.Text = Common.Localization.Resource.GetString("HostConfig.DVS.NoPNicsConnected");
            if(ShowConfigDiagram)
            {
               mDVSMessageTblLayout.Visible = true;
            }
            mNoPnicsConnected = true;
         }
         else
         {
            // Hides the shared message row, so any other message shown in it is hidden too.
            mDVSMessageTblLayout.Visible = false;
            mNoPnicsConnected = false;
         }
      }
      #endregion

      #region SetDvsCaption
      private void SetDvsCaption()
      {
         mCaption.Text = string.Format("{0} {1}", mCaptionDvs, Helper.UnescapeSpecialCharacters(mProxySwitch.DvsName.Trim()));
      }
      #endregion

      #region EnableLinks
      /// <summary>
      /// false disables all four links whatever the state; true enables them according to mState.
      /// </summary>
      public void EnableLinks(bool enabled)
      {
         if (!enabled)
         {
            mPhysicalLnk.Enabled = false;
            mVirtualLnk.Enabled = false;
            mRemoveLnk.Enabled = false;
            mPropertiesLnk.Enabled = false;
            return;
         }

         if(mState == ProxySwitchState.InitializedWithoutPriv ||
            mState == ProxySwitchState.NeedsRefresh ||
            mState == ProxySwitchState.Error)
         {
            mPhysicalLnk.Enabled = false;
            mVirtualLnk.Enabled = false;
            mRemoveLnk.Enabled = false;
            mPropertiesLnk.Enabled = false;
         }
         else if(mState == ProxySwitchState.GhostProxySwitch)
         {
            mPhysicalLnk.Enabled = false;
            mVirtualLnk.Enabled = true;
            mRemoveLnk.Enabled = true;
            mPropertiesLnk.Enabled = false;
         }
         else
         {
            mPhysicalLnk.Enabled = true;
            mVirtualLnk.Enabled = true;
            mRemoveLnk.Enabled = true;
            // Properties also needs the switch, registered privilege handlers and a current
            // host-operation grant on the switch.
            mPropertiesLnk.Enabled = mDvs != null && mPrivilegeUpdateHandlersCreated &&
                                     mVimContext.Service.PermissionsManager.IsPrivilegeGrantedOnEntity(mDvs,
                                     VmomiSupport.PrivilegeIds.DVSwitch.HostOp);
         }
      }
      #endregion

      #region Cleanup
      /// <summary>
      /// Always resets the adapter filter; handlers are removed only when asked, registered and a
      /// switch is known, and the flag is cleared first.
      /// </summary>
      public void Cleanup(bool removePrivilegeUpdateHandlers)
      {
         if (mDVSDiagramAdapter != null)
         {
            mDVSDiagramAdapter.ResetFilter();
         }

         if (removePrivilegeUpdateHandlers && mPrivilegeUpdateHandlersCreated && mDvs != null)
         {
            mPrivilegeUpdateHandlersCreated = false;
            mVimContext.Service.PermissionsManager.RemoveHandler(mDvs, VmomiSupport.PrivilegeIds.System.Read, OnPrivilegeUpdate);
            mVimContext.Service.PermissionsManager.RemoveHandler(mDvs, VmomiSupport.PrivilegeIds.DVSwitch.HostOp, OnPrivilegeUpdate);
         }      
      }
      #endregion

      #region GetDvsName
      /// <summary>
      /// Returns the trimmed, unescaped name, or an empty string when there is no proxy switch or
      /// name.
      /// </summary>
      public string GetDvsName()
      {
         if (mProxySwitch != null && !string.IsNullOrEmpty(mProxySwitch.DvsName))
         {
            return Helper.UnescapeSpecialCharacters(mProxySwitch.DvsName.Trim());
         }
         return string.Empty;
      }
      #endregion

      #region ShowPopup
      /// <summary>
      /// Each popup method forwards to the diagram and does nothing if there is no diagram.
      /// </summary>
      public void ShowPopup(int portId)
      {
         if (mDVSDiagram != null)
         {
            mDVSDiagram.ShowPopup(portId);
         }
      }
      #endregion

      #region ShowDvsPopup
      /// <summary>
      /// This method shows popup diagram for the given dvs.
      /// </summary>
      public void ShowDvsPopup()
      {
         if (mDVSDiagram != null)
         {
            mDVSDiagram.ShowDvsPopup();
         }
      }
      #endregion

      #region ShowPortgroupPopup
      public void ShowPortgroupPopup(string portgroupName)
      {
         if (mDVSDiagram != null)
         {
            mDVSDiagram.ShowPortgroupPopup(portgroupName);
         }
      }
      #endregion

      #region ShowVnicPopup
      public void ShowVnicPopup(string hostName, string vnicDevice)
      {
         if (mDVSDiagram != null)
         {
            mDVSDiagram.ShowVnicPopup(hostName, vnicDevice);
         }
      }
      #endregion

      #region ShowVMPopup
      public void ShowVMPopup(string vmName, string device)
      {
         if (mDVSDiagram != null)
         {
            mDVSDiagram.ShowVMPopup(vmName, device);
         }
      }
      #endregion

      #region ShowPnicPopup
      public void ShowPnicPopup(string hostName, string pnicDevice)
      {
         if (mDVSDiagram != null)
         {
            mDVSDiagram.ShowPnicPopup(hostName, pnicDevice);
         }
      }
      #endregion

      #region IsInitialized
      /// <summary>
      /// Diagram is initialized.
      /// </summary>
      /// <returns>
      /// Diagram data returned from API, diagram crated and diagram added in diagram panel.
      /// </returns>
      public bool IsInitialized()
      {
         if (mState == ProxySwitchState.Initialized)
         {
            if (mDVSDiagram == null)
            {
               return false;
            }
            return mDVSDiagram.IsInitialized();

         }
         return false;
      }

      #endregion

      #region ExpandDvsDiagramItems
      public void ExpandDvsDiagramItems()
      {
         if (mDVSDiagram != null)
         {
            mDVSDiagram.ExpandDvsDiagramItems();
         }
      }

      #endregion

      #region ShowDvsDiagram
      /// <summary>
      /// Expands the area as a click would, and so triggers the lazy load; skipped when the button
      /// is disabled or the area is already shown.
      /// </summary>
      public void ShowDvsDiagram()
      {
         if (mShowHidePictureBox.Enabled && !ShowConfigDiagram)
         {
            OnShowHidePictureClick(mShowHidePictureBox, EventArgs.Empty);
         }
      }
      #endregion

      #endregion

      #region private methods

      #region DVSInitialized
      /// <summary>
      /// One-shot: clears the loading indicator and unsubscribes so a later initialization of the
      /// same adapter does not repeat it.
      /// </summary>
      private void DVSInitialized(object sender, EventArgs e)
      {
         mDVSDiagram.Loading = false;
         mDVSDiagramAdapter.AfterInitialized -= DVSInitialized;
      }

      #endregion

      #region mPhysicalLnk_LinkClicked

      /// <summary>
      /// Opens the physical adapter dialog; the two listed fault types are only logged, anything
      /// else is shown to the user.
      /// </summary>
      private void mPhysicalLnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         FormManagePnics formManagePnics = new FormManagePnics();
         try
         {
            formManagePnics.Init(mHost, mProxySwitch, mNWData.NetworkSystem,
                                 mNWData.NetworkInfo, mNWData.Capabilities, mNWData.PciDevice, mDvs);
            formManagePnics.ShowDialog();
         }
         catch (Vmomi.Fault.ManagedObjectNotFound fault) // host was removed
         {
            Log.Trace(fault);
         }
         catch (Vmomi.Fault.HostCommunication fault) // host not responding
         {
            Log.Trace(fault);
         }
         catch (Exception fault)
         {
            Dialogs.ShowException(fault);
         }
      }

      #endregion

      #region mVirtualLnk_LinkClicked

      private void mVirtualLnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // The virtual adapters dialog reads data from mDVSDiagram, so it is loaded hidden if not
         // yet loaded; marking Initialized stops a later expand from loading it again.
         if (mState == ProxySwitchState.NotInitialized)
         {
            mState = ProxySwitchState.Initialized;
            LoadEvtetoConfigDiagram(false);
         }
         InitFormManageVnics();
      }


      private void InitFormManageVnics()
      {
         FormManageVnics formManageVnics = new FormManageVnics();
         formManageVnics.Init(mHost, mProxySwitch, mNWData.NetworkSystem, mNWData.Capabilities,
                              mNWData.NetworkInfo, mNWData.VnicManager, mDVSDiagram);
         formManageVnics.ShowDialog();
      }


      #endregion

      #region mRemoveLnk_LinkClicked

      private void mRemoveLnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         try
         {
            // On a single host the user must confirm, and the dialog defaults to No.
            if (mVimContext.Service.Inventory.IsSingleHost
                && DialogResult.No == Dialogs.ShowWarning(Resource.GetString("HostProxySwitch.RemoveWarning"),
                                            Resource.GetString("HostProxySwitch.RemoveCaption"),
                                            MessageBoxButtons.YesNo,
                                            MessageBoxDefaultButton.Button2))
            {
               return;
            }
            //Clean up virtual ports that are connected to this DVS
            Vmomi.Host.VirtualNic.ConfigArray vnicConfigArray = new Vmomi.Host.VirtualNic.ConfigArray();
            // Gathers a remove entry for each virtual adapter bound to this switch's UUID.
            if (mNWData.NetworkInfo.Vnic != null)
            {
               foreach (Vmomi.Host.VirtualNic vnic in mNWData.NetworkInfo.Vnic)
               {
                  if (vnic.Spec.DistributedVirtualPort != null && vnic.Spec.DistributedVirtualPort.SwitchUuid == mProxySwitch.DvsUuid)
                  {
                     Vmomi.Host.VirtualNic.Config vnicConfig = Vmomi.Host.VirtualNic.Config.NewInstance();                  
                     vnicConfig.ChangeOperation = TypeOps.ServerGivenEnumName(Vmomi.Host.ConfigChange.Operation.remove);                  
                     vnicConfig.Device = vnic.Device;
                     vnicConfigArray.Append(vnicConfig);                  
                  }
               }
            }

            //Clean up kernel ports that are connected to this DVS
            Vmomi.Host.IpRouteConfig ipRouteConfig = mNWData.NetworkSystem.GetConsoleIpRouteConfig();
            // Service console adapters on this switch are added to the same removal list, but if
            // one is the gateway device the whole removal is cancelled with an error.
            if(mNWData.NetworkInfo.ConsoleVnic != null)
            {
               foreach (Vmomi.Host.VirtualNic vnic in mNWData.NetworkInfo.ConsoleVnic)
               {
                  if (vnic.Spec.DistributedVirtualPort != null && vnic.Spec.DistributedVirtualPort.SwitchUuid == mProxySwitch.DvsUuid)
                  {
                     if (ipRouteConfig != null && ipRouteConfig.GatewayDevice == vnic.Device)
                     {
                        Dialogs.ShowError(Common.Localization.Resource.GetString("EthernetVSwitches.EthernetVSwitches.ServiceGatewayDevice"), Common.Localization.Resource.GetString("Common.Util.Error"));
                        return;
                     }
                     Vmomi.Host.VirtualNic.Config vnicConfig = Vmomi.Host.VirtualNic.Config.NewInstance();
                     vnicConfig.ChangeOperation = TypeOps.ServerGivenEnumName(Vmomi.Host.ConfigChange.Operation.remove);
                     vnicConfig.Device = vnic.Device;
                     vnicConfigArray.Append(vnicConfig);
                  }
               }
            }

            //Clean up proxy switch  
            Vmomi.Host.HostProxySwitch.Config proxySwitchConfig = Vmomi.Host.HostProxySwitch.Config.NewInstance();
            proxySwitchConfig.ChangeOperation = TypeOps.ServerGivenEnumName(Vmomi.Host.ConfigChange.Operation.remove);
            proxySwitchConfig.Uuid = mProxySwitch.DvsUuid;

            // The proxy switch removal and every adapter removal go into one network config and
            // one "modify" update; errors from that call go to the async handler.
            Vmomi.Host.NetworkConfig nwConfig = Vmomi.Host.NetworkConfig.NewInstance();
            nwConfig.ProxySwitch.Append(proxySwitchConfig);
            nwConfig.Vnic = vnicConfigArray;

            string changeMode = TypeOps.ServerGivenEnumName(Vmomi.Host.ConfigChange.Mode.modify);
            mNWData.NetworkSystem.UpdateNetworkConfig(nwConfig, changeMode, Common.Util.AsyncError.Handler);
         }
         catch (Exception exc)
         {
            Dialogs.ShowException(exc);
         }
      }
      #endregion

      #region mPropertiesLnk_LinkClicked

      /// <summary>
      /// Needs both a resolved switch and a host; single-host connections open the dialog
      /// read-only.
      /// </summary>
      private void mPropertiesLnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         if ((mDvs == null) || (mHost == null))
         {
            return;
         }

         using (FormDvsHostProperties form = new FormDvsHostProperties())
         {
            form.CanShowRestartWarning = true;
            form.ConfigureMultipleHosts = false;
            form.ReadOnly = mVimContext.Service.Inventory.IsSingleHost;
            if (form.Init(mDvs, mHost) && form.ShowDialog() == DialogResult.OK)
            {
               int numPorts = form.NumPorts;
               // Nothing is sent unless the dialog returns OK with a positive port count, e.g. 0
               // or a cancelled dialog leaves the switch untouched.
               if (numPorts > 0)
               {
                  Vmomi.DistributedVirtualSwitch.ConfigSpec configSpec = Vmomi.DistributedVirtualSwitch.ConfigSpec.NewInstance();
                  // The config version from the dialog goes into the reconfigure spec along with
                  // the host's new port maximum.
                  configSpec.ConfigVersion = form.ConfigVersion;
                  configSpec.Host = new Vmomi.Dvs.HostMember.ConfigSpecArray();

                  // Each HostMember config spec represents a change in either 
                  // max NUmOfPorts or NumOfUplinks      
                  Vmomi.Dvs.HostMember.ConfigSpec hostMemberConfigSpec = Vmomi.Dvs.HostMember.ConfigSpec.NewInstance();

                  hostMemberConfigSpec.Host = mHost;
                  hostMemberConfigSpec.MaxProxySwitchPorts = numPorts;
                  hostMemberConfigSpec.Operation = TypeOps.ServerGivenEnumName(Vmomi.ConfigSpecOperation.edit);

                  configSpec.Host.Append(hostMemberConfigSpec);

                  // Errors from the reconfigure go to the silent handler.
                  mDvs.Reconfigure(configSpec, VpxClient.Common.Util.AsyncError.SilentHandler);
               }
            }
         }
      }
      #endregion

      #endregion

      #region Dispose

      protected override void Dispose(bool disposing)
      {
         // Only releases designer components; privilege handlers are removed through Cleanup, not
         // here.
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion

      #region Component Designer generated code

      /// <summary>
      /// Designer layout: header row with caption, links and show/hide button, then the message row
      /// (0), built-in diagram (1) and browser (2), in a control fixed at 725 pixels wide.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostProxySwitchControl));
         this.mDVSPanel = new System.Windows.Forms.Panel();
         this.mDVSPanelTblLayout = new System.Windows.Forms.TableLayoutPanel();
         this.mDVSDiagram = new DVSDiagramEx();
         this.mWebBrowser = new System.Windows.Forms.WebBrowser();
         this.mDVSMessageTblLayout = new System.Windows.Forms.TableLayoutPanel();
         this.mPictureBoxError = new System.Windows.Forms.PictureBox();
         this.mLabelError = new System.Windows.Forms.Label();
         this.mCaption = new System.Windows.Forms.Label();
         this.mHostProxySwitchTblLayout = new System.Windows.Forms.TableLayoutPanel();
         this.mHeaderPanel = new System.Windows.Forms.Panel();
         this.mShowHidePictureBox = new System.Windows.Forms.PictureBox();
         this.mButtonsFlowLayout = new System.Windows.Forms.FlowLayoutPanel();
         this.mRemoveLnk = new LinkButton();
         this.mVirtualLnk = new LinkButton();
         this.mPhysicalLnk = new LinkButton();
         this.mPropertiesLnk = new LinkButton();
         this.headerLabel = new HeaderLabel();
         this.mDVSPanel.SuspendLayout();
         this.mDVSPanelTblLayout.SuspendLayout();
         this.mDVSMessageTblLayout.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxError)).BeginInit();
         this.mHostProxySwitchTblLayout.SuspendLayout();
         this.mHeaderPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mShowHidePictureBox)).BeginInit();
         this.mButtonsFlowLayout.SuspendLayout();
         this.SuspendLayout();
         // 
         // mDVSPanel
         // 
         resources.ApplyResources(this.mDVSPanel, "mDVSPanel");
         this.mDVSPanel.Controls.Add(this.mDVSPanelTblLayout);
         this.mDVSPanel.Name = "mDVSPanel";
         // 
         // mDVSPanelTblLayout
         // 
         resources.ApplyResources(this.mDVSPanelTblLayout, "mDVSPanelTblLayout");
         this.mDVSPanelTblLayout.Controls.Add(this.mDVSDiagram, 0, 1);
         this.mDVSPanelTblLayout.Controls.Add(this.mWebBrowser, 0, 2);
         this.mDVSPanelTblLayout.Controls.Add(this.mDVSMessageTblLayout, 0, 0);
         this.mDVSPanelTblLayout.Name = "mDVSPanelTblLayout";
         // 
         // mDVSDiagram
         // 
         this.mDVSDiagram.AllowDragDrop = true;
         this.mDVSDiagram.AutoHideSelection = true;
         resources.ApplyResources(this.mDVSDiagram, "mDVSDiagram");
         this.mDVSDiagram.CanvasAutoSize = true;
         this.mDVSDiagram.DiagramAlignment = VpxClientGraphics.DVS.Diagram.DiagramAlignment.Left;
         this.mDVSDiagram.DVPortgroupsAvailable = true;
         this.mDVSDiagram.HorizontalScrollBarPolicy = VpxClientGraphics.DVS.Diagram.DvsScrollBarVisibility.Hidden;
         this.mDVSDiagram.Name = "mDVSDiagram";
         this.mDVSDiagram.SelectionEnabled = true;
         this.mDVSDiagram.ShowDetailsButtons = true;
         this.mDVSDiagram.ShowSecondaryVMs = true;
         this.mDVSDiagram.Switch = null;
         this.mDVSDiagram.SwitchEditMode = false;
         this.mDVSDiagram.X = 275F;
         this.mDVSDiagram.Y = 40F;
         // 
         // mWebBrowser
         // 
         resources.ApplyResources(this.mWebBrowser, "mWebBrowser");
         this.mWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
         this.mWebBrowser.Name = "mWebBrowser";
         // 
         // mDVSMessageTblLayout
         // 
         resources.ApplyResources(this.mDVSMessageTblLayout, "mDVSMessageTblLayout");
         this.mDVSMessageTblLayout.Controls.Add(this.mPictureBoxError, 0, 0);
         this.mDVSMessageTblLayout.Controls.Add(this.mLabelError, 1, 0);
         this.mDVSMessageTblLayout.Name = "mDVSMessageTblLayout";
         // 
         // mPictureBoxError
         // 
         resources.ApplyResources(this.mPictureBoxError, "mPictureBoxError");
         this.mPictureBoxError.Name = "mPictureBoxError";
         this.mPictureBoxError.TabStop = false;
         // 
         // mLabelError
         // 
         resources.ApplyResources(this.mLabelError, "mLabelError");
         this.mLabelError.MaximumSize = new System.Drawing.Size(690, 0);
         this.mLabelError.Name = "mLabelError";
         // 
         // mCaption
         // 
         this.mCaption.AutoEllipsis = true;
         resources.ApplyResources(this.mCaption, "mCaption");
         this.mCaption.MaximumSize = new System.Drawing.Size(285, 16);
         this.mCaption.Name = "mCaption";
         // 
         // mHostProxySwitchTblLayout
         // 
         resources.ApplyResources(this.mHostProxySwitchTblLayout, "mHostProxySwitchTblLayout");
         this.mHostProxySwitchTblLayout.Controls.Add(this.mDVSPanel, 0, 1);
         this.mHostProxySwitchTblLayout.Controls.Add(this.mHeaderPanel, 0, 0);
         this.mHostProxySwitchTblLayout.Name = "mHostProxySwitchTblLayout";
         // 
         // mHeaderPanel
         // 
         resources.ApplyResources(this.mHeaderPanel, "mHeaderPanel");
         this.mHeaderPanel.Controls.Add(this.mShowHidePictureBox);
         this.mHeaderPanel.Controls.Add(this.mButtonsFlowLayout);
         this.mHeaderPanel.Controls.Add(this.mCaption);
         this.mHeaderPanel.Controls.Add(this.headerLabel);
         this.mHeaderPanel.Name = "mHeaderPanel";
         // 
         // mShowHidePictureBox
         // 
         this.mShowHidePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
         resources.ApplyResources(this.mShowHidePictureBox, "mShowHidePictureBox");
         this.mShowHidePictureBox.Name = "mShowHidePictureBox";
         this.mShowHidePictureBox.TabStop = false;
         this.mShowHidePictureBox.Click += new System.EventHandler(this.OnShowHidePictureClick);
         // 
         // mButtonsFlowLayout
         // 
         resources.ApplyResources(this.mButtonsFlowLayout, "mButtonsFlowLayout");
         this.mButtonsFlowLayout.Controls.Add(this.mRemoveLnk);
         this.mButtonsFlowLayout.Controls.Add(this.mVirtualLnk);
         this.mButtonsFlowLayout.Controls.Add(this.mPhysicalLnk);
         this.mButtonsFlowLayout.Controls.Add(this.mPropertiesLnk);
         this.mButtonsFlowLayout.Name = "mButtonsFlowLayout";
         // 
         // mRemoveLnk
         // 
         resources.ApplyResources(this.mRemoveLnk, "mRemoveLnk");
         this.mRemoveLnk.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mRemoveLnk.LinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
         this.mRemoveLnk.MaximumSize = new System.Drawing.Size(100, 16);
         this.mRemoveLnk.Name = "mRemoveLnk";
         this.mRemoveLnk.TabStop = true;
         this.mRemoveLnk.UseCompatibleTextRendering = true;
         this.mRemoveLnk.VisitedLinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
         this.mRemoveLnk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mRemoveLnk_LinkClicked);
         // 
         // mVirtualLnk
         // 
         resources.ApplyResources(this.mVirtualLnk, "mVirtualLnk");
         this.mVirtualLnk.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mVirtualLnk.LinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
         this.mVirtualLnk.MaximumSize = new System.Drawing.Size(200, 16);
         this.mVirtualLnk.Name = "mVirtualLnk";
         this.mVirtualLnk.TabStop = true;
         this.mVirtualLnk.UseCompatibleTextRendering = true;
         this.mVirtualLnk.VisitedLinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
         this.mVirtualLnk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mVirtualLnk_LinkClicked);
         // 
         // mPhysicalLnk
         // 
         resources.ApplyResources(this.mPhysicalLnk, "mPhysicalLnk");
         this.mPhysicalLnk.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mPhysicalLnk.LinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
         this.mPhysicalLnk.MaximumSize = new System.Drawing.Size(200, 16);
         this.mPhysicalLnk.Name = "mPhysicalLnk";
         this.mPhysicalLnk.TabStop = true;
         this.mPhysicalLnk.UseCompatibleTextRendering = true;
         this.mPhysicalLnk.VisitedLinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
         this.mPhysicalLnk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mPhysicalLnk_LinkClicked);
         // 
         // mPropertiesLnk
         // 
         resources.ApplyResources(this.mPropertiesLnk, "mPropertiesLnk");
         this.mPropertiesLnk.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mPropertiesLnk.LinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
         this.mPropertiesLnk.MaximumSize = new System.Drawing.Size(200, 16);
         this.mPropertiesLnk.Name = "mPropertiesLnk";
         this.mPropertiesLnk.TabStop = true;
         this.mPropertiesLnk.UseCompatibleTextRendering = true;
         this.mPropertiesLnk.VisitedLinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
         this.mPropertiesLnk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mPropertiesLnk_LinkClicked);
         // 
         // headerLabel
         // 
         this.headerLabel.BorderStyle_ = HeaderLabel.Style.Line;
         resources.ApplyResources(this.headerLabel, "headerLabel");
         this.headerLabel.CaptionTextAlign = HeaderLabel.TextAlign.Left;
         this.headerLabel.Closed = false;
         this.headerLabel.Name = "headerLabel";
         // 
         // HostProxySwitchControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.SystemColors.Window;
         this.Controls.Add(this.mHostProxySwitchTblLayout);
         this.MaximumSize = new System.Drawing.Size(725, 0);
         this.MinimumSize = new System.Drawing.Size(725, 0);
         this.Name = "HostProxySwitchControl";
         this.mDVSPanel.ResumeLayout(false);
         this.mDVSPanel.PerformLayout();
         this.mDVSPanelTblLayout.ResumeLayout(false);
         this.mDVSPanelTblLayout.PerformLayout();
         this.mDVSMessageTblLayout.ResumeLayout(false);
         this.mDVSMessageTblLayout.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxError)).EndInit();
         this.mHostProxySwitchTblLayout.ResumeLayout(false);
         this.mHostProxySwitchTblLayout.PerformLayout();
         this.mHeaderPanel.ResumeLayout(false);
         this.mHeaderPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mShowHidePictureBox)).EndInit();
         this.mButtonsFlowLayout.ResumeLayout(false);
         this.mButtonsFlowLayout.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion
   }
   #endregion
}
