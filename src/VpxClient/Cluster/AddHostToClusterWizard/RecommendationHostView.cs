/*
 * Turns a double-click in the inherited host list into a HostSelected event that carries the
 * payload of the chosen host.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Cluster.AddHostToClusterWizard;
using VpxClient.Common;

namespace VpxClient.Cluster.AddHostToClusterWizard
{
   public class RecommendationHostView : HostView
   {
      public event HostSelectedDelegate HostSelected;

      public override void OnHostListDoubleClick(object sender, EventArgs e)
      {
         if (HostSelected != null)
            HostSelected(((ItemInfo)((ListView)List).SelectedItems[0].Tag).Tag);
      }
   }
}
