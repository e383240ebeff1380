/*
 * Holds the DRS groups of a cluster under edit and turns the edits into a reconfigure spec.
 * Initialize stores the group info array and the entity-to-name maps, then wraps each non-null
 * group info in a DrsGroup keyed by its name. AddGroup and RemoveGroup change that dictionary, and
 * removed groups are flagged and kept in a separate list so they still yield specs.
 * BuildReconfigureSpec gathers a spec from every kept group and then every removed one, skipping
 * null specs. Initialize must run with a non-null array before groups are added, removed or
 * listed, since those steps use the dictionary it creates.
 */
using System;
using System.Collections.Generic;
using Vmomi;
using System.Collections;
using QuabeVia;
using VpxClient.Cluster.ClusterProperties.DAS;

namespace VpxClient.Cluster.ClusterProperties.DRS.Groups
{
   public class IClusterGroupsEditorImpl : IClusterGroupsEditor
   {
      #region Members

      #region Private members

      /// <summary>
      /// The same array object passed to Initialize; AddGroup appends new group infos to it.
      /// </summary>
      private Vmomi.Cluster.GroupInfoArray mGroups = null;
      /// <summary>
      /// Entity-to-name maps that are only read, by GetGroupEntityName and the DrsVms and DrsHosts
      /// properties.
      /// </summary>
      private Dictionary<VirtualMachine, string> mDrsVmsMap = null;
      private Dictionary<HostSystem, string> mDrsHostsMap = null;

      /// <summary>
      /// Keyed by group name, so names must be unique: Dictionary.Add throws ArgumentException on a
      /// repeated name, both here and in AddGroup. Stays null if Initialize got a null array.
      /// </summary>
      private Dictionary<string, DrsGroup> mGroupsDictionary = null;
      /// <summary>
      /// Created by the first RemoveGroup call and null until then, which
      /// BuildGroupsReconfigureSpec accepts.
      /// </summary>
      private ICollection<DrsGroup> mGroupsMakedForDeletion = null;

      private IVmFaultToleranceEditor mFtEditor = null;
      #endregion

      #endregion

      #region IClusterGroupsEditor impl

      public void Initialize(Vmomi.Cluster.GroupInfoArray groups,
                             Dictionary<VirtualMachine, string> vms, Dictionary<HostSystem, string> hosts)
      {
         this.mGroups = groups;
         this.mDrsVmsMap = vms;
         this.mDrsHostsMap = hosts;

         // With a null groups array this returns at once and leaves the dictionary null.
         this.BuildGroupCollection();
      }

      public Vmomi.Cluster.GroupSpecArray BuildReconfigureSpec()
      {
         return this.BuildGroupsReconfigureSpec(mGroupsDictionary, mGroupsMakedForDeletion);
      }

      /// <summary>
      /// Kept groups come first and removed groups after them. Either argument may be null; if both
      /// are, the result is an empty array.
      /// </summary>
      public Vmomi.Cluster.GroupSpecArray BuildGroupsReconfigureSpec(Dictionary<string, DrsGroup> groups,
                                                               ICollection<DrsGroup> groupsToBeRemoved)
      {
         Vmomi.Cluster.GroupSpecArray groupsReconfigureSpec = new Vmomi.Cluster.GroupSpecArray();

         if (groups != null && groups.Values != null)
         {
            foreach (DrsGroup group in groups.Values)
            {
               Vmomi.Cluster.GroupSpec spec = BuildGroupSpec(group);
               if (spec != null)
               {
                  groupsReconfigureSpec.Append(BuildGroupSpec(group));
               }
            }
         }

         if (groupsToBeRemoved != null)
         {
            foreach (DrsGroup group in groupsToBeRemoved)
            {
               Vmomi.Cluster.GroupSpec spec = BuildGroupSpec(group);
               if (spec != null)
               {
                  groupsReconfigureSpec.Append(BuildGroupSpec(group));
               }
            }
         }

         return groupsReconfigureSpec;
      }

      /// <summary>
      /// The group builds its own spec, which may be null; both loops in BuildGroupsReconfigureSpec
      /// drop null results.
      /// </summary>
      public Vmomi.Cluster.GroupSpec BuildGroupSpec(DrsGroup group)
      {
         Vmomi.Cluster.GroupSpec groupReconfigureSpec = group.BuildReconfigureSpec();

         Vmomi.Cluster.GroupInfo info = groupReconfigureSpec == null ? null : groupReconfigureSpec.Info;

         return groupReconfigureSpec;
      }

      private void BuildGroupCollection()
      {
         if (this.mGroups == null)
         {
            return;
         }
         else
         {
            mGroupsDictionary = new Dictionary<string, DrsGroup>(this.mGroups.Count);
            foreach (Vmomi.Cluster.GroupInfo item in mGroups)
            {
               if (item != null)
               {
                  // Groups read from the existing array are wrapped with true, while AddGroup
                  // passes false for groups it creates.
                  DrsGroup group = new DrsGroup(item, true);
                  mGroupsDictionary.Add(item.Name, group);
               }
            }
         }
      }

      #endregion

      #region Properties

      public IVmFaultToleranceEditor FtEditor
      {
         get
         {
            return this.mFtEditor;
         }
         set
         {
            this.mFtEditor = value;
         }
      }

