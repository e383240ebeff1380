using System.Windows.Forms;
using System;
using System.Web;
using EvteTo.CustomControls;
using Vmomi;
using QuabeVia.Utils;
using VpxClientCommon;
using vSphereConstants = VpxClientCommon.Constants.Defaults;
namespace VpxClient.Plugins
{
	public class PluginHomeShortcut : VpxClientCommon.HomeShortcut
	{
		//
		// Custom Event Def Begin
		//
		internal delegate void ContextChangedDelegate(PluginHomeShortcut sender);
		private event ContextChangedDelegate _pluginShortcutContextChanged;
		#region

		internal event ContextChangedDelegate PluginShortcutContextChanged
		{
			add
			{
				if (_pluginShortcutContextChanged == null || _pluginShortcutContextChanged != value)
				{
					_pluginShortcutContextChanged += value;
				}
			}
			remove { _pluginShortcutContextChanged -= value; }
		}

		#endregion

		//
		// Custom Event Def End
		//

		#region Implementation of ContextChanged event

		internal bool MultiVCAware
		{
			get
			{
				var propSetImpl = Customizations as EvteTo.Vim.Ui.Framework.DynamicPropertySetImpl;
				if (propSetImpl != null)
				{
					try
					{
						var propSetData = propSetImpl.Properties<EvteTo.Vim.Ui.Framework.DynamicPropertySetImpl>(VpxClientCommon.HomeShortcut.KEY_DATA);
						return propSetData.Properties<bool>(VpxClient.Home.HomeView.MULTI_VC_AWARE);
					}
					catch (Exception ex)
					{
						QuabeVia.Utils.Log.Trace(ex);
					}
				}
				return false;
			}
			set
			{
				var propSetImpl = Customizations as EvteTo.Vim.Ui.Framework.DynamicPropertySetImpl;
				if (propSetImpl != null)
				{
					try
					{
						var propSetData = propSetImpl.Properties<EvteTo.Vim.Ui.Framework.DynamicPropertySetImpl>(VpxClientCommon.HomeShortcut.KEY_DATA);
						propSetData.AddProperty(value, VpxClient.Home.HomeView.MULTI_VC_AWARE);
					}
					catch (Exception ex)
					{
						QuabeVia.Utils.Log.Trace(ex);
					}
				}
			}
		}

		public override EvteTo.Vim.Ui.Framework.VimContext VimContext
		{
			get { return base.VimContext; }
			set
			{
				if (!VpxClientCommon.Util.Helper.AreEquivalent(VimContext, value))
				{
					if (value == null)
					{
						_pluginShortcutContextChanged = null;
						return;
					}
					var oldValue = VimContext;
					base.VimContext = value;
					if (_pluginShortcutContextChanged != null && !VpxClientCommon.Util.Helper.AreEquivalent(oldValue, value))
					{
						_pluginShortcutContextChanged(this);
					}
				}
			}
		}
		#endregion
		//
		// Custom Event Handler Def End
		//

		#region Default Implementation

		private System.ComponentModel.IContainer components;

		internal PluginHomeShortcut()
			: base()
		{
			InitializeComponent();
		}

		internal PluginHomeShortcut(
			string categoryName,
			string categoryID,
			string categoryAccelerator,
			Keys shortCutKey,
			System.Drawing.Image categoryImage,
			string shortcutName,
			string acceleratorString,
			System.Drawing.Image shortcutIcon,
			System.Drawing.Image shortcutIconSmaller,
			string identifier,
			ActionWrapper actionType,
			ViewID vID,
			EvteTo.Vim.Ui.Framework.DynamicPropertySpec expectedCustomizations,
			EvteTo.Vim.Ui.Framework.DynamicPropertySet data)
			: base(categoryName,
			categoryID,
			categoryAccelerator,
			shortCutKey,
			categoryImage,
			shortcutName,
			acceleratorString,
			shortcutIcon,
			shortcutIconSmaller,
			identifier,
			actionType,
			vID,
			expectedCustomizations,
			data)
		{
			InitializeComponent();
		}

		#endregion

		#region IDisposable implementation

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#endregion
	}
}
