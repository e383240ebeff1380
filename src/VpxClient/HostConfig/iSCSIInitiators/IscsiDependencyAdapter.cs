/*
 * Converts an iSCSI migration dependency from the Vmomi model into a small object that reports
 * whether migration is allowed and lists the messages of the faults that disallow it. A null
 * dependency yields an adapter that reports not allowed and has no reasons. Null faults and faults
 * without a message are dropped. NULL is a shared instance with that same empty state.
 */
using System.Collections.Generic;
using Iscsi = Vmomi.Host.IscsiManager;

namespace VpxClient.HostConfig.iSCSIInitiators
{
    internal class IscsiDependencyAdapter
    {
        private bool mMigrationAllowed;
        /// <summary>
        /// DisallowReason hands out this list itself, not a copy.
        /// </summary>
        readonly private List<string> mDisallowReason = new List<string>();

        /// <summary>
        /// Instances come only from Adapt or NULL.
        /// </summary>
        private IscsiDependencyAdapter() { }

        public bool MigrationAllowed
        {
            get { return mMigrationAllowed; }
        }
        public List<string> DisallowReason
        {
            get { return mDisallowReason; }
        }

        public static IscsiDependencyAdapter Adapt(Iscsi.IscsiMigrationDependency dep)
        {
            var adapter = new IscsiDependencyAdapter();

            // A null dependency leaves MigrationAllowed at its default of false.
            if (dep == null)
                return adapter;

            adapter.mMigrationAllowed = dep.MigrationAllowed;

            if (dep.DisallowReason != null && dep.DisallowReason.Reason != null)
            {
                foreach (QuabeVia.MethodFault failure in dep.DisallowReason.Reason)
                {
                    // For example, reasons of a fault with message "A", a null entry and a fault
                    // with an empty message yield a list holding only "A".
                    if (failure == null || string.IsNullOrEmpty(failure.Message))
                        continue;

                    adapter.mDisallowReason.Add(failure.Message);
                }
            }
            return adapter;
        }

        public static readonly IscsiDependencyAdapter NULL = new IscsiDependencyAdapter();
    }
}
