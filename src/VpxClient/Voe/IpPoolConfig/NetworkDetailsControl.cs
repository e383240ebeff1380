/*
 * Shows a read-only summary of an IP pool's DNS domain, host prefix, DNS search path, HTTP proxy
 * and network associations. SetIpPool stores the pool and calls the inherited Populate. DoLayout
 * overrides the base layout step and emits a title followed by label and value rows through the
 * base class's Add methods.
 */
using System;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using Vmomi.VApp;

namespace VpxClient.Voe.IpPoolConfig
{
   public class NetworkDetailsControl : SimpleLayoutControl
   {
      private IpPool mPool;
      private System.ComponentModel.IContainer components;

      public NetworkDetailsControl()
      {
         InitializeComponent();
      }

      public void SetIpPool(IpPool pool)
      {
         mPool = pool;
         Populate();
      }

      /// <summary>
      /// The title is added before the null check, so even an empty control shows it.
      /// </summary>
      protected override void DoLayout()
      {
         AddTitle(Resource.GetString("vpxClient.NetworkDetails.Title"));

         // Without a pool only the title appears and the control is disabled.
         if (null == mPool)
         {
            Enabled = false;
            return;
         }
         Enabled = true;

         AddLabel(Resource.GetString("vpxClient.NetworkDetails.DnsDomain"));
         // A null or empty string shows the not-configured text instead of a blank.
         AddValue(string.IsNullOrEmpty(mPool.DnsDomain)
            ? Resource.GetString("vpxClient.NetworkDetails.NotConfigured") : mPool.DnsDomain);
         
         AddLabel(Resource.GetString("vpxClient.NetworkDetails.HostPrefix"));
         AddValue(string.IsNullOrEmpty(mPool.HostPrefix)
            ? Resource.GetString("vpxClient.NetworkDetails.NotConfigured") : mPool.HostPrefix);

         AddLabel(Resource.GetString("vpxClient.NetworkDetails.DnsSearchPath"));
         AddValue(string.IsNullOrEmpty(mPool.DnsSearchPath)
            ? Resource.GetString("vpxClient.NetworkDetails.NotConfigured") : mPool.DnsSearchPath);

         AddLabel(Resource.GetString("vpxClient.NetworkDetails.HttpProxy"));
         AddValue(string.IsNullOrEmpty(mPool.HttpProxy)
            ? Resource.GetString("vpxClient.NetworkDetails.NotConfigured") : mPool.HttpProxy);

         AddLabel(Resource.GetString("vpxClient.NetworkDetails.Association"));
         // No associations shows a single "None" value; otherwise one value row per association's
         // network name, all under the one label.
         if (0 == mPool.NetworkAssociation.Count)
         {
            AddValue(Resource.GetString("vpxClient.NetworkDetails.None"));
         }
         else
         {
            foreach (IpPool.Association assoc in mPool.NetworkAssociation)
            {
               AddValue(assoc.NetworkName);
            }
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
      }
   }
}
