/*
 * Holds a host's name, host object, runtime info and DVS connection status. RuntimeInfo is created
 * with the object and cannot be replaced, only filled in.
 */
using VpxClient.DVS.Localization;
using System.Windows.Forms;

namespace VpxClient.DVS.DVSWizard.Data
{
    public class HostMemberItemInfo
    {
        private readonly Vmomi.Host.RuntimeInfo mRuntimeInfo = new Vmomi.Host.RuntimeInfo();
        public string HostName {get;set;}
        public Vmomi.HostSystem Host { get; set; }
        public Vmomi.Host.RuntimeInfo RuntimeInfo { get { return mRuntimeInfo; } }
        public string DvsConnectionStatus { get; set; }
    }
}
