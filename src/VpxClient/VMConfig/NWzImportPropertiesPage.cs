using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static Vmomi.OvfManager;
using Vmomi.VApp;
using Vmomi;
using VpxClient.Common;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;
using VpxClient.Voe;
using VpxClient.Ovf;
using VpxClient.Ovf.Import;
using EditVApp = VpxClient.Voe.EditVApp;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// This page is used to shows the OVF properties for a vapp.
   /// It shows all the properties that are active and are user configurable.
   /// 
   /// The chosen IP Allocation Policy filters the IP properties as follows:
   ///
   ///   * All IP properties are shown when the policy is transient as this 
   ///     is the only way to set the IP addresses.
   ///   * Only IP properties who correspond to the chosen network
   ///     protocol are shown if the policy is configurable, or the IP 
   ///     address is otherwise not determined by the environment.
   ///    
   /// Properties that are not user configurable or marked as !active are 
   /// not shown.
   /// 
   /// ****NOTE****
   /// Editing the UI for this page takes 3 steps.  To add a new property type:
   /// 1. Add a UI for ediiting the property content
   /// 2. Add a mapping in EditVApp.DisplayPropertyToUser() on whether to show this property to user.
   /// 3. Add a case in EditVApp.UiProperty.FromProperty() on how to create the UiProperty
   /// </summary>
   public class NWzImportPropertiesPage : TocWzPage
   {
      private NWz mNWz;

      private Dictionary<string, string> mValues;            // Property key and value pairs

      // We want to avoid unnecessary refreshing. Use those to see if we need to refresh.
      private OvfParseInfo mCurrentOvfParseInfo;
      private string mCurrentDeploymentOption;

      private IContainer components;
      private ToolTip mToolTip;
      private EditPropertyListControl mPropertyList;


      public NWzImportPropertiesPage(TocWizard myBoss) : base(myBoss)
      {
         InitializeComponent();
         mNWz = (NWz)(myBoss);

         // Set the captions and help file context
         mTitle = Resource.GetString("NWz.ImportPropertiesPage.Title");
         mSubtitle = Resource.GetString("NWz.ImportPropertiesPage.Subtitle");
         mTocEntry = Resource.GetString("NWz.ImportPropertiesPage.TOCentry");

         mPageContextID = "IDH_IMPORTVM_PROPERTIES";

         mNWz.ImportPropertyValues = new KeyValueArray();

         mCurrentOvfParseInfo = null;
         mCurrentDeploymentOption = null;
      }

      public bool ShowPageInWizard()
      {
         if (mNWz.OvfParseInfo == null || mNWz.OvfParseInfo.Property == null || mNWz.OvfParseInfo.Property.Count == 0)
         {
            return false;
         }

         string allocation = mNWz.ImportIpAllocationPolicy;
         foreach (PropertyInfo p in mNWz.OvfParseInfo.Property)
         {
            // The allocation policy must be set before this runs, because it decides which IP
            // properties are displayed.
            if (EditVApp.UiProperty.DisplayPropertyToUser(p, allocation))
            {
               return true;
            }
         }

         // No properties user can set. Don't show the page.
         return false;
      }

      public override void OnActivate()
      {
         // First time the page is activated, fill all the values in the UI elements.
         VpxDebug.Assert(mNWz.OvfParseInfo.Property != null);

         // Retrieve the values the user already specified.
         mValues = new Dictionary<string, string>();

         // This is to prevent user's properties input to get lost if:
         //  1. User editted the Properties page.
         //  2. User went to the previous page(mode changed, host changed or resource changed).
         // In the case of "deployment changed", user's input is lost.

         // We need to refresh if different, but...
         if (mCurrentOvfParseInfo == mNWz.OvfParseInfo && mCurrentDeploymentOption == mNWz.DeploymentOption)
         {
            // We want to avoid overwriting user's input. We prefer using current value
            mValues = new Dictionary<string, string>();
            if (mNWz.ImportPropertyValues != null)
            {
               foreach (KeyValue kv in mNWz.ImportPropertyValues)
               {
                  // Stored values are added first so that edits read back from the control
                  // overwrite them.
                  mValues[kv.Key] = kv.Value;  // ESX might return some values already
               }
            }
            if (mPropertyList.Properties != null)
            {
               // "Editing" the display. Getting data to cache to restore back downstream.
               foreach (PropertyInfo p in mPropertyList.Properties)
               {
                  // Keyed by Id only, whereas ValidateData saves fully qualified keys; lookups in
                  // GetPropertyValue also use Id.
                  mValues[p.Id] = p.Value;
               }
            }
         } // end check if parseinfo contents changed

         mCurrentOvfParseInfo = mNWz.OvfParseInfo;
         mCurrentDeploymentOption = mNWz.DeploymentOption;

         // Now show user configurable property.
         PropertyInfoArray properties = new PropertyInfoArray();  // list of properties for EditPropertyListControl
         foreach (PropertyInfo p in mNWz.OvfParseInfo.Property)
         {
            if (p.UserConfigurable==true)
            {
               // A fresh copy is built so that edits in the control do not change the parsed
               // descriptor. Non-configurable properties are dropped here.
               PropertyInfo property = new PropertyInfo();
               property.Category = p.Category;
               property.ClassId = p.ClassId;
               property.DefaultValue = p.DefaultValue;
               property.Description = p.Description;
               property.Id = p.Id;
               property.InstanceId = p.InstanceId;
               property.Key = p.Key;
               property.Label = p.Label;
               property.Type = p.Type;
               property.UserConfigurable = p.UserConfigurable;
               property.Value = GetPropertyValue(p);
               properties.Append(property);
            }
         }

         OvfUtils.Protocol protocol = OvfUtils.ProtocolFromString(mNWz.ImportIpProtocol);
         IpPoolMap poolMap = new IpPoolMap(mNWz.IpPools, mNWz.ImportNetworkMapping);
         mPropertyList.SetProperties(poolMap, properties, mNWz.ImportIpAllocationPolicy, protocol, false, false);

         mWizard.FocusNext();
         mPropertyList.Focus();
      }

      private string GetPropertyValue(PropertyInfo p)
      {
         string value;
         if (mValues.ContainsKey(p.Id))
         {
            value = mValues[p.Id];
         }
         else
         {
            // Falls back to the default value, or to an empty string when there is none, so the
            // control never receives a null value.
            value = p.DefaultValue == null ? "" : p.DefaultValue;
         }
         return value;
      }

      public override void AddSummaryItems(ListView list)
      {
         ListViewItem item = null;

         if (mPropertyList.Properties == null)
         {
            return;
         }

         foreach (PropertyInfo p in mPropertyList.Properties)
         {    
            string value = p.Value;

            // Bug 356623 - Don't show Ip properties when Fixed option is not selected
            // Filter

            EditVApp.UiProperty property = EditVApp.UiProperty.FromProperty(p);
            // Per-network IP properties only apply under the fixed policy; under other policies
            // they are hidden from the summary.
            if (property is EditVApp.UiPropertyIpNetwork && mNWz.ImportIpAllocationPolicy != "fixedPolicy")
            {
                continue;
            }

            // Filter. 
            // Do not show dynamic UI for environment
            if (property is EditVApp.DynamicUiProperty)
            {
               continue;
            }

            // Do not show the blank property, for missing environment property setting.
            if (p.UserConfigurable != true)
            {
               continue;
            }

            // Don't show password, ESX will shows it back.
            if (property is EditVApp.UiPropertyPassword)
            {
               continue;
            }

            string prefix = Resource.GetString("NWz.ImportPropertiesPage.Summary");
            item = new ListViewItem(prefix);
            item.SubItems.Add(p.Id + " = " + value);
            list.Items.Add(item);
         }
      }
      
      public override PageValidationResult ValidateData()
      {
         // Save the properties into the nwz
         KeyValueArray kvArray = new KeyValueArray();
         KeyValue kv;

         // Saves every property in the control under its fully qualified class, id and instance
         // key. Always reports valid; value checks are left to the control.
         foreach (PropertyInfo p in mPropertyList.Properties)
         {
            kv = new KeyValue();
            kv.Key = EditVApp.UiProperty.GetFullyQualifiedId(p.ClassId, p.Id, p.InstanceId);
            kv.Value = p.Value;

            kvArray.Append(kv);
         }

         mNWz.ImportPropertyValues = kvArray;

         return PageValidationResult.Success;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.components = new Container();
         ComponentResourceManager resources = new ComponentResourceManager(typeof(NWzImportPropertiesPage));
         this.mToolTip = new ToolTip(this.components);
         this.mPropertyList = new EditPropertyListControl();
         this.SuspendLayout();
         // 
         // mPropertyList
         // 
         resources.ApplyResources(this.mPropertyList, "mPropertyList");
         this.mPropertyList.Name = "mPropertyList";
         // 
         // NWzImportPropertiesPage
         // 
         this.Controls.Add(this.mPropertyList);
         this.Name = "NWzImportPropertiesPage";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
      }
   }
}
