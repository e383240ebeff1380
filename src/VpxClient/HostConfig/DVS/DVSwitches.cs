using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Localization;
using VpxClient.DVS;

namespace VpxClient.HostConfig.DVS
{
   /// <summary>
   /// The distributed switches tab of the networking page: one HostProxySwitchControl for each
   /// distributed switch the host is a member of (each of its proxy switches), in the order the
   /// host lists them, or, while the host is in none, the getting started hint. The networking
   /// page hands it the network data each time that data changes; a switch's control is kept
   /// while the same host stays in that switch.
   /// </summary>
   public class DVSwitches : ViewEx
   {
      private readonly Panel mSwitchesPanel = new Panel();
      private readonly Label mGettingStartedHint = new Label();
      private readonly Dictionary<string, HostProxySwitchControl> mSwitches = new Dictionary<string, HostProxySwitchControl>();
      private NetworkingData mData;
      private bool mIsHostConnected;

      public DVSwitches()
      {
         SuspendLayout();
         mGettingStartedHint.Dock = DockStyle.Top;
         mGettingStartedHint.AutoSize = false;
         mGettingStartedHint.Height = 40;
         mGettingStartedHint.Padding = new Padding(8);
         mGettingStartedHint.Text = Resource.GetString("HostConfig.Networking.DVSGettingStartedHint");
         mGettingStartedHint.Visible = false;
         mSwitchesPanel.Dock = DockStyle.Fill;
         mSwitchesPanel.AutoScroll = true;
         mSwitchesPanel.BackColor = Color.White;
         Controls.Add(mSwitchesPanel);
         Controls.Add(mGettingStartedHint);
         ResumeLayout(false);
      }

      public bool IsHostConnected
      {
         get { return mIsHostConnected; }
         set
         {
            mIsHostConnected = value;
            foreach (HostProxySwitchControl control in mSwitches.Values)
            {
               control.EnableLinks(value);
            }
         }
      }

      /// <summary>
      /// The host's network data; setting it brings the switches' controls in line with the
      /// host's proxy switches.
      /// </summary>
      public NetworkingData NetworkingData
      {
         get { return mData; }
         set
         {
            if (mData != null && value != null && mData.HostNode != value.HostNode)
            {
               // Another host: the controls made for the last one's proxy switches go first.
               mData = null;
               RefreshSwitches();
            }
            mData = value;
            RefreshSwitches();
         }
      }

      public bool IsDVSGettingStartedHintVisible
      {
         get { return mGettingStartedHint.Visible; }
         set { mGettingStartedHint.Visible = value; }
      }

      /// <summary>
      /// Lets go of what the switches' controls hold (their privilege handlers).
      /// </summary>
      public void CleanUp()
      {
         foreach (HostProxySwitchControl control in mSwitches.Values)
         {
            control.Cleanup(true);
         }
      }

      public void ShowPopup(string dvsName, int portId)
      {
         HostProxySwitchControl control = Find(dvsName);
         if (control != null)
         {
            control.ShowPopup(portId);
         }
      }

      public void ShowDvsPopup(string dvsName)
      {
         HostProxySwitchControl control = Find(dvsName);
         if (control != null)
         {
            control.ShowDvsPopup();
         }
      }

      public void ShowPortgroupPopup(string dvsName, string portgroupName)
      {
         HostProxySwitchControl control = Find(dvsName);
         if (control != null)
         {
            control.ShowPortgroupPopup(portgroupName);
         }
      }

      public void ShowVnicPopup(string dvsName, string hostName, string vnicDevice)
      {
         HostProxySwitchControl control = Find(dvsName);
         if (control != null)
         {
            control.ShowVnicPopup(hostName, vnicDevice);
         }
      }

      public void ShowVMPopup(string dvsName, string vmName, string device)
      {
         HostProxySwitchControl control = Find(dvsName);
         if (control != null)
         {
            control.ShowVMPopup(vmName, device);
         }
      }

      public void ShowPnicPopup(string dvsName, string hostName, string pnicDevice)
      {
         HostProxySwitchControl control = Find(dvsName);
         if (control != null)
         {
            control.ShowPnicPopup(hostName, pnicDevice);
         }
      }

      public bool IsInitialized(string dvsName)
      {
         HostProxySwitchControl control = Find(dvsName);
         return control != null && control.IsInitialized();
      }

      public void ExpandDvsDiagramItems(string dvsName)
      {
         HostProxySwitchControl control = Find(dvsName);
         if (control != null)
         {
            control.ExpandDvsDiagramItems();
         }
      }

      public void ShowDvsDiagram(string dvsName)
      {
         HostProxySwitchControl control = Find(dvsName);
         if (control != null)
         {
            control.ShowDvsDiagram();
         }
      }

      /// <summary>
      /// The control of the switch named dvsName (as the control shows the name), or null.
      /// </summary>
      private HostProxySwitchControl Find(string dvsName)
      {
         foreach (HostProxySwitchControl control in mSwitches.Values)
         {
            if (control.GetDvsName() == dvsName)
            {
               return control;
            }
         }
         return null;
      }

      /// <summary>
      /// The context of the page the tab stands on; the switches' controls ask the server
      /// through it.
      /// </summary>
      private VimContext PageContext
      {
         get
         {
            for (Control parent = Parent; parent != null; parent = parent.Parent)
            {
               VpxClientCommon.ViewData view = parent as VpxClientCommon.ViewData;
               if (view != null && view.VimContext != null)
               {
                  return view.VimContext;
               }
            }
            return null;
         }
      }

      private void RefreshSwitches()
      {
         Vmomi.Host.NetworkInfo info = mData == null ? null : mData.NetworkInfo;
         Dictionary<string, HostProxySwitchControl> kept = new Dictionary<string, HostProxySwitchControl>();
         List<HostProxySwitchControl> ordered = new List<HostProxySwitchControl>();
         VimContext context = PageContext;
         if (info != null && info.ProxySwitch != null && context != null)
         {
            foreach (Vmomi.Host.HostProxySwitch proxySwitch in info.ProxySwitch)
            {
               HostProxySwitchControl control;
               if (mSwitches.TryGetValue(proxySwitch.DvsUuid, out control))
               {
                  control.NWData = mData;
                  control.ReInit();
               }
               else
               {
                  control = new HostProxySwitchControl(context);
                  control.Dock = DockStyle.Top;
                  control.Init(proxySwitch, mData);
               }
               kept[proxySwitch.DvsUuid] = control;
               ordered.Add(control);
            }
         }
         foreach (KeyValuePair<string, HostProxySwitchControl> pair in mSwitches)
         {
            if (!kept.ContainsKey(pair.Key))
            {
               pair.Value.Cleanup(true);
               pair.Value.Dispose();
            }
         }
         mSwitches.Clear();
         mSwitchesPanel.SuspendLayout();
         mSwitchesPanel.Controls.Clear();
         // Docked at the top, the control added last stands first.
         for (int i = ordered.Count - 1; i >= 0; i--)
         {
            mSwitchesPanel.Controls.Add(ordered[i]);
         }
         mSwitchesPanel.ResumeLayout(true);
         // Mono counts the panel's scroll range before it docks the controls added; a second
         // layout counts it with them in place.
         mSwitchesPanel.PerformLayout();
         foreach (KeyValuePair<string, HostProxySwitchControl> pair in kept)
         {
            mSwitches[pair.Key] = pair.Value;
         }
         IsHostConnected = mIsHostConnected;
      }
   }
}
