using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using EvteTo.CustomControls;
using Vmomi;
using VpxClient.Common.Localization;

namespace VpxClient.Voe.EditVApp
{
   public partial class OPChildLinks :
      System.Windows.Forms.UserControl, IOptionsPage
   {
      #region Private Instance Fields

      private VirtualApp.LinkInfoArray mLinks;
      private const byte VAPP_IMAGE_INDEX = 0, VM_IMAGE_INDEX = 1;

      #endregion


      #region Construction

      public OPChildLinks(VirtualApp.LinkInfoArray links)
      {
         VpxDebug.Assert(links != null);
         VpxDebug.Assert(links.Count != 0);

         mLinks = links;

         InitializeComponent();

         mNameColumn.AddColumnImage(
            (Bitmap)VpxClient.Common.Localization.Resource.GetImage("icons/VAppIcon"));
         mNameColumn.AddColumnImage(
            (Bitmap)VpxClient.Common.Localization.Resource.GetImage("icons/virtualMachine"));
      }

      #endregion


      #region IOptionsPage implementation

      public bool ValidatePage()
      {
         return true; // User always allowed to leave the page
      }

      #endregion


      #region Private Instance Methods

      private void OPChildLinks_Load(object sender, EventArgs e)
      {
         foreach (VirtualApp.LinkInfo link in mLinks)
         {
            // get the target's name
            ManagedEntity me = link.Key;
            string targetName = me.Service.Inventory.GetName(me);

            ListViewItem item = new ListViewItem();
            TextObject nameObject = this.mChildLinksList.AddTextSubItem(
               item, "", 0, targetName);

            if (me is VirtualApp)
            {
               nameObject.ImageIndex = VAPP_IMAGE_INDEX;
            }
            else if (me is VirtualMachine)
            {
               nameObject.ImageIndex = VM_IMAGE_INDEX;
            }
            else
            {
               VpxDebug.Assert(false, "Unknown child link target: " + me.GetType());
            }

            this.mChildLinksList.Items.Add(item);
         }

         mNameColumn.Width = -2;
      }

      #endregion
   }
}
