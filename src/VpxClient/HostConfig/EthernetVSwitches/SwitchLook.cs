using System.Drawing;
using System.Windows.Forms;


namespace VpxClient.HostConfig.EthernetVSwitches {
   /// <summary>
   /// Drawing constants for the switch diagram. Color and Padding values are static readonly
   /// because those types cannot be const.
   /// </summary>
   internal static class SwitchLook {
      // GroupBox'es for Port Groups / VMs
      public const SwitchControlFont GroupBoxTitleFont = SwitchControlFont.Small;
      public static readonly Color GroupBoxTitleColor = Color.FromArgb(102, 102, 102);
      public const int GroupBoxTitleExtra = 3; // extra height to allow for text descenders "y" and "g"
      public static readonly Padding GroupBoxBorderSize = new Padding(1);
      public static readonly Color GroupBoxBorderColor = Color.FromArgb(204, 204, 204);

      // Labels in Port Groups
      public const int MinPortGroupWidth = 175;
      /// <summary>
      /// Padding order is left, top, right, bottom, so only the right and bottom edges get 3.
      /// </summary>
      public static readonly Padding PortGroupInternalPadding = new Padding(0, 0, 3, 3);
      public static readonly Size PortGroupInfoButtonOffset = new Size(-2,0);
      public static readonly Size PortGroupCollapsCollapseButtonOffset = new Size(-2, 0);
      public const SwitchControlFont ItemPortGroupItemFont = SwitchControlFont.Normal;
      public const int ItemPortGroupRowSpacing = 3;
      public const int TextToImageSpacing = 3;
      public const int MaxPortGroupNameLength = 40;
      public const int MaxVMNameLength = 40;
      public const string PortGroupItemSeparator = " : "; // between a kernel adapter and its address
      public const string PortGroupItemSeparatorSecondary = " | "; // before the VLAN of a port group
      public static readonly Color SpecialPortGroupDefaultMessageColor = Color.Black;
      public static readonly Color PortGroupNameColor = Color.Black;
      public static readonly Color PortGroupSummaryColor = Color.FromArgb(102, 102, 102);
      public static readonly Color PortGroupAddressColor = Color.FromArgb(102, 102, 102);
      public static readonly Color SeparatorColor = Color.FromArgb(204, 204, 204);
      public static readonly Color VMNameColor = Color.Black;

      /// <summary>
      /// Builds a new array on each read so no caller can change the pattern for others; a dash of
      /// 1 then a gap of 4, in pen widths.
      /// </summary>
      public static float[] SeparatorPattern {
         get { return new float[] { 1, 4 }; }
      }

      // Labels in Adapter Group
      public static readonly Padding AdapterGroupInternalPadding = new Padding(5, 0, 2, 3);
      public const SwitchControlFont AdapterGroupItemFont = SwitchControlFont.Normal;
      public static readonly Color AdapterGroupItemColor = Color.Black;

      public const int AdapterGroupIntraItemSpace = 3; // X and Y space between bitmap and text in adapter group items
      public const int AdapterGroupIntraColumnSpace = 3; // X space between connection panel and port group panel
      public const int AdapterGroupConnectorLength = 15; // length of the little connector in adapter group entries
      public const int AdapterGroupInfoButtonOffset = 5;

      public const int MinAdapterGroupWidth = 150;

      // Switch Box
      public const int SwitchBoxWidth = 18;
      public const int SwitchBoxBorder = 2;
      public static readonly Color SwitchBoxColor = Color.FromArgb(204,204,204);
      public static readonly Color SwitchBoxBorderColor = Color.FromArgb(102,102,102);

      // Wires
      public const int WireWidth = 2;
      public static readonly Color WireColor = Color.FromArgb(154, 154, 154);

      // magic adjusters
      public const float SmallFontPointSize = 7;
      public const int GlobalConnectorAdjust = 2; // offset from label to the connector
      /// <summary>
      /// Mixes capitals with the descender "y" so the measured height spans both.
      /// </summary>
      public const string ProbeString = "AzMmZzYyHh"; // string to use to determine label height

      // whitespace reservations
      public static readonly Padding SwitchControlPadding = new Padding(30, 10, 20, 10); // space left for the client area scrollbar
      public const int PGPaneToSwitchSpacing = 2; // space between the PG pane and the switch control
      public const int SwitchToAdapterBoxSpacing = 2; // space between the switch control and the adapter group pane

      public const int PortGroupGap = 8; // space between groupboxes

      /// <summary>
      /// Negative X values shift the item left of its anchor; the connected and broken adapter
      /// variants are set separately.
      /// </summary>
      public const int MagicAdapterConnectedImageX = -11;
      public const int MagicAdapterConnectedWireX = 0;
      public const int MagicAdapterBrokenImageX = -12;
      public const int MagicAdapterBrokenWireX = -4;
      public const int MagicConnectedImageToSwitchAdjustX = -9;

      // these two are the same
      public const int MagicItemConnectedImageX = -7;
      public const int MagicItemBrokenImageX = -7;
   }
}
