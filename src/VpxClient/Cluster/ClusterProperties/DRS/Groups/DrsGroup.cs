/*
 * Wraps one cluster group as an editable client-side copy. It tracks renames, member changes, a
 * deletion mark, and whether the group already exists. The constructor keeps the group, its
 * original name and its VM or host members; a null group gives a blank new group of VM type.
 * Callers change it through SetGroupName, AsscoaiteEntitiesWithGroup and MarkedForDeletion.
 * BuildReconfigureSpec then turns those flags into an add, edit or remove spec, or returns null
 * when there is nothing to send. The getters return ValueClone results, not the held objects.
 */
using System;
using System.Text;

using VpxClient.Common.Localization;

namespace VpxClient.Cluster.ClusterProperties.DRS.Groups
{
   public class DrsGroup
   {
      /// <summary>
      /// SetGroupName changes this object's Name in place, and BuildGroupInfo reads it back.
      /// </summary>
      private Vmomi.Cluster.GroupInfo mGroup;
      /// <summary>
      /// The name at construction, kept for RemoveKey because SetGroupName overwrites mGroup.Name.
      /// It stays null for a group built from null.
      /// </summary>
      private string mOriginalName;

      private bool mGroupModified;
      private bool mMarkedForDeletion;
      /// <summary>
      /// Set from existingTag, but forced to false when the group passed in is null.
      /// </summary>
      private bool mExistingGroup = true;

      /// <summary>
      /// Comes from the group's Vm or Host array. It stays null for a blank group or for a
      /// GroupInfo that is neither subtype.
      /// </summary>
      private QuabeVia.ArrayObject mEntities;

      /// <summary>
      /// Set to Vm for a blank group. A GroupInfo that is neither VmGroup nor HostGroup keeps the
      /// field's default value.
      /// </summary>
      private GroupType mType;

      /// <summary>
      /// existingTag decides whether BuildOperation chooses edit or remove for this group, or add.
      /// </summary>
      public DrsGroup(Vmomi.Cluster.GroupInfo group, bool existingTag)
      {
         mGroup = group;
         mExistingGroup = existingTag;
         
         if (mGroup == null)
         {
            mGroup = new Vmomi.Cluster.GroupInfo();
            mExistingGroup = false;
            mType = GroupType.Vm;
         }
         else
         {
            mOriginalName = mGroup.Name;
            // Two separate checks rather than else-if; a plain GroupInfo matches neither, so
            // mEntities and mType stay unset.
            if (mGroup is Vmomi.Cluster.VmGroup)
            {
               Vmomi.Cluster.VmGroup vmGroup = mGroup as Vmomi.Cluster.VmGroup;
               mEntities = vmGroup.Vm;

               mType = GroupType.Vm;
            }

            if (mGroup is Vmomi.Cluster.HostGroup)
            {
               Vmomi.Cluster.HostGroup hostGroup = mGroup as Vmomi.Cluster.HostGroup;

               mEntities = hostGroup.Host;
               mType = GroupType.Host;
            }            
         }
      }

      /// <summary>
      /// Replaces the members only when they differ from the current ones. TagModified is set
      /// when they differ; the same members keep a flag that SetGroupName had set earlier.
      /// </summary>
      public void AsscoaiteEntitiesWithGroup(QuabeVia.ArrayObject entitiesToBeAttached)
      {
         // Example: after a rename TagModified is true. Attaching the same members makes the
         // comparison below set it to false, and the OR at the end sets it back to true.
         bool wasModified = TagModified;
         if (entitiesToBeAttached == null)
         {
            if (mEntities == null)
            {
               TagModified = false;
            }
            else
            {
               TagModified = true;
            }
         }
         else if (mEntities == null)
         {
            TagModified = true;
         }
         else if (mEntities.Equals(entitiesToBeAttached))
         {
            TagModified = false;
         }
         else
         {
            TagModified = true;
         }

         if (TagModified)
         {
            // The array is replaced only on a change, so equal members keep the current reference.
            mEntities = entitiesToBeAttached;
         }
         TagModified |= wasModified;
      }

      public QuabeVia.ArrayObject GetGroupEntities()
      {
         if (mEntities == null)
            return null;

         // Callers get a ValueClone of the member array, so changing the result doesn't alter this
         // group.
         return mEntities.ValueClone() as QuabeVia.ArrayObject;
      }

      public Vmomi.Cluster.GroupInfo GetGroupInfo()
      {
         if (mGroup == null)
            return null;
         
         // The cast to DataObject reaches ValueClone, and the result is cast back to GroupInfo.
         return ((QuabeVia.DataObject)mGroup).ValueClone() as Vmomi.Cluster.GroupInfo;
      }
      public void SetGroupName(string name)
      {
         if (mGroup == null)
            return;

         // Setting the same name leaves TagModified alone, so a rename that changes nothing
         // produces no edit.
         if (name != mGroup.Name)
         {
            mGroup.Name = name;
            mGroupModified = true;
         }
      }

      public string GroupName
      {
         get
         {
            if (mGroup != null)
            {
               return mGroup.Name;
            }
            else
               return string.Empty;
         }
      }

      /// <summary>
      /// Changing this changes which operation BuildOperation picks for the group.
      /// </summary>
      public bool ExistingGroup
      {
         get
         {
            return mExistingGroup;
         }
         set
         {
            mExistingGroup = value;
         }
      }
      public bool TagModified
      {
         get { return mGroupModified; }
         set { mGroupModified = value; }
      }

