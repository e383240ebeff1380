/*
 * Shows a popup with up to three sections, IPv4, IPv6 and MAC. Each section is a panel with a
 * caption and a one-column table of address labels. The static filters split a mixed IP list into
 * IPv4 and IPv6 lists. Init replaces null lists with empty ones and calls PopulateAddresses for
 * each section. That method puts the first address into the designer's template label and adds a
 * row and a copied label for each further address. It also caps the table height at a fixed number
 * of rows, and it removes and disposes a section that has no addresses.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls.Util;
using VpxClient.Common.Controls;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Resource = VpxClient.Common.Localization.Resource;

namespace VpxClient
{
   public class FormPopupVmIPAddresses : FormPopup
   {
      /// <summary>
      /// The number of rows each table may show before its MaximumSize height stops growing; with a
      /// row height of 20 the IPv4 table is capped at 100 pixels.
      /// </summary>
      private static readonly int MAX_VISIBLE_IPV4_ADDRESSES = 5;
      private static readonly int MAX_VISIBLE_IPV6_ADDRESSES = 15;
      private static readonly int MAX_VISIBLE_MAC_ADDRESSES = 5;

      /// <summary>
      /// These lists are never null after Init, because a null argument is replaced by an empty
      /// list.
      /// </summary>
      private List<string> mIPv4Addresses;
      private List<string> mIPv6Addresses;
      private List<string> mMACAddresses;

      private IContainer components;
      private FlowLayoutPanel staticFlowLayoutPanel;
      private Panel mIPv4Panel;
      private TableLayoutPanel mIPv4AddressesTableLayoutPanel;
      private Label templateIPv4AddressLabel;
      private Label staticIPv4AddressesLabel;
      private Panel mIPv6Panel;
      private TableLayoutPanel mIPv6AddressesTableLayoutPanel;
      private Label templateIPv6AddressLabel;
      private Label staticIPv6AddressesLabel;
      private Panel mMACPanel;
      private TableLayoutPanel mMACAddressesTableLayoutPanel;
      private Label templateMACAddressLabel;
      private Label staticMACAddressesLabel;

      /// <summary>
      /// Keeps, in their original order, the entries that ValidateIPv4Address accepts with its
      /// second argument true. A null list throws when foreach runs.
      /// </summary>
      public static List<string> GetIPv4Addresses(List<string> ipAddresses)
      {
         List<string> ipv4Addresses = new List<string>();
         foreach (string ipAddress in ipAddresses)
         {
            if (NetworkAddress.ValidateIPv4Address(ipAddress, true))
            {
               ipv4Addresses.Add(ipAddress);
            }
         }
         return ipv4Addresses;
      }

      /// <summary>
      /// Same filter as GetIPv4Addresses, using the IPv6 check; a null list also throws here.
      /// </summary>
      public static List<string> GetIPv6Addresses(List<string> ipAddresses)
      {
         List<string> ipv6Addresses = new List<string>();
         foreach (string ipAddress in ipAddresses)
         {
            if (NetworkAddress.ValidateIPv6Address(ipAddress, true))
            {
               ipv6Addresses.Add(ipAddress);
            }
         }
         return ipv6Addresses;
      }

      public FormPopupVmIPAddresses()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Generates a UI popup which contains IPv4, IPv6 and MAC addresses, splitting the given IP addresses into IPv4 and IPv6.
      /// </summary>
      /// <param name="invokedFromControl">The parent control which invoked the IP address list.</param> 
      /// <param name="ipAddresses">The list of IP addresses.</param>
      /// <param name="macAddresses">The list of MAC addresses.</param>        
      public FormPopupVmIPAddresses(Control invokedFromControl, List<string> ipAddresses, List<string> macAddresses)
         : base(invokedFromControl)
      {
         InitializeComponent();
         // The one IP list is filtered twice, once for each address family, while the MAC list is
         // passed through unchanged.
         Init(GetIPv4Addresses(ipAddresses), GetIPv6Addresses(ipAddresses), macAddresses);
      }

      /// <summary>
      /// Generates a UI popup which contains IPv4 addresses, IPv6 addresses and MAC addresses.
      /// </summary>
      /// <param name="invokedFromControl">The parent control which invoked the IP address list.</param>
      /// <param name="ipv4Addresses">The list of IPv4 addresses.</param>
      /// <param name="ipv6Addresses">The list of IPv6 addresses.</param>
      /// <param name="macAddresses">The list of MAC addresses.</param>
      public FormPopupVmIPAddresses(Control invokedFromControl, List<string> ipv4Addresses, List<string> ipv6Addresses, List<string> macAddresses)
         : base(invokedFromControl)
      {
         InitializeComponent();
         Init(ipv4Addresses, ipv6Addresses, macAddresses);
      }

      private void Init(List<string> ipv4Addresses, List<string> ipv6Addresses, List<string> macAddresses)
      {
         HeaderText = Resource.GetString("FormPopupVmIPAddresses.Title");

         staticIPv4AddressesLabel.Text = Resource.GetString("FormPopupVmIPAddresses.IPv4Addresses");
         staticIPv6AddressesLabel.Text = Resource.GetString("FormPopupVmIPAddresses.IPv6Addresses");
         staticMACAddressesLabel.Text = Resource.GetString("FormPopupVmIPAddresses.MACAddresses");

         // An empty list has Count 0, so PopulateAddresses takes its removal branch for that
         // section.
         mIPv4Addresses = (ipv4Addresses != null) ? ipv4Addresses : new List<string>();
         mIPv6Addresses = (ipv6Addresses != null) ? ipv6Addresses : new List<string>();
         mMACAddresses = (macAddresses != null) ? macAddresses : new List<string>();

         PopulateAddresses(mIPv4Addresses, MAX_VISIBLE_IPV4_ADDRESSES, mIPv4AddressesTableLayoutPanel, mIPv4Panel, templateIPv4AddressLabel);
         PopulateAddresses(mIPv6Addresses, MAX_VISIBLE_IPV6_ADDRESSES, mIPv6AddressesTableLayoutPanel, mIPv6Panel, templateIPv6AddressLabel);
         PopulateAddresses(mMACAddresses, MAX_VISIBLE_MAC_ADDRESSES, mMACAddressesTableLayoutPanel, mMACPanel, templateMACAddressLabel);
      }

      private void PopulateAddresses(List<string> addresses, int maxVisibleAddresses, TableLayoutPanel addressesTableLayoutPanel, Panel addressesPanel, Label templateLabel)
      {
         if (addresses.Count > 0)
         {
            // The cap is row 0's style height times the visible limit; for IPv6 with 20-pixel rows
            // that is 20 * 15 = 300, and the width stays at the table's current width.
            addressesTableLayoutPanel.MaximumSize = new Size(addressesTableLayoutPanel.Width, GetRowHeight(addressesTableLayoutPanel) * maxVisibleAddresses);
            // The designer table already has one row holding the template label, so only Count - 1
            // rows are added; four addresses add three rows.
            addressesTableLayoutPanel.RowCount += addresses.Count - 1;

            int i = 0;
            foreach(string address in addresses)
            {
               // Index 0 reuses the designer's template label, so the first address keeps all of
               // its designer styling.
               if (i == 0)
               {
                  templateLabel.Text = address;
               }
               else
               {
                  // A row style copied from row 0 is added before each extra label, so every new
                  // row gets the same sizing as the first.
                  CreateRowStyle(addressesTableLayoutPanel);
                  CreateLabel(address, templateLabel, addressesTableLayoutPanel, i);
               }
               i++;
            }
         }
         else
         {
            // The panel is taken out of the flow panel before it is disposed, so the flow layout
            // no longer holds or places it.
            staticFlowLayoutPanel.Controls.Remove(addressesPanel);
            addressesPanel.Dispose();
         }
      }

      private void CreateRowStyle(TableLayoutPanel tableLayoutPanel)
      {
         // Copies only the SizeType and Height of row 0; this reads RowStyles[0], so the table
         // needs at least one row style.
         tableLayoutPanel.RowStyles.Add(new RowStyle(tableLayoutPanel.RowStyles[0].SizeType, tableLayoutPanel.RowStyles[0].Height));
      }

      /// <summary>
      /// Copies only Location, Size, Margin and Padding from the template; any other template
      /// setting is not carried over to the new label. The label is placed in column 0 at rowIndex.
      /// </summary>
      private void CreateLabel(string text, Label templateLabel, TableLayoutPanel tableLayoutPanel, int rowIndex)
      {
         Label newLabel = new Label();
         newLabel.Location = templateLabel.Location;
         newLabel.Size = templateLabel.Size;
         newLabel.Margin = new Padding(templateLabel.Margin.Left, templateLabel.Margin.Top, templateLabel.Margin.Right, templateLabel.Margin.Bottom);
         newLabel.Padding = new Padding(templateLabel.Padding.Left, templateLabel.Padding.Top, templateLabel.Padding.Right, templateLabel.Padding.Bottom);
         newLabel.Text = text;
         tableLayoutPanel.Controls.Add(newLabel, 0, rowIndex);
      }

      private int GetRowHeight(TableLayoutPanel tableLayoutPanel)
      {
         // The float row height is truncated toward zero, so 20.5 becomes 20.
         return (int)tableLayoutPanel.RowStyles[0].Height;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopupVmIPAddresses));
         this.staticFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mIPv4Panel = new System.Windows.Forms.Panel();
         this.mIPv4AddressesTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.templateIPv4AddressLabel = new System.Windows.Forms.Label();
         this.staticIPv4AddressesLabel = new System.Windows.Forms.Label();
         this.mIPv6Panel = new System.Windows.Forms.Panel();
         this.mIPv6AddressesTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.templateIPv6AddressLabel = new System.Windows.Forms.Label();
         this.staticIPv6AddressesLabel = new System.Windows.Forms.Label();
         this.mMACPanel = new System.Windows.Forms.Panel();
         this.mMACAddressesTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.templateMACAddressLabel = new System.Windows.Forms.Label();
         this.staticMACAddressesLabel = new System.Windows.Forms.Label();
         this.staticFlowLayoutPanel.SuspendLayout();
         this.mIPv4Panel.SuspendLayout();
         this.mIPv4AddressesTableLayoutPanel.SuspendLayout();
         this.mIPv6Panel.SuspendLayout();
         this.mIPv6AddressesTableLayoutPanel.SuspendLayout();
         this.mMACPanel.SuspendLayout();
         this.mMACAddressesTableLayoutPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticFlowLayoutPanel
         // 
         resources.ApplyResources(this.staticFlowLayoutPanel, "staticFlowLayoutPanel");
         this.staticFlowLayoutPanel.Controls.Add(this.mIPv4Panel);
         this.staticFlowLayoutPanel.Controls.Add(this.mIPv6Panel);
         this.staticFlowLayoutPanel.Controls.Add(this.mMACPanel);
         this.staticFlowLayoutPanel.Name = "staticFlowLayoutPanel";
         // 
         // mIPv4Panel
         // 
         resources.ApplyResources(this.mIPv4Panel, "mIPv4Panel");
         this.mIPv4Panel.Controls.Add(this.mIPv4AddressesTableLayoutPanel);
         this.mIPv4Panel.Controls.Add(this.staticIPv4AddressesLabel);
         this.mIPv4Panel.Name = "mIPv4Panel";
         // 
         // mIPv4AddressesTableLayoutPanel
         // 
         resources.ApplyResources(this.mIPv4AddressesTableLayoutPanel, "mIPv4AddressesTableLayoutPanel");
         this.mIPv4AddressesTableLayoutPanel.Controls.Add(this.templateIPv4AddressLabel, 0, 0);
         this.mIPv4AddressesTableLayoutPanel.Name = "mIPv4AddressesTableLayoutPanel";
         // 
         // templateIPv4AddressLabel
         // 
         resources.ApplyResources(this.templateIPv4AddressLabel, "templateIPv4AddressLabel");
         this.templateIPv4AddressLabel.Name = "templateIPv4AddressLabel";
         // 
         // staticIPv4AddressesLabel
         // 
         resources.ApplyResources(this.staticIPv4AddressesLabel, "staticIPv4AddressesLabel");
         this.staticIPv4AddressesLabel.Name = "staticIPv4AddressesLabel";
         // 
         // mIPv6Panel
         // 
         resources.ApplyResources(this.mIPv6Panel, "mIPv6Panel");
         this.mIPv6Panel.Controls.Add(this.mIPv6AddressesTableLayoutPanel);
         this.mIPv6Panel.Controls.Add(this.staticIPv6AddressesLabel);
         this.mIPv6Panel.Name = "mIPv6Panel";
         // 
         // mIPv6AddressesTableLayoutPanel
         // 
         resources.ApplyResources(this.mIPv6AddressesTableLayoutPanel, "mIPv6AddressesTableLayoutPanel");
         this.mIPv6AddressesTableLayoutPanel.Controls.Add(this.templateIPv6AddressLabel, 0, 0);
         this.mIPv6AddressesTableLayoutPanel.Name = "mIPv6AddressesTableLayoutPanel";
         // 
         // templateIPv6AddressLabel
         // 
         resources.ApplyResources(this.templateIPv6AddressLabel, "templateIPv6AddressLabel");
         this.templateIPv6AddressLabel.Name = "templateIPv6AddressLabel";
         // 
         // staticIPv6AddressesLabel
         // 
         resources.ApplyResources(this.staticIPv6AddressesLabel, "staticIPv6AddressesLabel");
         this.staticIPv6AddressesLabel.Name = "staticIPv6AddressesLabel";
         // 
         // mMACPanel
         // 
         resources.ApplyResources(this.mMACPanel, "mMACPanel");
         this.mMACPanel.Controls.Add(this.mMACAddressesTableLayoutPanel);
         this.mMACPanel.Controls.Add(this.staticMACAddressesLabel);
         this.mMACPanel.Name = "mMACPanel";
         // 
         // mMACAddressesTableLayoutPanel
         // 
         resources.ApplyResources(this.mMACAddressesTableLayoutPanel, "mMACAddressesTableLayoutPanel");
         this.mMACAddressesTableLayoutPanel.Controls.Add(this.templateMACAddressLabel, 0, 0);
         this.mMACAddressesTableLayoutPanel.Name = "mMACAddressesTableLayoutPanel";
         // 
         // templateMACAddressLabel
         // 
         resources.ApplyResources(this.templateMACAddressLabel, "templateMACAddressLabel");
         this.templateMACAddressLabel.Name = "templateMACAddressLabel";
         // 
         // staticMACAddressesLabel
         // 
         resources.ApplyResources(this.staticMACAddressesLabel, "staticMACAddressesLabel");
         this.staticMACAddressesLabel.Name = "staticMACAddressesLabel";
         // 
         // FormPopupVmIPAddresses
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.staticFlowLayoutPanel);
         this.HeaderText = "Virtual Machine IP Addresses";
         this.Name = "FormPopupVmIPAddresses";
         this.staticFlowLayoutPanel.ResumeLayout(false);
         this.staticFlowLayoutPanel.PerformLayout();
         this.mIPv4Panel.ResumeLayout(false);
         this.mIPv4Panel.PerformLayout();
         this.mIPv4AddressesTableLayoutPanel.ResumeLayout(false);
         this.mIPv6Panel.ResumeLayout(false);
         this.mIPv6Panel.PerformLayout();
         this.mIPv6AddressesTableLayoutPanel.ResumeLayout(false);
         this.mMACPanel.ResumeLayout(false);
         this.mMACPanel.PerformLayout();
         this.mMACAddressesTableLayoutPanel.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion
   }
}
