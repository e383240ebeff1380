/*
 * Lets the user edit a host's NTP server list inside the service options dialog and turns those
 * edits into a new date-time configuration. The list is loaded from the DateTimeInfo passed to the
 * constructor when the control loads; after that, every add, edit and delete is tracked as a
 * change against that starting list in two lists of names, ServersToAdd and ServersToRemove.
 * AddServer and RemoveServer cancel each other out, so a name is never in both lists.
 * GetNewDateTimeConfig applies both lists to a copy of the host's NTP config and keeps its time
 * zone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using VirtualInfrastructure = global::QuabeVia;
using VpxClient.Common.Util;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// NTP service panel for the configure service options dialog
   /// </summary>
   public class NTPServicePanel : UserControl, FormServiceOptionsHost.IServicePanel
   {
      #region IServicePanel Members

      public bool CanStartService()
      {
         // Starting the service needs at least one server in the list; with an empty list an info
         // dialog explains this and false is returned.
         bool ok = mNTPServerList.Items.Count > 0;
         if (!ok)
         {
            Dialogs.ShowInfo(
               Common.Localization.Resource.GetString("HostConfig.NTP.HostNeeded"),
               Common.Localization.Resource.GetString("HostConfig.NTP.HostNeededCaption")
               );
         }
         return ok;
      }

      public Control HostedControl
      {
         get { return this; }
      }

      #endregion

      #region Constructor & Initialization

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="dateTimeInfo"></param>
      public NTPServicePanel(Vmomi.Host.DateTimeInfo dateTimeInfo)
      {
         InitializeComponent();

         // Edit and remove stay disabled until the selection handler enables them.
         mEditNtpButton.Enabled = false;
         mRemoveNtpButton.Enabled = false;
         mAddNtpButton.Click += new EventHandler(mAddNtpButton_Click);
         mEditNtpButton.Click += new EventHandler(mEditNtpButton_Click);
         mRemoveNtpButton.Click += new EventHandler(mRemoveNtpButton_Click);
         mNTPServerList.SelectedIndexChanged += new EventHandler(mNTPServerList_SelectedIndexChanged);
         mNTPServerList.KeyUp += new KeyEventHandler(mNTPServerList_KeyUp);
         this.mDateTimeInfo = dateTimeInfo;
         this.Tag = "IDH_NTP_OPT";
      }
      #endregion

      #region Eventhandling
      private void mNTPServerList_KeyUp(object sender, KeyEventArgs e)
      {
         // The Delete key takes the same confirmation path as the remove button.
         if (e.KeyCode == Keys.Delete)
         {
            DeleteNTPServers();
         }
      }

      #endregion

      private void Init()
      {
         mNTPServerList.Items.Clear();

         // Both change lists start empty on each load, so they are null before the control has
         // loaded.
         mServersToAdd = new List<string>();
         mServersToRemove = new List<string>();

         if(this.mDateTimeInfo != null)
         {
            foreach (string sNTPServer in mDateTimeInfo.NtpConfig.Server)
            {
               mNTPServerList.Items.Add(sNTPServer);
            }
         }
         // Width -1 sizes the column to its longest item; it is set again after each add or edit.
         mNtpServerColumn.Width = -1;
      }

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad (e);
         this.Init();
      }

      public bool RestartNeeded
      {
         get { return mRestartCheckbox.Checked; }
      }

      public List<string> ServersToAdd
      {
         get { return mServersToAdd; }
      }

      public List<string> ServersToRemove
      {
         get { return mServersToRemove; }
      }

      public Vmomi.Host.DateTimeConfig GetNewDateTimeConfig()
      {
         // Time zone and NTP settings come from mDateTimeInfo, so that field must not be null
         // here.
         Vmomi.Host.DateTimeConfig newDtTmConfig = new Vmomi.Host.DateTimeConfig();
         newDtTmConfig.TimeZone = mDateTimeInfo.TimeZone.Key;
         // The change lists are applied to the result of ValueClone, not to
         // mDateTimeInfo.NtpConfig itself.
         newDtTmConfig.NtpConfig = mDateTimeInfo.NtpConfig.ValueClone() as Vmomi.Host.NtpConfig;

         // Serialize as a list
         foreach (string server in this.ServersToAdd)
         {
            // Additions are applied before removals. Example: an original list of a and b, with c
            // added and a removed, gives b and c.
            newDtTmConfig.NtpConfig.Server.Append(server);
         }

         foreach (string server in this.ServersToRemove)
         {
            newDtTmConfig.NtpConfig.Server.Remove(server);
         }

         return newDtTmConfig;
      }

      /// <summary>
      /// Update the button state based on the current selection
      /// </summary>
      private void mNTPServerList_SelectedIndexChanged(object sender, EventArgs e)
      {
         int selectedCount = mNTPServerList.SelectedItems.Count;

         // Editing needs exactly one selected item; removing works on one or more.
         mEditNtpButton.Enabled = (selectedCount == 1);
         mRemoveNtpButton.Enabled = (selectedCount > 0);
      }

      private void DeleteNTPServers()
      {
         // With nothing selected there is no prompt and nothing changes.
         if (mNTPServerList.SelectedItems.Count == 0)
         {
            return;
         }
         string message = string.Format(Common.Localization.Resource.GetString("HostConfig.NTPServicePanel.NtpServer"));
         if (DialogResult.Yes == Dialogs.ShowYesNoQs(message, Common.Localization.Resource.GetString("HostConfig.NTPServicePanel.RemoveServer")))
         {
            foreach (ListViewItem listItem in mNTPServerList.SelectedItems)
            {
               RemoveServer(listItem.Text);
               mNTPServerList.Items.Remove(listItem);
            }
         }
      }

      /// <summary>
      /// Get the current list of NTP Servrers
      /// </summary>
      /// <returns>A collection of the current NTP servers</returns>
      private List<string> GetServerList()
      {
         // Gives a snapshot of the names shown now, including edits that are not yet saved.
         List<string> serverList = new List<string>();
         foreach (ListViewItem serverItem in mNTPServerList.Items)
         {
            serverList.Add(serverItem.Text);
         }
         return serverList;
      }

      /// <summary>
      /// Put this server name in the collection of servers to be removed
      /// </summary>
      /// <param name="sNtpServer">Server name or IP</param>
      private void RemoveServer(string sNtpServer)
      {
         // Removing a name that was added in this session only cancels the addition; a name from
         // the original list is queued for removal.
         if (mServersToAdd.Contains(sNtpServer))
         {
            mServersToAdd.Remove(sNtpServer);
         }
         else
         {
            mServersToRemove.Add(sNtpServer);
         }
      }

      /// <summary>
      /// Put this server name into the collection of servers to add
      /// </summary>
      /// <param name="sNtpServer">Server name or IP</param>
      private void AddServer(string sNtpServer)
      {
         // Adding back a name that is queued for removal only cancels the removal; any other name
         // is queued for addition.
         if (mServersToRemove.Contains(sNtpServer))
         {
            mServersToRemove.Remove(sNtpServer);
         }
         else
         {
            mServersToAdd.Add(sNtpServer);
         }
      }

      private void mRemoveNtpButton_Click(object sender, EventArgs e)
      {
         DeleteNTPServers();
      }

      private void mEditNtpButton_Click(object sender, EventArgs e)
      {
         using (FormNtpServer formNTPServers = new FormNtpServer())
         {
            // Safe to index because the edit button is enabled only when exactly one item is
            // selected.
            ListViewItem item = mNTPServerList.SelectedItems[0];
            formNTPServers.ServerName = item.Text;
            List<string> existingServers = GetServerList();
            if (existingServers.Contains(item.Text))
            {
               // The entry's own name is left out, so the dialog does not count it as a duplicate
               // of itself.
               existingServers.Remove(item.Text);
            }
            formNTPServers.ExistingServers = existingServers;
            if (DialogResult.OK == formNTPServers.ShowDialog())
            {
               // An edit is recorded as removing the old name and adding the new one. Keeping the
               // name a leaves both lists unchanged; renaming a to d queues a for removal and d
               // for addition.
               RemoveServer(item.Text);
               AddServer(formNTPServers.ServerName);
               item.Text = formNTPServers.ServerName;
               mNtpServerColumn.Width = -1;
            }
         }
      }

      private void mAddNtpButton_Click(object sender, EventArgs e)
      {
         using (FormNtpServer formNTPServers = new FormNtpServer())
         {
            // The dialog receives every name shown now, so it can check the new name against them.
            formNTPServers.ExistingServers = GetServerList();
            if (DialogResult.OK == formNTPServers.ShowDialog())
            {
               AddServer(formNTPServers.ServerName);
               mNTPServerList.Items.Add(formNTPServers.ServerName);
               mNtpServerColumn.Width = -1;
            }
         }
      }

      #region Component Designer generated code

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NTPServicePanel));
         this.mgroupNTPServers = new System.Windows.Forms.GroupBox();
         this.mNTPServerList = new System.Windows.Forms.ListView();
         this.mNtpServerColumn = new System.Windows.Forms.ColumnHeader();
         this.mAddNtpButton = new System.Windows.Forms.Button();
         this.mEditNtpButton = new System.Windows.Forms.Button();
         this.mRemoveNtpButton = new System.Windows.Forms.Button();
         this.mRestartCheckbox = new System.Windows.Forms.CheckBox();
         this.mgroupNTPServers.SuspendLayout();
         this.SuspendLayout();
         // 
         // mgroupNTPServers
         // 
         resources.ApplyResources(this.mgroupNTPServers, "mgroupNTPServers");
         this.mgroupNTPServers.Controls.Add(this.mNTPServerList);
         this.mgroupNTPServers.Controls.Add(this.mAddNtpButton);
         this.mgroupNTPServers.Controls.Add(this.mEditNtpButton);
         this.mgroupNTPServers.Controls.Add(this.mRemoveNtpButton);
         this.mgroupNTPServers.Name = "mgroupNTPServers";
         this.mgroupNTPServers.TabStop = false;
         // 
         // mNTPServerList
         // 
         resources.ApplyResources(this.mNTPServerList, "mNTPServerList");
         this.mNTPServerList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mNtpServerColumn});
         this.mNTPServerList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
         this.mNTPServerList.HideSelection = false;
         this.mNTPServerList.Name = "mNTPServerList";
         this.mNTPServerList.UseCompatibleStateImageBehavior = false;
         this.mNTPServerList.View = System.Windows.Forms.View.Details;
         // 
         // mNtpServerColumn
         // 
         resources.ApplyResources(this.mNtpServerColumn, "mNtpServerColumn");
         // 
         // mAddNtpButton
         // 
         resources.ApplyResources(this.mAddNtpButton, "mAddNtpButton");
         this.mAddNtpButton.Name = "mAddNtpButton";
         // 
         // mEditNtpButton
         // 
         resources.ApplyResources(this.mEditNtpButton, "mEditNtpButton");
         this.mEditNtpButton.Name = "mEditNtpButton";
         // 
         // mRemoveNtpButton
         // 
         resources.ApplyResources(this.mRemoveNtpButton, "mRemoveNtpButton");
         this.mRemoveNtpButton.Name = "mRemoveNtpButton";
         // 
         // mRestartCheckbox
         // 
         resources.ApplyResources(this.mRestartCheckbox, "mRestartCheckbox");
         this.mRestartCheckbox.Name = "mRestartCheckbox";
         this.mRestartCheckbox.UseVisualStyleBackColor = true;
         // 
         // NTPServicePanel
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mRestartCheckbox);
         this.Controls.Add(this.mgroupNTPServers);
         this.Name = "NTPServicePanel";
         this.mgroupNTPServers.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      #region Member variables
      /// <summary>
      /// Server names to delete
      /// </summary>
      private List<string> mServersToRemove;
      /// <summary>
      /// Server names to add
      /// </summary>
      private List<string> mServersToAdd;
      /// <summary>
      /// Host date-time info from the constructor; it supplies the starting list in Init and the
      /// base config in GetNewDateTimeConfig.
      /// </summary>
      private Vmomi.Host.DateTimeInfo mDateTimeInfo;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.GroupBox mgroupNTPServers;
      private System.Windows.Forms.ListView mNTPServerList;
      private System.Windows.Forms.Button mAddNtpButton;
      private System.Windows.Forms.Button mEditNtpButton;
      private System.Windows.Forms.Button mRemoveNtpButton;
      private System.Windows.Forms.ColumnHeader mNtpServerColumn;
      /// <summary>
      /// Read by callers through RestartNeeded.
      /// </summary>
      private System.Windows.Forms.CheckBox mRestartCheckbox;
      #endregion
   }
}
