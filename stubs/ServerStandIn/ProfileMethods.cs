// Stand-in for the management server (see Program.cs): profiles and their compliance. A host
// profile is made from a reference host (or from an exported profile), named, and attached to
// hosts and clusters (a host profile attached to a cluster is attached to each of its hosts, and to
// a host that joins it later; attaching and detaching log an event about each entity); its
// managers find the profiles attached to an entity. A host profile made
// from a host holds the host's settings as its policies (ProfilePolicyMethods.cs): a connected
// host (a cluster: each of its hosts) complies when its settings are the profile's, fails with a
// failure a setting that differs, and is unknown when not connected. Checking entities checks each
// against those of the profiles that are attached to it (a host: also to its cluster). A storage
// profile's checks are in SpsMethods.cs. Each check's results are kept, the latest per profile and
// entity, for the compliance queries, and the profile's own status is the worst of its entities'.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using QuabeVia;
using Vmomi;

namespace ServerStandIn {
   internal partial class Methods {
      private readonly List<object> mCompliance = new List<object>();

      private void DefineProfile() {
         On("Profile.Host.ProfileManager.CreateProfile", c => CreateHostProfile(c.Target, c["createSpec"]));
         On("Profile.ProfileManager.FindAssociatedProfile", c => Store.Items(mStore.Get(c.Target, "profile")).Cast<ManagedObject>()
            .Where(p => Store.Items(mStore.Get(p, "entity")).Contains(c["entity"])).ToList());
         DefineProfilePolicies();
         // The stand-in's profiles have no compliance expressions to describe.
         On("Profile.ComplianceManager.QueryExpressionMetadata", c => new List<object>());
         On("Profile.Profile.RetrieveDescription", c => ProfileDescription(c.Target));
         On("Profile.Profile.AssociateEntities", c => {
            List<object> entities = Store.Items(mStore.Get(c.Target, "entity"));
            List<object> added = Store.Items(c["entity"]).SelectMany(e => c.Target is Vmomi.Profile.Host.HostProfile && e is ClusterComputeResource
               ? new[] { e }.Concat(Store.Items(mStore.Get((ManagedObject)e, "host"))) : new[] { e }).Distinct().Where(e => !entities.Contains(e)).ToList();
            entities.AddRange(added);
            mStore.Set(c.Target, "entity", entities);
            LogProfileEvents(c, typeof(Vmomi.Event.ProfileAssociatedEvent), added, "attached to");
         });
         On("Profile.Profile.DissociateEntities", c => {
            List<object> gone = c["entity"] == null ? Store.Items(mStore.Get(c.Target, "entity")) : Store.Items(c["entity"]);
            List<object> detached = Store.Items(mStore.Get(c.Target, "entity")).Where(gone.Contains).ToList();
            mStore.Set(c.Target, "entity", Store.Items(mStore.Get(c.Target, "entity")).Where(e => !gone.Contains(e)).ToList());
            mCompliance.RemoveAll(r => Data.Get(r, "profile") == c.Target && gone.Contains(Data.Get(r, "entity")));
            ProfileStatus(c.Target);
            LogProfileEvents(c, typeof(Vmomi.Event.ProfileDissociatedEvent), detached, "detached from");
         });
         On("Profile.Profile.CheckCompliance", c => CheckCompliance(new List<object> { c.Target }, c["entity"], false));
         On("Profile.ComplianceManager.CheckCompliance", c => CheckCompliance(Store.Items(c["profile"]), c["entity"], true));
         On("Profile.ComplianceManager.QueryComplianceStatus", c => mCompliance
            .Where(r => c["profile"] == null || Store.Items(c["profile"]).Contains(Data.Get(r, "profile")))
            .Where(r => c["entity"] == null || Store.Items(c["entity"]).Contains(Data.Get(r, "entity"))).Select(Data.Copy).ToList());
         On("Profile.Profile.Destroy", c => DestroyProfile(c.Target));
         On("Profile.Host.HostProfile.Update", c => {
            object config = mStore.Get(c.Target, "config");
            if (Data.Get(c["config"], "name") != null && (string)Data.Get(c["config"], "name") != (string)mStore.Get(c.Target, "name")) {
               ProfileName(mStore.Find<Vmomi.Profile.Host.ProfileManager>(), (string)Data.Get(c["config"], "name"));
            }
            Data.Merge(c["config"], config);
            mStore.Set(c.Target, "name", Data.Get(config, "name"));
            mStore.Set(c.Target, "config", config);
            mStore.Set(c.Target, "modifiedTime", DateTime.UtcNow);
         });
         On("Profile.Host.HostProfile.UpdateReferenceHost", c => mStore.Set(c.Target, "referenceHost", c["host"]));
         On("Profile.Host.HostProfile.ExportProfile", c => SpecXml("config", mStore.Get(c.Target, "config"),
            typeof(Vmomi.Profile.Host.HostProfile.ConfigInfo)).ToString(SaveOptions.DisableFormatting));
      }

