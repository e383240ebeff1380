/*
 * Hosts a dialog that lists a service's option pages and shows one page at a time in a shared
 * panel. The constructor always adds a general page; callers can add more through AddOptionToTOC,
 * which lists each page's control and puts it in panelOptions. Init then supplies the service,
 * caption and firewall data and selects the first entry, so selecting an item makes its page
 * visible and sets the help ID. If only one entry exists at load, the list is hidden and the form
 * shrinks so the page fills the space. Before starting the service, the general page asks
 * DoVerifyCanStart, which polls the option pages.
 */
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using sdkTypes = global::Vmomi.Host;

namespace VpxClient.HostConfig
{
   
   /// <summary>
   /// This form presents a set of options for a given service.
   /// Options are presented in a list; selecting an item shows its panel.
   ///</summary>
   public class FormServiceOptionsHost : FormPropertiesBase
   {
      private System.ComponentModel.IContainer components;
      private PanelEx panelHost;
      private ListView listOptions;
      private Panel panelOptions;

      private sdkTypes.ServiceSystem mServiceSystem = null;
      private sdkTypes.Service mServiceInfo = null;

      /// <summary>
      /// Always the first entry in the list; Init, ServiceSystem and Policy all go through it.
      /// </summary>
      private GeneralServicePanel mGeneralPanel = null;

      private sdkTypes.FirewallSystem mFirewallSystem = null;

      public FormServiceOptionsHost()
      {
         InitializeComponent();
         mHelpID = "IDH_STARTUP_OPT";
         // Selection drives which page is visible, and hiding the list collapses the layout, so
         // both handlers are attached before any option is added.
         listOptions.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(listOptions_ItemSelectionChanged);
         listOptions.VisibleChanged += new System.EventHandler(listOptions_VisibleChanged);

         mGeneralPanel = new GeneralServicePanel();
         // Lets the general page check every option page before starting the service.
         mGeneralPanel.VerifyCanStart += new VerifyCanStart(DoVerifyCanStart);
         
         AddOptionToTOC(Resource.GetString("HostConfig.FormServiceOptionsHost.General"), this.mGeneralPanel);
      }

      public sdkTypes.Service ServiceInfo { get { return mServiceInfo; } }

      private void listOptions_VisibleChanged(object sender, System.EventArgs e)
      {
         if( ! listOptions.Visible )
         {
            // Removes the list's right edge from the form width, e.g. a list at X=8 that is 120
            // wide makes the form 128 narrower.
            int size = listOptions.Location.X + listOptions.Width;
            this.Width -= size;
            panelOptions.Dock = DockStyle.Fill;            
         }
      }

      private void listOptions_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
      {
         ListViewItem lvi = e.Item as ListViewItem;

         Control panelControl = lvi.Tag as Control;
         // Every page is hidden first, so at most one page shows after the change.
         foreach (Control control in panelOptions.Controls)
         {
            control.Visible = false;
         }
         if (panelControl != null)
         {
            panelControl.Visible = true;
            // A page can carry its own help ID as a string Tag; otherwise the default startup help
            // ID is restored.
            if (panelControl.Tag is string)
            {
               mHelpID = panelControl.Tag as string;
            }
            else
            {
               mHelpID = "IDH_STARTUP_OPT";
            }
         }
      }

      private bool DoVerifyCanStart()
      {
         // Each control in panelOptions is treated as an IServicePanel, and the first one that
         // refuses ends the check with false.
         foreach (IServicePanel sp in panelOptions.Controls)
         {
            if (!sp.CanStartService())
            {
               return false;
            }
         }
         return true;
      }
      
      protected override void OnLoad(System.EventArgs e)
      {
         base.OnLoad( e );
         // With one entry, the general page, the list adds nothing, so it is hidden, which
         // triggers listOptions_VisibleChanged.
         if (listOptions.Items.Count == 1)
         {
            listOptions.Visible = false;
         }
      }

      public void Init(sdkTypes.Service serviceInfo, string sLabel, sdkTypes.FirewallSystem firewallSystem )
      {
         this.mServiceInfo = serviceInfo;
         mFirewallSystem = firewallSystem;
         // The caption combines the caller's label with the service key.
         this.Text = string.Format(Resource.GetString("HostConfig.SecurityProfile.ServiceOptionsCaption"), sLabel, mServiceInfo.Key);

         this.mGeneralPanel.Service = serviceInfo;
         this.mGeneralPanel.FirewallSystem = mFirewallSystem;

         // Selecting the first entry raises ItemSelectionChanged, which makes its page visible
         // when nothing is selected yet.
         if (listOptions.Items.Count > 0 && listOptions.SelectedItems.Count == 0)
         {
            listOptions.Items[0].Selected = true;
         }
      }

      public sdkTypes.ServiceSystem ServiceSystem
      {
         set
         { 
            mServiceSystem = value; 
            mGeneralPanel.ServiceSystem = this.mServiceSystem;
         }
      }

      public string Policy
      {
         get
         {
            return this.mGeneralPanel.Policy;
         }
      }

      /// <summary>
      /// Returns the same object as ServiceInfo.
      /// </summary>
      public sdkTypes.Service ChangedServiceInfo
      {
         get { return this.mServiceInfo; }
      }

      public void AddOptionToTOC( string sLabel, IServicePanel servicePanel )
      {
         // The page's control is stored in the item's Tag, which ItemSelectionChanged reads to
         // find the page to show.
         ListViewItem lvi = this.listOptions.Items.Add( sLabel );
         Control control = servicePanel.HostedControl;
         lvi.Tag = control;
         if (control != null)
         {
            control.Dock = DockStyle.Fill;
            panelOptions.Controls.Add(control);
         }
      }

      public interface IServicePanel
      {
         bool CanStartService();
         Control HostedControl { get;}
      }

      public delegate bool VerifyCanStart();

      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }
      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormServiceOptionsHost));
         this.panelHost = new EvteTo.CustomControls.PanelEx();
         this.panelOptions = new System.Windows.Forms.Panel();
         this.listOptions = new System.Windows.Forms.ListView();
         this.panelHost.SuspendLayout();
         this.SuspendLayout();
         // 
         // panelHost
         // 
         resources.ApplyResources(this.panelHost, "panelHost");
         this.panelHost.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.panelHost.Controls.Add(this.panelOptions);
         this.panelHost.Controls.Add(this.listOptions);
         this.panelHost.Name = "panelHost";
         this.panelHost.Side = System.Windows.Forms.Border3DSide.All;
         // 
         // panelOptions
         // 
         resources.ApplyResources(this.panelOptions, "panelOptions");
         this.panelOptions.Name = "panelOptions";
         // 
         // listOptions
         // 
         resources.ApplyResources(this.listOptions, "listOptions");
         this.listOptions.HideSelection = false;
         this.listOptions.Name = "listOptions";
         this.listOptions.UseCompatibleStateImageBehavior = false;
         this.listOptions.View = System.Windows.Forms.View.List;
         // 
         // FormServiceOptionHost
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.panelHost);
         this.Name = "FormServiceOptionsHost";
         this.ShowInTaskbar = false;
         this.Controls.SetChildIndex(this.panelHost, 0);
         this.panelHost.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion
   }
}
