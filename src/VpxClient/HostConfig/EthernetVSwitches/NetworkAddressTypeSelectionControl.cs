/*
 * Lets the user pick a network addressing type from a drop-down list inside a group box, and
 * offers only the types the host supports. Init takes the current type and the host's type. It
 * fills the list with wrapper items whose text comes from localized resources and whose equality
 * compares the wrapped type, so the current type can be selected by value. Each selection change
 * is forwarded to NetworkAddressTypeChanged, and the chosen type is read back through
 * NetworkAddressType.
 */
namespace VpxClient.HostConfig.EthernetVSwitches
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Windows.Forms;

	using VpxClientCommon.Util;
	
	using VpxClient.Common.Localization;
	using VpxClient.Common.Util;
	
	public class NetworkAddressTypeSelectionControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label staticIPTypeLabel;
		private System.Windows.Forms.ComboBox mIPTypeComboBox;
		private System.Windows.Forms.GroupBox staticGroupBox;

		/// <summary>
		/// The user has select different addressing policy
		/// </summary>
		public event EventHandler NetworkAddressTypeChanged;

		/// <summary>
		/// Casts the selected wrapper back to its type, so an item must be selected, which Init
		/// arranges when the list holds the given type.
		/// </summary>
		public Util.NetworkAddressType NetworkAddressType
		{
			get
			{
				return ((AddressTypeComboObject) mIPTypeComboBox.SelectedItem).AddressType;
			}
		}

		/// <summary>
		/// Cotrol how far from left the "Type:" label is
		/// </summary>
		public int TypeLabelLeftIndent
		{
			get { return staticIPTypeLabel.Location.X; }
			// Only X changes; Y is kept from the current location.
			set { staticIPTypeLabel.Location = new Point(value, staticIPTypeLabel.Location.Y); }
		}
		
		/// <summary>
		/// Cotrol how far from left the combobox is
		/// </summary>
		public int TypeComboBoxLeftIndent
		{
			get { return mIPTypeComboBox.Location.X; }
			set { mIPTypeComboBox.Location = new Point(value, mIPTypeComboBox.Location.Y); }
		}

		public NetworkAddressTypeSelectionControl()
		{
			InitializeComponent();
			// The handler is attached here, before any Init, so selections that Init itself makes
			// also raise NetworkAddressTypeChanged.
			mIPTypeComboBox.SelectedIndexChanged += OnNetworkAddressTypeChanged;
		}

		public void Init(Util.NetworkAddressType selectedAddressType, Util.NetworkAddressType hostAddressType)
		{
			mIPTypeComboBox.Items.Clear();

			// IPv4 and IPv6 are each offered when their flag is set in the host type, but Mixed is
			// offered only when the host type equals Mixed exactly.
			if ((hostAddressType & Util.NetworkAddressType.IPv4) != 0)
			{
				mIPTypeComboBox.Items.Add(new AddressTypeComboObject(Util.NetworkAddressType.IPv4));
			}

			if ((hostAddressType & Util.NetworkAddressType.IPv6) != 0)
			{
				mIPTypeComboBox.Items.Add(new AddressTypeComboObject(Util.NetworkAddressType.IPv6));
			}

			if (hostAddressType == Util.NetworkAddressType.Mixed)
			{
				mIPTypeComboBox.Items.Add(new AddressTypeComboObject(Util.NetworkAddressType.Mixed));
			}

			// A fresh wrapper is passed, and the list finds the matching item through Equals on
			// the wrapped type rather than by reference.
			mIPTypeComboBox.SelectedItem = new AddressTypeComboObject(selectedAddressType);
		}
		
		private void OnNetworkAddressTypeChanged(object sender, EventArgs e)
		{
			if (NetworkAddressTypeChanged != null)
			{
				// Listeners receive this control as sender and null in place of EventArgs.Empty.
				NetworkAddressTypeChanged(this, null);
			}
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(NetworkAddressTypeSelectionControl));
			this.staticIPTypeLabel = new Label();
			this.mIPTypeComboBox = new ComboBox();
			this.staticGroupBox = new GroupBox();
			this.staticGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// staticIPTypeLabel
			// 
			resources.ApplyResources(this.staticIPTypeLabel, "staticIPTypeLabel");
			this.staticIPTypeLabel.Name = "staticIPTypeLabel";
			// 
			// mIPTypeComboBox
			// 
			this.mIPTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.mIPTypeComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.mIPTypeComboBox, "mIPTypeComboBox");
			this.mIPTypeComboBox.Name = "mIPTypeComboBox";
			// 
			// staticGroupBox
			// 
			this.staticGroupBox.Controls.Add(this.staticIPTypeLabel);
			this.staticGroupBox.Controls.Add(this.mIPTypeComboBox);
			resources.ApplyResources(this.staticGroupBox, "staticGroupBox");
			this.staticGroupBox.Name = "staticGroupBox";
			this.staticGroupBox.TabStop = false;
			// 
			// NetworkAddressTypeSelectionControl
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.Controls.Add(this.staticGroupBox);
			resources.ApplyResources(this, "$this");
			this.Name = "NetworkAddressTypeSelectionControl";
			this.staticGroupBox.ResumeLayout(false);
			this.staticGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}

		class AddressTypeComboObject
		{
			Util.NetworkAddressType mAddressType;

			public Util.NetworkAddressType AddressType
			{
				get { return mAddressType; }
			}

			public AddressTypeComboObject(Util.NetworkAddressType addressType)
			{
				mAddressType = addressType;
			}

			/// <summary>
			/// The list displays this text; any type other than IPv4 or IPv6 gets the Mixed label.
			/// </summary>
			public override string ToString()
			{
				if (mAddressType == Util.NetworkAddressType.IPv4)
				{
					return Resource.GetString("HostConfig.EthernetVSwitches.NetworkAddressTypeSelectionControl.IPv4AddressType");
				}
				else if (mAddressType == Util.NetworkAddressType.IPv6)
				{
					return Resource.GetString("HostConfig.EthernetVSwitches.NetworkAddressTypeSelectionControl.IPv6AddressType");
				}
				else
				{
					return Resource.GetString("HostConfig.EthernetVSwitches.NetworkAddressTypeSelectionControl.MixedAddressType");
				}
			}

			public override bool Equals(object obj)
			{
				AddressTypeComboObject castedObj = obj as AddressTypeComboObject;

				if (castedObj == null)
				{
					return false;
				}

				return castedObj.mAddressType == mAddressType;
			}

			public override int GetHashCode()
			{
				return mAddressType.GetHashCode();
			}
		}
	}
}
