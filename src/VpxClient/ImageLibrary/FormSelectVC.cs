/*
 * A modal picker that lists the servers of the context's multi-server group by host name. Setting
 * VimContext rebuilds the list and selects the first entry, which enables OK through the list's
 * selection handler. The caller reads SelectedService after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using VmomiSupport;
using VpxClient.Common.Localization;

namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// Lets the user pick one of the servers linked with the server of the context (its
   /// multi-server group); OK gives it as SelectedService.
   /// </summary>
   public class FormSelectVC : Form
   {
      private VimContext mVimContext;
      private Label mLabelServer;
      private ListBox mListServers;
      private Button mButtonOK;
      private Button mButtonCancel;

      public FormSelectVC()
      {
         InitializeComponent();
      }

      public VimContext VimContext
      {
         get { return mVimContext; }
         set
         {
            mVimContext = value;
            // The list is rebuilt from scratch on every set. With a null context or service it
            // stays empty, and OK stays disabled as the designer left it.
            mListServers.Items.Clear();
            if (mVimContext != null && mVimContext.Service != null)
            {
               foreach (Service service in ServiceManager.MultiServiceGroupFor(mVimContext.Service).ParticipatingServices)
               {
                  mListServers.Items.Add(new ServiceItem(service));
               }
            }
            if (mListServers.Items.Count > 0)
            {
               mListServers.SelectedIndex = 0;
            }
         }
      }

      public Service SelectedService
      {
         get
         {
            ServiceItem item = mListServers.SelectedItem as ServiceItem;
            return item == null ? null : item.Service;
         }
      }

      private void mListServers_SelectedIndexChanged(object sender, EventArgs e)
      {
         // OK is enabled only while a server is selected, so SelectedService is not null after OK.
         mButtonOK.Enabled = mListServers.SelectedItem != null;
      }

      /// <summary>
      /// A server in the list, shown by its host name.
      /// </summary>
      private class ServiceItem
      {
         public readonly Service Service;

         public ServiceItem(Service service)
         {
            Service = service;
         }

         public override string ToString()
         {
            // The ListBox shows each entry through ToString, so only the host part of the
            // connection URL appears.
            return Service.ConnectionInfo.Url.Host;
         }
      }

      private void InitializeComponent()
      {
         this.mLabelServer = new Label();
         this.mListServers = new ListBox();
         this.mButtonOK = new Button();
         this.mButtonCancel = new Button();
         this.SuspendLayout();
         // 
         // mLabelServer
         // 
         this.mLabelServer.AutoSize = true;
         this.mLabelServer.Location = new Point(12, 12);
         this.mLabelServer.Name = "mLabelServer";
         this.mLabelServer.Text = Resource.GetString("vpxClient.ImageLibrary.SelectVC.Server");
         // 
         // mListServers
         // 
         this.mListServers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         this.mListServers.Location = new Point(12, 32);
         this.mListServers.Name = "mListServers";
         this.mListServers.Size = new Size(300, 160);
         this.mListServers.SelectedIndexChanged += new EventHandler(this.mListServers_SelectedIndexChanged);
         // 
         // mButtonOK
         // 
         this.mButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         this.mButtonOK.DialogResult = DialogResult.OK;
         this.mButtonOK.Enabled = false;
         this.mButtonOK.Location = new Point(156, 202);
         this.mButtonOK.Name = "mButtonOK";
         this.mButtonOK.Size = new Size(75, 23);
         this.mButtonOK.Text = Resource.GetString("Common.OK");
         // 
         // mButtonCancel
         // 
         this.mButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         this.mButtonCancel.DialogResult = DialogResult.Cancel;
         this.mButtonCancel.Location = new Point(237, 202);
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.Size = new Size(75, 23);
         this.mButtonCancel.Text = Resource.GetString("Common.Cancel");
         // 
         // FormSelectVC
         // 
         this.AcceptButton = this.mButtonOK;
         this.CancelButton = this.mButtonCancel;
         this.ClientSize = new Size(324, 237);
         this.Controls.Add(this.mLabelServer);
         this.Controls.Add(this.mListServers);
         this.Controls.Add(this.mButtonOK);
         this.Controls.Add(this.mButtonCancel);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormSelectVC";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.StartPosition = FormStartPosition.CenterParent;
         this.Text = Resource.GetString("vpxClient.ImageLibrary.SelectVC.Title");
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
