/*
 * Lists the VcService members of a service's multi-service group in an owner-drawn drop-down,
 * keeping a committed selection that subscribers can veto. Init fills the list and selects the
 * starting service. SelectedIndexChanged consults the async veto handler if one is set, otherwise
 * the sync one, then commits through ApplySelectionChanged or restores the previous item. Methods
 * that set the selection or replace items in code raise mSkipVcChangedEvent first, so the change
 * handler ignores those writes. Disconnected services are drawn in gray italics.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using VpxClient.Common.Localization;

namespace VpxClient.Admin.Controls {
   public partial class VcSelectorComboBox : ComboBox {
      /// <summary>
      /// Connected is copied once at construction, so a later change in the service is only seen
      /// after the item is replaced, as UpdateVCConnectionState does.
      /// </summary>
      public class VcServerComboItem {
         public readonly VmomiSupport.VcService Service;
         public readonly bool Connected;

         public VcServerComboItem(VmomiSupport.VcService service) {
            Service = service;
            Connected = Service.Connected;
         }

         /// <summary>
         /// Supplies the text shown in the list and drawn by DrawItem; for a disconnected item the
         /// name is wrapped in the localized format.
         /// </summary>
         public override string ToString() {
            if (Service != null) {
               string name = VpxClientCommon.Util.Helper.GetRootDisplayableName(Service);
               if (! Connected) {
                  name = string.Format(
                     Resource.GetString("Common.Util.DisconnectedFormat"),
                     name);
               }
               return name;
            }
            return base.ToString();
         }
      }

      private bool mSkipVcChangedEvent;
      /// <summary>
      /// Last committed item; it can differ from SelectedItem while a veto is pending, and it is
      /// what a refused change restores.
      /// </summary>
      private VcServerComboItem mSelectedComboItem;
      public delegate bool CanChangeSelectionDelegate();
      private CanChangeSelectionDelegate mCanChangeSelection;
      /// <summary>
      /// The handler must invoke the callback with true to commit the new selection or false to
      /// revert it.
      /// </summary>
      public delegate void CanChangeSelectionAsyncDelegate(QuabeVia.NotifyHandler<bool> callback);
      private CanChangeSelectionAsyncDelegate mCanChangeSelectionAsync;
      public event CanChangeSelectionDelegate CanChangeSelection { 
         add { mCanChangeSelection += value; } 
         remove { mCanChangeSelection -= value; } 
      }
      public event CanChangeSelectionAsyncDelegate CanChangeSelectionAsync { 
         add { mCanChangeSelectionAsync += value; }
         remove { mCanChangeSelectionAsync -= value; }
      }
      public delegate void SelectedVcChangedDelegate();
      private SelectedVcChangedDelegate mSelectedVcChanged;
      public event SelectedVcChangedDelegate SelectedVcChanged {
         add { mSelectedVcChanged += value; }
         remove { mSelectedVcChanged -= value; }
      }

      public VcSelectorComboBox() {
         InitializeComponent();
      }

      /// <summary>
      /// Reports the committed item, not whatever the list currently highlights.
      /// </summary>
      public VmomiSupport.VcService SelectedVc { 
         get {
            if (mSelectedComboItem == null) {
               return null;
            }
            return mSelectedComboItem.Service;
         }
      }

      public bool SelectedVcConnected {
         get {
            if (mSelectedComboItem == null) {
               return false;
            }
            return mSelectedComboItem.Connected;
         }
      }

      /// <summary>
      /// Appends items without clearing existing ones; if the service is not a VcService or not in
      /// the list, nothing is selected and SelectedVc stays null.
      /// </summary>
      public void Init(VmomiSupport.Service service) {
         VmomiSupport.MultiServiceGroup group = VmomiSupport.ServiceManager.MultiServiceGroupFor(service);
         foreach (VmomiSupport.Service adminService in group.ParticipatingServices) {
            if (adminService is VmomiSupport.VcService) {
               this.Items.Add(new VcServerComboItem(adminService as VmomiSupport.VcService));
            }
         }

         // Keeps the initial selection from asking vetoers or raising SelectedVcChanged.
         mSkipVcChangedEvent = true;
         {
            int index = FindVcComboItem(service as VmomiSupport.VcService);
            if (index >= 0) {
               this.SelectedIndex = index;
               mSelectedComboItem = (VcServerComboItem)this.Items[index];
            }
            mSkipVcChangedEvent = false;
         }
      }

      public void RefreshVcComboItem(VmomiSupport.VcService service) {
         if (service == null) {
            return;
         }
         // The same item object is kept, so RefreshItem only redraws it and its Connected snapshot
         // is unchanged.
         int index = FindVcComboItem(service);
         if (index > -1) {
            RefreshItem(index);
         }
      }

      /// <summary>
      /// Matches by reference and returns the first match, or -1 when none exists.
      /// </summary>
      private int FindVcComboItem(VmomiSupport.VcService service) {
         for (int index = 0; index < this.Items.Count; ++index) {
            VcServerComboItem comboItem = this.Items[index] as VcServerComboItem;
            if (comboItem != null && comboItem.Service == service) {
               return index;
            }
         }
         return -1;
      }

      private void UpdateVCConnectionState(VmomiSupport.VcService service) {
         if (service == null) {
            return;
         }

         mSkipVcChangedEvent = true;
         int index = FindVcComboItem(service);
         if (index >= 0) {
            // A new item re-reads the connected state; mSelectedComboItem is re-pointed because
            // the old object has left the list.
            this.Items[index] = new VcServerComboItem(service);
            if (service == SelectedVc) {
               mSelectedComboItem = (VcServerComboItem)this.Items[index];
            }
         }
         
         mSkipVcChangedEvent = false;
      }

      /// <summary>
      /// Switching from A to B refreshes A's item, commits B, then refreshes B's item, and only
      /// then raises SelectedVcChanged so handlers read the new SelectedVc.
      /// </summary>
      private void ApplySelectionChanged() {
         UpdateVCConnectionState(SelectedVc);
         mSelectedComboItem = (VcServerComboItem)this.SelectedItem;
         UpdateVCConnectionState(SelectedVc);
         if (mSelectedVcChanged != null) {
            mSelectedVcChanged();
         }
      }
      private void VcSelectorComboBox_SelectedIndexChanged(object sender, EventArgs e) {
         if (mSkipVcChangedEvent) {
            return;
         }
         // When an async handler is subscribed, the sync handler is not consulted; the list shows
         // the new item until the callback answers.
         if (mCanChangeSelectionAsync != null) {
            mCanChangeSelectionAsync((canChangeSelection) => {
               if (canChangeSelection) {
                  ApplySelectionChanged();
               }
               else {
                  // Restoring under the flag keeps this reassignment from starting another veto
                  // round.
                  mSkipVcChangedEvent = true;
                  SelectedItem = mSelectedComboItem;
                  mSkipVcChangedEvent = false;
               }
            });
            return;
         }
         if (mCanChangeSelection != null) {
            // For several subscribers, only the last handler's return value decides.
            if (! mCanChangeSelection()) {
               mSkipVcChangedEvent = true;
               SelectedItem = mSelectedComboItem;
               mSkipVcChangedEvent = false;
               return;
            }
         }
         ApplySelectionChanged();
      }

      private void VcSelectorComboBox_DrawItem(object sender, DrawItemEventArgs e) {
         // Index is -1 when there is no item to draw; nothing is painted then.
         if (e.Index >= 0) {
            VcServerComboItem comboItem = (VcServerComboItem)this.Items[e.Index];
            e.DrawBackground();
            e.DrawFocusRectangle();
            Font font = this.Font;
            Color color = e.ForeColor;
            if (!comboItem.Connected) {
               font = new System.Drawing.Font(font, FontStyle.Italic);
               color = SystemColors.GrayText;
            }
            using (Brush brush = new SolidBrush(color)) {
               Rectangle bounds = e.Bounds;
               using (StringFormat format = new StringFormat()) {
                  format.LineAlignment = StringAlignment.Center;
                  format.Alignment = StringAlignment.Near;
                  e.Graphics.DrawString(comboItem.ToString(), font, brush, bounds, format);
               }
            }
         }
      }
   }
}
