/*
 * Signs in to servers and shows their inventories in one navigation tree. The Add button builds a
 * client spec with its own logger, creates a service from it, and starts a login using the server,
 * user and password boxes. When the login completes, the service joins the list box and its
 * inventory is added to the tree. Remove disposes the selected service and drops it from the list,
 * and closing the form disposes every service still listed. The list box is the only place the
 * form keeps sessions, so a session that leaves it is no longer disposed by the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Soap;
using QuabeVia.Utils;
using VmomiSupport;

namespace VpxClient.DevTools
{
   /// <summary>
   /// Test form pairing a navigation tree with a list of signed-in sessions; each list item is the
   /// VcService whose inventory the tree shows.
   /// </summary>
   public class NavViewTest : Form
   {
      #region Public Members

      public NavViewTest()
      {
         InitializeComponent();
      }

      #endregion Public Members

      #region Private Members

      private void btnAdd_Click(object sender, EventArgs e)
      {
         ClientSpec cs = ServiceManager.NewClientSpec();
         
         cs.SoapServiceInfo = new SoapServiceInfo(null);
         // The static counter gives each session's logger a distinct name across all instances of
         // this form, for example "s0", then "s1".
         cs.Log = new Logger("s" + _sCount++);
            
         VcService svc = ServiceManager.NewVcService(cs);            
         LoginSpec ls = ServiceManager.NewLoginSpec();

         // The URL is always https on port 443 with path "/sdk", so the server box takes a bare
         // host name.
         UriBuilder url = new UriBuilder("https", txtServerName.Text, 443, "/sdk");
         ls.Url = url.Uri;
         ls.UserName = txtUserName.Text;
         ls.Password = txtPassword.Text;
         
         // The list and the tree are only updated from the completion callback, so a session
         // appears once login finishes.
         svc.StartLogin(ls, delegate(LoginWorker w, LoginCompletedEventArgs args)
         {
            // The list box shows each service by its ToString text.
            lstServer.Items.Add(svc);
            navView.AddInventory(svc.Inventory);            
         }, false);
        
      }

      private void btnRemove_Click(object sender, EventArgs e)
      {
         // SelectedItem is null when nothing is chosen, so the as-cast gives null and the error
         // dialog is shown instead.
         VcService svc = lstServer.SelectedItem as VcService;
         if (svc != null)
         {
            // The session is disposed before it leaves the list; its inventory is not removed from
            // the tree here.
            svc.Dispose();
            lstServer.Items.Remove(svc);
         }
         else
         {
            VpxClientCommon.Util.Dialogs.ShowError("No Service Selected");
         }
      }
      
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         // Sessions are managed objects, so they are disposed only when disposing is true and not
         // during finalization.
         if (disposing)
         {
            // Every listed session is disposed when the form closes, so logins still in the list
            // do not outlive the form.
            foreach (VcService svc in lstServer.Items)
            {
               svc.Dispose();
            }
            lstServer.Items.Clear();           
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Lays out a split panel with the tree filling the left side and the login fields, session
      /// list and buttons on the right, and wires the two button click handlers.
      /// </summary>
      private void InitializeComponent()
      {
         this.navView = new VpxClientCommon.NavView();
         this.splitPnl = new System.Windows.Forms.SplitContainer();
         this.btnRemove = new System.Windows.Forms.Button();
         this.lstServer = new System.Windows.Forms.ListBox();
         this.btnAdd = new System.Windows.Forms.Button();
         this.txtPassword = new System.Windows.Forms.TextBox();
         this.txtUserName = new System.Windows.Forms.TextBox();
         this.txtServerName = new System.Windows.Forms.TextBox();
         this.lblPassword = new System.Windows.Forms.Label();
         this.lblUser = new System.Windows.Forms.Label();
         this.lblServer = new System.Windows.Forms.Label();
         this.splitPnl.Panel1.SuspendLayout();
         this.splitPnl.Panel2.SuspendLayout();
         this.splitPnl.SuspendLayout();
         this.SuspendLayout();
         // 
         // navView
         // 
         this.navView.Active = false;
         this.navView.AutoArrangeButtons = false;
         this.navView.AutoExpandAll = false;
         this.navView.BackColor = System.Drawing.SystemColors.Control;
         this.navView.Behavior = VpxClientCommon.Options.None;
         this.navView.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.navView.BottomSeparator = false;
         this.navView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.navView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.None;
         this.navView.CanHideToolbar = true;
         this.navView.CanShowButtonsTextOptions = true;
         this.navView.CanShowVMs = true;
         this.navView.Content = this.navView;
         this.navView.ControlIndex = 0;
         this.navView.Dock = System.Windows.Forms.DockStyle.Fill;
         this.navView.DockPaddingExtend = 6;
         this.navView.FilterableDataList = null;
         this.navView.FilterControl = null;
         this.navView.GapBetweenButtons = 4;
         this.navView.HasBorder = false;
         this.navView.InsertControl = false;
         this.navView.LeftSeparator = false;
         this.navView.Location = new System.Drawing.Point(0, 0);
         this.navView.Name = "navView";
         this.navView.Owner = null;
         this.navView.RightSeparator = false;
         this.navView.SelectedObject = null;
         this.navView.SelectionOnlyMode = false;
         this.navView.Serializable = false;
         this.navView.ShowDomainSelector = false;
         this.navView.Size = new System.Drawing.Size(250, 444);
         this.navView.SlidingBtnText = "";
         this.navView.StyleEx = ((long)(0));
         this.navView.TabIndex = 0;
         this.navView.TabStyleButtons = false;
         this.navView.ToolbarProp = "";
         this.navView.TopSeparator = false;
         this.navView.TreeFilter = VpxClientCommon.TreeFilters.Hosts | VpxClientCommon.TreeFilters.Templates | VpxClientCommon.TreeFilters.Searches;
         this.navView.TreeStyle = VpxClientCommon.TreeStyles.Physical;
         this.navView.ViewID = EvteTo.CustomControls.ViewID.None;
         this.navView.ViewType = EvteTo.CustomControls.ViewType.VM;
         this.navView.VimContext = null;
         // 
         // splitPnl
         // 
         this.splitPnl.Dock = System.Windows.Forms.DockStyle.Fill;
         this.splitPnl.Location = new System.Drawing.Point(0, 0);
         this.splitPnl.Name = "splitPnl";
         // 
         // splitPnl.Panel1
         // 
         this.splitPnl.Panel1.Controls.Add(this.navView);
         // 
         // splitPnl.Panel2
         // 
         this.splitPnl.Panel2.Controls.Add(this.btnRemove);
         this.splitPnl.Panel2.Controls.Add(this.lstServer);
         this.splitPnl.Panel2.Controls.Add(this.btnAdd);
         this.splitPnl.Panel2.Controls.Add(this.txtPassword);
         this.splitPnl.Panel2.Controls.Add(this.txtUserName);
         this.splitPnl.Panel2.Controls.Add(this.txtServerName);
         this.splitPnl.Panel2.Controls.Add(this.lblPassword);
         this.splitPnl.Panel2.Controls.Add(this.lblUser);
         this.splitPnl.Panel2.Controls.Add(this.lblServer);
         this.splitPnl.Size = new System.Drawing.Size(566, 444);
         this.splitPnl.SplitterDistance = 250;
         this.splitPnl.TabIndex = 1;
         // 
         // btnRemove
         // 
         this.btnRemove.Location = new System.Drawing.Point(21, 261);
         this.btnRemove.Name = "btnRemove";
         this.btnRemove.Size = new System.Drawing.Size(75, 23);
         this.btnRemove.TabIndex = 8;
         this.btnRemove.Text = "Remove";
         this.btnRemove.UseVisualStyleBackColor = true;
         this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
         // 
         // lstServer
         // 
         this.lstServer.FormattingEnabled = true;
         this.lstServer.Location = new System.Drawing.Point(21, 133);
         this.lstServer.Name = "lstServer";
         this.lstServer.Size = new System.Drawing.Size(278, 121);
         this.lstServer.TabIndex = 7;
         // 
         // btnAdd
         // 
         this.btnAdd.Location = new System.Drawing.Point(60, 88);
         this.btnAdd.Name = "btnAdd";
         this.btnAdd.Size = new System.Drawing.Size(100, 23);
         this.btnAdd.TabIndex = 6;
         this.btnAdd.Text = "Add Inventory";
         this.btnAdd.UseVisualStyleBackColor = true;
         this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
         // 
         // txtPassword
         // 
         this.txtPassword.Location = new System.Drawing.Point(60, 62);
         this.txtPassword.Name = "txtPassword";
         this.txtPassword.PasswordChar = '*';
         this.txtPassword.Size = new System.Drawing.Size(239, 20);
         this.txtPassword.TabIndex = 5;
         // 
         // txtUserName
         // 
         this.txtUserName.Location = new System.Drawing.Point(60, 35);
         this.txtUserName.Name = "txtUserName";
         this.txtUserName.Size = new System.Drawing.Size(239, 20);
         this.txtUserName.TabIndex = 4;
         // 
         // txtServerName
         // 
         this.txtServerName.Location = new System.Drawing.Point(59, 8);
         this.txtServerName.Name = "txtServerName";
         this.txtServerName.Size = new System.Drawing.Size(240, 20);
         this.txtServerName.TabIndex = 3;
         // 
         // lblPassword
         // 
         this.lblPassword.AutoSize = true;
         this.lblPassword.Location = new System.Drawing.Point(19, 65);
         this.lblPassword.Name = "lblPassword";
         this.lblPassword.Size = new System.Drawing.Size(30, 13);
         this.lblPassword.TabIndex = 2;
         this.lblPassword.Text = "Pass";
         // 
         // lblUser
         // 
         this.lblUser.AutoSize = true;
         this.lblUser.Location = new System.Drawing.Point(19, 38);
         this.lblUser.Name = "lblUser";
         this.lblUser.Size = new System.Drawing.Size(29, 13);
         this.lblUser.TabIndex = 1;
         this.lblUser.Text = "User";
         // 
         // lblServer
         // 
         this.lblServer.AutoSize = true;
         this.lblServer.Location = new System.Drawing.Point(18, 11);
         this.lblServer.Name = "lblServer";
         this.lblServer.Size = new System.Drawing.Size(38, 13);
         this.lblServer.TabIndex = 0;
         this.lblServer.Text = "Server";
         // 
         // NavViewTest
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(566, 444);
         this.Controls.Add(this.splitPnl);
         this.Name = "NavViewTest";
         this.Text = "NavViewTest";
         this.splitPnl.Panel1.ResumeLayout(false);
         this.splitPnl.Panel2.ResumeLayout(false);
         this.splitPnl.Panel2.PerformLayout();
         this.splitPnl.ResumeLayout(false);
         this.ResumeLayout(false);

      }      

      private IContainer components;
      private static int _sCount = 0;

      private VpxClientCommon.NavView navView;
      private System.Windows.Forms.SplitContainer splitPnl;
      private System.Windows.Forms.Button btnAdd;
      private System.Windows.Forms.TextBox txtPassword;
      private System.Windows.Forms.TextBox txtUserName;
      private System.Windows.Forms.TextBox txtServerName;
      private System.Windows.Forms.Label lblPassword;
      private System.Windows.Forms.Label lblUser;
      private System.Windows.Forms.Label lblServer;
      private System.Windows.Forms.Button btnRemove;
      private System.Windows.Forms.ListBox lstServer;

      #endregion Private Members
   }
}
