/*
 * Wrappers that pair a managed entity with the data the export needs. Every entity has a display
 * name; hosts add manifest support, a thumbprint and a manifest list, and virtual machines add the
 * owning host and a vmx path. The download item factory distinguishes them by type, reads a VM's
 * host through VmData.Host and decides per host with SupportsManifests.
 */
namespace VpxClient.Admin.SystemLogs
{
   using System.Collections.Generic;
   using Vmomi = Vmomi;
   using Vmodl = Vmomi;

   // Wraps an entity whose Diagnostic Data is to be exported
   //
   public class EntityData
   {
      // Member variables
      protected Vmomi.ManagedEntity mEntity;
      /// <summary>
      /// Defaults to empty; download item names and target file names are built from it.
      /// </summary>
      protected string mName = string.Empty;

      public EntityData(Vmomi.ManagedEntity entity)
      {
         mEntity = entity;
      }
      public Vmomi.ManagedEntity Entity { get { return mEntity; } }
      public string Name
      {
         get
         {
            return mName;
         }
         set
         {
            mName = value;
         }
      }
   }

   // Host-based data
   public class HostData : EntityData
   {
      // Member variables
      protected bool mSupportsManifests = false;
      protected string mThumbprint;
      /// <summary>
      /// Created once and exposed without a setter, so callers fill this list in place.
      /// </summary>
      protected List<ManifestInfo> mManifests = new List<ManifestInfo>();

      public HostData(Vmomi.ManagedEntity entity) : base(entity)
      {
      }

      /// <summary>
      /// The SHA1 thumbprint for the host.
      /// </summary>
      public string Thumbprint
      {
         get
         {
            return mThumbprint;
         }
         set
         {
            mThumbprint = value;
         }
      }

      public bool SupportsManifests
      {
         get
         {
            return mSupportsManifests;
         }
         set
         {
            mSupportsManifests = value;
         }
      }

      public List<ManifestInfo> Manifests { get { return mManifests; } }
   }

   // VM-Based Data
   public class VmData : EntityData
   {
      // Member variables
      protected HostData mHost = null;
      /// <summary>
      /// mHost must be set for every VM before the wizard finishes or items are created, since both
      /// read it without a null check.
      /// </summary>
      protected string mVmxPath = string.Empty;

      public VmData(Vmomi.ManagedEntity entity) : base(entity)
      {
      }

      public string VmxPath
      {
         get
         {
            return mVmxPath;
         }
         set
         {
            mVmxPath = value;
         }
      }
      public HostData Host
      {
         get
         {
            return mHost;
         }
         set
         {
            mHost = value;
         }
      }
   }
}
