/*
 * Shows a dialog that lists storage capabilities with their name, description and type, and lets a
 * user with update privilege add, edit or remove custom label capabilities. The constructor starts
 * an asynchronous retrieval, and its callback fills mStorageCapabilitiesInformationMap and the
 * list. Add and Edit query the capability's information again, write it into that map and then add
 * or refresh a row. Each row's tag holds its StorageCapability, which the selection, edit and
 * remove handlers read back, and failed server calls go through StoragePbmError.Handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeVia.Utils;
using Sps.Datastore;
using QuabeVia;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon.Util;

namespace VpxClient.StoragePBM {
   
   public partial class ManageCapabilitiesForm : Form {
      public ManageCapabilitiesForm(VimContext vimContext) {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
         VpxDebug.Assert(vimContext != null, "No VimContext is provided for the ManageCapabilities Form!");
         mVimContext = vimContext;
         // The retrieval is started last, after mVimContext is set, because RetrieveCapabilities
         // and its callback both read mVimContext.Service.
         RetrieveCapabilities();
      }

      /// <summary>
      /// Puts the form into a loading state before the asynchronous fetch: all buttons are off,
      /// rows are cleared and the list's Loading flag is set. OnStorageCapabilitiesRetrieved later
      /// clears the flag and may re-enable Add.
      /// </summary>
      private void RetrieveCapabilities() {
         DisableButtons();
         mCapabilitiesList.Items.Clear();
         mCapabilitiesList.Loading = true ;
         
         StoragePbmUtil.RetrieveStorageCapabilties<StorageCapability>(mVimContext.Service, OnStorageCapabilitiesRetrieved);        
      }

      ///<summary>
      /// Enumeration of the columns of the <code>mCapabilitiesList</code> list view.
      ///</summary>
      private enum CapabilitiesListColumns {
         /// <summary>
         /// Values are the column indexes in the designer's order (Name, Description, Type) and are
         /// passed as subitem indexes to the list view.
         /// </summary>
         Name = 0,
         Description = 1,
         Type = 2,
      }

      /// <summary>
      /// Callback for the initial retrieval. A null map ends the loading state but leaves every
      /// button disabled and the cached map unchanged.
      /// </summary>
      private void OnStorageCapabilitiesRetrieved(Map<StorageCapability, StorageLabelCapability.Information> storageCapabilitiesInformaionMap) {
         if (storageCapabilitiesInformaionMap == null) {
            mCapabilitiesList.Loading = false ;
            return;
         }

         mStorageCapabilitiesInformationMap = storageCapabilitiesInformaionMap;
         AddCapabilityListItems();
         // Add depends only on the update privilege; Edit and Remove wait for a selection.
         mAddButton.Enabled = StoragePbmUtil.HasUpdatePrivilege(mVimContext.Service);
      }

      private void AddCapabilityListItems() {         
         // One row is added per map key, in the map's enumeration order.
         foreach (StorageCapability capability in mStorageCapabilitiesInformationMap.Keys) {            
            AddCapability(capability, mStorageCapabilitiesInformationMap[capability]);
         }

         mCapabilitiesList.Loading = false ;
      }

      /// <summary>
      /// Callback for QueryInformation after Add. method.Target is the new capability; its
      /// information is cached so a later Edit can find it, and then it is appended as a row.
      /// </summary>
      private void OnStorageLabelCapabilityInformationRetrieved(MethodInvocation method) {         
         if (method.Error != null) {
            StoragePbmError.Handler(this, method);
         } else {            
            StorageLabelCapability.Information information = method.ReturnValue as StorageLabelCapability.Information;
            StorageCapability capability = (StorageCapability)method.Target ;
            mStorageCapabilitiesInformationMap[capability] = information ;
            AddCapability(capability, information);
         }
      }

      /// <summary>
      /// A null capability, or one of any subtype other than the two tested, adds no row. The type
      /// column gets a localized system or custom label string.
      /// </summary>
      private void AddCapability(StorageCapability capability, StorageLabelCapability.Information information) {
         if (capability == null) {
            return;
         } else if (capability is SystemLabelCapability) {            
            AddCapability(capability, information.Label, information.Description, Resource.GetString("StoragePBM.StorageCapability.SystemLabel"));
         } else if (capability is CustomLabelCapability) {            
            AddCapability(capability, information.Label, information.Description, Resource.GetString("StoragePBM.StorageCapability.CustomLabel"));
         }
      }

      private void AddCapability(StorageCapability capability, string label, string description, string type) {
         // Creates the row with the label in the first column and no image (-1). It tags the row
         // with the capability so handlers can recover it, then fills the Description and Type
         // subitems.
         ListViewItem item = mCapabilitiesList.AddItem(label, -1);
         mCapabilitiesList.SetItemTag(item, capability);
         mCapabilitiesList.AddTextSubItem(item, capability, (int)CapabilitiesListColumns.Description, description);
         mCapabilitiesList.AddTextSubItem(item, capability, (int)CapabilitiesListColumns.Type, type);
         mCapabilitiesList.Items.Add(item);
      }

      /// <summary>
      /// Refreshes an existing row in place after Edit. The information is queried again and
      /// cached, and only the Name and Description cells are rewritten, because the type stays
      /// custom.
      /// </summary>
      private void UpdateCapability(ListViewItem item, CustomLabelCapability updatedCapability) {         
         updatedCapability.QueryInformation( method => {
            if (method.Error != null) {
               StoragePbmError.Handler(this, method);
            } else {
               StorageLabelCapability.Information information = (StorageLabelCapability.Information)method.ReturnValue ;
               mStorageCapabilitiesInformationMap[updatedCapability] = information ;
               mCapabilitiesList.UpdateTextSubitem(item, (int)CapabilitiesListColumns.Name, information.Label).Invalidate();
               mCapabilitiesList.UpdateTextSubitem(item, (int)CapabilitiesListColumns.Description, information.Description).Invalidate();
            }
         });
      }
      
      private void mCloseButton_Click(object sender, EventArgs e) {       
         Close();
      }
      
      /// <summary>
      /// Edit and Remove are enabled only when exactly one row is selected, its capability is a
      /// CustomLabelCapability and the user has update privilege. The handlers below rely on this
      /// when they index SelectedItems[0] and cast to CustomLabelCapability.
      /// </summary>
      private void mCapabilitiesList_SelectedIndexChanged(object sender, EventArgs e) {        
         if (mCapabilitiesList.SelectedItems.Count == 1 ) {
            ListViewItem selectedItem = mCapabilitiesList.SelectedItems[0] ;
            StorageCapability capability = mCapabilitiesList.GetItemTag(selectedItem) as StorageCapability;
            bool isCustomLabelcapability = capability is CustomLabelCapability ;            
            bool hasUpdatePrivilege = StoragePbmUtil.HasUpdatePrivilege(mVimContext.Service) ;
            mRemoveButton.Enabled = isCustomLabelcapability && hasUpdatePrivilege;
            mEditButton.Enabled = isCustomLabelcapability && hasUpdatePrivilege;
         } else {
            mRemoveButton.Enabled = false;
            mEditButton.Enabled = false;
         }
      }

      /// <summary>
      /// Asks for confirmation first. The row is removed only in the Destroy callback after the
      /// server reports no error, so a failed delete leaves the list as it was.
      /// </summary>
      private void mRemoveButton_Click(object sender, EventArgs e) {
         DialogResult result = Dialogs.ShowWarning(Resource.GetString("StoragePBM.ManageCapabilitiesForm.RemoveCapabilityWarningText"),
                                                         Resource.GetString("StoragePBM.ManageCapabilitiesForm.RemoveCapabilityWarningCaption"),
                                                         MessageBoxButtons.YesNo,
                                                         MessageBoxDefaultButton.Button1);
         if (result == DialogResult.Yes) {            
            ListViewItem selectedItem = mCapabilitiesList.SelectedItems[0] ;
            CustomLabelCapability capability = (CustomLabelCapability)mCapabilitiesList.GetItemTag(selectedItem);
            capability.Destroy(method => {
               if ( method.Error != null ) {
                  StoragePbmError.Handler(this, method) ;
               } else {
                  mCapabilitiesList.Items.Remove(selectedItem) ;
               }
            });
         }
      }

      /// <summary>
      /// AddCapabilityForm creates the capability. This form adds a row only after its information
      /// arrives in OnStorageLabelCapabilityInformationRetrieved.
      /// </summary>
      private void mAddButton_Click(object sender, EventArgs e) {                  
         using (AddCapabilityForm form = new AddCapabilityForm(mVimContext.Service)) {
            if (form.ShowDialog(this) == DialogResult.OK) {
               CustomLabelCapability capability = form.Capability;                              
               capability.QueryInformation(OnStorageLabelCapabilityInformationRetrieved);
            }
         }
      }

      /// <summary>
      /// Opens AddCapabilityForm in edit mode with the cached information of the selected
      /// capability. On OK, the existing row is updated instead of a new one being added.
      /// </summary>
      private void mEditButton_Click(object sender, EventArgs e) {         
         ListViewItem selectedItem = mCapabilitiesList.SelectedItems[0];
         CustomLabelCapability capability = (CustomLabelCapability)mCapabilitiesList.GetItemTag(selectedItem);
         using (AddCapabilityForm form = new AddCapabilityForm(mVimContext.Service, capability, 
                                                               mStorageCapabilitiesInformationMap[capability], true)) {
            if (form.ShowDialog(this) == DialogResult.OK) {
               UpdateCapability(selectedItem, form.Capability);
            }
         }
      }

      private void DisableButtons() {
         mAddButton.Enabled = false;
         mRemoveButton.Enabled = false;
         mEditButton.Enabled = false;
      }

      private void mHelpButton_Click(object sender, EventArgs e) {
         VmHelp.ShowHTMLHelp("IDH_PBSM_CAPAB_MANAGE");
      }

      private readonly VimContext mVimContext;      
      /// <summary>
      /// Label and description for each listed capability. It is filled by the initial retrieval,
      /// updated after Add and Edit, and read by Edit.
      /// </summary>
      private Map<StorageCapability, StorageLabelCapability.Information> mStorageCapabilitiesInformationMap;
   }
}