      public bool MarkedForDeletion
      {
         get { return mMarkedForDeletion; }
         set { mMarkedForDeletion = value; }
      }

      public GroupType Type
      {
         get
         {
            return mType;
         }
         set
         {
            mType = value;
         }
      }
      
      /// <summary>
      /// Returns the localized label for Vm or Host groups, and an empty string for any other type.
      /// </summary>
      public string GetDrsGroupTypeName()
      {
         string vmGroupType = Resource.GetString("Cluster.DrsGroup.Vm");
         string hostGroupType = Resource.GetString("Cluster.DrsGroup.Host");
         string ftGroupType = Resource.GetString("Cluster.DrsGroup.FtHostVm");

         if (Type.Equals(GroupType.Vm))
         {
            return vmGroupType;
         }
         else if (Type.Equals(GroupType.Host))
         {
            return hostGroupType;
         }
         
         return string.Empty;
      }

      /// <summary>
      /// Decision table: new and deleted gives null; existing, not deleted and unmodified gives
      /// null; existing and deleted gives remove; existing and modified gives edit; new and not
      /// deleted gives add. Example: a loaded group renamed from A to B gives edit, with Info.Name
      /// set to B.
      /// </summary>
      public Vmomi.Cluster.GroupSpec BuildReconfigureSpec()
      {
         if ((!ExistingGroup) && (MarkedForDeletion))
         {
            return null;
         }

         if (ExistingGroup && (!MarkedForDeletion) && (!TagModified))
         {
            return null;
         }
         
         // Info is filled for remove as well as add and edit.
         Vmomi.Cluster.GroupSpec groupSpec = new Vmomi.Cluster.GroupSpec();
         groupSpec.Info = BuildGroupInfo();
         groupSpec.Operation_ = BuildOperation();
         
         // The server finds the group to remove by its name, so RemoveKey is the name the group
         // came with, not one SetGroupName gave it since.
         if (Vmomi.Option.ArrayUpdateSpec.Operation.remove == groupSpec.Operation_)
         {
            groupSpec.RemoveKey = mOriginalName;
         }
         
         return groupSpec;        
      }

      /// <summary>
      /// Only two flag combinations reach the throw: existing, not deleted and unmodified; and new
      /// and deleted. BuildReconfigureSpec returns early for both, so it never gets here with them.
      /// </summary>
      private Vmomi.Option.ArrayUpdateSpec.Operation BuildOperation()
      {
         Vmomi.Option.ArrayUpdateSpec.Operation op;

         if (ExistingGroup && MarkedForDeletion)
         {
            op = Vmomi.Option.ArrayUpdateSpec.Operation.remove;
         }
         else if (ExistingGroup && TagModified && !MarkedForDeletion)
         {
            op = Vmomi.Option.ArrayUpdateSpec.Operation.edit;
         }
         else if (!ExistingGroup && !MarkedForDeletion)
         {
            op = Vmomi.Option.ArrayUpdateSpec.Operation.add;
         }
         else
         {
            throw (new ApplicationException("No group operation available."));
         }
         
         return op;
      }

      /// <summary>
      /// Builds a new VmGroup or HostGroup from mEntities rather than cloning mGroup, then copies
      /// over the current name.
      /// </summary>
      private Vmomi.Cluster.GroupInfo BuildGroupInfo()
      {
         Vmomi.Cluster.GroupInfo groupInfo = null;

         // Built by the group's kind: a new group made from null holds a plain GroupInfo.
         if (Type.Equals(GroupType.Vm))
         {
            groupInfo = BuildVmGroupInfo();
         }
         else if (Type.Equals(GroupType.Host))
         {
            groupInfo = BuildHostGroupInfo();
         }

         // groupInfo is null only when Type is neither Vm nor Host; in that case Info ends up
         // null.
         if (groupInfo != null)
         {
            groupInfo.Name = mGroup.Name;
         }

         return groupInfo;
      }

      private Vmomi.Cluster.GroupInfo BuildVmGroupInfo()
      {
         Vmomi.Cluster.VmGroup group = new Vmomi.Cluster.VmGroup();

         // With no members, or zero members, the group's Vm is left unset rather than set to an
         // empty array.
         if ((mEntities == null) || (mEntities.Count == 0))
         {
            return group;
         }

         Vmomi.VirtualMachineArray virtualMachines = new Vmomi.VirtualMachineArray(mEntities.Count);
         // The foreach casts each element to VirtualMachine; an element of another type throws
         // InvalidCastException.
         foreach (Vmomi.VirtualMachine vm in mEntities)
         {
            virtualMachines.Append(vm);
         }

         group.Vm = virtualMachines;

         return group;
      }

      private Vmomi.Cluster.GroupInfo BuildHostGroupInfo()
      {
         Vmomi.Cluster.HostGroup group = new Vmomi.Cluster.HostGroup();

         if ((mEntities == null) || (mEntities.Count == 0))
         {
            return group;
         }

         // The array is sized to the member count, and each element is cast to HostSystem.
         Vmomi.HostSystemArray hostSystems = new Vmomi.HostSystemArray(mEntities.Count);
         foreach (Vmomi.HostSystem host in mEntities)
         {
            hostSystems.Append(host);
         }

         group.Host = hostSystems;

         return group;
      }
   }
}
