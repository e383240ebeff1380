/*
 * Shows a web page in an embedded HTML view and captures a package URL from the user's browsing.
 * When the browser is about to go to an address ending in .ovf or .ova, the navigation is
 * cancelled, the address is kept in Url and the wizard is asked to skip the current page.
 * ValidateData then opens and parses that package from its URL, in the same way as the local-file
 * page, and keeps up to 10 recently visited sites in the current user's registry. The site combo
 * box is shown only when a per-user registry flag is "yes", and a machine-wide registry value can
 * add a start URL. Init runs once, on first activation, and mIsValidating keeps validation from
 * running again while it is still in progress.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using EvteTo.CustomControls;
using System.IO;
using VpxClient.Common.Localization;
using Microsoft.Win32;
using QuabeVia;
using VpxClientCommon.WizardFramework;
using System.Collections.Generic;
using VpxClient.Ovf.Import;
using VpxClient.Ovf;
using VpxClient.Common;
using VpxClient.Common.Util;
using VmomiSupport;

namespace VpxClient.VMConfig
{
   public class NWzImportVmtnPage : TocWzPage
   {
      #region Private Members

      private NWz mNWz;
      /// <summary>
      /// Read once in the constructor; it decides both whether the combo box is shown and whether
      /// site history is read.
      /// </summary>
      private bool mShowUrlChooser;
      /// <summary>
      /// True while ValidateData runs; a nested call returns Failure at once.
      /// </summary>
      private bool mIsValidating;
      /// <summary>
      /// Set by Init even if it throws, so the browser is set up at most once per page.
      /// </summary>
      private bool mIsInited;
      /// <summary>
      /// Set only by the navigation handler; it stays null until the user follows a package link.
      /// </summary>
      private string mUrl;

      private System.ComponentModel.IContainer components;
      private HtmlView mHtmlView;
      private ComboBox cbUrl;
      private Label mLoadingLabel;
      #endregion

      #region Public Methods, properties, event handlers, delegates

      public string Url
      {
         get
         {
            return mUrl;
         }
      }
      #endregion

      public NWzImportVmtnPage(TocWizard myBoss)
         : base(myBoss)
      {
         InitializeComponent();

         // Define model info
         mNWz = (NWz)myBoss;

         // Cache url chooser
         mShowUrlChooser = ShowWebsiteChooser();

         // Titles
         mTitle = Resource.GetString("NWz.ImportVmtnPage.Title");
         mSubtitle = Resource.GetString("NWz.ImportVmtnPage.Subtitle");
         mTocEntry = Resource.GetString("NWz.ImportVmtnPage.TOCentry");

         // Design context
         mPageContextID = "IDH_IMPORTVM_VMTN";
      }

      /// <summary>
      /// Next stays disabled because Url is filled only from browser navigation. When the site
      /// chooser is off, the combo box is hidden, but Init has already navigated to its text.
      /// </summary>
      public override void OnActivate()
      {
         Init();

         mWizard.NextEnabled = false;
         if (mShowUrlChooser)
         {
           cbUrl.Focus();
           mHtmlView.Focus();
         }
         else
         {
            cbUrl.Visible = false;
         }
      }

      public override void AddSummaryItems(ListView list)
      {
         ListViewItem lvi = null;

         lvi = new ListViewItem(Resource.GetString("NWz.ImportVmtnPage.Summary"));
         lvi.SubItems.Add(Url);
         list.Items.Add(lvi);
      }

      public override PageValidationResult ValidateData()
      {
         if (mIsValidating)
         {
            return PageValidationResult.Failure;
         }
         mIsValidating = true;

         // This saves the site shown in the combo box, not the package URL being imported.
         SaveComboboxDefaults(cbUrl, "RecentImportWebsite");

         Cursor oldCursor = Cursor.Current;
         Cursor.Current = Cursors.WaitCursor;

         mNWz.OvfParseInfo = null;

         Stream inOvf = null;
         try
         {
            OvfReader ovfReader;
            Uri url;
            try
            {
               url = new Uri(this.mUrl.Trim());
               if (url.ToString().ToLower().EndsWith(".vmx"))
               {
                  return ReturnError("NWz.FileImportPage.VmxFileNotSupported", null);
               }
               if (url.ToString().ToLower().EndsWith(".ova"))
               {
                  ovfReader = new OvaReader(url);
               }
               else if (url.ToString().ToLower().EndsWith(".ovf"))
               {
                  ovfReader = new OvfUrlReader(url);
               }
               else
               {
                  ovfReader = OvfReader.GuessReader(url);
                  if (ovfReader == null)
                  {
                     return ReturnError("NWz.FileImportPage.UnknownFileType", null);
                  }
               }
               // No hourglass is used here; the wait cursor set above covers the download.
               inOvf = ovfReader.OpenOvfStream();
            }
            catch (Exception e)
            {
               return ReturnError("NWz.FileImportPage.UrlReadError", e);
            }
            mNWz.OvfImporter = new OvfImporter(ovfReader, mNWz.mInDatacenter);
            // The wizard's server parses the descriptor (no datacenter is chosen before the name
            // page, which hands the importer the manager of the one chosen).
            mNWz.OvfImporter.OvfManager = mNWz.VimContext.Service.ServiceInstanceContent.OvfManager;
            string locale = System.Threading.Thread.CurrentThread.CurrentCulture.IetfLanguageTag;

            List<MethodFault> errors;
            if (mNWz.OvfImporter.ParseDescriptor(inOvf, locale, 
                                                 out errors))
            {
               mNWz.OvfParseInfo = mNWz.OvfImporter.ParseInfo;
            }
            else
            {
               ShowMultipleMessages.ShowOvfImportParseErrors(errors,
                                                             mNWz.OvfImporter.OvfDescriptor,
                                                             mNWz.VimContext.Service);
               return PageValidationResult.Failure;
            }
            // The import-validation and DRS rules below match the local-file page, but use this
            // page's own message resource.
            if (OvfUtils.IsImportValidationPossible(mNWz, null))
            {
               if (OvfUtils.ValidateImport(mNWz.OvfImporter, mNWz.OutCluster, null))
               {
                  return PageValidationResult.Success;
               }
               else
               {
                  return PageValidationResult.Failure;
               }
            }

            if (mNWz.OutCluster is Vmomi.ClusterComputeResource)
            {
               VmomiSupport.ClusterNode clusterNode = (VmomiSupport.ClusterNode)Service.Inventory.GetNode(mNWz.OutCluster);

               if (!clusterNode.DrsConfig.Enabled.Value && mNWz.OvfParseInfo.IsVirtualApp)
               {
                  string message = string.Format(Resource.GetString("NWz.ImportVmtnPage.RejectingNonDrsCluster"), clusterNode.Name);
                  return this.ReturnError(message);
               }
            }
            return PageValidationResult.Success;
         }
         finally
         {
            if (inOvf != null)
               inOvf.Close();
            Cursor.Current = oldCursor;
            // Reset in finally so that every exit path lets the next validation attempt run.
            mIsValidating = false;
         }
      }

      /// <summary>
      /// Sets up the browser, loads the combo box (which may add the machine-wide URL) and then
      /// either navigates to the first entry or shows an error text when no entry exists.
      /// </summary>
      public void Init()
      {
         if (mIsInited)
         {
            return;
         }
         try
         {
            mHtmlView.SetBrowserParameters(false, false, true);
            LoadComboboxDefaults(cbUrl, "RecentImportWebsite");

            if (cbUrl.Text != string.Empty)
            {
               mHtmlView.NavigateToURL(cbUrl.Text);
            }
            else
            {
               string mesg = Resource.GetString("NWz.ImportVmtnPage.ErrorMessage");
               mHtmlView.DocumentText = mesg;
            }
         }
         finally
         {
            // Set the page is inited in a finally clause because we don't want to init
            // the same page twice if an exception occurs
            mIsInited = true;
         }
      }

      private PageValidationResult ReturnError(string message)
      {
         MessageBox.Show(message, Resource.GetString("NWz.ImportVmtnPage.TOCentry"),
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
         return PageValidationResult.Failure;
      }

      private PageValidationResult ReturnError(string resourceString, Exception ex)
      {
         string message;
         if (ex != null)
         {
            message = string.Format(Resource.GetString(resourceString), ex.Message);
         }
         else
         {
            message = Resource.GetString(resourceString);
         }
         return ReturnError(message);
      }

      #region Helper Methods

      /// <summary>
      /// Returns true only when Preferences\UI holds ShowVMTNWebsiteChooserWhenImportingOVF equal
      /// to "yes", ignoring case; a missing key or value, or any exception, gives false.
      /// </summary>
      private bool ShowWebsiteChooser()
      {
         try
         {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Helper.VpxClientKey.Preferences))
            {
               if (key == null)
               {
                  return false;
               }
               using (RegistryKey showWebsiteChooserKey = key.OpenSubKey("UI"))
               {
                  if (showWebsiteChooserKey == null)
                  {
                     return false;
                  }
                  string data = (string)showWebsiteChooserKey.GetValue("ShowVMTNWebsiteChooserWhenImportingOVF");
                  if (data != null && data.ToLower() == "yes")
                     return true;
               }
            }
         }
         catch { }
         return false;
      }

      /// <summary>
      /// Site history (value_0 through value_9) is read only when the chooser is shown. The
      /// machine-wide URL is added last unless it is already listed, so with the chooser off it can
      /// be the only item.
      /// </summary>
      private void LoadComboboxDefaults(ComboBox cb, string registryKey)
      {
         List<string> items = new List<string>();
         if (mShowUrlChooser)
         {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Helper.VpxClientKey.Preferences))
            {
               if (key != null)
               {
                  using (RegistryKey innerKey = key.OpenSubKey(registryKey))
                  {
                     if (innerKey != null)
                     {
                        for (int i = 0; i < 10; i++)
                        {
                           string registryName = "value_" + i.ToString();

                           string url = (string)innerKey.GetValue(registryName);

                           if (url != null && url.Trim() != string.Empty)
                           {
                              items.Add(url);
                           }
                        }
                     }
                  }
               }
            }
         }
         string ovfImportUrl = this.GetOvfImportUrl();
         if (ovfImportUrl != null && !items.Contains(ovfImportUrl))
         {
            items.Add(ovfImportUrl);
         }

         // Don't do updates while we're changing values
         EventHandler eh = cbUrl_SelectedIndexChanged;
         // The handler is detached while the list is refilled so that selecting the first item
         // does not start a navigation; Init navigates on its own.
         cb.SelectedIndexChanged -= eh;
         cb.Items.Clear();
         foreach (string item in items)
            cb.Items.Add(item);

         if (cb.Items.Count > 0)
         {
            cb.SelectedIndex = 0;
         }

         cb.SelectedIndexChanged += eh;
      }

      private void SaveComboboxDefaults(ComboBox cb, string registryName)
      {
         List<string> items = new List<string>();

         if (cb.Text != string.Empty)
            items.Add(cb.Text);

         // Capped at 10 to match the number of values the load loop reads.
         for (int i = 0; (items.Count < 10) && (i < cb.Items.Count); i++)
         {
            if (cb.Text != cb.Items[i].ToString())
               items.Add(cb.Items[i].ToString());
         }

         cb.Items.Clear();
         foreach (string item in items)
            cb.Items.Add(item);

         if (cb.Items.Count > 0)
         {
            cb.SelectedIndex = 0;
         }

         using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Helper.VpxClientKey.Preferences))
         {
            if (key != null)
            {
               using (RegistryKey innerKey = key.CreateSubKey(registryName))
               {
                  if (innerKey != null)
                  {
                     for (int i = 0; i < items.Count; i++)
                     {
                        string valueId = "value_" + i.ToString();
                        innerKey.SetValue(valueId, items[i]);
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Returns the machine-wide OvfImportURL4 value, or null when it is absent or cannot be read.
      /// </summary>
      private string GetOvfImportUrl()
      {
         // If there is an "OvfImportURL4" value specified, use this
         // as the url to go to, source selection will already be taken
         // care of.
         try
         {
            string url = LoadValue(new String[]{ "Software",
                                                 "EvteTo, Inc.",
                                                 "EvteTo Virtual Infrastructure Client" },
                                   "OvfImportURL4",
                                   null);
            return url;
         }
         catch { }
         return null;
      }

      /// <summary>
      /// Walks the subkeys one at a time from LocalMachine, closing each parent after opening its
      /// child. If a middle subkey is missing, the next OpenSubKey call on null throws and the
      /// catch returns default_value. If the last one is missing, the null check returns
      /// default_value.
      /// </summary>
      private static String LoadValue(String[] path, String name, String default_value)
      {
         try
         {
            RegistryKey soft = Registry.LocalMachine;
            foreach (String sub_path in path)
            {
               RegistryKey key = soft.OpenSubKey(sub_path);
               soft.Close();
               soft = key;
            }
            if (soft == null) return default_value;
            using (RegistryKey valueKey = soft)
            {
               Object o = soft.GetValue(name, default_value);
               if (o == null) return default_value;
               // A value that is not a string is still returned as its text form.
               return o.ToString();
            }
         }
         catch { }
         return default_value;
      }


      #endregion

      private void mHtmlView_Navigating(WebBrowserNavigatingEventArgs e)
      {
         // if AbsolutePath ends with OVF then go to next page
         string url = e.Url.AbsoluteUri;
         // The match is case-sensitive on the absolute URI; any other address is browsed normally.
         if (url.EndsWith(".ovf") || url.EndsWith(".ova"))
         {
            mUrl = url;

            // Cancel navigation to the OVF url
            e.Cancel = true;
            mNWz.SkipCurrentPage();
         }
      }

      private void cbUrl_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Picking a history entry opens that site at once.
         mHtmlView.NavigateToURL(cbUrl.Text);
         mHtmlView.Focus();
      }

      private void cbUrl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
      {
         // KeyData includes modifier keys, so only a plain Return or Tab matches; Shift+Tab, for
         // example, does not navigate.
         if (e.KeyData == Keys.Return || e.KeyData == Keys.Tab)
         {
            mHtmlView.NavigateToURL(cbUrl.Text);
            mHtmlView.Focus();
         }
      }

      private void mHtmlView_DocumentCompleted(System.Uri url)
      {
         // We check here that the url we were given is not null (the default page show)
         // In this case, we don't want to change the value of the mLoadingLabel because
         // we want to be able to display an error message
         if (url.ToString() == "about:blank")
         {
            return;
         }
         // If we let the label enabled, it overlaps the browser control.
         mLoadingLabel.Visible = false;
      }

      /// <summary>
      /// Disposes the designer container only on an explicit dispose, then lets the base class
      /// release the controls.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Creates the combo box, HTML view and loading label, wires the navigation, selection and
      /// key handlers, and gives the view a blank starting document.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzImportVmtnPage));
         this.cbUrl = new System.Windows.Forms.ComboBox();
         this.mHtmlView = new EvteTo.CustomControls.HtmlView();
         this.mLoadingLabel = new System.Windows.Forms.Label();
         this.SuspendLayout();
         //
         // cbUrl
         //
         resources.ApplyResources(this.cbUrl, "cbUrl");
         this.cbUrl.FormattingEnabled = true;
         this.cbUrl.Name = "cbUrl";
         this.cbUrl.SelectedIndexChanged += new System.EventHandler(this.cbUrl_SelectedIndexChanged);
         this.cbUrl.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cbUrl_PreviewKeyDown);
         //
         // mHtmlView
         //
         resources.ApplyResources(this.mHtmlView, "mHtmlView");
         this.mHtmlView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.mHtmlView.DocumentText = "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">\r\n<HTML><HEAD>\r\n<META http-equiv=Content-Type content=\"text/html; charset=utf-8\"></HEAD>\r\n<BODY><PRE></PRE></BODY></HTML>\r\n";
         this.mHtmlView.Name = "mHtmlView";
         this.mHtmlView.ScriptingObject = null;
         this.mHtmlView.ScrollBarsEnabled = true;
         this.mHtmlView.Navigating += new EvteTo.CustomControls.HtmlView.OnNavigating(this.mHtmlView_Navigating);
         this.mHtmlView.DocumentCompleted += new EvteTo.CustomControls.HtmlView.OnDocumentCompleted(this.mHtmlView_DocumentCompleted);
         //
         // mLoadingLabel
         //
         resources.ApplyResources(this.mLoadingLabel, "mLoadingLabel");
         this.mLoadingLabel.BackColor = System.Drawing.SystemColors.Control;
         this.mLoadingLabel.Name = "mLoadingLabel";
         //
         // NWzImportVmtnPage
         //
         this.Controls.Add(this.cbUrl);
         this.Controls.Add(this.mLoadingLabel);
         this.Controls.Add(this.mHtmlView);
         this.Name = "NWzImportVmtnPage";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