      /// <summary>
      /// A Vm type builds a VmGroup and a Host type builds a HostGroup. Any other type leaves a
      /// plain GroupInfo with no name set, and adding that to the dictionary throws. Each entity is
      /// cast in its foreach, so an item of the wrong type throws InvalidCastException. Callers can
      /// check GroupNameExists first to avoid a duplicate-name exception.
      /// </summary>
      public DrsGroup AddGroup(ICollection entities, string name, GroupType type)
      {

         Vmomi.Cluster.GroupInfo groupInfo = new Vmomi.Cluster.GroupInfo();

         if (type.Equals(GroupType.Vm))
         {
            Vmomi.Cluster.VmGroup vmGroupToAdd = new Vmomi.Cluster.VmGroup();
            vmGroupToAdd.Name = name;

            VirtualMachineArray vmArray = new VirtualMachineArray();
            if (entities != null)
            {
               foreach(VirtualMachine vm in entities)
               {
                  vmArray.Append(vm);
               }
            }
            vmGroupToAdd.Vm = vmArray;

            groupInfo = vmGroupToAdd;
         }
         else if (type.Equals(GroupType.Host))
         {
            Vmomi.Cluster.HostGroup vmHostGroupToAdd = new Vmomi.Cluster.HostGroup();
            vmHostGroupToAdd.Name = name;

            HostSystemArray vmHostArray = new HostSystemArray();
            if (entities != null)
            {
               foreach (HostSystem host in entities)
               {
                  vmHostArray.Append(host);
               }
            }
            vmHostGroupToAdd.Host = vmHostArray;

            groupInfo = vmHostGroupToAdd;
         }

         // add the new group the the groups collections
         mGroups.Append(groupInfo);

         DrsGroup newDrsGroup = new DrsGroup(groupInfo, false);
         mGroupsDictionary.Add(groupInfo.Name, newDrsGroup);

         return newDrsGroup;
      }

      /// <summary>
      /// Removing a name that is not in the dictionary does not throw, because Dictionary.Remove
      /// just returns false; the group is still flagged and listed.
      /// </summary>
      public void RemoveGroup(DrsGroup group)
      {
         string name = group.GetGroupInfo().Name;

         mGroupsDictionary.Remove(name);

         if (mGroupsMakedForDeletion == null)
         {
            mGroupsMakedForDeletion = new List<DrsGroup>(1);
         }
         // The flag and the list together keep the group in BuildReconfigureSpec after it has left
         // the dictionary.
         group.MarkedForDeletion = true;
         mGroupsMakedForDeletion.Add(group);
      }

      /// <summary>
      /// Filters on the runtime type of each group's info and returns a new ArrayList on each read,
      /// so changing it does not affect the editor. Groups marked for deletion are not included.
      /// </summary>
      public ICollection VmGroupsCollection
      {
         get
         {
            int count = this.mGroupsDictionary.Values.Count;
            ArrayList vmGroups = new ArrayList(count);

            foreach (DrsGroup group in this.mGroupsDictionary.Values)
            {
               if (group.GetGroupInfo() is Vmomi.Cluster.VmGroup)
               {
                  vmGroups.Add(group);
               }
            }

            return vmGroups;
         }
      }

      /// <summary>
      /// Same filtering as VmGroupsCollection, keeping only groups whose info is a HostGroup.
      /// </summary>
      public ICollection HostGroupsCollection
      {
         get
         {
            int count = this.mGroupsDictionary.Values.Count;
            ArrayList hostGroups = new ArrayList(count);

            foreach (DrsGroup group in this.mGroupsDictionary.Values)
            {
               if (group.GetGroupInfo() is Vmomi.Cluster.HostGroup)
               {
                  hostGroups.Add(group);
               }
            }

            return hostGroups;
         }
      }

      /// <summary>
      /// Null or empty names, a null dictionary and an empty dictionary all give false, so
      /// GetGroupByName returns null in those cases instead of throwing.
      /// </summary>
      public bool GroupNameExists(string name)
      {
         if (String.IsNullOrEmpty(name))
            return false;


         if (mGroupsDictionary != null &&
             mGroupsDictionary.Count > 0 &&
             mGroupsDictionary.ContainsKey(name))
         {
            return true;
         }
         else
         {
            return false;
         }
      }

      public DrsGroup GetGroupByName(string name)
      {
         if (this.GroupNameExists(name))
         {
            return mGroupsDictionary[name];
         }
         else
         {
            return null;
         }
      }

      /// <summary>
      /// A virtual machine is looked up only in the VM map and a host only in the host map;
      /// unmapped entities and other entity types return null.
      /// </summary>
      public string GetGroupEntityName(ManagedEntity entity)
      {
         if (entity is VirtualMachine)
         {
            VirtualMachine vm = (VirtualMachine)entity;

            if (mDrsVmsMap != null && mDrsVmsMap.ContainsKey(vm))
            {
               return mDrsVmsMap[vm];
            }
         }
         if (entity is HostSystem)
         {
            HostSystem host = (HostSystem)entity;

            if (mDrsHostsMap != null && mDrsHostsMap.ContainsKey(host))
            {
               return mDrsHostsMap[host];
            }
         }
         return null;
      }

      public Dictionary<HostSystem, string> DrsHosts
      {
         get
         {
            return this.mDrsHostsMap;
         }
      }

      public Dictionary<VirtualMachine, string> DrsVms
      {
         get
         {
            return this.mDrsVmsMap;
         }
      }
      #endregion

      #region Inner types

      public delegate void DrsGroupEntitiesRetrieveDelegate();

      #endregion

   }
}
