/*
 * Lists a switch's mirroring sessions in a two-column list, fills a details table for the selected
 * session, and records add, edit and remove choices in a dictionary keyed by a per-info Guid. Init
 * stores the switch and its config, rebuilds the list with one DVMirrorSessionInfo per named
 * session, selects the first item and sets the button states. The Add, Edit and Delete handlers
 * change the list, mSelectedVspanSessionInfo and the pending dictionary together. UpdateConfigSpec
 * then turns each pending entry into one VspanConfigSpec. AddDetails rebuilds the table's rows
 * after the three template rows by copying settings from the hidden template labels, and
 * ClearSessionDetails removes those rows again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using QuabeVia.Utils;
using VpxClient.Common;
using VpxClient.Common.Localization;

using VpxClientCommon.Util;
using Vmomi;
using Vmomi.Dvs;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;

namespace VpxClient.DVS.DVMirror {
   /// <summary>
   /// Tab that lists the switch's mirroring sessions, shows the selected one's details, and queues
   /// add, edit and remove operations for UpdateConfigSpec. The detail rows are built at run time
   /// by copying the hidden template labels.
   /// </summary>
   public class DVMirrorSessionsControl : UserControl, DVSTabUserControl {
      /// <summary>
      /// Absolute height in pixels of each row added by AddNameValue and AddName.
      /// </summary>
      private const int DETAILS_ROW_HEIGHT = 18;
      /// <summary>
      /// Absolute height in pixels of each header row added by AddHeader, which is taller than a
      /// detail row.
      /// </summary>
      private const int HEADER_ROW_HEIGHT = 21;
      /// <summary>
      /// Tag value that marks the designer's template controls. IsTemplateControl compares against
      /// it, so ClearSessionDetails keeps those controls.
      /// </summary>
      private const int TEMPLATE_CONTROL_ID = -1;
      /// <summary>
      /// Number of rows the template controls occupy in the details table: header, name and value,
      /// and loading label.
      /// </summary>
      private const int TEMPLATE_ROWS_COUNT = 3;

      #region member variables
      /// <summary>
      /// Set to true only at the end of an Init that received a switch and a config. An Init given
      /// nulls sets it back to false.
      /// </summary>
      private bool mInitialized = false;
      /// <summary>
      /// Owning form. The Add and Edit handlers read the uplink port policy from it only when it is
      /// a FormEditDVS.
      /// </summary>
      private Form mParent = null;
      /// <summary>
      /// Switch used for the Vspan privilege check in UpdateButtonsState and passed to the add
      /// wizard.
      /// </summary>
      private EvtetoDistributedVirtualSwitch mDvs = null;
      /// <summary>
      /// Config stored by Init. While it is null, AddDetails shows the no-data layout even for a
      /// real session.
      /// </summary>
      private EvtetoDistributedVirtualSwitch.ConfigInfo mDvsConfigInfo = null;
      /// <summary>
      /// Info of the currently selected item. The selection handler sets it, and a deselect or a
      /// delete clears it. The Edit handler needs it to be non-null.
      /// </summary>
      private DVMirrorSessionInfo mSelectedVspanSessionInfo = null;

      /// <summary>
      /// the lists below only include those Vspan sessions 
      /// that have had their properties changed
      /// </summary>
      private readonly Dictionary<Guid, DVMirrorSessionInfo> mDVMirrorSessionsToUpdate = new Dictionary<Guid, DVMirrorSessionInfo>();

      /// <summary>
      /// Localized texts are loaded once per type, when the class is first used, and are shared by
      /// every instance.
      /// </summary>
      private static readonly string sNoData = Localization.Resource.GetString("vpxClient.NoData");
      private static readonly string sEnabled = Localization.Resource.GetString("enabled");
      private static readonly string sDisabled = Localization.Resource.GetString("disabled");
      private static readonly string sYes = Localization.Resource.GetString("Common.Label.Yes");
      private static readonly string sNo = Localization.Resource.GetString("Common.Label.No");
      private static readonly string sDVMirrorSession = Localization.Resource.GetString("DVS.DVMirror.DVMirrorSession");
      private static readonly string sStatus = Localization.Resource.GetString("DVS.DVMirror.Status");
      private static readonly string sDescription = Localization.Resource.GetString("DVS.DVMirror.Description");
      private static readonly string sDVMirrorSessionDetails = Localization.Resource.GetString("DVS.DVMirror.DVMirrorSessionDetails");
      private static readonly string sPreserveVLAN = Localization.Resource.GetString("DVS.DVMirror.PreserveVLAN");
      private static readonly string sAllowIO = Localization.Resource.GetString("DVS.DVMirror.AllowNormalIO");
      private static readonly string sEncapsulationVLAN = Localization.Resource.GetString("DVS.DVMirror.EncapsulationVLAN");
      private static readonly string sMirroredPacketLength = Localization.Resource.GetString("DVS.DVMirror.MirroredPacketLength");
      private static readonly string sVspanSessionSources = Localization.Resource.GetString("DVS.DVMirror.DVMirrorSources");
      private static readonly string sVspanSessionDestinations = Localization.Resource.GetString("DVS.DVMirror.DVMirrorDestinations");
      /// <summary>
      /// Holds exactly three entries. A TrafficDirection value outside 0 to 2 would make the lookup
      /// in AddSessionSources throw IndexOutOfRangeException.
      /// </summary>
      private static readonly string[] sTrafficType = new string[] { Localization.Resource.GetString("DVS.DVMirror.TrafficDirectionBoth"), Localization.Resource.GetString("DVS.DVMirror.TrafficDirectionIngress"), Localization.Resource.GetString("DVS.DVMirror.TrafficDirectionEgress") };

      #endregion

      #region designer variables
      /// <summary>
      /// Created in InitializeComponent and disposed in Dispose.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.Panel mPanelSessions;
      private System.Windows.Forms.Panel mPanelDetails;
      private System.Windows.Forms.GroupBox mGroupBoxDetails;
      private System.Windows.Forms.Button mButtonAdd;
      private System.Windows.Forms.Button mButtonEdit;
      private System.Windows.Forms.Button mButtonDelete;
      /// <summary>
      /// Two-column list of name and status. Each item's tag holds its DVMirrorSessionInfo.
      /// </summary>
      private EvteTo.CustomControls.ListViewEx mSessionList;
      private EvteTo.CustomControls.ColumnHeaderEx mSessionColumnHeader;
      private EvteTo.CustomControls.ColumnHeaderEx mStatusColumnHeader;
      /// <summary>
      /// Table that AddDetails rebuilds. Its first three rows hold the hidden template controls.
      /// </summary>
      private System.Windows.Forms.TableLayoutPanel mSessionDetailsLayoutPanel;
      /// <summary>
      /// The template labels supply the AutoSize, AutoEllipsis, Font and Margin that AddLabel
      /// copies into every generated label.
      /// </summary>
      private System.Windows.Forms.Label mTemplateHeaderLabel;
      private System.Windows.Forms.Label mTemplateNameLabel;
      private System.Windows.Forms.Label mTemplateValueLabel;
      private EvteTo.CustomControls.LoadingLabel mTemplateLoadingLabel;
      #endregion

      /// <summary>
      /// False before Init and after an Init that received a null switch or config.
      /// </summary>
      public bool Initialized {
         get { return mInitialized; }
      }

      public DVMirrorSessionsControl() {
         // This call must come first, because the template fields are null until
         // InitializeComponent creates them.
         InitializeComponent();

         // The TEMPLATE_CONTROL_ID tag is how IsTemplateControl spots these labels. Without it,
         // ClearSessionDetails would dispose the templates, and AddLabel would then copy settings
         // from disposed controls.
         mTemplateHeaderLabel.Tag = TEMPLATE_CONTROL_ID;
         mTemplateNameLabel.Tag = TEMPLATE_CONTROL_ID;
         mTemplateValueLabel.Tag = TEMPLATE_CONTROL_ID;
         mTemplateLoadingLabel.Tag = TEMPLATE_CONTROL_ID;
      }

      #region DVSTabUserControl Members
      /// <summary>
      /// Loads the list from configInfo and drops pending changes. It then selects the first
      /// session, or shows the no-data details when there is none, and sets the buttons.
      /// </summary>
      public void Init(Form parent, EvtetoDistributedVirtualSwitch dvs, EvtetoDistributedVirtualSwitch.ConfigInfo configInfo,
         Vmomi.DistributedVirtualSwitch.Capability capability) {
         // With no switch or config the control reports not initialised and keeps whatever list
         // and state it had.
         if (dvs == null || configInfo == null) {
            mInitialized = false;
            return;
         }

         // These fields are stored before the list and details are built, because AddDetails reads
         // mDvsConfigInfo and UpdateButtonsState reads mDvs.
         mParent = parent;
         mDvs = dvs;
         mDvsConfigInfo = configInfo;

         // Re-initialising discards any pending adds, edits and removals made before.
         mDVMirrorSessionsToUpdate.Clear();

         // Each listed session gets a new info with the operation None and a new Guid.
         InitializeVspanSessionsList(configInfo);

         if (mSessionList.Items.Count > 0) {
            // SelectItem is given the item's tag, the info object, which is the same form
            // mButtonAdd_Click uses.
            mSessionList.SelectItem(mSessionList.GetItemTag(mSessionList.Items[0]));
         }
         else {
            AddDetails(null);
         }
         DVMirrorSessionInfo selectedSession = null;
         // The selection is read back from the list rather than assumed from SelectItem. With an
         // empty list it stays null and Edit and Delete are disabled.
         if (mSessionList.SelectedItems != null && mSessionList.SelectedItems.Count > 0) {
            // The as cast yields null for a tag of another type, and that also disables Edit and
            // Delete.
            selectedSession = mSessionList.GetItemTag(mSessionList.SelectedItems[0]) as DVMirrorSessionInfo;
         }

         UpdateButtonsState(selectedSession);

         mInitialized = true;

      }

      /// <summary>
      /// Builds one VspanConfigSpec per pending info, with the operation name and the info's
      /// current session. Example: one session added and one server session deleted give two specs,
      /// an add and a remove. The specs follow Dictionary enumeration order, which is not a
      /// documented order.
      /// </summary>
      public void UpdateConfigSpec(EvtetoDistributedVirtualSwitch.ConfigSpec configSpec) {
         // With no pending changes VspanConfigSpec is left untouched, so sessions are not sent at
         // all.
         if (mDVMirrorSessionsToUpdate.Count > 0) {
            // This new array replaces any VspanConfigSpec already set on configSpec.
            configSpec.VspanConfigSpec = new EvtetoDistributedVirtualSwitch.VspanConfigSpecArray();
            foreach (DVMirrorSessionInfo info in mDVMirrorSessionsToUpdate.Values) {
               EvtetoDistributedVirtualSwitch.VspanConfigSpec spec = new EvtetoDistributedVirtualSwitch.VspanConfigSpec();
               string operation = string.Empty;

               // An info left at None would fall through the switch and send an empty operation
               // string.
               VpxDebug.Assert(info.SessionOperation != DVMirrorSessionInfo.SessionUpdateOperation.None, "Session update operation is not initialized.");

               switch (info.SessionOperation) {
                  case DVMirrorSessionInfo.SessionUpdateOperation.Add:
                     // The operation is sent as a string obtained from the ConfigSpecOperation
                     // member.
                     operation = TypeOps.ServerGivenEnumName(ConfigSpecOperation.add);
                     break;
                  case DVMirrorSessionInfo.SessionUpdateOperation.Edit:
                     operation = TypeOps.ServerGivenEnumName(ConfigSpecOperation.edit);
                     break;
                  case DVMirrorSessionInfo.SessionUpdateOperation.Remove:
                     operation = TypeOps.ServerGivenEnumName(ConfigSpecOperation.remove);
                     break;
               }
               spec.Operation = operation;
               spec.VspanSession = info.DVMirrorSession;
               configSpec.VspanConfigSpec.Append(spec);
            }
         }
      }

      /// <summary>
      /// No validation is done here, so this always returns true.
      /// </summary>
      public bool ValidateChanges() {
         return true;
      }
      #endregion
      /// <summary>
      /// Clears the list and adds an item for each session in configInfo that has a name. A null
      /// VspanSession array leaves the list empty.
      /// </summary>
      private void InitializeVspanSessionsList(EvtetoDistributedVirtualSwitch.ConfigInfo configInfo) {
         mSessionList.BeginUpdate();
         try {
            mSessionList.RemoveItems(true);
            if (configInfo.VspanSession != null) {
               foreach (EvtetoDistributedVirtualSwitch.VspanSession vspanSession in configInfo.VspanSession) {
                  // The key check runs for every session, including unnamed ones that are not
                  // listed.
                  VpxDebug.Assert(!string.IsNullOrEmpty(vspanSession.Key), "Session key cannot be null.");
                  AddVspanSessionListItem(vspanSession);
               }
            }
         }
         finally {
            // EndUpdate sits in finally, so an exception while adding items cannot leave the list
            // with updates suspended.
            mSessionList.EndUpdate();
         }
      }
      /// <summary>
      /// Adds one row showing the name and enabled state, tagged with a new info whose operation is
      /// None, and returns that info.
      /// </summary>
      private DVMirrorSessionInfo AddVspanSessionListItem(EvtetoDistributedVirtualSwitch.VspanSession vspanSession) {
         DVMirrorSessionInfo vspanSessionInfo = null;
         // Sessions with a null or empty name are not listed, and the method returns null.
         // mButtonAdd_Click checks for that null, so nothing is queued for them.
         if (!string.IsNullOrEmpty(vspanSession.Name)) {
            string sessionName = GetSessionName(vspanSession);
            // Enabled is compared with true, so a null state shows as disabled.
            string dvMirrorState = vspanSession.Enabled == true ? sEnabled : sDisabled;

            ListViewItem item = new ListViewItem();
            // Each call creates a new info, and so a new Guid, even for a session that is already
            // listed.
            vspanSessionInfo = new DVMirrorSessionInfo(vspanSession);
            mSessionList.AddSimpleTextSubItem(item, string.Empty, 0, sessionName);
            mSessionList.AddSimpleTextSubItem(item, "", 1, dvMirrorState);
            mSessionList.SetItemTag(item, vspanSessionInfo);
            mSessionList.Items.Add(item);
         }
         return vspanSessionInfo;
      }
      /// <summary>
      /// Refreshes the name and status columns of an existing row from its tagged session. A null
      /// item, tag or session changes nothing.
      /// </summary>
      private void UpdateVspanSessionListItem(ListViewItem item) {
         if (item != null) {
            DVMirrorSessionInfo info = mSessionList.GetItemTag(item) as DVMirrorSessionInfo;
            VpxDebug.Assert(info != null && info.DVMirrorSession != null);
            if (info != null && info.DVMirrorSession != null) {
               string sessionName = GetSessionName(info.DVMirrorSession);
               string dvMirrorState = info.DVMirrorSession.Enabled == true ? sEnabled : sDisabled;
               mSessionList.UpdateSimpleTextSubitem(item, 0, sessionName);
               mSessionList.UpdateSimpleTextSubitem(item, 1, dvMirrorState);
            }
         }
      }

      /// <summary>
      /// Returns Name unchanged. AddVspanSessionListItem calls it only after checking that the name
      /// is non-empty, while UpdateVspanSessionListItem makes no such check.
      /// </summary>
      private string GetSessionName(EvtetoDistributedVirtualSwitch.VspanSession dvMirrorSession) {
         return dvMirrorSession.Name;
      }

      /// <summary>
      /// Maps a port key to its display text. Items for which it returns null or empty are skipped
      /// by both list builders.
      /// </summary>
      private delegate string DisplayNameRetriever(string key);

      /// <summary>
      /// Adds one name and value row per source, showing that source's traffic direction. A session
      /// with neither received nor transmitted sources adds no rows under the sources header.
      /// </summary>
      private void AddSessionSources(EvtetoDistributedVirtualSwitch.VspanSession vspanSession) {
         // A SortedDictionary lists sources in name order, with one row per display name.
         SortedDictionary<string, TrafficDirection> trafficDirectionMap = new SortedDictionary<string, TrafficDirection>();
         if (vspanSession.SourcePortReceived != null) {
            // Received ports count as Ingress and transmitted ports as Egress.
            AddItemsToTrafficDirectionMap(vspanSession.SourcePortReceived.PortKey, trafficDirectionMap, TrafficDirection.Ingress, DVMirrorUtil.GetPortName);
         }

         if (vspanSession.SourcePortTransmitted != null) {
            AddItemsToTrafficDirectionMap(vspanSession.SourcePortTransmitted.PortKey, trafficDirectionMap, TrafficDirection.Egress, DVMirrorUtil.GetPortName);
         }

         foreach (KeyValuePair<string, TrafficDirection> entry in trafficDirectionMap) {
            // sTrafficType is indexed by (int)entry.Value. Its order (Both, Ingress, Egress) must
            // match the numeric values of TrafficDirection.
            AddNameValue(entry.Key, sTrafficType[(int)entry.Value]);
         }
      }

      /// <summary>
      /// Adds one full-width row per destination port, then one per uplink name. Nothing is added
      /// when DestinationPort is null.
      /// </summary>
      private void AddSessionDestinations(EvtetoDistributedVirtualSwitch.VspanSession vspanSession) {
         List<string> destinationPorts = new List<string>();
         List<string> destinationUplinkPorts = new List<string>();
         if (vspanSession.DestinationPort != null) {
            // Port keys go through DVMirrorUtil.GetPortName, while uplink names are used as
            // stored.
            AddItemsToDestinationList(vspanSession.DestinationPort.PortKey, destinationPorts, DVMirrorUtil.GetPortName);
            AddItemsToDestinationList(vspanSession.DestinationPort.UplinkPortName, destinationUplinkPorts, null);
            foreach (string destinationPort in destinationPorts) {
               AddName(destinationPort);
            }
            foreach (string destinationUplink in destinationUplinkPorts) {
               AddName(destinationUplink);
            }
         }
      }

      /// <summary>
      /// Appends each non-empty display name to destinationList and then sorts it. Duplicates are
      /// kept here, unlike in the source map.
      /// </summary>
      private void AddItemsToDestinationList(QuabeVia.StringArray items, List<string> destinationList, DisplayNameRetriever displayNameRetriever) {
         if (items != null) {
            foreach (string item in items) {
               // A null retriever means the raw item is shown as is, as done for uplink port
               // names.
               string displayName = (displayNameRetriever != null) ? displayNameRetriever(item) : item;
               if (!string.IsNullOrEmpty(displayName)) {
                  destinationList.Add(displayName);
               }
            }
            // Each destination list is sorted separately, so all ports are shown before all
            // uplinks.
            destinationList.Sort();
         }
      }

      /// <summary>
      /// Merges the items into the map, keyed by display name. Two different port keys that resolve
      /// to the same display name therefore share one entry and one row.
      /// </summary>
      private void AddItemsToTrafficDirectionMap(QuabeVia.StringArray items, IDictionary<string, TrafficDirection> trafficDirectionMap,
         TrafficDirection trafficDirection, DisplayNameRetriever displayNameRetriever) {
         if (items != null) {
            foreach (string item in items) {
               string displayName;
               if (displayNameRetriever != null) {
                  displayName = displayNameRetriever(item);
               }
               else {
                  displayName = item;
               }

               if (!string.IsNullOrEmpty(displayName)) {
                  TrafficDirection foundTrafficDirection;
                  // A name seen in both the received and transmitted lists collapses to Both.
                  // Example: port "p1" in both lists gives one row for "p1" showing Both. A name
                  // repeated within one list keeps its direction.
                  if (trafficDirectionMap.TryGetValue(displayName, out foundTrafficDirection)) {
                     if (foundTrafficDirection != trafficDirection) {
                        trafficDirectionMap[displayName] = TrafficDirection.Both;
                     }
                     else {
                        // The direction is assigned again with the same value, so the entry does
                        // not change.
                        trafficDirectionMap[displayName] = trafficDirection;
                     }
                  }
                  else {
                     trafficDirectionMap[displayName] = trafficDirection;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Rebuilds the details table. It clears the generated rows, then adds header, status and
      /// description, the four settings, and the sources and destinations sections, always in that
      /// order. A null session or config gives the same layout filled with no-data text and empty
      /// source and destination sections.
      /// </summary>
      private void AddDetails(EvtetoDistributedVirtualSwitch.VspanSession vspanSession) {
         // Redraw and layout are suspended while rows are rebuilt. The finally block restores both
         // even if building a row throws.
         Helper.SetRedraw(mSessionDetailsLayoutPanel.Handle, 0);
         mSessionDetailsLayoutPanel.SuspendLayout();
         try {
            ClearSessionDetails();

            if (vspanSession == null || mDvsConfigInfo == null) {
               AddHeader(sDVMirrorSession);
               AddNameValue(sStatus, sNoData);
               AddNameValue(sDescription, sNoData);

               AddHeader(sDVMirrorSessionDetails);
               AddNameValue(sAllowIO, sNoData);
               AddNameValue(sEncapsulationVLAN, sNoData);
               AddNameValue(sPreserveVLAN, sNoData);
               AddNameValue(sMirroredPacketLength, sNoData);

               AddHeader(sVspanSessionSources);
               AddHeader(sVspanSessionDestinations);
            }
            else {

               // An unnamed session falls back to the generic session header text.
               AddHeader(string.IsNullOrEmpty(vspanSession.Name) ? sDVMirrorSession : vspanSession.Name);
               AddNameValue(sStatus, vspanSession.Enabled == true ? sEnabled : sDisabled);
               AddNameValue(sDescription, string.IsNullOrEmpty(vspanSession.Description) ? sNoData : vspanSession.Description);

               AddHeader(sDVMirrorSessionDetails);
               // Only a value of true shows Yes, so a null NormalTrafficAllowed shows No.
               AddNameValue(sAllowIO, vspanSession.NormalTrafficAllowed == true ? sYes : sNo);
               string encapsulationVlan;
               // A missing VLAN id, or one of 0 or less, shows as no data.
               if (!vspanSession.EncapsulationVlanId.HasValue || vspanSession.EncapsulationVlanId.Value <= 0) {
                  encapsulationVlan = sNoData;
               }
               else {
                  // Example: an id of 100 shows as "100".
                  encapsulationVlan = vspanSession.EncapsulationVlanId.ToString();
               }
               AddNameValue(sEncapsulationVLAN, encapsulationVlan);
               // "Preserve VLAN" is the inverse of StripOriginalVlan. A null value shows Yes.
               AddNameValue(sPreserveVLAN, vspanSession.StripOriginalVlan == true ? sNo : sYes);
               string mirroredPacketLength;
               // A missing packet length, or one of -1 or less, shows as no data. A length of 0 is
               // shown as "0".
               if (!vspanSession.MirroredPacketLength.HasValue || vspanSession.MirroredPacketLength.Value <= -1) {
                  mirroredPacketLength = sNoData;
               }
               else {
                  // Example: a length of 128 shows as "128".
                  mirroredPacketLength = vspanSession.MirroredPacketLength.ToString();
               }
               AddNameValue(sMirroredPacketLength, mirroredPacketLength);

               AddHeader(sVspanSessionSources);
               AddSessionSources(vspanSession);
               AddHeader(sVspanSessionDestinations);
               AddSessionDestinations(vspanSession);

            }
         }
         finally {
            mSessionDetailsLayoutPanel.ResumeLayout(false);
            // ResumeLayout(false) skips the layout pass, so PerformLayout places all the new rows
            // once here.
            mSessionDetailsLayoutPanel.PerformLayout();
            Helper.SetRedraw(mSessionDetailsLayoutPanel.Handle, 1);
            // Invalidate(true) repaints the group box and its children now that redraw is turned
            // back on.
            mGroupBoxDetails.Invalidate(true);
         }
      }

      /// <summary>
      /// Sets all three buttons from the Vspan privilege on mDvs and the given info. Init and the
      /// selection handler call it.
      /// </summary>
      private void UpdateButtonsState(DVMirrorSessionInfo selectedSession) {
         bool havePrivileges = Helper.CheckPrivilegeOnEntity(mDvs, VmomiSupport.PrivilegeIds.DVSwitch.Vspan);
         // An info whose session is null counts as no selection.
         bool sessionSelected = (selectedSession != null && selectedSession.DVMirrorSession != null);

         mButtonAdd.Enabled = havePrivileges;
         // Edit and Delete need both the privilege and a selected session. Add needs only the
         // privilege.
         mButtonEdit.Enabled = (havePrivileges == false ? false : sessionSelected);
         mButtonDelete.Enabled = (havePrivileges == false ? false : sessionSelected);
      }

      /// <summary>
      /// A Set holds each name once, even if two sessions share it.
      /// </summary>
      private Set<string> GetSessionNames() {
         Set<string> sessionNames = new Set<string>();
         // Names are read from the items' tagged sessions, so they include edits already made in
         // this control.
         foreach (ListViewItem item in mSessionList.Items) {
            DVMirrorSessionInfo sessionInfo = mSessionList.GetItemTag(item) as DVMirrorSessionInfo;
            if (sessionInfo != null && sessionInfo.DVMirrorSession != null) {
               sessionNames.Add(sessionInfo.DVMirrorSession.Name);
            }
         }
         return sessionNames;
      }


      #region DVSTabUserControl spec and GUI helper methods

      /// <summary>
      /// Appends a header row styled from the header template.
      /// </summary>
      private void AddHeader(string headerName) {
         // RowCount is bumped first, so RowCount - 1 is the index of the new row.
         mSessionDetailsLayoutPanel.RowCount += 1;
         mSessionDetailsLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, HEADER_ROW_HEIGHT));
         Label tempLabel = AddLabel(headerName, mTemplateHeaderLabel, 0, mSessionDetailsLayoutPanel.RowCount - 1);
         // A span of 2 gives the header the full table width, matching the span the designer sets
         // on the template header.
         mSessionDetailsLayoutPanel.SetColumnSpan(tempLabel, 2);

      }

      /// <summary>
      /// Appends one row with the name in column 0 and the second argument's text in column 1. That
      /// text can be any value, not only a traffic direction.
      /// </summary>
      private void AddNameValue(string name, string direction) {
         mSessionDetailsLayoutPanel.RowCount += 1;
         mSessionDetailsLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, DETAILS_ROW_HEIGHT));
         AddLabel(name, mTemplateNameLabel, 0, mSessionDetailsLayoutPanel.RowCount - 1);
         AddLabel(direction, mTemplateValueLabel, 1, mSessionDetailsLayoutPanel.RowCount - 1);
      }
      /// <summary>
      /// Appends a name-styled row spanning both columns. It is used for destination entries.
      /// </summary>
      private void AddName(string name) {
         mSessionDetailsLayoutPanel.RowCount += 1;
         mSessionDetailsLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, DETAILS_ROW_HEIGHT));
         Label l = AddLabel(name, mTemplateNameLabel, 0, mSessionDetailsLayoutPanel.RowCount - 1);
         mSessionDetailsLayoutPanel.SetColumnSpan(l, 2);
      }

      /// <summary>
      /// Creates a label with the template's AutoSize, AutoEllipsis, Font and Margin, sets its text
      /// and places it at the given cell. No other template properties are copied.
      /// </summary>
      private Label AddLabel(string text, Label templateLabel, int column, int row) {
         Label newLabel = new Label();
         newLabel.AutoSize = templateLabel.AutoSize;
         newLabel.AutoEllipsis = templateLabel.AutoEllipsis;
         // Each label gets its own Font copy rather than sharing the template's instance.
         newLabel.Font = templateLabel.Font.Clone() as Font;
         newLabel.Margin = new Padding(templateLabel.Margin.Left, templateLabel.Margin.Top, templateLabel.Margin.Right, templateLabel.Margin.Bottom);
         newLabel.Text = text;
         // This TableLayoutPanel overload places the control at the given column and row.
         mSessionDetailsLayoutPanel.Controls.Add(newLabel, column, row);
         return newLabel;
      }
      private void ClearSessionDetails() {
         // Walk the controls backwards because RemoveAt shifts later indices down. Template
         // controls are kept, and every other label is removed and disposed, so repeated
         // selections do not leak labels.
         for (int i = mSessionDetailsLayoutPanel.Controls.Count - 1; i >= 0; i--) {
            Control control = mSessionDetailsLayoutPanel.Controls[i];
            if (IsTemplateControl(control) == false) {
               mSessionDetailsLayoutPanel.Controls.RemoveAt(i);
               // The control is taken out of the panel before it is disposed.
               control.Dispose();
            }
         }
         // Keep the first three row styles and reset RowCount to 3. These are the rows the
         // designer gives the template labels: header at row 0, name and value at row 1, loading
         // label at row 2. AddHeader, AddNameValue and AddName append after them, so a different
         // count would misplace every added row.
         for (int i = mSessionDetailsLayoutPanel.RowStyles.Count - 1; i >= 3; i--) {
            mSessionDetailsLayoutPanel.RowStyles.RemoveAt(i);
         }
         mSessionDetailsLayoutPanel.RowCount = 3;
      }

      /// <summary>
      /// Returns true only for a control whose Tag is a boxed int equal to TEMPLATE_CONTROL_ID. A
      /// null tag or any other tag gives false.
      /// </summary>
      private bool IsTemplateControl(Control control) {
         return (control != null && control.Tag is int && (int)control.Tag == TEMPLATE_CONTROL_ID);
      }
      #endregion

      #region event handlers

      /// <summary>
      /// A deselect shows the no-data details and clears the selected info. A select stores the
      /// tagged info and shows its details. The buttons are refreshed in both cases.
      /// </summary>
      private void mSessionList_ItemSelectionChangedEx(EvteTo.CustomControls.ItemSelectionChangedEventArgs e) {
         if (!e.IsSelected) { // deselecting the item, GUI should be cleaned
            AddDetails(null);
            mSelectedVspanSessionInfo = null;
         }
         else { // selecting the item, details should be updated
            // The as cast yields null when the tag is not a DVMirrorSessionInfo.
            mSelectedVspanSessionInfo = mSessionList.GetItemTag(e.Item) as DVMirrorSessionInfo;
            // An item whose tag has no session leaves the details panel as it was, but the buttons
            // are still disabled.
            if (mSelectedVspanSessionInfo != null && mSelectedVspanSessionInfo.DVMirrorSession != null) {
               AddDetails(mSelectedVspanSessionInfo.DVMirrorSession);
            }
         }
         UpdateButtonsState(mSelectedVspanSessionInfo);
      }
      /// <summary>
      /// After confirmation, removes the selected row and records the removal according to whatever
      /// was already pending for that session.
      /// </summary>
      private void mButtonDelete_Click(object sender, EventArgs e) {
         // Nothing changes unless the user confirms.
         if (VpxClientCommon.Util.Dialogs.ShowYesNoQs(Localization.Resource.GetString("DVS.DVMirror.ConfirmDeleteWarning"), Localization.Resource.GetString("DVS.DVMirror.ConfirmDeleteCaption")) == DialogResult.No) {
            return;
         }

         // If nothing is selected once the user has confirmed, nothing is removed or recorded.
         if (mSessionList.SelectedItems != null && mSessionList.SelectedItems.Count > 0) {
            ListViewItem selectedItem = mSessionList.SelectedItems[0];
            DVMirrorSessionInfo info = mSessionList.GetItemTag(selectedItem) as DVMirrorSessionInfo;
            // The selection is cleared before the item is removed. mSelectedVspanSessionInfo is
            // reset afterwards regardless of what the list's events did.
            mSessionList.RemoveSelections();
            mSessionList.RemoveItem(selectedItem, true);
            mSelectedVspanSessionInfo = null;

            if (info != null && info.DVMirrorSession != null) {
               DVMirrorSessionInfo foundInfo;
               // A session already pending as Add was never sent to the server, so deleting it
               // simply drops the pending entry. A pending Edit becomes Remove, and the edited
               // values go out with that Remove.
               if (mDVMirrorSessionsToUpdate.TryGetValue(info.Id, out foundInfo)) {
                  if (foundInfo.SessionOperation == DVMirrorSessionInfo.SessionUpdateOperation.Add) {
                     mDVMirrorSessionsToUpdate.Remove(info.Id);
                  }
                  else {
                     foundInfo.SessionOperation = DVMirrorSessionInfo.SessionUpdateOperation.Remove;
                  }

               }
               else {
                  // An untouched session from the server gets its first pending entry here, as a
                  // Remove.
                  info.SessionOperation = DVMirrorSessionInfo.SessionUpdateOperation.Remove;
                  mDVMirrorSessionsToUpdate.Add(info.Id, info);
               }
            }
         }
      }

      /// <summary>
      /// Opens the add wizard with the current names and the uplink policy. On OK, it lists the new
      /// session, queues it as Add and selects it.
      /// </summary>
      private void mButtonAdd_Click(object sender, EventArgs e) {
         FormEditDVS editDVSControl = mParent as FormEditDVS;
         Vmomi.DistributedVirtualSwitch.UplinkPortPolicy uplinkPolicy = null;
         if (editDVSControl != null) {
            // Without a FormEditDVS parent the wizard gets a null uplink policy. The same holds
            // for the edit dialog below.
            uplinkPolicy = editDVSControl.GetUplinkPortPolicy();
         }

         // The names come from the list as it stands, so pending adds are included and deleted
         // sessions are not.
         using (DVMirrorWizard dvMirrorWizard = new DVMirrorWizard(mDvs, GetSessionNames(), uplinkPolicy)) {
            dvMirrorWizard.Run(Globals.TheApp);
            if (dvMirrorWizard.DialogResult == DialogResult.OK) {
               DVMirrorSessionInfo sessionInfo = AddVspanSessionListItem(dvMirrorWizard.VspanSessionConfig);
               if (sessionInfo != null) {
                  sessionInfo.SessionOperation = DVMirrorSessionInfo.SessionUpdateOperation.Add;
                  mDVMirrorSessionsToUpdate.Add(sessionInfo.Id, sessionInfo);
                  // SelectItem is given the info, which is the same object stored as the new
                  // item's tag.
                  mSessionList.SelectItem(sessionInfo);
               }
            }
         }
      }
      /// <summary>
      /// Opens the edit dialog for the selected session. Only an OK with changes updates the stored
      /// session, the pending entry, the list row and the details.
      /// </summary>
      private void mButtonEdit_Click(object sender, EventArgs e) {
         FormEditDVS editDVSControl = mParent as FormEditDVS;
         Vmomi.DistributedVirtualSwitch.UplinkPortPolicy uplinkPolicy = null;
         if (editDVSControl != null) {
            uplinkPolicy = editDVSControl.GetUplinkPortPolicy();
         }

         // Precondition: Edit is enabled only with a selected session, so
         // mSelectedVspanSessionInfo is set here. A null value would throw on the next line.
         VpxDebug.Assert(mSelectedVspanSessionInfo != null && mSelectedVspanSessionInfo.DVMirrorSession != null, "A valid dvMirror session should be selected.");
         // The names passed to the dialog include the edited session's own current name.
         using (EditDVMirrorSession editControl = new EditDVMirrorSession(mSelectedVspanSessionInfo.DVMirrorSession, GetSessionNames(), uplinkPolicy)) {
            // A dialog closed with OK but no changes records nothing.
            if (editControl.ShowDialog(this) == DialogResult.OK && editControl.IsDirty) {
               DVMirrorSessionInfo info;
               // A session already pending (Add or Edit) keeps its operation and only takes the
               // new values. An added-then-edited session is therefore still sent once, as a
               // single add.
               if (mDVMirrorSessionsToUpdate.TryGetValue(mSelectedVspanSessionInfo.Id, out info)) {
                  VpxDebug.Assert(mSelectedVspanSessionInfo.SessionOperation != DVMirrorSessionInfo.SessionUpdateOperation.Remove &&
                     mSelectedVspanSessionInfo.SessionOperation != DVMirrorSessionInfo.SessionUpdateOperation.None, "Incorrect session operation type.");
                  VpxDebug.Assert(mSelectedVspanSessionInfo == info, "Incorrect DVMirrorSessionInfo instance");
                  // The pending info now holds the dialog's session object in place of the one it
                  // held before.
                  info.DVMirrorSession = editControl.DVMirrorSessionConfig;
               }
               else {
                  // The first edit of a server session records it as Edit, keyed by the info's Id.
                  mSelectedVspanSessionInfo.DVMirrorSession = editControl.DVMirrorSessionConfig;
                  mSelectedVspanSessionInfo.SessionOperation = DVMirrorSessionInfo.SessionUpdateOperation.Edit;
                  mDVMirrorSessionsToUpdate.Add(mSelectedVspanSessionInfo.Id, mSelectedVspanSessionInfo);
               }

               // Refreshes the name and status columns of the edited row.
               UpdateEditedListItems();
               // The selection has not changed, so no selection event refreshes the panel. The
               // details are redrawn directly.
               AddDetails(mSelectedVspanSessionInfo.DVMirrorSession);
            }
         }
      }
      #endregion

      /// <summary>
      /// Refreshes the columns of the row tagged with mSelectedVspanSessionInfo and leaves every
      /// other row as it is.
      /// </summary>
      private void UpdateEditedListItems() {
         foreach (ListViewItem item in mSessionList.Items) {
            DVMirrorSessionInfo info = mSessionList.GetItemTag(item) as DVMirrorSessionInfo;
            VpxDebug.Assert(info != null, "Tag not initialized in the sessions list");
            // The item is matched by reference to the selected info object.
            if (info == mSelectedVspanSessionInfo) {
               UpdateVspanSessionListItem(item);
            }
         }
      }

      #region Component Designer generated code

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         // Disposes components only when disposing is true, that is when called from Dispose() and
         // not from a finalizer.
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Creates the controls, wires the three button clicks and the list's selection event, and
      /// places the four template controls in rows 0 to 2 of the details table.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVMirrorSessionsControl));
         this.mPanelSessions = new System.Windows.Forms.Panel();
         this.mButtonAdd = new System.Windows.Forms.Button();
         this.mButtonEdit = new System.Windows.Forms.Button();
         this.mButtonDelete = new System.Windows.Forms.Button();
         this.mSessionList = new EvteTo.CustomControls.ListViewEx();
         this.mSessionColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStatusColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mPanelDetails = new System.Windows.Forms.Panel();
         this.mGroupBoxDetails = new System.Windows.Forms.GroupBox();
         this.mSessionDetailsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mTemplateValueLabel = new System.Windows.Forms.Label();
         this.mTemplateHeaderLabel = new System.Windows.Forms.Label();
         this.mTemplateNameLabel = new System.Windows.Forms.Label();
         this.mTemplateLoadingLabel = new EvteTo.CustomControls.LoadingLabel();
         this.mPanelSessions.SuspendLayout();
         this.mPanelDetails.SuspendLayout();
         this.mGroupBoxDetails.SuspendLayout();
         this.mSessionDetailsLayoutPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mPanelSessions
         // 
         this.mPanelSessions.Controls.Add(this.mButtonAdd);
         this.mPanelSessions.Controls.Add(this.mButtonEdit);
         this.mPanelSessions.Controls.Add(this.mButtonDelete);
         this.mPanelSessions.Controls.Add(this.mSessionList);
         resources.ApplyResources(this.mPanelSessions, "mPanelSessions");
         this.mPanelSessions.Name = "mPanelSessions";
         // 
         // mButtonAdd
         // 
         resources.ApplyResources(this.mButtonAdd, "mButtonAdd");
         this.mButtonAdd.Name = "mButtonAdd";
         this.mButtonAdd.UseVisualStyleBackColor = true;
         this.mButtonAdd.Click += new System.EventHandler(this.mButtonAdd_Click);
         // 
         // mButtonEdit
         // 
         resources.ApplyResources(this.mButtonEdit, "mButtonEdit");
         this.mButtonEdit.Name = "mButtonEdit";
         this.mButtonEdit.UseVisualStyleBackColor = true;
         this.mButtonEdit.Click += new System.EventHandler(this.mButtonEdit_Click);
         // 
         // mButtonDelete
         // 
         resources.ApplyResources(this.mButtonDelete, "mButtonDelete");
         this.mButtonDelete.Name = "mButtonDelete";
         this.mButtonDelete.UseVisualStyleBackColor = true;
         this.mButtonDelete.Click += new System.EventHandler(this.mButtonDelete_Click);
         // 
         // mSessionList
         // 
         this.mSessionList.AllowColumnReorder = true;
         this.mSessionList.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mSessionList, "mSessionList");
         this.mSessionList.AntiAliasedText = false;
         this.mSessionList.ApplyMultiSelectionChanges = false;
         this.mSessionList.AutoResizeVertical = false;
         this.mSessionList.AutoSizeColumn = false;
         this.mSessionList.AutoSizeLastCol = false;
         this.mSessionList.CacheFilteredItems = false;
         this.mSessionList.CanSelectColumn = false;
         this.mSessionList.CanSelectSubItem = false;
         this.mSessionList.CanShowHeaderContextMenu = false;
         this.mSessionList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mSessionList.CenterDraw = true;
         this.mSessionList.ChangeSelectionOnRightClick = true;
         this.mSessionList.CollapseExpandColumn = null;
         this.mSessionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mSessionColumnHeader,
            this.mStatusColumnHeader});
         this.mSessionList.ColumnsEx.Add(this.mSessionColumnHeader);
         this.mSessionList.ColumnsEx.Add(this.mStatusColumnHeader);
         this.mSessionList.ComboBoxAutoSuggest = false;
         this.mSessionList.DefaultFilterColumns = null;
         this.mSessionList.DefaultImageColumn = 0;
         this.mSessionList.DefaultImageColumnIndex = -1;
         this.mSessionList.DefaultInlineEditColumnIndex = -1;
         this.mSessionList.DefaultShowFiltering = false;
         this.mSessionList.DesignProp = true;
         this.mSessionList.DisplayMessage = "";
         this.mSessionList.DoubleBuffer = true;
         this.mSessionList.DrawGrid = false;
         this.mSessionList.EnableClipboardCopying = true;
         this.mSessionList.EnableContextMenu = true;
         this.mSessionList.EnableDelete = false;
         this.mSessionList.EnableDrag = true;
         this.mSessionList.EnableRename = true;
         this.mSessionList.EnableSetRedraw = true;
         this.mSessionList.EnableShowInView = false;
         this.mSessionList.EnableShowInViewColor = false;
         this.mSessionList.EnableSubitemSelection = false;
         this.mSessionList.EndDrag = false;
         this.mSessionList.EndTrack = true;
         this.mSessionList.EscapeEdit = false;
         this.mSessionList.FullRowSelect = true;
         this.mSessionList.HasEmbeddedControls = false;
         this.mSessionList.HasFilterControl = false;
         this.mSessionList.HeaderColumnsWidthProp = "";
         this.mSessionList.HeaderControlHeight = 17;
         this.mSessionList.HeaderControlIntegral = 1;
         this.mSessionList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mSessionList.HideSelection = false;
         this.mSessionList.InitialExpandState = true;
         this.mSessionList.InsertItems = false;
         this.mSessionList.IntegralHeight = false;
         this.mSessionList.ItemHeight = 17;
         this.mSessionList.Loading = false;
         this.mSessionList.MatrixView = false;
         this.mSessionList.MaxLengthInlineEditing = 80;
         this.mSessionList.MultiSelect = false;
         this.mSessionList.Name = "mSessionList";
         this.mSessionList.PropagateCheckboxStates = true;
         this.mSessionList.RemoveSelectionOnClick = false;
         this.mSessionList.RemovingItems = false;
         this.mSessionList.SavePropWhenDestroyed = false;
         this.mSessionList.SavePropWhenModified = true;
         this.mSessionList.ShowLines = false;
         this.mSessionList.SortedColumnProp = "";
         this.mSessionList.SubitemSelectionIndex = -1;
         this.mSessionList.TopLevelContextMenu = true;
         this.mSessionList.UseCompatibleStateImageBehavior = false;
         this.mSessionList.UseDefaultLinkColor = true;
         this.mSessionList.UseHeaderFont = true;
         this.mSessionList.UseInitialExpandState = true;
         this.mSessionList.View = System.Windows.Forms.View.Details;
         this.mSessionList.ItemSelectionChangedEx += new EvteTo.CustomControls.ItemSelectionChangedExEventHandler(this.mSessionList_ItemSelectionChangedEx);
         // 
         // mSessionColumnHeader
         // 
         this.mSessionColumnHeader.AllowDuplicateText = true;
         this.mSessionColumnHeader.AntiAliasedText = false;
         this.mSessionColumnHeader.CanCollapseExpand = false;
         this.mSessionColumnHeader.CanDisposeFont = true;
         this.mSessionColumnHeader.CanDrag = true;
         this.mSessionColumnHeader.CanEdit = false;
         this.mSessionColumnHeader.CanEditMultiSelect = false;
         this.mSessionColumnHeader.CanResize = true;
         this.mSessionColumnHeader.CanShowHide = true;
         this.mSessionColumnHeader.CanSort = true;
         this.mSessionColumnHeader.CheckBoxImage = null;
         this.mSessionColumnHeader.CheckBoxImageCount = 5;
         this.mSessionColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mSessionColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mSessionColumnHeader.CollapseExpandImage = null;
         this.mSessionColumnHeader.CollapseExpandImageCount = 2;
         this.mSessionColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mSessionColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mSessionColumnHeader.ColumnImage = null;
         this.mSessionColumnHeader.ColumnImageCount = 1;
         this.mSessionColumnHeader.ColumnImageCountEx = 1;
         this.mSessionColumnHeader.ColumnImageEx = null;
         this.mSessionColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mSessionColumnHeader.Custom = false;
         this.mSessionColumnHeader.Disabled = false;
         this.mSessionColumnHeader.HasCheckBox = false;
         this.mSessionColumnHeader.HasMultiLineText = false;
         this.mSessionColumnHeader.HasRadioButton = false;
         this.mSessionColumnHeader.HdrColumnImageCount = 1;
         this.mSessionColumnHeader.HdrImageIndex = 0;
         this.mSessionColumnHeader.HeaderImage = null;
         this.mSessionColumnHeader.Hidden = false;
         this.mSessionColumnHeader.ImageOffset = 4;
         this.mSessionColumnHeader.IntegralHeight = false;
         this.mSessionColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mSessionColumnHeader.LinkColor = System.Drawing.Color.Blue;
         this.mSessionColumnHeader.LinkLabel = false;
         this.mSessionColumnHeader.RadioButtonImage = null;
         this.mSessionColumnHeader.RadioButtonImageCount = 4;
         this.mSessionColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mSessionColumnHeader.Selected = false;
         this.mSessionColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mSessionColumnHeader.TagEx = null;
         resources.ApplyResources(this.mSessionColumnHeader, "mSessionColumnHeader");
         this.mSessionColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mSessionColumnHeader.TextEx = "";
         this.mSessionColumnHeader.TextWrap = false;
         this.mSessionColumnHeader.ToolTip = null;
         this.mSessionColumnHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mSessionColumnHeader.ValidateValue = false;
         this.mSessionColumnHeader.WidthEx = 190;
         // 
         // mStatusColumnHeader
         // 
         this.mStatusColumnHeader.AllowDuplicateText = true;
         this.mStatusColumnHeader.AntiAliasedText = false;
         this.mStatusColumnHeader.CanCollapseExpand = false;
         this.mStatusColumnHeader.CanDisposeFont = true;
         this.mStatusColumnHeader.CanDrag = true;
         this.mStatusColumnHeader.CanEdit = false;
         this.mStatusColumnHeader.CanEditMultiSelect = false;
         this.mStatusColumnHeader.CanResize = true;
         this.mStatusColumnHeader.CanShowHide = true;
         this.mStatusColumnHeader.CanSort = true;
         this.mStatusColumnHeader.CheckBoxImage = null;
         this.mStatusColumnHeader.CheckBoxImageCount = 5;
         this.mStatusColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mStatusColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStatusColumnHeader.CollapseExpandImage = null;
         this.mStatusColumnHeader.CollapseExpandImageCount = 2;
         this.mStatusColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStatusColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mStatusColumnHeader.ColumnImage = null;
         this.mStatusColumnHeader.ColumnImageCount = 1;
         this.mStatusColumnHeader.ColumnImageCountEx = 1;
         this.mStatusColumnHeader.ColumnImageEx = null;
         this.mStatusColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.mStatusColumnHeader.Custom = false;
         this.mStatusColumnHeader.Disabled = false;
         this.mStatusColumnHeader.HasCheckBox = false;
         this.mStatusColumnHeader.HasMultiLineText = false;
         this.mStatusColumnHeader.HasRadioButton = false;
         this.mStatusColumnHeader.HdrColumnImageCount = 1;
         this.mStatusColumnHeader.HdrImageIndex = 0;
         this.mStatusColumnHeader.HeaderImage = null;
         this.mStatusColumnHeader.Hidden = false;
         this.mStatusColumnHeader.ImageOffset = 4;
         this.mStatusColumnHeader.IntegralHeight = false;
         this.mStatusColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStatusColumnHeader.LinkColor = System.Drawing.Color.Blue;
         this.mStatusColumnHeader.LinkLabel = false;
         this.mStatusColumnHeader.RadioButtonImage = null;
         this.mStatusColumnHeader.RadioButtonImageCount = 6;
         this.mStatusColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStatusColumnHeader.Selected = false;
         this.mStatusColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStatusColumnHeader.TagEx = null;
         resources.ApplyResources(this.mStatusColumnHeader, "mStatusColumnHeader");
         this.mStatusColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mStatusColumnHeader.TextEx = "";
         this.mStatusColumnHeader.TextWrap = false;
         this.mStatusColumnHeader.ToolTip = null;
         this.mStatusColumnHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mStatusColumnHeader.ValidateValue = false;
         this.mStatusColumnHeader.WidthEx = 70;
         // 
         // mPanelDetails
         // 
         resources.ApplyResources(this.mPanelDetails, "mPanelDetails");
         this.mPanelDetails.Controls.Add(this.mGroupBoxDetails);
         this.mPanelDetails.Name = "mPanelDetails";
         // 
         // mGroupBoxDetails
         // 
         resources.ApplyResources(this.mGroupBoxDetails, "mGroupBoxDetails");
         this.mGroupBoxDetails.Controls.Add(this.mSessionDetailsLayoutPanel);
         this.mGroupBoxDetails.MaximumSize = new System.Drawing.Size(417, 0);
         this.mGroupBoxDetails.MinimumSize = new System.Drawing.Size(347, 417);
         this.mGroupBoxDetails.Name = "mGroupBoxDetails";
         this.mGroupBoxDetails.TabStop = false;
         // 
         // mSessionDetailsLayoutPanel
         // 
         resources.ApplyResources(this.mSessionDetailsLayoutPanel, "mSessionDetailsLayoutPanel");
         this.mSessionDetailsLayoutPanel.Controls.Add(this.mTemplateValueLabel, 1, 1);
         this.mSessionDetailsLayoutPanel.Controls.Add(this.mTemplateHeaderLabel, 0, 0);
         this.mSessionDetailsLayoutPanel.Controls.Add(this.mTemplateNameLabel, 0, 1);
         this.mSessionDetailsLayoutPanel.Controls.Add(this.mTemplateLoadingLabel, 0, 2);
         this.mSessionDetailsLayoutPanel.Name = "mSessionDetailsLayoutPanel";
         // 
         // mTemplateValueLabel
         // 
         this.mTemplateValueLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mTemplateValueLabel, "mTemplateValueLabel");
         this.mTemplateValueLabel.Name = "mTemplateValueLabel";
         // 
         // mTemplateHeaderLabel
         // 
         this.mTemplateHeaderLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mTemplateHeaderLabel, "mTemplateHeaderLabel");
         this.mSessionDetailsLayoutPanel.SetColumnSpan(this.mTemplateHeaderLabel, 2);
         this.mTemplateHeaderLabel.Name = "mTemplateHeaderLabel";
         // 
         // mTemplateNameLabel
         // 
         this.mTemplateNameLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mTemplateNameLabel, "mTemplateNameLabel");
         this.mTemplateNameLabel.Name = "mTemplateNameLabel";
         // 
         // mTemplateLoadingLabel
         // 
         this.mSessionDetailsLayoutPanel.SetColumnSpan(this.mTemplateLoadingLabel, 2);
         resources.ApplyResources(this.mTemplateLoadingLabel, "mTemplateLoadingLabel");
         this.mTemplateLoadingLabel.ForeColor = System.Drawing.SystemColors.ControlText;
         this.mTemplateLoadingLabel.Loading = false;
         this.mTemplateLoadingLabel.Name = "mTemplateLoadingLabel";
         this.mTemplateLoadingLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // DVMirrorSessionsControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mPanelDetails);
         this.Controls.Add(this.mPanelSessions);
         this.Name = "DVMirrorSessionsControl";
         this.mPanelSessions.ResumeLayout(false);
         this.mPanelDetails.ResumeLayout(false);
         this.mPanelDetails.PerformLayout();
         this.mGroupBoxDetails.ResumeLayout(false);
         this.mGroupBoxDetails.PerformLayout();
         this.mSessionDetailsLayoutPanel.ResumeLayout(false);
         this.mSessionDetailsLayoutPanel.PerformLayout();
         this.ResumeLayout(false);
      }

      #endregion


      /// <summary>
      /// Wraps one session with the operation pending for it. SessionOperation stays None until the
      /// session is added, edited or removed.
      /// </summary>
      private class DVMirrorSessionInfo {
         /// <summary>
         /// The Id is generated per info object, not taken from the server session key. It only
         /// keys mDVMirrorSessionsToUpdate, and Init builds fresh infos with fresh Ids each time.
         /// </summary>
         private readonly Guid mId = Guid.NewGuid();

         /// <summary>
         /// Key used for this info in mDVMirrorSessionsToUpdate.
         /// </summary>
         public Guid Id {
            get { return mId; }
         }

         /// <summary>
         /// None means nothing is pending. UpdateConfigSpec asserts that no queued info is still
         /// None.
         /// </summary>
         public enum SessionUpdateOperation {
            None,
            Add,
            Edit,
            Remove
         }

         /// <summary>
         /// Session shown for this row. An edit replaces it with the dialog's session object.
         /// </summary>
         private EvtetoDistributedVirtualSwitch.VspanSession mDVMirrorSession;
         private SessionUpdateOperation mSessionOperation = SessionUpdateOperation.None;

         public EvtetoDistributedVirtualSwitch.VspanSession DVMirrorSession {
            get { return mDVMirrorSession; }
            set { mDVMirrorSession = value; }
         }

         public SessionUpdateOperation SessionOperation {
            get { return mSessionOperation; }
            set { mSessionOperation = value; }
         }

         /// <summary>
         /// Leaves SessionOperation at None. Callers set it when they queue the info.
         /// </summary>
         public DVMirrorSessionInfo(EvtetoDistributedVirtualSwitch.VspanSession dvMirrorSession) {
            mDVMirrorSession = dvMirrorSession;
         }

      }
   }
}