      /// <summary>
      /// A new host profile of the spec's name: taken from its host, or read from the exported
      /// profile it gives (a text that is not XML, or whose root is not what an export writes, is
      /// refused).
      /// </summary>
      private ManagedObject CreateHostProfile(ManagedObject manager, object spec) {
         string name = (string)Data.Get(spec, "name");
         ProfileName(manager, name);
         object config;
         string exported = (string)Data.Get(spec, "profileConfigString");
         if (exported != null) {
            try {
               XElement root = XElement.Parse(exported);
               if (root.Name != "config") {
                  throw new FormatException("its root is " + root.Name + ", not config");
               }
               config = mStore.ReadValue(root, typeof(Vmomi.Profile.Host.HostProfile.ConfigInfo));
            } catch (Exception e) when (e is System.Xml.XmlException || e is FormatException || e is InvalidCastException) {
               throw Fault<Vmomi.Fault.InvalidArgument>("The text is not an exported host profile: " + e.Message,
                  "invalidProperty", "profileConfigString");
            }
         } else {
            config = Data.New(typeof(Vmomi.Profile.Host.HostProfile.ConfigInfo),
               "applyProfile", HostApplyProfileOf((ManagedObject)Data.Get(spec, "host")),
               "defaultComplyProfile", Data.New(typeof(Vmomi.Profile.ComplianceProfile)));
         }
         Data.Set(config, "name", name);
         Data.Set(config, "annotation", Data.Get(spec, "annotation"));
         ManagedObject profile = mStore.Create(typeof(Vmomi.Profile.Host.HostProfile), "profile", name, null);
         DateTime now = DateTime.UtcNow;
         mStore.Set(profile, "config", config);
         mStore.Set(profile, "referenceHost", Data.Get(spec, "host") ?? Data.Get(spec, "validatorHost"));
         mStore.Set(profile, "createdTime", now);
         mStore.Set(profile, "modifiedTime", now);
         mStore.Set(profile, "complianceStatus", "unknown");
         mStore.Set(profile, "entity", new List<object>());
         mStore.Append(manager, "profile", profile);
         return profile;
      }

      /// <summary>
      /// Logs the profile's event (attached, detached) about each entity, as the server does; the
      /// profile is its argument where the API type holds one (the detach event's holds none).
      /// </summary>
      private void LogProfileEvents(Call c, Type type, List<object> entities, string change) {
         foreach (ManagedObject entity in entities.Cast<ManagedObject>()) {
            object e = Data.New(type);
            if (Data.Field(type, "profile") != null) {
               Data.Set(e, "profile", Data.New(typeof(Vmomi.Event.ProfileEventArgument), "profile", c.Target));
            }
            LogEvent(c.Session, entity, e, "Profile " + mStore.Get(c.Target, "name") + " " + change + " " + mStore.Get(entity, "name"));
         }
      }

      /// <summary>
      /// Attaches a host that joins a cluster to the host profiles attached to the cluster, each
      /// attach logged as AssociateEntities logs it.
      /// </summary>
      private void AttachClusterProfiles(Session session, ManagedObject host) {
         ManagedObject cluster = mStore.Get(host, "parent") as ClusterComputeResource;
         foreach (ManagedObject profile in mStore.Objects.OfType<Vmomi.Profile.Host.HostProfile>().Where(p => cluster != null
               && Store.Items(mStore.Get(p, "entity")).Contains(cluster) && !Store.Items(mStore.Get(p, "entity")).Contains(host)).ToList()) {
            mStore.Append(profile, "entity", host);
            LogProfileEvents(new Call { Session = session, Target = profile }, typeof(Vmomi.Event.ProfileAssociatedEvent),
               new List<object> { host }, "attached to");
         }
      }

      private void ProfileName(ManagedObject manager, string name) {
         if (string.IsNullOrEmpty(name)) {
            throw Fault<Vmomi.Fault.InvalidArgument>("A profile needs a name", "invalidProperty", "name");
         }
         ManagedObject same = Store.Items(mStore.Get(manager, "profile")).Cast<ManagedObject>()
            .FirstOrDefault(p => (string)mStore.Get(p, "name") == name);
         if (same != null) {
            throw Fault<Vmomi.Fault.DuplicateName>("The name '" + name + "' already exists.");
         }
      }

