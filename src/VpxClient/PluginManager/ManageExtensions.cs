/*
 * Shows a dialog that lists extensions in a custom list view and plugs into a component framework
 * through the VimComponent members. On load it registers the status images for the name and error
 * columns and then asks the list to fill itself. Setting VimContext stores the context and hands
 * it to the list at once, so a context set before the form loads is already on the list when it is
 * filled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Plugins;
using VpxClientCommon.Util;
using VpxClient.Common.Util;

namespace VpxClient.PluginManager
{
   public partial class ManageExtensions : Form, VimComponent
   {
      private VimContext mVimContext = null;

      public ManageExtensions()
      {
         DialogsDisplayParams.SetDialogDisplayParams(this);
         InitializeComponent();
      }

      private void ManageExtensions_Load(object sender, EventArgs e)
      {
         // Initialize Columns
         columnExtensionName.AddColumnImage(Resource.GetImage("icons/plugin"));
         columnExtensionName.AddColumnImage(Resource.GetImage("icons/pluginRed"));
         columnExtensionName.AddColumnImage(Resource.GetImage("icons/pluginYellow"));

         columnErrors.AddColumnImage(Resource.GetImage("icons/alert"));

         // Populating the list
         mListExtensions.AddItems();
      }

      private void mButtonHelp_Click(object sender, EventArgs e)
      {
         // Opens the help page registered under this topic key.
         VmHelp.ShowHTMLHelp("IDH_EXT_MANAGER");
      }


////////////////////////////////////////////////////////////////////////////////
// Methods for VimComponent interface
////////////////////////////////////////////////////////////////////////////////
      public bool AdmitsSubComponents
      {
         get
         {
            return false;
         }
      }


      public object Content
      {
         get
         {
            return null;
         }
      }


      public string Id
      {
         get
         {
            // Fixed identifier for this component; every instance reports the same value.
            return "PluginManagement";
         }
      }


      public VimComponent Owner
      {
         get
         {
            return null;
         }
      }


      public List<VimComponent> SubComponents
      {
         get
         {
            // Returns null rather than an empty list, so callers must check for null before
            // iterating.
            return null;
         }
      }


      public VimContext VimContext
      {
         get
         {
            return mVimContext;
         }
         set
         {
            mVimContext = value;
            // The list keeps its own reference, so the two stay in step only through this setter.
            mListExtensions.VimContext = mVimContext;
         }
      }


      public DynamicPropertySpec VimContextSpec
      {
         get
         {
            // Builds a new spec on every read and names the plugin manager type as the one
            // property this component needs from its context.
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(VpxClient.Plugins.PluginManager));
            return spec;
         }
      }
   }
}
