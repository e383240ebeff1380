/*
 * Presents one host in the inventory tree: typed properties read values by path through Value, and
 * three events let listeners follow the summary, the network list and the hyper-thread settings.
 * When the inventory reports changed paths, OnValuesChanged fires only the events whose path
 * changed and passes freshly read values. Subscribing also delivers the current value at once, so
 * a new listener needs no separate first read.
 */
using System.Collections.Generic;
using QuabeVia;
using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// A host: its connection, power and maintenance state, product, capabilities, summary,
   /// datastores and networks.
   /// </summary>
   public class HostSystemNode : InventoryTreeNode {
      internal HostSystemNode(InventoryData inventory, HostSystem host) : base(inventory, host) {
      }

      // A listener added is told the value it has now, then each change (a host's header and its
      // processors page show the summary they are first told).
      private PropertyChangeListener<HostSystemNode, Vmomi.Host.Summary> mSummaryChangeListeners;
      /// <summary>
      /// Each delegate field stays null until a listener is added and goes back to null when the
      /// last one is removed.
      /// </summary>
      private PropertyChangeListener<HostSystemNode, NetworkArray> mNetworksChangeListeners;
      private PropertyChangeListener<HostSystemNode, Vmomi.Host.CpuSchedulerSystem.HyperThreadScheduleInfo> mHyperThreadChangeListeners;

      public event PropertyChangeListener<HostSystemNode, Vmomi.Host.Summary> SummaryChangeListeners {
         // Only the newly added listener is called with the current value, and listeners already
         // subscribed are not called again; it is subscribed before the call, so it stays
         // subscribed even if it throws.
         add { mSummaryChangeListeners += value; value(this, Summary); }
         remove { mSummaryChangeListeners -= value; }
      }

      public event PropertyChangeListener<HostSystemNode, NetworkArray> NetworksChangeListeners {
         add { mNetworksChangeListeners += value; value(this, Networks); }
         remove { mNetworksChangeListeners -= value; }
      }

      public event PropertyChangeListener<HostSystemNode, Vmomi.Host.CpuSchedulerSystem.HyperThreadScheduleInfo>
         HyperThreadChangeListeners {
         add { mHyperThreadChangeListeners += value; value(this, HyperThread); }
         remove { mHyperThreadChangeListeners -= value; }
      }

      /// <summary>
      /// Read only by the hyper-thread event's add accessor and by OnValuesChanged.
      /// </summary>
      private Vmomi.Host.CpuSchedulerSystem.HyperThreadScheduleInfo HyperThread {
         get { return Value<Vmomi.Host.CpuSchedulerSystem.HyperThreadScheduleInfo>("config.hyperThread"); }
      }

      public new HostSystem ManagedObject {
         get { return (HostSystem)Entity; }
      }

      public HostSystem.ConnectionState ConnectionState {
         get { return Value<HostSystem.ConnectionState>("runtime.connectionState"); }
      }

      public HostSystem.PowerState PowerState {
         get { return Value<HostSystem.PowerState>("runtime.powerState"); }
      }

      public bool InMaintenanceMode {
         get { return Value<bool>("runtime.inMaintenanceMode"); }
      }

      public Vmomi.Host.Summary Summary {
         get { return Value<Vmomi.Host.Summary>("summary"); }
      }

      /// <summary>
      /// The product the host runs, from its summary.
      /// </summary>
      public AboutInfo AboutInfo {
         get { return Value<AboutInfo>("summary.config.product"); }
      }

      /// <summary>
      /// Whether the host runs a 2.x product.
      /// </summary>
      public bool IsLegacy {
         get {
            AboutInfo about = AboutInfo;
            // A null product info or version gives false; version "2.5" gives true, while "20.1"
            // gives false because its second character is 0, not a dot.
            return about != null && about.Version != null && about.Version.StartsWith("2.");
         }
      }

      public bool VMotionEnabled {
         get { return Value<bool>("summary.config.vmotionEnabled"); }
      }

      public Vmomi.Host.Capability Capability {
         get { return Value<Vmomi.Host.Capability>("capability"); }
      }

      public Vmomi.Event.EventArray ConfigIssues {
         get { return Value<Vmomi.Event.EventArray>("configIssue"); }
      }

      public DatastoreArray Datastores {
         get { return Value<DatastoreArray>("datastore"); }
      }

      public NetworkArray Networks {
         get { return Value<NetworkArray>("network"); }
      }

      /// <summary>
      /// The root pool of the compute resource the host is in.
      /// </summary>
      public ResourcePoolNode RootResourcePool {
         get {
            // The as cast gives null when there is no parent or the parent is not a compute
            // resource node, and the host then reports no root pool.
            ComputeResourceNode parent = ParentNode as ComputeResourceNode;
            return parent == null ? null : parent.RootResourcePool;
         }
      }

      /// <summary>
      /// Each event fires only when it has listeners and Changed matches its path, in the order
      /// summary, network, hyper-thread; the value is read again at that moment rather than taken
      /// from paths.
      /// </summary>
      internal override void OnValuesChanged(ICollection<string> paths) {
         if (mSummaryChangeListeners != null && Changed(paths, "summary")) {
            mSummaryChangeListeners(this, Summary);
         }
         if (mNetworksChangeListeners != null && Changed(paths, "network")) {
            mNetworksChangeListeners(this, Networks);
         }
         if (mHyperThreadChangeListeners != null && Changed(paths, "config.hyperThread")) {
            mHyperThreadChangeListeners(this, HyperThread);
         }
      }
   }
}