      private void DestroyProfile(ManagedObject profile) {
         foreach (ManagedObject manager in mStore.Objects.Where(m => Store.Items(mStore.Get(m, "profile")).Contains(profile)).ToList()) {
            mStore.RemoveItem(manager, "profile", profile);
         }
         mCompliance.RemoveAll(r => Data.Get(r, "profile") == profile);
         mStore.Remove(new[] { profile });
      }

      /// <summary>
      /// Checks the profiles against the entities given (or, with none given, those each is
      /// attached to), where attached says: a host profile against the entities among them it is
      /// attached to. With no profiles given, each entity is checked against those attached to it. A task
      /// whose result holds one result a profile and entity.
      /// </summary>
      private ArrayObject CheckCompliance(List<object> profiles, object entities, bool attached) {
         List<object> results = new List<object>();
         if (profiles.Count == 0) {
            profiles = Store.Items(entities).Cast<ManagedObject>().SelectMany(ProfilesOf).Distinct().Cast<object>().ToList();
         }
         foreach (ManagedObject profile in profiles.Cast<ManagedObject>()) {
            IEnumerable<object> checkedEntities = entities == null ? Store.Items(mStore.Get(profile, "entity")) : Store.Items(entities);
            foreach (ManagedObject entity in checkedEntities.Cast<ManagedObject>().Where(e => !attached || !(profile is Vmomi.Profile.Host.HostProfile) || ProfilesOf(e).Contains(profile))) {
               object result = profile is Sps.Profile.StorageProfile ? StorageCompliance(profile, entity, null) : HostCompliance(profile, entity);
               KeepCompliance(result);
               results.Add(result);
            }
            ProfileStatus(profile);
         }
         return Data.ToArray(typeof(Vmomi.Profile.ComplianceResultArray), results);
      }

      /// <summary>
      /// A host profile's check of a host or a cluster's hosts: unknown unless each is connected,
      /// else not compliant (nonCompliant, as the server spells it) with a failure a setting
      /// that differs from the profile's.
      /// </summary>
      private object HostCompliance(ManagedObject profile, ManagedObject entity) {
         List<ManagedObject> hosts = ProfileHostsOf(entity);
         List<string> failures = hosts.SelectMany(h => DateTimeFailures(profile, h)
            .Select(f => hosts.Count > 1 ? mStore.Get(h, "name") + ": " + f : f)).ToList();
         string status = hosts.Count == 0 || hosts.Any(h => Convert.ToString(mStore.Get(h, "runtime.connectionState")) != "connected")
            ? "unknown" : failures.Count > 0 ? "nonCompliant" : "compliant";
         return Data.New(typeof(Vmomi.Profile.ComplianceResult), "profile", profile, "entity", entity, "checkTime", DateTime.UtcNow,
            "complianceStatus", status, "failure", failures.Select(f => Data.New(typeof(Vmomi.Profile.ComplianceResult.ComplianceFailure),
               "message", Data.New(typeof(LocalizableMessage), "key", "profile.compliance.failure", "message", f))).ToList());
      }

      /// <summary>
      /// The hosts a profile checks on the entity: the host, or a cluster's hosts.
      /// </summary>
      private List<ManagedObject> ProfileHostsOf(ManagedObject entity) {
         return entity is HostSystem ? new List<ManagedObject> { entity }
            : Store.Items(mStore.Get(entity, "host")).OfType<HostSystem>().Cast<ManagedObject>().ToList();
      }

      /// <summary>
      /// Keeps the result in place of the earlier one of its profile, entity and disk.
      /// </summary>
      private void KeepCompliance(object result) {
         mCompliance.RemoveAll(r => Data.Get(r, "profile") == Data.Get(result, "profile") && Data.Get(r, "entity") == Data.Get(result, "entity")
            && Equals(Data.Get(r, "vmDisk.diskKey"), Data.Get(result, "vmDisk.diskKey")) && r.GetType() == result.GetType());
         mCompliance.Add(result);
      }

      /// <summary>
      /// The profile's status: not compliant when an entity is not, compliant when all are.
      /// </summary>
      private void ProfileStatus(ManagedObject profile) {
         List<string> states = mCompliance.Where(r => Data.Get(r, "profile") == profile)
            .Select(r => Convert.ToString(Data.Get(r, "complianceStatus"))).ToList();
         mStore.Set(profile, "complianceStatus", states.Contains("nonCompliant") ? "nonCompliant"
            : (states.Count > 0 && states.All(s => s == "compliant") ? "compliant" : "unknown"));
      }
   }
}
