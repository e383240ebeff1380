/*
 * Static helpers for the client UI, inherited from a shared base Helper, that turn server data
 * into display text, check file and numeric input, fill resource-allocation controls and decide
 * which inventory commands are shown or enabled. Host info text is built in two parts: a summary
 * computed at once and a license part delivered later through notifier callbacks. Pool, virtual
 * app and VM editors first fill a ResPoolEditInfo through InitResPoolEditInfo and the
 * SetResourceLimitsFor* methods, then push ranges and values into a ResAlloc control with
 * SetControlsValues or InitResAllocControl. Event descriptions go from FormatEventDescription or
 * FormatLinkLabelDescription through GetEventArgs, which resolves each {token}. The only mutable
 * shared state is the static table of performance charts, keyed by managed object and cleared when
 * pools or compute resources are destroyed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using EvteTo.CustomControls;
using EvteTo.CustomControls.Win32;
using VpxClientCommon;
using VpxClient.Performance;

using VI_Utils = QuabeVia;
using VS = VmomiSupport;
using Inventory2 = VmomiSupport.Inventory.Utils;
using VpxClient.VMConfig;

namespace VpxClient.Common.Util
{
    /// <summary>
    /// Every member shown is static or a nested type. Calls such as GetIpOrDnsDisplayableString,
    /// ExtractEntityName, UnescapeSpecialCharacters and DestroyManagedEntity(list, callback) go to
    /// the inherited base Helper.
    /// </summary>
    public class Helper : VpxClientCommon.Util.Helper
    {
        #region Constants

        // Maximum value for CPU/Memory custom shares.
        public const int MaxCustomSharesLimit = 1000000;

        // Disk shares range is 200-4000 by default.
        public const int MaxCustomDiskSharesLimit = 4000;

        /// <summary>
        /// Fallback range used by ValidateDiskSettingsValue for a shares value when no
        /// IOAllocationOption is available.
        /// </summary>
        public const int MinCustomDiskSharesLimit = 200;

        // Configure Multiplier for Shares based on ESX 3.0.1 and 3.0.2
        public const int CPU_SHARE_MULTIPLIER = 4;
        /// <summary>
        /// Default share multipliers, copied into ResPoolEditInfo by InitResPoolEditInfo.
        /// GetShareValue multiplies the CPU base of 1000 by this value, so 4 gives 4000 normal
        /// shares.
        /// </summary>
        public const int MEMORY_SHARE_MULTIPLIER = 16384;
        /// <summary>
        /// With the disk multiplier of 1, GetShareValue gives 1000 normal, 500 low and 2000 high
        /// shares.
        /// </summary>
        public const int DISK_SHARE_MULTIPLIER = 1;

        // Constants for Disk I/O Control
        public const int MAX_DISK_LIMIT_VALUE = 2147483647;
        /// <summary>
        /// Fallback range for an IOPS limit when no IOAllocationOption is available. The maximum
        /// above equals int.MaxValue.
        /// </summary>
        public const int MIN_DISK_LIMIT_VALUE = 0;
        /// <summary>
        /// ConvertToInt32 returns this when parsing fails, so a failed parse is easy to recognise
        /// and also lies below any minimum in the range check.
        /// </summary>
        public const int DISK_INVALID_VALUE = int.MinValue;  //used for disk io textbox invalid values
        public const int BYTE_TO_KBPS = 1024;
        // Constants for Storage
        public const int MAX_STORAGE_SHARES_DIGITS  = 4;
        /// <summary>
        /// GetResourceTextLimit picks these text limits from the resource field name: 10 digits for
        /// a limit and 4 for a shares value.
        /// </summary>
        public const int MAX_STORAGE_LIMIT_DIGITS   = 10;

        public const int DEFAULT_MAX_STORAGE_DIGITS = 80; // default value "Helper.MaxLength" for all other controls

        // Constants for ResAlloc for changing TextLimits
        public const string LIMIT_NAME              = "Limit";
        /// <summary>
        /// Compared exactly with a control's Tag in ValidateDiskSettingsValue and with the field id
        /// in GetResourceTextLimit, so they must match the names the controls carry.
        /// </summary>
        public const string SHARES_VALUE_NAME       = "SharesValue";

        //Display for 'System' sensor
        public const string NUMERICAL_SENSOR_OVERALL_STATUS = "system";

        #endregion

        /// <summary>
        /// Maps a managed object to an ArrayList of its open FormPerfCharts. AddPerfChart creates
        /// it lazily and RemovePerfCharts empties it one object at a time. Access is not
        /// synchronised.
        /// </summary>
        private static Hashtable mPerfChartsHash = null;
        /// <summary>
        /// Localised labels, read once when the type is initialised. GetResourcePoolType(string)
        /// compares against these exact strings, so an entry chosen from CreateResourcePoolTypeList
        /// maps back to a bool.
        /// </summary>
        private static string mExpandable = VpxClient.Common.Localization.Resource.GetString("Common.Util.Expandable");
        private static string mFixed = VpxClient.Common.Localization.Resource.GetString("Common.Util.Fixed");
        /// <summary>
        /// Length limits applied by SetMaxLength and SetMaxLengthDescription. They are mutable
        /// static fields, so a change affects every later call.
        /// </summary>
        public static int MaxLength = 80;
        public static int MaxLengthDescription = 255;
        public static int TasksEventsGlobalPageSize = 1000;
        public static int TasksEventsDefaultPageSize = 100;
        public static int TasksEventsMinPageSize = 10;

        /// <summary>
        /// Registry subkey paths kept as mutable static strings. Nothing in this class reads them.
        /// </summary>
        public class VpxClientKey
        {
            public static string REGKEY_PLUGIN_INSTALL_PATH = "Software\\EvteTo, Inc.\\EvteTo Virtual Infrastructure Client";
            public static string Preferences = "Software\\EvteTo\\EvteTo Infrastructure Client\\Preferences";
        }

        /// <summary>
        /// Chooses the base value and multiplier rule in GetShareValue and is stored on a ResAlloc
        /// control as its ShareType.
        /// </summary>
        public enum ShareType
        {
            CPU,
            MEMORY,
            DISK,
        }

        //
        // TABS IN INVENTORY VIEW
        //
        public static int TabButtonIndex(ViewEx view, ViewID viewId)
        {
            // Only the first ViewID of each button is compared, so a button whose later ViewIDs
            // include viewId is not found. Returns the button's position, or -1 when no button
            // matches.
            for (int i = 0; i < view.Buttons.Count; i++)
            {
                ViewID buttonViewId = view.Buttons[i].ViewIDs[0].ViewID;
                if (buttonViewId == viewId)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// True only for VMs, hosts, resource pools and clusters, and only when the user has
        /// System.Read on the entity. Managed objects that are not entities skip the privilege test
        /// but then fail the type test, so they give false.
        /// </summary>
        public static bool CanEnablePerformanceReporting(VI_Utils.ManagedObject obj)
        {
            if (obj is Vmomi.ManagedEntity)
            {
                // Check read privilege on managed entity
                Vmomi.ManagedEntity entity = obj as Vmomi.ManagedEntity;
                if (!CheckPrivilegeOnEntity(entity,
                    VS.PrivilegeIds.System.Read))
                {
                    return false;
                }
            }

            if (obj is Vmomi.VirtualMachine || obj is Vmomi.HostSystem
                || obj is Vmomi.ResourcePool || obj is Vmomi.ClusterComputeResource)
                return true;
            return false;
        }
        
        /// <summary>
        /// Host summary reports need a HostSystem that grants System.Read. Any other object gives
        /// false.
        /// </summary>
        public static bool CanEnableHostSummaryReporting(VI_Utils.ManagedObject obj)
        {
            if (obj is Vmomi.HostSystem)
            {
                // Check read privilege on managed entity
                Vmomi.ManagedEntity entity = obj as Vmomi.ManagedEntity;
                return CheckPrivilegeOnEntity(entity, 
                    VS.PrivilegeIds.System.Read);
            }
            return false;
        }
        
        /// <summary>
        /// Each entry of split is a pattern such as '*.html'. The text after its last dot is
        /// compared exactly, with case, to extension. For ['*.htm', '*.html'] and 'html' the second
        /// entry matches.
        /// </summary>
        public static bool HasExtension(string[] split, string extension)
        {
            for (int i = 0; i < split.Length; i++)
            {
                string ext = split.GetValue(i) as string;
                int ind = ext.LastIndexOf(".");
                // If the assert does not stop execution, an entry with no dot has ind -1, and
                // Substring(0, Length) then compares the whole entry.
                VpxClient.VpxDebug.Assert(ind != -1);

                ext = ext.Substring(ind + 1, ext.Length - (ind + 1));
                if (ext == extension)
                {
                    return true;
                }
            }

            return false;
        }

        #region License Common Utilities
        
        /// <summary>
        /// Returns the localised evaluation listing only when the usage source is an
        /// EvaluationLicense. A null usage or any other source gives an empty string, which
        /// GetHostLicenseText passes on as the license text.
        /// </summary>
        private static string ToEvalText(
            Vmomi.LicenseManager.LicenseUsageInfo usage)
        {
            if (usage == null
                || !(usage.Source is 
                     Vmomi.LicenseManager.EvaluationLicense))
            {
                // No evaluation license is applied.
                return string.Empty;
            }
            
            // The listing format takes two arguments: the localised evaluation-mode label and the
            // expiry text from GetEvalString.
            string licExpirationDate =
                VpxClient.Licensing.Util.GetEvalString(
                    usage.Source as 
                    Vmomi.LicenseManager.EvaluationLicense);
            string evaluationInfo =
                string.Format(VpxClient.Common.Localization.Resource.GetString(
                                  "VC.EvaluationLicense.EvaluationListing"),
                              VpxClient.Common.Localization.Resource.GetString(
                                  "VC.EvaluationLicense.EvaluationMode"),
                              licExpirationDate);
            
            return evaluationInfo;            
        }

        /// <summary>
        /// Lower-cases only the first character, and only when it is a letter: 'PoweredOn' becomes
        /// 'poweredOn'. Null, empty, and strings that start with a digit or symbol come back
        /// unchanged.
        /// </summary>
        public static string GetServerFormatValue(string value)
        {
            string formatValue = value;
            if (!string.IsNullOrEmpty(value) && Char.IsLetter(value[0]))
            {
                Char formatF = Char.ToLower(value[0]);
                formatValue = string.Format("{0}{1}", formatF, value.Substring(1));
            }
            return formatValue;
        }

        /// <summary>
        /// Joins GetHostSummaryText, computed now, with the license text that GetHostLicenseText
        /// delivers later. Each path of GetHostLicenseText notifies once, so callback gets the
        /// joined string once, possibly after this method has returned.
        /// </summary>
        public static void GetHostInfo(
            Vmomi.Host.Summary summary,
            QuabeVia.Utils.SyncNotifier<string> callback)
        {
            // With no callback there is nowhere to deliver the result, so no server query is
            // started.
            if (callback == null)
            {
                return;
            }

            // Add host summary portion
            string info = GetHostSummaryText(summary);

            // Add license info portion
            GetHostLicenseText(summary,
                new VI_Utils.NotifyHandler<string>(
                    delegate(string licenseText)
                    {
                        // The delegate captures info, so the summary computed before the async
                        // call is put in front of whatever license text arrives, even an empty
                        // string.
                        callback.Notify(info + licenseText);
                    }),
                null);
        }

        /// <summary>
        /// Builds host name, product, version and build with separators only between parts that
        /// exist. For product 'Srv', version '4.1.0' and build '123' the result is host + ' Srv,
        /// 4.1.0, 123'. With no build it is host + ' Srv, 4.1.0'.
        /// </summary>
        public static string GetHostSummaryText(Vmomi.Host.Summary summary)
        {
            string info = "";
            // A summary without config gives an empty string rather than a partial name.
            if (summary == null || summary.Config == null)
            {
                return info;
            }
            string hostName = VpxClientCommon.Util.Helper.GetIpOrDnsDisplayableString(summary.Config.Name);

            // A null Product is treated as a disconnected host. Only the host name is placed into
            // the localised disconnected format.
            if (summary.Config.Product == null)
            {
                info = string.Format(
                 VpxClient.Common.Localization.Resource.GetString("Common.Util.DisconnectedFormat"), hostName);
                return info;
            }

            string fullName = summary.Config.Product.Name;
            string version  = summary.Config.Product.Version;
            string build    = summary.Config.Product.Build;
            // The leading space and trailing comma are added only if a version or build follows. A
            // product name on its own is appended with no space, giving host + 'Srv'.
            if ((fullName != null) && ((version != null) || (build != null)))
            {
                 fullName = " " + fullName + ", "; 
            }
            if ((version != null) && (build != null))
            {
                 version  = version + ", "; 
            }

            // Null parts join as empty strings, so a missing version or build drops out.
            info = hostName + fullName + version + build;
            return info;
        }

        /// <summary>
        /// Gets the host license information asynchronously.
        /// </summary>
        /// <param name="summary">The summary object of the host.</param>
        /// <param name="callback">
        /// Notifier object to be notified after the asynchronous call completes.
        /// </param>
        /// <param name="licenseUsageRetrieved">
        /// Notifier object to be notified after the license usage of an
        /// ESX 3.x host has been retrieved.
        /// </param>
        public static void GetHostLicenseText(
            Vmomi.Host.Summary summary,
            QuabeVia.Utils.SyncNotifier<string> callback,
            QuabeVia.Utils.SyncNotifier<Vmomi.LicenseManager.LicenseUsageInfo>
            licenseUsageRetrieved)
        {
            // A null callback returns before any query. Every other path calls callback.Notify
            // exactly once, with an empty string for missing data, unsupported versions or errors.
            if (callback == null)
            {
                return;
            }

            // Each link from the summary down to the service content is used below (product
            // version, host, LicenseManager), so a gap anywhere gives an empty license text.
            if (summary == null || 
                summary.Config == null ||
                summary.Config.Product == null ||
                summary.Host == null ||
                summary.Host.Service == null ||
                summary.Host.Service.ServiceInstanceContent == null)
            {
                callback.Notify(string.Empty);
                return;
            }

            // Add license info portion
            if (VpxClient.Licensing.Util.IsEsxVersion40(
                    summary.Config.Product.Version))
            {
                // For version 4.0 hosts the evaluation text comes from ToVersion40EvalText. The
                // wrapper delegate forwards its single result to callback.
                ToVersion40EvalText(
                    summary, 
                    new VI_Utils.NotifyHandler<string>(
                        delegate(string evalInfo)
                        {
                            callback.Notify(evalInfo);
                        }));            
            }
            else if (VpxClient.Licensing.Util.GetMajorVersion(
                         summary.Config.Product.Version) == 3)
            {
                // For major version 3 the host's usage is asked from LicenseManager.QueryUsage.
                // Only this branch reports the raw usage through licenseUsageRetrieved.
                Vmomi.LicenseManager licManager
                    = summary.Host.Service.ServiceInstanceContent.
                      LicenseManager;
                if (licManager == null)
                {
                    callback.Notify(string.Empty);
                    return;
                }
            
                // The query is asynchronous, and the handler runs when it completes. Errors are
                // logged through ConsumeException and reported as an empty license string, and
                // licenseUsageRetrieved is then not called.
                licManager.QueryUsage(
                    summary.Host,
                    new VI_Utils.MethodInvocationReturnHandler(
                        delegate(VI_Utils.MethodInvocation mi)
                        {
                            if (mi.Error != null)
                            {
                                ConsumeException(mi.Error);
                                callback.Notify(string.Empty);
                                return;
                            }
                            Vmomi.LicenseManager.LicenseUsageInfo usage =
                                mi.ReturnValue as
                                Vmomi.LicenseManager.LicenseUsageInfo;
                            // The text callback fires before licenseUsageRetrieved. A ReturnValue
                            // that is not a LicenseUsageInfo still reaches both, as an empty text
                            // and a null usage.
                            callback.Notify(ToEvalText(usage));
                            
                            if (licenseUsageRetrieved != null)
                            {
                                licenseUsageRetrieved.Notify(usage);
                            }
                        })); 
            }
            else
            {
                // Hosts of any other major version get no license text.
                callback.Notify(string.Empty);
            }
        }

        /// <summary>
        /// Gets host summary and license information in one string. Licence 
        /// information in this string can be the complete license or 
        /// evaluation expiry date depending on the host version. 
        /// </summary>
        /// <param name="summaryText"> Host summary.</param>
        /// <param name="licenseText"> 
        /// License information or evaluation expiry date depending on
        /// host version.
        /// </param>
        /// <returns>Host info text.</returns>
        public static string GetHostInfo(string summaryText, string licenseText)
        {
            // Gives an empty string when the summary is empty, even if license text exists.
            // Otherwise the summary is followed directly by the license text, with no separator.
            string hostInfo = string.Empty;
            if (!string.IsNullOrEmpty(summaryText))
            {
                hostInfo += summaryText;
                if (!string.IsNullOrEmpty(licenseText))
                {
                    hostInfo += licenseText;
                }
            }
            return hostInfo;
        }

        /// <summary>
        /// Builds the evaluation text for version 4.0 hosts and calls callback.Notify once on each
        /// path, possibly asynchronously. The text is empty without the license privilege or when
        /// the license is not an evaluation license.
        /// </summary>
        private static void ToVersion40EvalText(
            Vmomi.Host.Summary summary, QuabeVia.Utils.SyncNotifier<string> callback)
        {
            string eval = "";
            // Without the license privilege no license query is made, and an empty string is
            // delivered at once.
            if (!VpxClient.Licensing.Util.HasLicensePrivilege(
                     summary.Host.Service))
            {
                callback.Notify(eval);
                return;
            }
            
            // A single-host connection asks the host's LicenseManager directly through a
            // HostLicenseEditorImpl. Other connections look up the host's assigned license through
            // GetEntityLicenseAsync below.
            if (summary.Host.Service.Inventory.IsSingleHost)
            {
                VpxClient.Licensing.HostConnection.HostLicenseEditorImpl hostLicenseEditor = 
                    new VpxClient.Licensing.HostConnection.
                        HostLicenseEditorImpl(
                            summary.Host.Service.
                                ServiceInstanceContent.LicenseManager);

                hostLicenseEditor.GetLicense(
                    new VpxClient.Licensing.HostConnection.
                        LicenseActionReturnHandler(
                            delegate(VpxClient.Licensing.InMemoryModel.
                                         LicenseData licenseData)
                            {
                                if (VpxClient.Licensing.Util.
                                        IsEvaluationLicense(licenseData))
                                {
                                    // eval is captured by the closure, so the value assigned here
                                    // is the one Notify receives on the next line.
                                    eval = string.Format(
                                        VpxClient.Common.Localization.
                                        Resource.GetString(
                                            "VC.EvaluationLicense."
                                            + "EvaluationListing"),
                                        VpxClient.Common.Localization.
                                            Resource.GetString(
                                                "VC.EvaluationLicense."
                                                + "EvaluationMode"),
                                        VpxClient.Licensing.Util.
                                            GetEvalString(licenseData));
                                }
                                callback.Notify(eval);
                            }));
                // Returns so the single-host path does not also start the entity-license lookup
                // below.
                return;
            }
            
            VmomiSupport.Service service = summary.Host.Service;
            Vmomi.HostSystem host        = summary.Host;
            VpxClient.Licensing.Util.GetEntityLicenseReturnHandler handler =
                new VpxClient.Licensing.Util.GetEntityLicenseReturnHandler(
                    delegate(
                        bool success, object entity,
                        VpxClient.Licensing.InMemoryModel.LicenseData
                            assignedLicense,
                        string dlfFileVersion)
                     {
                         // A failed lookup or a license that is not an evaluation license leaves
                         // eval empty, and the empty string is still delivered.
                         if (success &&
                             VpxClient.Licensing.Util.
                                 IsEvaluationLicense(assignedLicense))
                         {
                             eval = string.Format(
                                 VpxClient.Common.Localization.Resource.
                                     GetString(
                                         "VC.EvaluationLicense."
                                         + "EvaluationListing"),
                                 VpxClient.Common.Localization.Resource.
                                     GetString(
                                         "VC.EvaluationLicense."
                                         + "EvaluationMode"),
                                 VpxClient.Licensing.Util.
                                     GetEvalString(assignedLicense));
                         }

                         callback.Notify(eval);
                     });
            
            VpxClient.Licensing.Util.GetEntityLicenseAsync(
                service, host, handler);
        }

        #endregion


        /// <summary>
        /// Maps connected, disconnected and notResponding to localised labels, and any other state
        /// starts empty. Maintenance mode wraps that label in a format string. Standby then
        /// replaces the whole text, so a standby host in maintenance shows only the standby label.
        /// </summary>
        public static string FormatHostConnectionState(Vmomi.Host.RuntimeInfo runtimeInfo)
        {
            string hostConnectionState = string.Empty;
            switch (runtimeInfo.ConnectionState)
            {
                case Vmomi.HostSystem.ConnectionState.connected:
                    hostConnectionState = VpxClient.Common.Localization.Resource.GetString(
                        "vpxClient.HostSummary.Connected");
                    break;
                case Vmomi.HostSystem.ConnectionState.disconnected:
                    hostConnectionState = VpxClient.Common.Localization.Resource.GetString(
                        "vpxClient.HostSummary.Disconnected");
                    break;
                case Vmomi.HostSystem.ConnectionState.notResponding:
                    hostConnectionState = VpxClient.Common.Localization.Resource.GetString(
                        "vpxClient.HostSummary.NotResponding");
                    break;
                default:
                    break;
            }

            if (runtimeInfo.InMaintenanceMode)
            {
                hostConnectionState = string.Format(VpxClient.Common.Localization.Resource.GetString(
                    "vpxClient.HostSummary.MaintenanceMode"), hostConnectionState);
            }

            if (runtimeInfo.PowerState == Vmomi.HostSystem.PowerState.standBy)
            {
                hostConnectionState = VpxClient.Common.Localization.Resource.GetString(
                    "vpxClient.HostSummary.Standby");
            }

            return hostConnectionState;
        }

        /// <summary>
        /// Returns 0 when fileExtension is null or empty or matches no pattern. Returns 2 when it
        /// matches a pattern group that also holds typeExtension, and 1 when the group lacks it.
        /// With filter 'A|*.htm;*.html|B|*.xls' and type 'html': 'htm' gives 2, 'xls' gives 1 and
        /// 'txt' gives 0.
        /// </summary>
        public static int ValidFilterExtension(string filter, string fileExtension, string typeExtension)
        {
            if (fileExtension != null && fileExtension.Length > 0)
            {
                string fileType = string.Empty;
                // A file dialog filter alternates descriptions and pattern groups, so the pattern
                // groups sit at odd indexes 1, 3, 5 and so on.
                string[] split = filter.Split('|');
                VpxClient.VpxDebug.Assert(split.Length > 1);

                // "Type|Extension{; Extension}|..."
                for (int j = 1; j < split.Length; j += 2)
                {
                    fileType = split.GetValue(j) as string;
                    string[] exts = fileType.Split(';');
                    for (int i = 0; i < exts.Length; i++)
                    {
                        fileType = exts.GetValue(i) as string;
                        int ind = fileType.LastIndexOf(".");
                        VpxClient.VpxDebug.Assert(ind != -1);
                        fileType = fileType.Substring(ind + 1, fileType.Length - (ind + 1));
                        // The comparison is exact and case-sensitive, so 'HTML' does not match a
                        // '*.html' pattern.
                        if (fileType == fileExtension)
                        {
                            // Only the group that matched is searched for typeExtension. This
                            // tells whether the user's extension and the selected type are
                            // alternatives within one filter entry.
                            if (HasExtension(exts, typeExtension))
                            {
                                return 2;
                            }
                            else
                            {
                                return 1;
                            }
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Turns the dialog's 1-based FilterIndex into the matching pattern group and returns the
        /// extension of its first pattern. With filter 'A|*.htm;*.html|B|*.xls' and index 2, group
        /// (2-1)*2+1 = 3 is '*.xls', which gives 'xls'. Index 1 gives 'htm'.
        /// </summary>
        public static string GetFileDlgFilter(string filter, int index)
        {
            string fileType = string.Empty;
            string[] split = filter.Split('|');
            index = (index - 1) * 2 + 1;
            VpxClient.VpxDebug.Assert(index < split.Length);
            fileType = split.GetValue(index) as string;
            split = fileType.Split(';');

            VpxClient.VpxDebug.Assert(split.Length > 0);
            fileType = split.GetValue(0) as string;
            index = fileType.LastIndexOf(".");
            VpxClient.VpxDebug.Assert(index != -1);

            fileType = fileType.Substring(index + 1, fileType.Length - (index + 1));

            return fileType;
        }

        /// <summary>
        /// FileOk handler for a save dialog. It trims spaces around the file-name part, fixes the
        /// extension, asks before overwriting an existing file and checks that the file can be
        /// written. Setting e.Cancel keeps the dialog open for another try.
        /// </summary>
        public static void OnDlgFileOk(object sender, CancelEventArgs e)
        {
            SaveFileDialog fileDlg = (SaveFileDialog)sender;
            string fileName = fileDlg.FileName;

            /* Filename should not contain leading whitespaces
             * Go through the entire path looking for '\'. Remove leading space in 
             * the File name if any, after the last occurance of '\'. 
             */

            int position = fileName.LastIndexOf('\\');

            // Looks only at the name after the last backslash. A path that ends in a backslash, or
            // has no backslash at all, is left alone. Trim also removes trailing spaces, so
            // 'C:\dir\ a b ' becomes 'C:\dir\a b'.
            if (position != -1 && position != (fileName.Length - 1) && 
                fileName.Substring(position + 1)[0] == ' ')
            {
                // Leading space in the file name. Remove it.

                StringBuilder tmp = new StringBuilder(
                    fileName.Substring(0, position + 1));
                tmp.Append(
                    fileName.Substring(position + 1).Trim());
                fileName = tmp.ToString();
            }

            // typeExtension comes from the filter that is selected now, so changing the filter
            // drop-down changes which extension is enforced.
            string typeExtension = GetFileDlgFilter(fileDlg.Filter, fileDlg.FilterIndex);
            if (!ValidateFileExtension(ref fileName, typeExtension, fileDlg.Filter))
            {
                e.Cancel = true;
                return;
            }
            else
            {
                // FileName is written back only when it changed, so the dialog returns the
                // corrected name.
                if (fileName != fileDlg.FileName)
                {
                    fileDlg.FileName = fileName;
                }
            }

            // DoReportHostSummary turns off the dialog's own OverwritePrompt, so the question is
            // asked here. Button2 makes No the default.
            if (File.Exists(fileDlg.FileName))
            {
                if (VpxClientCommon.Util.Dialogs.ShowWarning(string.Format(
                        VpxClient.Common.Localization.Resource.GetString("Common.Util.AlreadyExists"),
                        fileDlg.FileName),
                        VpxClient.Common.Localization.Resource.GetString("Common.Util.SaveAs"),
                        MessageBoxButtons.YesNo,
                        MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Runs last, after the user agreed to overwrite. A file that cannot be opened for
            // writing keeps the dialog open.
            if (!CanAccessFile(fileDlg.FileName))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shows a save dialog for a host summary report and writes it through HostSummaryFile.
        /// Entities that are not hosts are ignored. The loop shows the dialog again after an
        /// invalid name, and ends on cancel, on success, or on a write error, which is only logged.
        /// </summary>
        public static void DoReportHostSummary(Vmomi.ManagedEntity host)
        {
            if (!(host is Vmomi.HostSystem))
                return;

            using (SaveFileDialog fileDlg = new SaveFileDialog())
            {
                string hostName = "";
                // The suggested name is a localised format around the host name. Colons become
                // underscores because Windows file names cannot contain ':', so 'fe80::1' becomes
                // 'fe80__1'. Any failure leaves the suggestion empty.
                try
                {
                    hostName = string.Format(VpxClient.Common.Localization.Resource.GetString(
                     "Common.Util.HostNameSummary"), host.GetName());
                    int index = hostName.IndexOf(':');
                    if (index != -1)
                    {
                        hostName = hostName.Replace(':', '_');
                    }
                }
                catch
                {
                }
                
                fileDlg.FileName = hostName;
                // InitialDirectory comes from GetFileStartupPath. RestoreDirectory makes the
                // dialog put the process's current directory back when it closes.
                fileDlg.InitialDirectory = GetFileStartupPath();
                fileDlg.Filter = VpxClient.Common.Localization.Resource.GetString(
                    "Common.Util.WebPageFilter");
                fileDlg.RestoreDirectory = true;
                fileDlg.OverwritePrompt = false;
                // OnDlgFileOk fixes the extension, asks about overwriting and checks writability
                // before ShowDialog returns OK.
                fileDlg.FileOk += new CancelEventHandler(OnDlgFileOk);

                while (DialogResult.OK == fileDlg.ShowDialog())
                {
                    // A name that ValidFileName rejects (empty, starting with a dot, or ending in
                    // a backslash) shows an error, resets the suggestion and shows the dialog
                    // again.
                    if (!ValidFileName(fileDlg.FileName.Trim()))
                    {
                        VpxClientCommon.Util.Dialogs.ShowError(
                            VpxClient.Common.Localization.Resource.GetString(
                                "vpxClient.ReportHostSummary.EnterValidFile"),
                            VpxClient.Common.Localization.Resource.GetString(
                                "vpxClient.ReportHostSummary.InvalidFilePath"));
                        fileDlg.FileName = hostName;
                    }
                    else
                    {
                        string fileExt = "html";
                        // FilterIndex is 1-based, so 2 is the second filter entry. Every other
                        // index is written as html.
                        if (fileDlg.FilterIndex == 2)
                        {
                            fileExt = "xls";
                        }
                        try
                        {
                            // The constructor does the writing, and the object itself is not kept.
                            new HostSummaryFile(
                                fileDlg.FileName, fileExt, host as Vmomi.HostSystem);
                        }
                        catch (Exception e)
                        {
                            QuabeVia.Utils.Log.Trace(e);
                            break;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Opens ExportPerfDlg modally, owned by Globals.TheApp, and disposes it when it closes.
        /// </summary>
        public static void DoReportPerformance(Vmomi.ManagedEntity obj)
        {
            using (ExportPerfDlg ep = new ExportPerfDlg(obj, -1))
            {
                ep.ShowDialog(Globals.TheApp);
            }
        }

        /// <summary>
        /// Returns the text after the last dot, e.g. 'a.b.txt' gives 'txt'. A name with no dot
        /// gives an empty string.
        /// </summary>
        public static string FileExtension(string fileName)
        {
            int length = fileName.Length;
            int index = fileName.LastIndexOf(".");
            if (index != -1)
            {
                return fileName.Substring(index + 1, length - (index + 1));
            }
            return "";
        }
        /// <summary>
        /// Checks if the given filename is valid or not
        /// </summary>
        public static bool ValidFileName(string fileName)
        {
            // Rejects null and empty names, bare names that start with a dot such as '.html',
            // paths whose trimmed file part starts with a dot, and paths that end in a backslash.
            if (fileName == "" || fileName == null)
            {
                return false;
            }

            // With no backslash the whole string is the file name. 'a.txt' has its last dot at 2
            // and passes, while '.txt' has it at 0 and fails.
            int position = fileName.LastIndexOf('\\');

            // the file name starts with a '.'
            if (position == -1 && fileName.LastIndexOf('.') == 0)
            {
                return false;
            }

            // For 'C:\dir\ .txt' the trimmed file part '.txt' has its last dot at 0 and is
            // rejected. 'C:\dir\' ends with the backslash and is rejected too.
            if (position != -1)
            {
                if (position != (fileName.Length - 1)
                    && fileName.Substring(position + 1).Trim().LastIndexOf('.') == 0)
                {
                    // last trim will give us empty string or the filename
                    // .some will have a dot at char index 0 -- file name missing
                    return false;
                }
                else if (position == (fileName.Length - 1)) // file ends with a '\'
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Checks if the given filename is valid or not. If filename has a leading space, 
        /// the space is removed.
        /// </summary>
        public static bool ValidFileName(ref string fileName)
        {
            if (fileName == "" || fileName == null)
            {
                return false;
            }

            // The same trim as in OnDlgFileOk. The file part is trimmed on both sides and the
            // caller's string is replaced before the plain ValidFileName check runs.
            int position = fileName.LastIndexOf('\\');

            if (position != -1 && position != (fileName.Length - 1)
                && fileName.Substring(position + 1)[0] == ' ')
            {
                // Leading space in the file name. Remove it.

                StringBuilder tmp = new StringBuilder(
                    fileName.Substring(0, position + 1));
                tmp.Append(
                    fileName.Substring(position + 1).Trim());
                fileName = tmp.ToString();
            }

            return ValidFileName(fileName);
        }
        /// <summary>
        /// see if a given file can be written to
        /// </summary>
        public static bool CanAccessFile(string fileName)
        {
            // An empty name, or a file that does not exist yet, counts as writable. Only an
            // existing file is probed, by opening it for writing and closing it at once. Any
            // exception, such as access denied or a sharing violation, is shown to the user and
            // gives false. File.Exists returns false for null.
            if (fileName != "")
            {
                if (File.Exists(fileName))
                {
                    StreamWriter streamWriter;
                    try
                    {
                        streamWriter = new StreamWriter(fileName);
                        streamWriter.Close();
                    }
                    catch (Exception e)
                    {
                        VpxClientCommon.Util.Dialogs.ShowException(e, VpxClient.Common.Localization.Resource.GetString(
                            "Common.Util.Error"));
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the user's Personal folder, or the application's startup folder if that lookup
        /// throws. A non-empty result always ends in a backslash, so a file name can be appended
        /// directly.
        /// </summary>
        public static string GetFileStartupPath()
        {
            string path = string.Empty;
            try
            {
                path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            catch
            {
                path = Application.StartupPath;
            }
            if (path.Length > 0 && path[path.Length - 1] != '\\')
            {
                path += '\\';
            }
            return path;
        }

        /// <summary>
        /// Returns false if the extension starts right after the last '\' (no file name).
        /// </summary>
        public static bool FileNameExists(string fileName, int extensionIndex)
        {
            // With no backslash, LastIndexOf gives -1 and index is 0, so a name that starts with
            // the extension dot is rejected. For 'C:\dir\.html' the last backslash is at 6, so
            // index 7 equals the dot position 7 and the result is false.
            int index = fileName.LastIndexOf("\\") + 1;
            if (index == extensionIndex)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// Makes fileName end with typeExtension. It returns false only for an empty name, or for
        /// one with no base name before the dot, after showing an error. With type 'html': 'report'
        /// and 'report.' become 'report.html', and 'report.xls' (from another filter entry) becomes
        /// 'report.html'. 'report.txt' becomes 'report.txt.html', and 'report.htm' is kept when
        /// '*.htm' shares the html entry.
        /// </summary>
        public static bool ValidateFileExtension(
            ref string fileName, string typeExtension, string filter)
        {
            int length = fileName.Length;
            if (length < 1)
            {
                return false;
            }

            // extensionIndex is taken before any change and stays valid. The edits below only
            // append text or cut it after the dot, so the dot keeps its place.
            int extensionIndex = fileName.LastIndexOf(".");
            if (extensionIndex != -1)
            {
                if (extensionIndex == length - 1)
                {
                    fileName += typeExtension;
                }
                else
                {
                    string fileType =
                        fileName.Substring(extensionIndex + 1, length - (extensionIndex + 1));
                    if (fileType != typeExtension)
                    {
                        // Relies on the codes from ValidFilterExtension: 1 swaps the extension, 0
                        // appends a new one, and 2 (an alternative in the same filter entry)
                        // leaves the name as it is.
                        int ext = ValidFilterExtension(filter, fileType, typeExtension);
                        if (ext == 1)
                        {
                            fileType = fileName.Substring(0, extensionIndex + 1);
                            fileName = fileType + typeExtension;
                        }
                        else if (ext == 0)
                        {
                            fileName += ('.' + typeExtension);
                        }
                    }
                }
                // Uses the original dot position, which the edits above keep valid.
                if (!FileNameExists(fileName, extensionIndex))
                {
                    VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString(
                        "Common.Util.NeedFileName"), VpxClient.Common.Localization.Resource.GetString(
                        "Common.Util.Error"));
                    return false;
                }
            }
            else
            {
                fileName += ('.' + typeExtension);
            }
            return true;
        }

        /// <summary>
        /// Appends extension after a trailing dot. Otherwise it appends '.' plus extension even
        /// when another extension is present: 'a.' gives 'a.txt', and 'a.doc' gives 'a.doc.txt'.
        /// </summary>
        public static void AddFileExtension(ref string fileName, string extension)
        {
            int extensionIndex = fileName.LastIndexOf(".");
            if (extensionIndex != -1 && extensionIndex == fileName.Length - 1)
            {
                fileName += extension;
            }
            else
            {
                fileName += '.' + extension;
            }
        }

        /// <summary>
        /// Unwraps CIM alarm information.
        /// This is a workaround for a known problem -- instances of AlarmEventArg
        /// are enclosed by an ArrayObject of length 1.
        /// </summary>
        /// <param name="o">An object needing unwrapping.</param>
        /// <returns>True if the input parameter is a wrapped alarm object.</returns>
        public static bool IsEntityEventArgumentArray(object o)
        {
            // True for an ArrayObject whose element type derives from EntityEventArgument, even if
            // the array is empty. IsSubclassOf excludes the type itself, so an array typed exactly
            // as EntityEventArgument gives false, and so does any value that is not an array.
            VI_Utils.ArrayObject arr = o as VI_Utils.ArrayObject;
            if (arr == null)
            {
                return false;
            }
            Type t = arr.ElementType;
            return (t.IsSubclassOf(typeof(Vmomi.Event.EntityEventArgument)));
        }

        /// <summary>
        /// Unwraps CIM alarm information.
        /// This is a workaround for a known problem -- instances of AlarmEventArg
        /// are enclosed by an ArrayObject of length 1.
        /// </summary>
        /// <param name="o">An object needing unwrapping.</param>
        /// <returns>An object holding an unwrapped alarm if the input is 
        /// indeed a wrapped alarm object, or the input parameter itself.
        /// </returns>
        public static object UnwrapEntityEventArgumentArray(object o)
        {
            // Returns the first element of a non-empty ArrayObject and drops the rest.
            // GetEventArgs marks the dropped elements with ' ...'. Any other input, including an
            // empty array, is returned as it is.
            VI_Utils.ArrayObject arr = o as VI_Utils.ArrayObject;
            if ((arr == null) || (arr.Count == 0))
            {
                return o;
            }
            return arr.GetElement(0);
        }

        /// <summary>
        /// Resolves one placeholder token of an event message. The token is looked up first among
        /// EventEx arguments, then as 'message' in VM message events, then as a property path on
        /// the event itself. name gets display text, path gets the Suid of a linked object, extra
        /// gets ' ...' when an argument array was cut short, and the return value is the link
        /// target. Any exception is swallowed, so a bad token returns whatever obj held by then.
        /// </summary>
        public static object GetEventArgs(Vmomi.Event.Event e, string token,
            ref string name, ref string path, ref string extra,
            string lookup, VS.Service service)
        {
            object obj = null;
            // extra is cleared first, but name and path are not, so callers pass them in empty.
            extra = "";
            try
            {
                object[] valuePath = null;
                object val = null; // raw value off the wire

                // gotArg records that the value came from an EventEx argument. Further down it
                // decides whether an entity argument's own Name becomes the display text.
                bool gotArg = false;
                if (e is Vmomi.Event.EventEx)
                {
                    Vmomi.Event.EventEx eex = e as Vmomi.Event.EventEx;
                    // A later match overwrites an earlier one, so with duplicate keys the last
                    // argument wins.
                    foreach (Vmomi.KeyAnyValue kav in eex.Arguments)
                    {
                        if (kav.Key.Equals(token))
                        {
                            gotArg = true;
                            val = kav.Value;
                        }
                    }
                }

                if (!gotArg)
                {
                    bool gotMessage = false;
                    if (token == "message")
                    {
                        // Only VmMessageErrorEvent, VmMessageWarningEvent and VmMessageEvent carry
                        // message info. For any other event, or an empty message array, the token
                        // falls through to the property lookup below.
                        Vmomi.Vm.MessageArray mArray =
                            GetEventLocalizableMessages(e);
                        if ((mArray != null) && (mArray.Count > 0))
                        {
                            Vmomi.LocalizableMessageArray localizableMessageArray =
                                EvteTo.Vim.Client.Common.Localization.I18N.
                                    VMMessageToLocalizableMessage(mArray);

                            string[] messageArr
                                = EvteTo.Vim.Client.Common.Localization.I18N.
                                    FlattenLocalizableMessageArray(
                                        localizableMessageArray, service.CatalogManager);

                            // The flattened strings become the value path, and the last one is the
                            // displayed value. With a single string, valuePath.Length - 2 is
                            // negative, so obj falls back to name further down.
                            valuePath = messageArr;
                            val = messageArr[messageArr.Length - 1];
                            gotMessage = true;
                        }
                    }

                    if (!gotMessage)
                    {
                        // Reads the token as a property path on the event. The code treats the
                        // last element as the value and the one before it as the object that owns
                        // it, which becomes the link target.
                        valuePath = QuabeVia.Utils.PropertyOps.
                                        ValuesByServerGivenPropertyName(
                                            e, token, true);
                        val = valuePath[valuePath.Length - 1];
                    }
                }

                // name is string representation of val
                if (val is String)
                {
                    name = val as String;
                    // For a lookup of the form 'enum.X' the name becomes the catalog label for
                    // 'X.<value>.label'. Lookup 'enum.Foo' with value 'on' gives the key
                    // 'Foo.on.label'.
                    if (lookup.IndexOf("enum.") >= 0)
                    {
                        string catkey = string.Format("{0}.{1}.label",
                            lookup.Substring(lookup.IndexOf(".") + 1), val);

                        // If the service is not a VcService the cast gives null, and the exception
                        // it causes is caught below. name then keeps the raw string set above.
                        name = (service as VS.VcService).
                                   CatalogManager.LocalizedMessageFor(catkey, null);
                    }
                }
                else if (val is Boolean)
                {
                    name = (bool)val ?
                        VpxClient.Common.Localization.Resource.GetString("true") :
                        VpxClient.Common.Localization.Resource.GetString("false");
                }
                else if (val is Enum)
                {
                    // Special handling for enums.
                    if (val is Vmomi.VirtualMachine.FaultToleranceState)
                    {
                        VI_Utils.EnumList el = new VI_Utils.EnumList(
                            typeof(Vmomi.VirtualMachine.FaultToleranceState),
                            "FaultTolerance.State.");
                        name = el.Val(val);
                    }
                }
                // value is CIM alarm
                else if (val is Vmomi.Event.EntityEventArgument)
                {
                    // A single entity argument is itself the link target.
                    obj = val;
                }
                else if (IsEntityEventArgumentArray(val))
                {
                    // More than one entity argument is shown as the first one followed by ' ...'.
                    if (((VI_Utils.ArrayObject)val).Count > 1)
                    {
                        extra = " ...";
                    }
                    obj = UnwrapEntityEventArgumentArray(val);
                }
                else if (val != null)
                {
                    // object ToString method
                    name = val.ToString();
                }

                // When no entity argument was found, the link object is the owner of the value
                // (the second-to-last path element). When there is no such owner, it is the
                // display name.
                if (obj == null)
                {
                    if ((valuePath == null) || ((valuePath.Length - 2) < 0))
                    {
                        obj = name;
                    }
                    else
                    {
                        obj = valuePath[valuePath.Length - 2];
                    }
                }

                // value is CIM alarm
                if (obj is Vmomi.Event.EntityEventArgument)
                {
                    // An entity argument is resolved to its managed object, whose Suid goes into
                    // path and which replaces obj as the link target. For an EventEx argument the
                    // value is the argument itself rather than a name property, so ea.Name
                    // supplies the display text.
                    Vmomi.Event.EntityEventArgument ea = (Vmomi.Event.EntityEventArgument)obj;
                    VI_Utils.ManagedObject m = GetAssociatedEntity(ea);
                    if (m != null)
                    {
                        path = m.Suid;
                        obj = m;
                    }
                    if (gotArg)
                    {
                        name = ea.Name;
                    }
                }
                else if (obj is Vmomi.TaskInfo &&
                         QuabeVia.Utils.PropertyOps.PropertyByServerGivenName(
                            e.GetType(), token).Name == "DescriptionId")
                {
                    // For a TaskInfo whose token names the DescriptionId property, the display
                    // text becomes the task's localised label from the service's entity
                    // descriptions.
                    name = (service as VS.VcService).EntityDescriptions.GetTaskMetaDataLabel(((Vmomi.TaskInfo)obj).DescriptionId);                    
                }
            }
            catch {}

            return obj;
        }

        /// <summary>
        /// Checks if the event is a type that has a VirtualMachineMessage type of message
        /// </summary>
        /// <param name="e"></param>
        /// <returns>VirtualMachineMessage array or null</returns>
        private static Vmomi.Vm.MessageArray GetEventLocalizableMessages(
            Vmomi.Event.Event e)
        {
            // Returns MessageInfo for the three VM message event types and null for any other
            // event. A null result makes GetEventArgs fall back to the property lookup.
            if (e is Vmomi.Event.VmMessageErrorEvent)
            {
                return (e as Vmomi.Event.VmMessageErrorEvent).MessageInfo;
            }
            else if (e is Vmomi.Event.VmMessageWarningEvent)
            {
                return (e as Vmomi.Event.VmMessageWarningEvent).MessageInfo;
            }
            else if (e is Vmomi.Event.VmMessageEvent)
            {
                return (e as Vmomi.Event.VmMessageEvent).MessageInfo;
            }
            return null;
        }

        private static VI_Utils.ManagedObject GetAssociatedEntity(
            Vmomi.Event.EntityEventArgument eeArg)
        {
            // Each argument subclass keeps its entity in a differently named property. The first
            // matching type wins. An unknown argument type gives null, and obj then stays the
            // argument itself in GetEventArgs.
            if (eeArg is Vmomi.Event.AlarmEventArgument)
            {
                return ((Vmomi.Event.AlarmEventArgument)eeArg).Alarm;
            }
            else if (eeArg is Vmomi.Event.ComputeResourceEventArgument)
            {
                return ((Vmomi.Event.ComputeResourceEventArgument)eeArg).ComputeResource;
            }
            else if (eeArg is Vmomi.Event.DatacenterEventArgument)
            {
                return ((Vmomi.Event.DatacenterEventArgument)eeArg).Datacenter;
            }
            else if (eeArg is Vmomi.Event.FolderEventArgument)
            {
                return ((Vmomi.Event.FolderEventArgument)eeArg).Folder;
            }
            else if (eeArg is Vmomi.Event.HostEventArgument)
            {
                return ((Vmomi.Event.HostEventArgument)eeArg).Host;
            } 
            else if (eeArg is Vmomi.Event.ManagedEntityEventArgument)
            {
                return ((Vmomi.Event.ManagedEntityEventArgument)eeArg).Entity;
            }
            else if (eeArg is Vmomi.Event.ScheduledTaskEventArgument)
            {
                return ((Vmomi.Event.ScheduledTaskEventArgument)eeArg).ScheduledTask;
            }
            else if (eeArg is Vmomi.Event.VmEventArgument)
            {
                return ((Vmomi.Event.VmEventArgument)eeArg).Vm;
            }
            else if (eeArg is Vmomi.Event.DatastoreEventArgument)
            {
                return ((Vmomi.Event.DatastoreEventArgument)eeArg).Datastore;
            }
            else if (eeArg is Vmomi.Event.NetworkEventArgument)
            {
                return ((Vmomi.Event.NetworkEventArgument)eeArg).Network;
            }
            return null;
        }

        /// <summary>
        /// Replaces the specified 'marker' in 'text' with 'linkName' (plus 'extra') and, if 'moid'
        /// names an inventory object, adds a link for it to the link label.
        /// </summary>
        public static void AddEventLinks(Vmomi.Event.Event e, string marker, string linkName, string extra, 
            string moid, object linkObj, object path, LinkLabel linkLabel, VS.Service service, ref string text)
        {
            // Replaces every copy of marker but adds at most one link, placed at the first copy.
            // The link starts after the text before that copy and spans linkName, not extra; both
            // are counted in text elements by StringInfo. The link data is the moid string. A link
            // is added only for inventory objects.
            int index = 0;
            if ((index = text.IndexOf(marker)) != -1)
            {
                text = text.Replace(marker, linkName + extra);
                StringInfo view_value = new StringInfo(linkName);
                // text has already been replaced, but the part before index is the same as before
                // the replacement, because the first copy of marker starts at index.
                StringInfo strInfo = new StringInfo(text.Substring(0, index));
               
                if (moid.Length > 0)
                {
                    // service.ManagedObjects turns the moid from GetEventArgs back into the object
                    // tested below.
                    VI_Utils.ManagedObject mObj = service.ManagedObjects[moid];
                    
                    if (IsInventoryObject(mObj))
                    {
                        // create the link
                        LinkLabel.Link link = linkLabel.Links.Add(strInfo.LengthInTextElements, view_value.LengthInTextElements, moid);
                        // linkObj != path compares references, because both are typed object. The
                        // link is enabled only with a link object that is not the same instance as
                        // path, and that is still in the inventory.
                        link.Enabled = linkObj != null &&
                                       linkObj != path && mObj.Service.Inventory.Contains(mObj);
                    }
                }
            }
        }

        /// <summary>
        /// Entities, datastores and networks count as inventory objects. Null gives false.
        /// </summary>
        public static bool IsInventoryObject(VI_Utils.ManagedObject mo)
        {
            return mo is Vmomi.ManagedEntity || mo is Vmomi.Datastore
                || mo is Vmomi.Network;
        }

        /// <summary>
        /// A data object is empty when every public instance property is null or an empty
        /// DynamicPropertyArray, and the first non-empty property ends the scan. Value-type
        /// properties box to non-null objects, so a data object with any such property is never
        /// considered empty.
        /// </summary>
        public static bool IsNullOrEmptyDO(VI_Utils.DataObject dataObj)
        {
            if (dataObj == null)
            {
                return true;
            }

            bool isNullOrEmpty = true;

            // Reflection reads every public instance property, including inherited ones.
            PropertyInfo[] props = dataObj.GetType().GetProperties(
                BindingFlags.Instance | BindingFlags.Public);

            object obj;
            foreach (PropertyInfo pi in props)
            {
                obj = pi.GetValue(dataObj, null);

                if (obj is Vmomi.DynamicPropertyArray)
                {
                    if ((obj as Vmomi.DynamicPropertyArray).Count > 0)
                    {
                        isNullOrEmpty = false;
                        break;
                    }
                }
                else if (obj != null)
                {
                    isNullOrEmpty = false;
                    break;
                }
            }

            return isNullOrEmpty;
        }
        
        /*
         * Replaces each "{token}" in the text with the event argument it names and
         * creates links for arguments that refer to inventory objects.
         */
        public static void FormatLinkLabelDescription(Vmomi.Event.Event e, string text, object path, LinkLabel linkLabel, VS.Service service)
        {
            // Old links are cleared first because AddEventLinks appends new ones for the rebuilt
            // text.
            linkLabel.Links.Clear();			
            // A token is a pair of braces around letters, digits, '.' and '@'. Text such as '{ }'
            // or '{a-b}' does not match and stays literal.
            Regex regex = new Regex("{[0-9a-zA-Z.@]+}");

            MatchCollection matches = regex.Matches(text);
            
            foreach (Match match in matches)
            {
                string token = match.Value.Substring(1, match.Value.Length - 2);
                if( token.Trim().Length == 0)
                    continue;
                // evt.arg.name@ lnk_obj
                string name  = "";
                string moid  = "";
                string lnk_obj = "";
                string extra = "";
                // The text after '@' becomes lnk_obj, which GetEventArgs uses as its lookup hint,
                // such as 'enum.X'.
                if (token.IndexOf("@") > 0) 
                {
                    lnk_obj  = token.Substring(token.IndexOf("@") + 1);
                    token = token.Substring(0, token.IndexOf("@") - 1); 
                }

                // moid receives the path output of GetEventArgs, the Suid of the linked object,
                // which AddEventLinks resolves through service.ManagedObjects.
                object obj = GetEventArgs(e, token, ref name, ref moid, ref extra, lnk_obj, service);

                // An empty name skips entity-name extraction and unescaping, but the marker is
                // still replaced, by extra alone.
                if (name.Length > 0)
                    name = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(VpxClientCommon.Util.Helper.ExtractEntityName(name, e));
                
                // match.Value keeps the braces, so the exact '{token}' text is replaced. Identical
                // tokens are all replaced on the first match, and later matches no longer find
                // their marker, so they add no link.
                AddEventLinks(e, match.Value, name, extra, moid, obj, path, linkLabel, service, ref text);
            
            }	        
            linkLabel.Text = text;
        }

        /// <summary>
        /// Plain-text form of FormatLinkLabelDescription. It drops everything up to the first '|',
        /// then replaces each '{token}' with its display name plus extra. The scan resumes just
        /// after the inserted text, so braces inside a name are not expanded again.
        /// </summary>
        public static string FormatEventDescription(Vmomi.Event.Event e, string text, VS.Service service)
        {
            if (text.IndexOf("|") != -1)
            {
                text = text.Substring((text.IndexOf("|") + 1));
            }

            for (int pos = text.IndexOf("{"); pos != -1; pos = text.IndexOf("{", pos + 1))
            {
                // An opening brace with no closing brace is left as it is, and the scan moves on.
                int end = text.IndexOf("}", pos);

                if (end != -1)
                {
                    string token = text.Substring(pos, end - pos + 1);
                    string token2 = text.Substring(pos + 1, end - pos - 1);

                    // Just ignore the dummy "{}" strings.
                    if (token2.Trim().Length == 0)
                        continue;

                    string name = "";
                    string type = "";
                    string path = "";
                    string extra = "";
                    // '@' splits the token, and the part after it is the lookup type passed to
                    // GetEventArgs.
                    if (token2.IndexOf("@") > 0)
                    {
                        type = token2.Substring(token2.IndexOf("@") + 1);
                        token2 = token2.Substring(0, token2.IndexOf("@") - 1);
                    }

                    GetEventArgs(e, token2, ref name, ref path, ref extra, type, service);

                    if (name.Length > 0)
                    {
                        name = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(VpxClientCommon.Util.Helper.ExtractEntityName(name, e));
                    }
                    name = name + extra;

                    // Replace swaps every copy of this token at once. For 'On {host.name} now'
                    // with name 'h1' and pos 3, the text becomes 'On h1 now' and pos becomes 3+2-1
                    // = 4, so the next search starts at 5, just past 'h1'. With an empty name pos
                    // moves back by one, so a token that directly followed is still found.
                    text = text.Replace(token, name);
                    pos += name.Length - 1;
                }

                // Stops once pos reaches the last character. This also keeps the next IndexOf
                // start inside the string when a replacement made the text shorter.
                if (pos >= text.Length - 1)
                    break;
            }
            return text;
        }

        /// <summary>
        /// given a text string returns the substring before a character c in the given text string
        /// </summary>
        public static string GetPrefixText(string text, char c)
        {
            // Returns the characters before the first c: ('800x600', 'x') gives '800'. If c does
            // not occur, the result is empty rather than the whole text.
            string val = string.Empty;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == c)
                {
                    for (int j = 0; j < i; j++)
                        val += text[j];
                    break;
                }
            }
            return String.Copy(val);
        }

        /// <summary>
        /// given a text string returns the substring after a character c in the given text string
        /// </summary>
        public static string GetPostfixText(string text, char c)
        {
            // Returns the characters after the last c: ('800x600', 'x') gives '600'. The result is
            // empty when c is absent or is the last character.
            string val = string.Empty;
            for (int i = text.Length - 1; i >= 0; i--)
            {
                if (text[i] == c)
                {
                    i++;
                    for (; i < text.Length; i++)
                        val += text[i];
                    break;
                }
            }
            return String.Copy(val);
        }

        /// <summary>
        ///  This function creates a string collection of numbers starting from the given 'from' value and ending till the specified 'to' value. The numbers are separated by the specified increment value
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        public static StringCollection CreatePercentageList(int from, int to, int step)
        {
            // to is included only when the steps reach it exactly: (0, 100, 25) gives 0, 25, 50,
            // 75, 100, and (0, 100, 30) gives 0, 30, 60, 90. step must be positive for the loop to
            // end.
            StringCollection list = new StringCollection();
            for (int i = from; i <= to; i = i + step)
                list.Add(i.ToString());
            return list;
        }

        /// <summary>
        /// This function creates a list of resource pool types. The elements added to the list currently are 'Expandable' and 'Fixed'
        /// </summary>
        /// <returns></returns>
        public static StringCollection CreateResourcePoolTypeList()
        {
            // The order is Expandable then Fixed, the same strings GetResourcePoolType returns, so
            // an item picked from this list maps back with GetResourcePoolType(string).
            StringCollection list = new StringCollection();
            list.Add(mExpandable);
            list.Add(mFixed);
            return list;
        }

        public static int IndexOf(StringCollection list, string text)
        {
            string key = text.ToLower();
            int i = 0;
            for (; i < list.Count; i++)
            {
                string listElement = list[i].ToLower();
                if (key == listElement)
                    break;
            }

            if (i == list.Count)    // this means specified key wasn't found in the list
                i = -1;

            return i;
        }
        /// <summary>
        /// Reads the UI property 'name' from the registry. The text before the first occurrence of 'c'
        /// is converted to an integer and stored in val1, the text after the last occurrence of 'c'
        /// is converted and stored in val2.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="c"></param>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        public static void GetValueFromReg(string name, char c, ref int val1, ref int val2)
        {
            // Both outputs are reset to 0 first, so a missing or unparsable value gives zeros. A
            // stored '800x600' with c 'x' gives val1 800 and val2 600. With no 'x', both stay 0.
            val1 = 0;
            val2 = 0;
            string val = string.Empty;
            VpxClientCommon.Util.RegKey.GetUIProp(name, ref val);
            if (val != null && val.Length > 0)
            {
                string text = GetPrefixText(val, c);
                if (text.Length > 0)
                {
                    val1 = Helper.ConvertToInt32(text, 0);
                }
                text = GetPostfixText(val, c);
                if (text.Length > 0)
                {
                    val2 = Helper.ConvertToInt32(text, 0);
                }
            }
        }

        public static SizeF GetTextExtent(Control c, string text, bool antiAliasedText)
        {
            // The Graphics from CreateGraphics is disposed after measuring, and the control's own
            // font is used.
            using (Graphics g = c.CreateGraphics())
            {
                return GetTextExtent(g, c.Font, text, antiAliasedText);
            }
        }

        /// <summary>
        /// returns the width and height of the specified text (using the specified font) in pixels
        /// </summary>
        /// <param name="g"></param>
        /// <param name="font"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public static SizeF GetTextExtent(Graphics g, Font font, string text, bool antiAliasedText)
        {
            // Measures from the origin with near alignment and rounds the size up to whole pixels,
            // so 10.2 by 13.1 becomes 11 by 14. antiAliasedText changes the TextRenderingHint of g
            // itself, which stays in effect for later drawing on that Graphics.
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Near;
                if (antiAliasedText)
                {
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                }

                SizeF size = g.MeasureString(text, font, Point.Empty, format);
                return Size.Ceiling(size);
            }
        }

        /// <summary>
        /// Creates a new Font object, using the "Tahoma" typeface, size 8.25 and
        /// the specified style.
        /// </summary>
        /// <param name="fs">Style of the text (regular, bold, italic, ...).</param>
        /// <returns>Default <see cref="Font"/> object.</returns>
        public static Font CreateDefaultFont(FontStyle fs)
        {
            return new Font("Tahoma", 8.25f, fs);
        }

        /// <summary>
        /// A label in the default font, regular style.
        /// </summary>
        public static LabelEx AddLabel(Control c, int x, int y, string text)
        {
            return AddLabel(c, x, y, text, FontStyle.Regular, true);
        }

        /// <summary>
        /// Creates a label at (x, y), sizes it to its text with CalcSize and adds it to c. With
        /// useDefaultFont false, the label's current font is copied with the requested style.
        /// </summary>
        public static LabelEx AddLabel(Control c, int x, int y, string text, FontStyle fs, bool useDefaultFont)
        {
            LabelEx label = new LabelEx();
            label.Text = text;
            if (useDefaultFont)
               label.Font = Helper.CreateDefaultFont(fs);
            else
               label.Font = new System.Drawing.Font(label.Font, fs);
            label.AntiAliasedText = false;
            label.Location = new Point(x, y);
            Helper.CalcSize(label,false,false);
            c.Controls.Add(label);
            return label;
        }

        public static LabelEx AddLabel(Control c, int x, int y, string text, FontStyle fs, int width, bool useDefaultFont)
        {
            LabelEx label = new LabelEx();
            label.Text = text;
            if (useDefaultFont)
               label.Font = Helper.CreateDefaultFont(fs);
            else
               label.Font = new System.Drawing.Font(label.Font, fs);
            label.AntiAliasedText = false;
            label.Location = new Point(x, y);
            // The caller fixes the width. The height is measured from the single letter 'A' in the
            // label's font, which gives one line of text.
            SizeF labelTextExtent = GetTextExtent(label, "A", false);
            label.Size = new Size(width, (int)labelTextExtent.Height);
            c.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// The image is loaded by name from the localisation resources, and AutoSize makes the box
        /// take the image's size.
        /// </summary>
        public static PictureBox CreatePictureBox(Control c, int x, int y, string imageName)
        {
            PictureBox pb = new PictureBox();
            pb.Image = VpxClient.Common.Localization.Resource.GetImage(imageName);
            pb.Location = new Point(x, y);
            pb.SizeMode = PictureBoxSizeMode.AutoSize;
            c.Controls.Add(pb);
            return pb;
        }

        public static LinkLabel CreateLinkLabel(Control c, int x, int y, LinkLabelLinkClickedEventHandler eventHandler)
        {
            LinkLabel linkLabel = new LinkLabelEx();
            linkLabel.Location = new Point(x, y);
            // Keeps the link label's current style but switches it to the default font.
            linkLabel.Font = Helper.CreateDefaultFont(linkLabel.Font.Style);
            linkLabel.LinkClicked += eventHandler;
            c.Controls.Add(linkLabel);
            return linkLabel;
        }

        /// <summary>
        /// Resizes the control according to the current text
        /// </summary>
        /// <param name="c"></param>
        /// <param name="extendText"></param>
        public static void CalcSize(Control c, bool antiAliasedText, bool extendText)
        {
            // This is to give the label (on win98) the correct size to accommodate the text.
            // Extending the text makes Win98 recalc based in the new header size.
            SizeF labelTextExtent = Helper.GetTextExtent(
                c, c.Text + (extendText ? "A" : ""), antiAliasedText);
            // The extent is already rounded up, so casting to int loses nothing. extendText adds
            // the width of one 'A' to the measurement.
            c.Size = new Size((int)labelTextExtent.Width, (int)labelTextExtent.Height);
        }

        /// <summary>
        /// A redraw value of 0 suspends painting of the window and a non-zero value resumes it.
        /// </summary>
        public static void SetRedraw(IntPtr hWnd, uint redraw)
        {
            // 11 is WM_SETREDRAW
            WinUserCall.SendMessage(hWnd, 11, redraw, 0);
        }

        public static void ReplaceNewLine(ref string s, char c)
        {
            if (s != null)
            {
                // CRLF pairs are replaced first, so each becomes a single c. A lone LF is then
                // replaced too, while a lone CR is kept.
                s = s.Replace("\r\n", c.ToString()).Replace('\n', c);
            }
        }

        //
        // Convert safely a string into an integer. In case something goes wrong, 
        // just use the default value. 
        //
        public static int ConvertToInt32(string s, int defaultValue)
        {
            // Parses with the current culture and NumberStyles.Integer, which allows surrounding
            // whitespace and a leading sign. Null, empty, overflowing or non-numeric text gives
            // defaultValue, e.g. ('12x', 0) gives 0.
            int retValue;
            if (!string.IsNullOrEmpty(s) &&
                int.TryParse(s, NumberStyles.Integer, CultureInfo.CurrentCulture, out retValue))
            {
                return retValue;
            }
            return defaultValue;
        }

        //
        // Convert safely a string into an Big integer. 
        // In case something goes wrong, just use the default value. 
        //
        public static long ConvertToInt64(string s, long defaultValue)
        {
            // Same rules as ConvertToInt32 with the long range, so '3000000000' parses here but
            // not there.
            long retValue;
            if (!string.IsNullOrEmpty(s) &&
                long.TryParse(s, NumberStyles.Integer, CultureInfo.CurrentCulture, out retValue))
            {
                return retValue;
            }
            return defaultValue;
        }

        //
        // Convert bytes to megabytes; if the value is fractional, two decimals are shown
        //
        public static string ByteToMByte(long val, bool showLabel)
        {
            // Shows no decimals for whole megabytes and two otherwise: 1048576 bytes gives '1',
            // 1572864 gives '1.50', and 1536000 (1.4648 MB) gives '1.46'.
            int precision;
            //
            // convert byte to byte in megabytes
            //
            float mbVal = val / 1024f / 1024f;
            //
            //  if mbVal is integral, use zero precision
            //
            int intVal = (int)mbVal;
            if (mbVal - intVal == 0.00f)
            {
                precision = 0;
            }
            else
            {
                precision = 2;
            }

            if (showLabel)
              return string.Format(VpxClient.Common.Localization.Resource.GetString("Common.Util.MBFormat"),
                  mbVal.ToString("F" + precision));
            else
              return mbVal.ToString("F" + precision);
        }

        //
        // Convert 'val' (assumed in megabytes) and 
        // return the string representation with label
        //
        public static string MByteToMByteLabel(long val)
        {
            return string.Format(VpxClient.Common.Localization.Resource.GetString("Common.Util.MBFormat"), val);
        }

        //
        // Convert 'val' bytes in megabytes
        //
        public static long BToMB(long val)
        {
            //
            // convert byte to byte in megabytes
            //
            float val2 = val / 1024f / 1024f;
            // Truncates toward zero, so 1572864 bytes (1.5 MB) gives 1.
            long  val3 = (long)val2;
            return val3;
        }

        //
        // Convert 'val' (assumed in kilobytes) to megabytes.
        //
        public static float KBToMB(long val)
        {
            // 1536 KB gives 1.5.
            float mbVal = val / 1024f;
            return mbVal;
        }

        //
        // Convert 'val' (assumed in kilobytes) to megabytes, rounding up at the given precision.  
        //
        public static decimal KBToMB(long val, int precision)
        {
            // Rounds up at the given number of decimals. 1500 KB is 1.46484375 MB, so precision 1
            // gives ceiling(14.648...)/10 = 1.5, and precision 0 gives 2.
            decimal val2 = (decimal)val / (decimal)1024;
            long    mul  = (long)Math.Pow(10, precision);
            return Math.Ceiling(val2 * mul) / mul;
        }

        // Obtain the text limit to use for a resource field:
        // Limit uses MAX_STORAGE_LIMIT_DIGITS, shares value uses MAX_STORAGE_SHARES_DIGITS,
        // everything else uses DEFAULT_MAX_STORAGE_DIGITS.
        public static int GetResourceTextLimit(string resourceNameId)
        {
            if (resourceNameId == LIMIT_NAME)
            {
                return MAX_STORAGE_LIMIT_DIGITS;
            }
            if (resourceNameId == SHARES_VALUE_NAME)
                return MAX_STORAGE_SHARES_DIGITS;

            return DEFAULT_MAX_STORAGE_DIGITS;
        }

        /// <summary>
        /// Determines if a resource pool's reservation as expandable or fixed
        /// </summary>
        /// <param name="ra"></param>
        /// <returns></returns>
        public static string GetResourcePoolType(Vmomi.ResourceAllocationInfo ra)
        {
            // ExpandableReservation is nullable, and null counts as Fixed.
            if (ra.ExpandableReservation == true)
            {
                return mExpandable;
            }
            else
            {
                return mFixed;
            }
        }

        /// <summary>
        /// This function returns the resource pool type (expandable/fixed) for the given text
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool GetResourcePoolType(string type)
        {
            // Exact comparison with the localised Expandable label. Any other text, including the
            // Fixed label or a differently cased one, gives false.
            if (type == mExpandable)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Fills the edit info with the resource pool's name, CPU and memory allocation,
        /// runtime info and the resulting limits.
        /// </summary>
        /// <param name="rp"></param>
        /// <param name="rpei"></param>
        public static void InitResPoolEditInfo(Vmomi.ResourcePool rp,
            out ResPoolEditInfo rpei)
        {
            // The defaults go in first, so every field is assigned before the ranges are computed.
            InitResPoolEditInfo(out rpei);


            // Null when the pool's inventory parent is not a resource pool.
            Vmomi.ResourcePool parentRp =
                rp.Service.Inventory.GetParent(rp) as Vmomi.ResourcePool;

            // One summary fetch supplies both the allocations and the runtime usage, so
            // SetResourceLimitsForRP does not fetch the pool's runtime again.
            Vmomi.ResourcePool.Summary rps = rp.GetSummary();
            Vmomi.ResourceConfigSpec resConfig =
                rps.Config;

            Vmomi.ResourcePool.RuntimeInfo runtimeInfo = rps.Runtime;

            rpei.mName = rp.Service.Inventory.GetNode(rp).Name;
            rpei.mCpuResAlloc = resConfig.CpuAllocation;
            rpei.mMemoryResAlloc = resConfig.MemoryAllocation;
            rpei.mRuntimeInfo = runtimeInfo;

            SetResourceLimitsForRP(rp, parentRp, null, ref rpei);
           
        }

        /// <summary>
        /// Sets the ranges of the resource allocation control and then its values.
        /// </summary>
        public static void SetControlsValues(
            Vmomi.ResourceAllocationInfo resAllocInfo,
            ResAlloc                     resAllocControl,
            long minRangeMin, long minRangeMax,
            long maxRangeMin, long maxRangeMax,
            bool   minExpandable, Helper.ShareType type, int multiplier)
        {
            // Ranges are set before values, so SetControlValues can clamp against the new maxima.
            resAllocControl.SetReservationAndLimitRanges(minRangeMin, minRangeMax, maxRangeMin, maxRangeMax);
            // The reservation minimum is narrowed from long to int here.
            SetControlValues(resAllocInfo, resAllocControl, (int)minRangeMin, 
                minExpandable, type, multiplier);
        }

        /// <summary>
        /// Sets the Reservation, Limit and Shares fields of a Resource Allocation control to the values specified by the specified Resource AllocationInfo, and sets the minimum value of the Reservation control to the specified value.
        /// </summary>
        /// <param name="resAllocInfo"></param>
        /// <param name="resAllocControl"></param>
        /// <param name="minRangeMin"></param>
        /// <param name="minExpandable"></param>
        /// <param name="type"> Type of the shares attribute - CPU or Memory</param>
        /// <param name="multiplier"> Multiplier for custom shares value </param>
        public static void SetControlValues(
            Vmomi.ResourceAllocationInfo resAllocInfo,
            ResAlloc                     resAllocControl,
            int                          minRangeMin,
            bool                         minExpandable, Helper.ShareType type, int multiplier)
        {
            resAllocControl.ShareType = type;

            // A Limit of null or -1 means unlimited: the limit slider goes to its maximum and
            // Unlimited is set. Otherwise the limit shown is never below the reservation. With
            // Limit 500 and Reservation 800 the slider shows 800, and with a Reservation at or
            // above the slider maximum it shows the maximum.
            if ( resAllocInfo.Limit != null &&
                 (resAllocInfo.Limit != (long)-1) )
            {
                if (resAllocInfo.Reservation != null &&
                    resAllocInfo.Reservation >= resAllocControl.LimitTrackBarRangeMax)
                {
                    // Reservation maximum value should be equal to the Limit maximum value.
                    // When Reservation >= LimitRange.Max, set the Limit to LimitRange.Max.
                    resAllocControl.LimitTrackBarValue = resAllocControl.LimitTrackBarRangeMax;

                    resAllocControl.Unlimited = false;
                }
                else if ((resAllocInfo.Reservation != null) && 
                         (resAllocInfo.Limit < resAllocInfo.Reservation))
                {
                    resAllocControl.LimitTrackBarValue = 
                        ((int)resAllocInfo.Reservation.Value);
                    resAllocControl.Unlimited = false;
                }
                else
                {
                    resAllocControl.LimitTrackBarValue = 
                        ((int)resAllocInfo.Limit.Value);
                    resAllocControl.Unlimited = false;
                }
            }
            else
            {
                resAllocControl.LimitTrackBarValue = resAllocControl.LimitTrackBarRangeMax;
                resAllocControl.Unlimited = true;
            }

            // The reservation is clamped into [minRangeMin, ReservationTrackBarRangeMax]. A value
            // in range is shown as it is, one above uses the maximum, and one below, or a null
            // reservation, uses minRangeMin.
            if(resAllocInfo.Reservation != null )
            {
                if ((resAllocInfo.Reservation >= minRangeMin) && 
                    (resAllocInfo.Reservation <= resAllocControl.ReservationTrackBarRangeMax))
                {
                    // If Reservation is in range
                    //
                    resAllocControl.ReservationTrackBarValue = 
                        ((int)resAllocInfo.Reservation.Value);
                }
                else if ((resAllocInfo.Reservation >= 
                          resAllocControl.ReservationTrackBarRangeMax))
                {
                    // If the Reservation is greater than Reservation range,
                    // use the range maximum.
                    //
                    resAllocControl.ReservationTrackBarValue = 
                        resAllocControl.ReservationTrackBarRangeMax;

                }
                else
                {
                    // Else set the the reservation to its min. value.
                    //
                    resAllocControl.ReservationTrackBarValue = 
                        minRangeMin;
                }
            }
            else
            {
                // Else set the the reservation to its min. value.
                //
                resAllocControl.ReservationTrackBarValue = 
                    minRangeMin;
            }

            // The slider's lower bound is raised only for a positive minimum, and 0 leaves the
            // control's existing minimum. The value set above is already at least minRangeMin.
            if (minRangeMin > 0)
            {
                resAllocControl.ReservationTrackBarRangeMin = minRangeMin;
            }

            // Existing shares use the given multiplier and level, and the custom value box stays
            // enabled only for the custom level. Without shares, normal-level shares from
            // GetShareValue are applied.
            if (resAllocInfo.Shares != null)
            {
                resAllocControl.Multiplier = multiplier;
                resAllocControl.SetShares(resAllocInfo.Shares.Level_,
                    resAllocInfo.Shares.Shares);
                // dont enable max shares edit box on init.
                if (resAllocInfo.Shares.Level_ != Vmomi.SharesInfo.Level.custom)
                {
                    resAllocControl.EnableSharesValue(false);
                }
            }
            else
            {
                SetDefaultShares(resAllocControl, type, multiplier);
            }

            // minExpandable decides whether the control may offer 'allow to grow' at all. When it
            // may, a null ExpandableReservation leaves the control's current setting.
            if(minExpandable)
            {
                if(resAllocInfo.ExpandableReservation != null)
                {
                    resAllocControl.AllowMinimumToGrow =
                        resAllocInfo.ExpandableReservation.Value;
                }
            }
            else
            {
                resAllocControl.EnableAllowGrow(false);
            }
        }

        /// <summary>
        /// Resets every field of the ResPoolEditInfo: empty name, both reservations expandable, no
        /// allocations or runtime, zero ranges, name editable and the default CPU and memory share
        /// multipliers. An out struct must be fully assigned before returning, so any new field
        /// needs a line here.
        /// </summary>
        public static void InitResPoolEditInfo(out ResPoolEditInfo rpei)
        {
            rpei.mName                            = "";
            rpei.mCpuReservationExpandable        = true;
            rpei.mMemoryReservationExpandable     = true;
            rpei.mMemoryReservationLockedToMax    = false;
            rpei.mCpuResAlloc                     = null;
            rpei.mMemoryResAlloc                  = null;
            rpei.mRuntimeInfo                     = null;
            rpei.mReservationCpuRangeMin          = 0;
            rpei.mReservationCpuRangeMax          = 0;
            rpei.mLimitCpuRangeMin                = 0;
            rpei.mLimitCpuRangeMax                = 0;
            rpei.mReservationMemoryRangeMin       = 0;
            rpei.mReservationMemoryRangeMax       = 0;
            rpei.mLimitMemoryRangeMin             = 0;
            rpei.mLimitMemoryRangeMax             = 0;
            rpei.mCanEditName                     = true;
            rpei.mShareCpuMultiplier              = CPU_SHARE_MULTIPLIER;
            rpei.mShareMemoryMultiplier           = MEMORY_SHARE_MULTIPLIER;
        }

        #region RPEditInfo to Control values during POD creation
        // These methods extract available information to set the control's limits.


        /// <summary>
        /// Computes the CPU and memory reservation and limit ranges for a virtual machine,
        /// depending on whether it is powered on.
        /// </summary>
        /// <param name="rpParent">Parent resource pool.</param>
        /// <param name="summaryParent">Summary of the parent resource pool, or null.</param>
        /// <param name="poweredOn">Whether the virtual machine is powered on.</param>
        /// <param name="rpei">Edit info to fill.</param>
        public static void SetResourceLimitsForVM(
            Vmomi.ResourcePool          rpParent,
            Vmomi.ResourcePool.Summary  summaryParent,
            bool                        poweredOn,
            ref ResPoolEditInfo         rpei)
        {
            // Either a parent pool or its summary must be given. The summary is fetched, under an
            // hourglass cursor, only when it is missing.
            VpxClient.VpxDebug.Assert(rpParent != null || summaryParent != null);
            
            if(summaryParent == null)
            {
                using(new HourglassCursor())
                   summaryParent = rpParent.GetSummary();
            }

            // A powered-on VM can reserve up to its current reservation plus the parent's
            // unreserved amount. A stopped VM can reserve up to the parent's maximum usage. CPU
            // values pass through unchanged, while memory is converted from bytes to whole
            // megabytes.
            if (poweredOn)
            {
                SetLimitForRunningVm(
                    rpei.mRuntimeInfo == null ? null : rpei.mRuntimeInfo.Cpu,
                    rpei.mCpuResAlloc,
                    summaryParent.Runtime.Cpu,
                    new Converter(Identity), //Identity conversion.
                    out rpei.mReservationCpuRangeMin,
                    out rpei.mReservationCpuRangeMax,
                    out rpei.mLimitCpuRangeMin,
                    out rpei.mLimitCpuRangeMax
                );

                SetLimitForRunningVm(
                    rpei.mRuntimeInfo == null ? null : rpei.mRuntimeInfo.Memory,
                    rpei.mMemoryResAlloc,
                    summaryParent.Runtime.Memory,
                    new Converter(RoundingBToMB), //Bytes to MB conversion.
                    out rpei.mReservationMemoryRangeMin,
                    out rpei.mReservationMemoryRangeMax,
                    out rpei.mLimitMemoryRangeMin,
                    out rpei.mLimitMemoryRangeMax
                );
            }
            else
            {
                SetLimitForStoppedVm(
                    rpei.mRuntimeInfo == null ? null : rpei.mRuntimeInfo.Cpu,
                    rpei.mCpuResAlloc,
                    summaryParent.Runtime.Cpu,
                    new Converter(Identity), //Identity conversion.
                    out rpei.mReservationCpuRangeMin,
                    out rpei.mReservationCpuRangeMax,
                    out rpei.mLimitCpuRangeMin,
                    out rpei.mLimitCpuRangeMax
                );

                SetLimitForStoppedVm(
                    rpei.mRuntimeInfo == null ? null : rpei.mRuntimeInfo.Memory,
                    rpei.mMemoryResAlloc,
                    summaryParent.Runtime.Memory,
                    new Converter(RoundingBToMB), //Bytes to MB conversion.
                    out rpei.mReservationMemoryRangeMin,
                    out rpei.mReservationMemoryRangeMax,
                    out rpei.mLimitMemoryRangeMin,
                    out rpei.mLimitMemoryRangeMax
                );
            }
        }


        /// <summary>
        /// Computes the CPU and memory reservation and limit ranges for a vApp. A vApp that
        /// is not running inside a cluster is treated as a powered-off vApp in a cluster.
        /// </summary>
        public static void SetResourceLimitsForVApp(
            Vmomi.VirtualApp            vApp,
            Vmomi.ResourcePool          rpParent,
            Vmomi.ResourcePool.Summary  summaryParent,
            ref ResPoolEditInfo         rpei)
        {
            VpxClient.VpxDebug.Assert(rpParent != null || summaryParent != null);

            if (summaryParent == null)
            {
                using (new HourglassCursor())
                    summaryParent = rpParent.GetSummary();
            }

            // The virtual app's runtime is fetched only if the caller did not supply one.
            if (vApp != null && rpei.mRuntimeInfo == null)
            {
                // The code waits for longer time to complete, so
                // show user a waiting cursor.
                using (new HourglassCursor())
                {
                    Vmomi.ResourcePool.Summary vAppRp = vApp.GetSummary();
                    rpei.mRuntimeInfo = vAppRp.Runtime;
                }
            }


            // The parent pool's compute resource decides the cluster test below.
            Vmomi.ComputeResource compRes = rpParent.Service.Inventory.ComputeResourceFor[rpParent];
            bool isPoweredOffvAppInCluster;

            // With no virtual app yet, as when creating one, a cluster parent counts as powered
            // off. An existing virtual app counts only when it is not running and its compute
            // resource is a cluster.
            if (vApp == null)
            {
                isPoweredOffvAppInCluster = (compRes is Vmomi.ClusterComputeResource);
            }
            else
            {
                VS.VirtualAppNode vAppNode = vApp.Service.Inventory.GetNode<VS.VirtualAppNode>(vApp);
                VpxClient.VpxDebug.Assert(vAppNode != null);

                isPoweredOffvAppInCluster = !vAppNode.IsVAppRunning && (compRes is Vmomi.ClusterComputeResource);
            }

            SetLimitForPool(
                rpei.mRuntimeInfo == null ? null : rpei.mRuntimeInfo.Cpu,
                rpei.mCpuResAlloc,
                summaryParent.Runtime.Cpu,
                new Converter(Identity), //Identity conversion.
                isPoweredOffvAppInCluster,
                out rpei.mReservationCpuRangeMin,
                out rpei.mReservationCpuRangeMax,
                out rpei.mLimitCpuRangeMin,
                out rpei.mLimitCpuRangeMax
            );

            SetLimitForPool(
                rpei.mRuntimeInfo == null ? null : rpei.mRuntimeInfo.Memory,
                rpei.mMemoryResAlloc,
                summaryParent.Runtime.Memory,
                new Converter(RoundingBToMB), //Bytes to MB conversion.
                isPoweredOffvAppInCluster,
                out rpei.mReservationMemoryRangeMin,
                out rpei.mReservationMemoryRangeMax,
                out rpei.mLimitMemoryRangeMin,
                out rpei.mLimitMemoryRangeMax
            );
        }
        /// <summary>
        /// Computes the CPU and memory reservation and limit ranges for a resource pool.
        /// </summary>
        public static void SetResourceLimitsForRP(
            Vmomi.ResourcePool          rp,
            Vmomi.ResourcePool          rpParent,
            Vmomi.ResourcePool.Summary  summaryParent,
            ref ResPoolEditInfo         rpei)
        {
            VpxClient.VpxDebug.Assert(rpParent != null || summaryParent != null);

            if(summaryParent == null)
            {
                // Show some cursor feedback to the user to indicate 
                // that we are busy fetching the summary
                using (new HourglassCursor())
                {
                    summaryParent = rpParent.GetSummary();
                }
            }

            // Runtime is fetched only when missing, and InitResPoolEditInfo already supplies it.
            if (rp != null && rpei.mRuntimeInfo == null)
            {
                // The code waits for longer time to complete, so
                // show user a waiting cursor.
                using (new HourglassCursor() )
                {
                    Vmomi.ResourcePool.Summary rpSummary = rp.GetSummary();
                    rpei.mRuntimeInfo = rpSummary.Runtime;
                }
            }

            // The common logic for RP and VApp is shared here. A resource pool
            // always uses isPoweredOffvAppInCluster = false
            bool isPoweredOffvAppInCluster = false;

            SetLimitForPool(
                rpei.mRuntimeInfo == null ? null : rpei.mRuntimeInfo.Cpu,
                rpei.mCpuResAlloc,
                summaryParent.Runtime.Cpu,
                new Converter(Identity), //Identity conversion.
                isPoweredOffvAppInCluster,
                out rpei.mReservationCpuRangeMin,
                out rpei.mReservationCpuRangeMax,
                out rpei.mLimitCpuRangeMin,
                out rpei.mLimitCpuRangeMax
            );

            SetLimitForPool(
                rpei.mRuntimeInfo == null ? null : rpei.mRuntimeInfo.Memory,
                rpei.mMemoryResAlloc,
                summaryParent.Runtime.Memory,
                new Converter(RoundingBToMB), //Bytes to MB conversion.
                isPoweredOffvAppInCluster,
                out rpei.mReservationMemoryRangeMin,
                out rpei.mReservationMemoryRangeMax,
                out rpei.mLimitMemoryRangeMin,
                out rpei.mLimitMemoryRangeMax
            );
        }
        #endregion

        /// <summary>
        /// Given the resource usages, parent usages and a conversion function, returns
        /// the reservation and limit ranges of a resource pool or vApp.
        /// </summary>
        private static void SetLimitForPool(
            Vmomi.ResourcePool.ResourceUsage entityUsage,
            Vmomi.ResourceAllocationInfo     entityReservation,
            Vmomi.ResourcePool.ResourceUsage parentUsage,            
            Converter                        usageConverter,
            bool                             isPoweredOffvAppInCluster,
            out long reservationMin,
            out long reservationMax,
            out long limitMin,
            out long limitMax)
        {
            // Computes slider ranges for a pool or virtual app. Example with CPU units: 500 used,
            // own reservation 300, parent MaxUsage 2000, UnreservedForPool 1000, and not a
            // powered-off virtual app in a cluster. This gives a reservation range of 500..1500
            // (usage up to usage plus free) and a limit range of 500..2000, widened to fit an
            // existing Limit such as 3000.
            long reservationUsedMax = 0;
            long reservationUsedMin = 0;
            if (entityUsage != null)
            {
                // Usage is rounded up for lower bounds and down for upper bounds, so after
                // byte-to-MB conversion 1.5 MB in use gives 2 and 1.
                reservationUsedMax = usageConverter(entityUsage.ReservationUsed, true);
                reservationUsedMin = usageConverter(entityUsage.ReservationUsed, false);
            }

            long entityReservationMax = 0;

            if (entityReservation != null)
            {
                entityReservationMax = entityReservation.Reservation ?? 0;
            }

            // The limit can never go below what is in use or already reserved.
            long limitMinForPool = Math.Max(reservationUsedMax, entityReservationMax);

            // This is the current own reservation, or the rounded-down usage if that is larger.
            long reservationMaxTmp = Math.Max(reservationUsedMin, entityReservationMax);   // reservationMax might be less than res.Used                     
            // Despite its name this is the parent's maximum usage, used below as the upper bound
            // for limits.
            long reservationMinTmp = usageConverter(parentUsage.MaxUsage, false);

            // Make sure that the available resources are > 0 before checking equality
            // since with CPU MHZ expandable reservations can be negative.
            long availableRes = Math.Max(0, usageConverter(parentUsage.UnreservedForPool, false));

            // A powered-off virtual app in a cluster is not bound by the parent's unreserved
            // amount. It may reserve up to the parent's maximum usage or its current reservation,
            // whichever is larger.
            if (isPoweredOffvAppInCluster)
            {
                reservationMin = reservationUsedMax;
                reservationMax = Math.Max(reservationMinTmp, reservationMaxTmp);
            }
            else if (availableRes == 0 && (reservationUsedMax == reservationMaxTmp + 1))
            {
                // With nothing free and rounded usage exactly one above the reservation (1.5 MB
                // used with 1 MB reserved gives 2 and 1), the normal branch would give the range
                // 2..1. Both ends are pinned to the reservation instead.
                reservationMin = entityReservationMax;
                reservationMax = entityReservationMax;

            }
            else
            {
                // In the normal case the reservation can grow by what the parent still has free
                // for pools.
                reservationMin = reservationUsedMax;
                reservationMax = reservationMaxTmp + availableRes;
            }

            limitMin = limitMinForPool;
            limitMax = Math.Max(reservationMinTmp, reservationMaxTmp);

            // Fuzz the ranges to fit the entityReservation
            if (entityReservation != null)
            {
                // An existing limit above the computed maximum widens the range so the current
                // value fits.
                if (entityReservation.Limit != null)
                {
                    limitMax = Math.Max(limitMax, entityReservation.Limit.Value);
                }
            }
        }

        private static void SetLimitForRunningVm(
            Vmomi.ResourcePool.ResourceUsage entityUsage,
            Vmomi.ResourceAllocationInfo     entityReservation,
            Vmomi.ResourcePool.ResourceUsage parentUsage,          
            Converter                        usageConverter,
            out long reservationMin,
            out long reservationMax,
            out long limitMin,
            out long limitMax)
        {
            // For a running VM the reservation can drop to 0 and grow by the parent's
            // UnreservedForVm, and a non-positive UnreservedForVm adds nothing. Own reservation
            // 300, UnreservedForVm 700, MaxUsage 2000 and 500 used give a reservation range of
            // 0..1000 and a limit range of 0..2000.
            long reservationUsedMax = 0;
            if (entityUsage != null)
            {
                reservationUsedMax = usageConverter(entityUsage.ReservationUsed, false);
            }

            long entityReservationMax = 0;

            if (entityReservation != null)
            {
                entityReservationMax = entityReservation.Reservation ?? 0;
            }

            // On running VMs:
            // The min reservation is zero.
            // The max reservation is current + whatever's avaliable in the pool (or parent pool). 
            //
            long reservationMaxTmp  = usageConverter(parentUsage.MaxUsage, false);

            long availableRes = 0;
            if (parentUsage.UnreservedForVm > 0)
            {
                availableRes = usageConverter(parentUsage.UnreservedForVm, false);
            }

            reservationMin = 0;
            reservationMax = entityReservationMax + availableRes;

            long limitMinForPool = 0;

            limitMin = limitMinForPool;
            // The limit may reach the parent's maximum usage, or the usage in use if that is
            // larger.
            limitMax = Math.Max(reservationMaxTmp, reservationUsedMax);

            // Fuzz the ranges to fit the entityReservation
            if (entityReservation != null)
            {
                if (entityReservation.Limit != null)
                {
                    limitMax = Math.Max(limitMax, entityReservation.Limit.Value);
                }
            }
        }

        private static void SetLimitForStoppedVm(
            Vmomi.ResourcePool.ResourceUsage entityUsage,
            Vmomi.ResourceAllocationInfo     entityReservation,
            Vmomi.ResourcePool.ResourceUsage parentUsage,
            Converter                        usageConverter,
            out long reservationMin,
            out long reservationMax,
            out long limitMin,
            out long limitMax)
        {
            // For a stopped VM the reservation range runs from 0 to the larger of the parent's
            // MaxUsage and the VM's own reservation, so reservation 3000 with MaxUsage 2000 gives
            // 0..3000. The limit range works as for running VMs.
            long reservationUsedMax = 0;

            if (entityUsage != null)
            {
                reservationUsedMax = usageConverter(entityUsage.ReservationUsed, false);
            }

            long entityReservationMax=0;
            if (entityReservation != null)
            {
                entityReservationMax = entityReservation.Reservation ?? 0;
            }

            // On non-running VMs, the max value is the maximum of
            // the entityReservation and the parent's max usage.
            long reservationMaxTmp = usageConverter(parentUsage.MaxUsage, false);
            reservationMin = 0;
            reservationMax = Math.Max(reservationMaxTmp, entityReservationMax);

            long limitMinForPool = 0;

            limitMin = limitMinForPool;
            limitMax = Math.Max(reservationMaxTmp, reservationUsedMax);

            // Fuzz the ranges to fit the entityReservation
            if (entityReservation != null)
            {
                if (entityReservation.Limit != null)
                {
                    limitMax = Math.Max(limitMax, entityReservation.Limit.Value);
                }
            }
        }

        /// <summary>
        /// Units parameterized by conversion operation
        /// </summary>
        private delegate long Converter(long x, bool roundUp);

        /// <summary>
        /// CPU values need no conversion, and roundUp is ignored.
        /// </summary>
        private static long Identity(long x, bool roundUp)
        {
            return x;
        }
        private static long RoundingBToMB(long x, bool roundUp)
        {
            // Divides in decimal, so there is no floating-point error. 1572864 bytes gives 2 when
            // rounding up and 1 otherwise; truncation goes toward zero.
            decimal val = (decimal)x / (decimal)1048576; //B -> MB

            return roundUp ? (long)Math.Ceiling(val) : (long)val;
        } 

        // Select proper custom shares limits for memory
        // custom shares
        public static void SetCustomSharesLimits(
            bool isMemory, ResAlloc resAllocControl, Vmomi.ResourceAllocationInfo ra,
            bool isResPool)
        {
            // Set minimum value for shares
            resAllocControl.SharesValueRangeMin = 0; // no shares (not > 0)

            // Unless custom RP shares is originally 0
            if (!isMemory && ra != null &&
                    ra.Shares != null && 
                ra.Shares.Shares != 0)
            {
                // For CPU with an existing non-zero shares value, custom shares must be at least
                // 1. Memory, and CPU whose shares are currently 0, may go down to 0.
                resAllocControl.SharesValueRangeMin = 1;
            }

            // Memory on a resource pool gets the larger maximum of 4000000. VM memory and all CPU
            // shares use MaxCustomSharesLimit.
            if (isMemory)
            {
                // Set maximum value for shares
                if (isResPool)
                {
                    // custom shares for Memory (RP)
                    resAllocControl.SharesValueRangeMax = 4000000;
                }
                else
                {
                    resAllocControl.SharesValueRangeMax = Helper.MaxCustomSharesLimit;
                }
            }
            else // CPU
            {
                resAllocControl.SharesValueRangeMax = Helper.MaxCustomSharesLimit;
            }
        }

        /// <summary>
        /// Computes the share count for a named level. CPU and disk start at 1000 times the
        /// multiplier and memory at 10 times it. Low halves and high doubles the base, and the
        /// result is capped at MaxCustomSharesLimit. CPU with multiplier 4 gives 2000, 4000 and
        /// 8000. Memory with multiplier 1024 (a VM's MemoryMB) gives 5120, 10240 and 20480. Normal
        /// keeps the base.
        /// </summary>
        public static int GetShareValue(Helper.ShareType type, Vmomi.SharesInfo.Level level, int multiplier)
        {
            int shareValue = 1000;

            switch (type)
            {
                case Helper.ShareType.CPU:
                    shareValue *= multiplier;
                    break;
                case Helper.ShareType.MEMORY:
                    // For memory the base is replaced rather than multiplied, so the 1000 above
                    // does not apply.
                    shareValue = 10 * multiplier;
                    break;
                case Helper.ShareType.DISK:
                    shareValue *= multiplier;
                    break;
            }

            switch (level)
            {
                case Vmomi.SharesInfo.Level.low:
                    // This is integer division, so odd values round down: memory with multiplier 1
                    // gives 5 for low.
                    shareValue /= 2;
                    break;
                case Vmomi.SharesInfo.Level.high:
                    shareValue *= 2;
                    break;
                case Vmomi.SharesInfo.Level.custom:
                    // Custom has no fixed value. After the assert, the unchanged base is returned.
                    VpxClient.VpxDebug.Assert(false, "SharesInfo.Level.Custom is not implemented.");
                    break;
            }

            // Cap the value at the custom shares maximum.
            if (shareValue > Helper.MaxCustomSharesLimit) shareValue = Helper.MaxCustomSharesLimit;

            return shareValue;
        }


        /// <summary>
        /// Extract the IO allocation options
        /// </summary>
        /// <returns>IoAllocationOption </returns>
        public static Vmomi.StorageResourceManager.IOAllocationOption ExtractIoAllocationOptions(Vmomi.EnvironmentBrowser envBrowser)
        {
            // Queries the environment browser's default config option (both arguments null) and
            // returns the IOAllocationOption of the first VirtualDiskOption. The result is null
            // when there is no browser, no config option or no disk option.
            VpxClient.VpxDebug.Assert(envBrowser != null);

            // Get IO allocation options
            Vmomi.StorageResourceManager.IOAllocationOption ioAllocationOptions = null;

            if (envBrowser != null)
            {
                Vmomi.Vm.ConfigOption configOption =
                    envBrowser.QueryConfigOption(null, null);

               
                if (configOption != null)
                {

                    foreach (Vmomi.Vm.Device.VirtualDeviceOption deviceOption in configOption.HardwareOptions.VirtualDeviceOption)
                    {
                        if (deviceOption is Vmomi.Vm.Device.VirtualDiskOption)
                        {
                            ioAllocationOptions = (deviceOption as Vmomi.Vm.Device.VirtualDiskOption).IoAllocationOption;
                            break;
                        }
                    }
                }
            }
            return ioAllocationOptions;
        }

        /// <summary>
        /// Returns false if the VM's host is not ESX 4.1 or later, true otherwise.
        /// </summary>
        /// <param name="vm"></param>
        public static bool IsVmEsxVersion41Compatible(Vmomi.VirtualMachine vm)
        {
            if (vm != null)
            {

                // Returns false only when the VM's node and its host's node are both found and
                // IsEsxVersion41 rejects the host's version. A missing VM or node gives true.
                VmomiSupport.VirtualMachineNode thisVM   = 
                    vm.Service.Inventory.GetNode(vm) as VmomiSupport.VirtualMachineNode;
                VmomiSupport.HostSystemNode thisVMHost = null;

                if (thisVM != null)
                {
                    thisVMHost =
                        vm.Service.Inventory.GetNode(thisVM.Host) as VmomiSupport.HostSystemNode;

                    if (thisVMHost != null)
                    {
                        bool vmNotCompatible = VpxClient.Licensing.Util.IsEsxVersion41(thisVMHost.AboutInfo.Version);
                        if (!vmNotCompatible)
                        {
                            return false;
                        }
                    }
                }

            }
            return true;
        }


        /// <summary>
        /// Same pattern with IsEsxVersion50, finding the host through HostFor. A VM whose host node
        /// cannot be found gives true.
        /// </summary>
        public static bool IsVmEsxVersion50Compatible(Vmomi.VirtualMachine vm)
        {
            if (vm != null)
            {
                VmomiSupport.HostSystemNode thisVMHost = vm.Service.Inventory.GetNode(vm.Service.Inventory.HostFor[vm]) as VmomiSupport.HostSystemNode ;

                if (thisVMHost != null)
                {
                    bool vmNotCompatible = IsEsxVersion50(thisVMHost.AboutInfo.Version);
                    if (!vmNotCompatible)
                    {
                        return false;
                    }
                }

            }
            return true;
        }

        public static bool IsEsxVersion50(string version)
        {
            // Needs a non-null version that IsEsxVersion41 accepts. Then either the literal
            // 'e.x.p' or a first character above '4' passes: '5.0.0' passes and '4.1.0' fails.
            if (version == null || !(VpxClient.Licensing.Util.IsEsxVersion41(version)))
                return false;

            string[] split = version.Split('.');
            return version == "e.x.p" ||  (split.Length > 0 && split[0] != "" && split[0][0] > '4') ;
        }

        /// <summary>
        /// Checks if a text value for a disk control is valid
        /// </summary>
        /// <returns></returns>
        public static bool ValidateDiskSettingsValue(object tag, string text, Vmomi.StorageResourceManager.IOAllocationOption options)
        {
            // Checks an IOPS limit or disk shares text against the server's IOAllocationOption
            // ranges, or against the constants when there are none. An invalid value shows an
            // error naming the field and its range, and gives false.
            bool isValid = true;

            long minValue = 0;
            long maxValue = 0;

            // Empty text is invalid, but the checks go on so the error message still gets the
            // field name and range.
            if (text == "")
            {
                isValid = false;
            }

            // Parsed as int, so values beyond the int range fail like non-numbers and become
            // DISK_INVALID_VALUE.
            long parsedLongValue = Helper.ConvertToInt32(text, DISK_INVALID_VALUE);
            bool hasOptions = (options != null);

            string validatePropName = string.Empty;

            // The 'Unlimited' text is matched ignoring case. A tag naming neither field keeps the
            // range 0..0 and an empty field name, so only '0' passes.
            if ((string)tag == LIMIT_NAME)
            {
                //
                // Special case: "Unlimited" is always accepted.
                //
                if (string.Compare (text, VpxClient.Common.Localization.Resource.GetString("VpxClient.ResourcesUnlimited"),
                                    true) == 0)
                {
                    return true;
                }

                validatePropName = VpxClient.Common.Localization.Resource.GetString("Storage.DiskConfiguration.LimitIops");
                // the textbox won't allow entering '-' character.
                if (parsedLongValue == Helper.DISK_INVALID_VALUE)
                {
                    isValid = false;
                }
                if (hasOptions)
                {
                    minValue = options.LimitOption.Min;
                    maxValue = options.LimitOption.Max;
                }
                else
                {
                    minValue = Helper.MIN_DISK_LIMIT_VALUE;
                    maxValue = Helper.MAX_DISK_LIMIT_VALUE;
                }
            }
            else if ((string)tag == SHARES_VALUE_NAME)
            {
                validatePropName = VpxClient.Common.Localization.Resource.GetString("Storage.DiskConfiguration.Shares");
                // the textbox won't allow entering '-' character.
                if (parsedLongValue == Helper.DISK_INVALID_VALUE)
                {
                    isValid = false;
                }
                if (isValid)
                {
                    // int.TryParse with NumberStyles.Integer accepts surrounding whitespace, so '
                    // 100' parses; shares reject it here explicitly. text cannot be empty at this
                    // point, because it parsed.
                    if (Char.IsWhiteSpace(text[0]) || Char.IsWhiteSpace(text[text.Length - 1]))
                    {
                        isValid = false;
                    }
                }
                if (hasOptions)
                {
                    minValue = options.SharesOption.SharesOption_.Min;
                    maxValue = options.SharesOption.SharesOption_.Max;
                }
                else
                {
                    minValue = Helper.MinCustomDiskSharesLimit;
                    maxValue = Helper.MaxCustomDiskSharesLimit;
                }
            }

            // DISK_INVALID_VALUE is int.MinValue and lies below any minimum, so a failed parse
            // also fails this check.
            if (parsedLongValue < minValue
                || parsedLongValue > maxValue)
            {
                isValid = false;
            }

            if (!isValid)
            {
                VpxClientCommon.Util.Dialogs.ShowError(string.Format(
                  VpxClient.Common.Localization.Resource.GetString(
                      "Storage.DiskConfiguration.InvalidValue"), validatePropName, minValue, maxValue));
            }
            return isValid;
        }
       
        
        /// <summary>
        /// Utility function used to check if memory reservation lock is supported on the given virtual machine or not.
        /// </summary>
        /// <param name="vmCapability">VM Capability instance</param>
        /// <returns>true if memory reservation lock is supported on the given virtual machine.</returns>
        public static bool IsMemoryReservationLockSupported(Vmomi.Vm.Capability vmCapability)
        {
            // A null capability counts as not supported.
            return vmCapability != null && vmCapability.MemoryReservationLockSupported;
        }

        /// <summary>
        /// Initializes the resource allocation control for a virtual machine
        /// </summary>
        /// <param name="resAlloc"></param>
        /// <param name="isMemory"></param>
        /// <param name="resAllocInfo"></param>
        /// <param name="units"></param>
        /// <param name="powerState"></param>
        /// <param name="resUsage"></param>
        /// <param name="vmCfgSpec"></param>
        /// <param name="vm"></param>
        /// <param name="target"></param>
        public static void InitResAllocControl(ResAlloc resAlloc, bool isMemory, Vmomi.ResourceAllocationInfo resAllocInfo, string units, Vmomi.VirtualMachine.PowerState powerState, Vmomi.ResourcePool.ResourceUsage resUsage, Vmomi.Vm.ConfigSpec vmCfgSpec, Vmomi.VirtualMachine vm, Vmomi.Vm.ConfigTarget target, Vmomi.Vm.Capability vmCapability)
        {
            // Sets up a VM's CPU or memory ResAlloc control: limit and reservation ranges, current
            // values clamped into them, shares, and the reserve-all checkbox. resInfoReservation
            // stays 0 unless the VM is powered on. Only the powered-on branch adds it to the
            // unreserved amount.
            long resInfoReservation = 0;
            if (resAllocInfo.Reservation != null && powerState == Vmomi.VirtualMachine.PowerState.poweredOn)
            {
                resInfoReservation = resAllocInfo.Reservation.Value;
            }
            // -1 marks a missing limit, and later sets Unlimited.
            long resInfoLimit = -1;
            if (resAllocInfo.Limit != null)
            {
                resInfoLimit = resAllocInfo.Limit.Value;
            }
            VpxClient.VpxDebug.Assert(resAllocInfo.ExpandableReservation != true,
                                      "ExpandableReservation should never be true for a VM");

            resAlloc.ShowAllowMinimumToGrow = false;


            long reservationRangeMax = 0;

            // The starting limit maximum is the pool's MaxUsage, converted to whole MB (rounded
            // down) for memory.
            long limitRangeMax = isMemory ? RoundingBToMB(resUsage.MaxUsage, false) : resUsage.MaxUsage;

            // CPU MHz constraint default to system's maximum CPU MHz.
            // Note: memory doesn't have constraints.
            long cpuMhzLimit = limitRangeMax;

            // With no VM the control is treated as under a cluster, so the standalone capping
            // below is skipped.
            bool isUnderParentCluster = true;
            if (vm != null)
            {
                VS.VirtualMachineNode vmNode = vm.Service.Inventory.GetNode(vm) as VS.VirtualMachineNode;
                Vmomi.Host.Summary hostSystemSummary = null;
                if (vmNode != null)
                {
                    VS.HostSystemNode hostSystemNode = vm.Service.Inventory.GetNode(vmNode.Host) as VS.HostSystemNode;
                    if (hostSystemNode != null)
                    {
                        hostSystemSummary = hostSystemNode.Summary ?? vmNode.Host.GetSummary();
                        // The CPU cap is the VM's CPU count times the host's CpuMhz: 2 CPUs on a
                        // 2000 MHz host gives 4000. A null NumCPUs counts as 0. The host summary
                        // comes from the inventory node when cached, otherwise from GetSummary.
                        cpuMhzLimit = vmCfgSpec.NumCPUs.GetValueOrDefault() * hostSystemSummary.Hardware.CpuMhz;
                    }
                }
                isUnderParentCluster = Helper.GetClusterFor(vm) != null ? true : false;
            }

            // A stopped VM may reserve up to the pool's maximum, or up to its existing reservation
            // if that is larger. A running VM may reserve up to UnreservedForVm plus its current
            // reservation, and an UnreservedForVm of -1 leaves only the current reservation.
            if (powerState != Vmomi.VirtualMachine.PowerState.poweredOn)
            {
                if (resAllocInfo.Reservation != null)
                {
                    reservationRangeMax = Math.Max(limitRangeMax, resAllocInfo.Reservation.Value);
                }
                else
                {
                    reservationRangeMax = limitRangeMax;
                }
            }
            else
            {
                if (resUsage.UnreservedForVm != -1)
                {
                    reservationRangeMax = isMemory ? RoundingBToMB(resUsage.UnreservedForVm, false) : resUsage.UnreservedForVm;
                }
                reservationRangeMax += resInfoReservation;
            }

            // Only CPU on a standalone host is capped by cpuMhzLimit. A stopped VM gets the
            // smaller of that cap and the raw UnreservedForVm, and a running VM the smaller of the
            // cap and the computed maximum. Running with 6000 computed and a cap of 4000 gives
            // 4000.
            if (!isMemory && reservationRangeMax > cpuMhzLimit)
            {
                if (isUnderParentCluster == false) // standalone
                {
                    // No more cpu can be reseved
                    if (powerState != Vmomi.VirtualMachine.PowerState.poweredOn)
                    {
                        reservationRangeMax = Math.Min(cpuMhzLimit, resUsage.UnreservedForVm);
                    }                                     
                    else
                    {
                        reservationRangeMax = Math.Min(cpuMhzLimit, reservationRangeMax);
                    }
                }
            }
            if (isMemory)
            {
                // A memory reservation can never exceed the VM's configured memory in MB, so
                // MemoryMB must have a value here.
                if (reservationRangeMax > vmCfgSpec.MemoryMB.Value)
                {
                    reservationRangeMax = vmCfgSpec.MemoryMB.Value;
                }
            }

            // Acquire the final limit range Max.
            //
            if (resAllocInfo.Limit != null && resAllocInfo.Limit != (-1))
            {
                // A set limit widens the limit range to fit it. Without one, the range must at
                // least cover the reservation maximum.
                limitRangeMax = Math.Max(limitRangeMax, resAllocInfo.Limit.Value);
            }
            else
            {
                limitRangeMax = Math.Max(limitRangeMax, reservationRangeMax);
            }

            if (!isMemory && !isUnderParentCluster) // standalone
            {
                // For standalone CPU the limit range is exactly cpuMhzLimit, replacing the
                // widening above.
                limitRangeMax = cpuMhzLimit;
            }
            
            resAlloc.ShareType = isMemory ? Helper.ShareType.MEMORY : Helper.ShareType.CPU;
            if (units != null)
            {
                resAlloc.Units = units;
            }

            // Existing slider values are clamped to 0 before the ranges change. The bounds are
            // cast to int for the controls.
            if (resAlloc.LimitTrackBarValue < 0) resAlloc.LimitTrackBarValue = 0;
            resAlloc.LimitTrackBarRangeMin = 0;
            resAlloc.LimitSpinRangeMin     = 0;
            resAlloc.LimitTrackBarRangeMax = (int)limitRangeMax;
            resAlloc.LimitSpinRangeMax     = (int)limitRangeMax;
            // A negative limit (unset or -1) shows Unlimited with the slider at the maximum. A
            // limit above the range is logged and capped to the range.
            if (resInfoLimit < 0)
            {
                resAlloc.Unlimited = true;
                resAlloc.LimitTrackBarValue = (int)limitRangeMax;
            }
            else
            {
                // set limit range Max.
                if (resInfoLimit > limitRangeMax)
                {
                    QuabeVia.Utils.Log.Trace("RPCPU: capping bogus max " +
                        resInfoLimit.ToString() + " to " + limitRangeMax.ToString());
                     resInfoLimit = limitRangeMax;
                }
                resAlloc.Unlimited = false;
                resAlloc.LimitTrackBarValue = (int) resInfoLimit;
            }

            // checking reservation
            if (resAlloc.ReservationTrackBarValue < 0) resAlloc.ReservationTrackBarValue = 0;
            // The current slider value is pulled under the new reservation maximum before the
            // ranges are set.
            if (resAlloc.ReservationTrackBarValue > reservationRangeMax) resAlloc.ReservationTrackBarValue = (int)reservationRangeMax;
            resAlloc.ReservationTrackBarRangeMin = 0;
            resAlloc.ReservationSpinRangeMin = 0;

            // Acquire the final reservation range Max.
            //
            resAlloc.ReservationTrackBarRangeMax = (int) limitRangeMax;
            // The reservation track bar spans the limit range. The spin box maximum and the
            // reservation triangle position use the reservation maximum.
            resAlloc.ReservationSpinRangeMax     = (int) reservationRangeMax;
            resAlloc.SetReservationTrianglePosition((int)reservationRangeMax);

            if (resInfoReservation > reservationRangeMax)
            {
                QuabeVia.Utils.Log.Trace("RPCPU: capping bogus min " +
                    resInfoReservation + " to " + reservationRangeMax, QuabeVia.Utils.Log.TraceType.critical);
                    resInfoReservation = reservationRangeMax;
            }
            else if (resInfoReservation < 0)
            {
                QuabeVia.Utils.Log.Trace("RPCPU: capping bogus min " +
                    resInfoReservation + " to zero");
                    resInfoReservation = 0;
            }

            // A reservation below the maximum is shown as it is. A null reservation, or one at or
            // above the maximum, puts the slider at the maximum.
            if (resAllocInfo.Reservation != null
                && resAllocInfo.Reservation < reservationRangeMax)
            {
                resAlloc.ReservationTrackBarValue = 
                    (int) resAllocInfo.Reservation.Value;
            }
            else
            {
                resAlloc.ReservationTrackBarValue = (int) reservationRangeMax;
            }

            // determine the multiplier for this resource
            // for the custom shares
            resAlloc.Multiplier = isMemory ? (int)vmCfgSpec.MemoryMB : (int)vmCfgSpec.NumCPUs;
            // The custom-shares multiplier is the VM's memory in MB or its CPU count. Shares
            // missing from the allocation default to the normal level from GetShareValue, so 2
            // CPUs give 2000 and 1024 MB gives 10240.
            if (resAllocInfo.Shares != null)
            {
                resAlloc.SetShares(resAllocInfo.Shares.Level_,
                    resAllocInfo.Shares.Shares);
                resAlloc.EnableSharesValue(resAllocInfo.Shares.
                                              Level_ == Vmomi.SharesInfo.Level.custom);
            }
            else
            {
                Helper.ShareType type = isMemory ? Helper.ShareType.MEMORY : Helper.ShareType.CPU;

                Vmomi.SharesInfo.Level level = Vmomi.SharesInfo.Level.normal;

                int multiplier = isMemory ? (int)vmCfgSpec.MemoryMB : (int)vmCfgSpec.NumCPUs;
                resAlloc.SetShares(level, GetShareValue(type, level, multiplier));

                resAlloc.EnableSharesValue(false);
            }

            // VM controls use the range for non-pool shares, so memory also tops out at
            // MaxCustomSharesLimit.
            SetCustomSharesLimits(isMemory, resAlloc, resAllocInfo, false);

            // The reserve-all box is driven only for memory, and only when the VM capability
            // supports the lock and the control shows the box. A null MemoryReservationLockedToMax
            // counts as false. Checking the box refreshes the dependent controls.
            if (isMemory && IsMemoryReservationLockSupported(vmCapability) && resAlloc.ReserveAllVisible)
            {
                //Calculate whether to check MemoryReservationLockedToMax checkbox or not
                bool memoryReservationLock = vmCfgSpec.MemoryReservationLockedToMax == true;

                resAlloc.ReserveAllChecked = memoryReservationLock;
                if (resAlloc.ReserveAllChecked)
                {
                    resAlloc.UpdateResourceAllocationControlsState();
                }
            }
        }

        // Set the ResAlloc's shares slider and value
        public static void SetDefaultShares(ResAlloc resAllocControl, 
                                            Helper.ShareType type, 
                                            int multiplier)
        {
            // Applies normal-level shares for the type and multiplier and disables the custom
            // value box. CPU with multiplier 4 gives 4000.
            resAllocControl.Multiplier = multiplier;
            resAllocControl.ShareType = type;
            Vmomi.SharesInfo.Level level = Vmomi.SharesInfo.Level.normal;
            resAllocControl.SetShares(level, GetShareValue(type, level, multiplier));
            resAllocControl.EnableSharesValue(false);
        }

        /// <summary>
        /// Consume and log exception at top level.
        /// </summary>
        public static void ConsumeException(Exception e)
        {
            // Only logs. The exception is not rethrown, so callers carry on as if it had been
            // handled.
            QuabeVia.Utils.Log.Trace("Consumed exception", e);
        }

        /// <summary>Gets the warning and caption strings of the Remove command
        /// (RemoveWarning, RemoveWarningMulti, RemoveCaption) for the given object.
        /// </summary>
        public static void GetWarningCaption(QuabeVia.ManagedObject mo,
            bool isMultiple, ref string warning, ref string caption)
        {
            // Builds localisation keys 'UICommand.<key>.RemoveCaption' and '.RemoveWarning' or
            // '.RemoveWarningMulti', where key is the object's type name. Folders of datastores or
            // networks use '<Type>.DatastoreNetwork', standby hosts use '<Type>.StandByMode', and
            // VM templates use 'Template'. A template gives 'UICommand.Template.RemoveCaption'.
            string key = mo.GetType().Name;
            if (mo is Vmomi.Folder)
            {
                Vmomi.Folder folder = mo as Vmomi.Folder;
                Type childType = folder.Service.Inventory.Topology.ChildTypeOf(folder);
                if (childType == typeof(Vmomi.Datastore) || childType == typeof(Vmomi.Network))
                {
                    key = string.Format("{0}.DatastoreNetwork", mo.GetType().Name);
                }
            }
            else if (mo is Vmomi.HostSystem)
            {
                if (mo is Vmomi.HostSystem)
                {
                    VS.HostSystemNode hostNode = (VS.HostSystemNode)mo.Service.Inventory.GetNode(mo);
                    if (hostNode.PowerState == Vmomi.HostSystem.PowerState.standBy)
                    {
                        key = string.Format("{0}.StandByMode", mo.GetType().Name);
                    }
                }
            }
            else if (mo is Vmomi.VirtualMachine)
            {
                VS.VirtualMachineNode vmNode = mo.Service.Inventory.GetNode(mo)
                     as VS.VirtualMachineNode;
                if (vmNode != null && vmNode.IsTemplate)
                {
                    key = "Template";
                }
            }
            const string formatStringKey = "UICommand.{0}.{1}";
            caption = VpxClient.Common.Localization.Resource.GetString(
                string.Format(formatStringKey, key, "RemoveCaption"));

            if (isMultiple)
            {
                warning = VpxClient.Common.Localization.Resource.GetString(
                        string.Format(formatStringKey, key, "RemoveWarningMulti"));
            }
            else
            {
                warning = VpxClient.Common.Localization.Resource.GetString(
                    string.Format(formatStringKey, key, "RemoveWarning"));
                // Only the single-object Datacenter warning has a placeholder, which is filled
                // with the datacenter's inventory name.
                if (mo.GetType().Name == "Datacenter")// the only entity which needs formatting
                {
                    warning = string.Format(warning, mo.Service.Inventory.GetName(mo));
                }
            }
        }

        #region Add / Remove / Destroy

        public static void AddPerfChart(QuabeVia.ManagedObject mo,
                                        FormPerfCharts perfChart)
        {
            try
            {
               // The table is created on first use. Each object's charts are kept in insertion
               // order in one ArrayList.
               if (mPerfChartsHash == null)
               {
                    mPerfChartsHash = new Hashtable();
               }
                // The Hashtable indexer returns null for a missing key, so null means no charts
                // are registered yet.
                if (mPerfChartsHash[mo] != (object)null)
                {
                    ArrayList list = (ArrayList)mPerfChartsHash[mo];
                    list.Add(perfChart);
                }
                else
                {
                    ArrayList list = new ArrayList();
                    list.Add(perfChart);
                    mPerfChartsHash[mo] = list;
                }
            }
            catch (Exception e)
            {
                VpxClientCommon.Util.Dialogs.ShowException(e);
            }
        }

        public static void RemovePerfCharts(QuabeVia.ManagedObject mo)
        {
            // Disposes every chart registered for mo and then forgets the object. Objects that are
            // not registered are ignored.
            if (mPerfChartsHash != null && mPerfChartsHash[mo] != (object)null)
            {
                ArrayList list = (ArrayList)mPerfChartsHash[mo];
                
                // iterate thru the perfcharts added previously. close all perfcharts and clear the arraylist
                for (int i = 0, j = list.Count; i < j; i++)
                {
                    // j holds the starting count, and each pass takes element 0, so the list is
                    // drained from front to back.
                    FormPerfCharts val = (FormPerfCharts)
                        list[0];
                    list.RemoveAt(0);
                    val.Dispose();
                }
                mPerfChartsHash.Remove(mo);
            }
        }

        /// <summary>
        /// Wraps a single entity in a list for the list overload.
        /// </summary>
        public static bool DestroyManagedEntity(Vmomi.ManagedEntity obj)
        {
            ArrayList list = new ArrayList(1);
            list.Add(obj);
            
            return DestroyManagedEntity(list);
        }

        public static bool DestroyManagedEntity(ArrayList list)
        {
            // The base class does the destroy, and DestroyManagedEntityCleanUp is passed as its
            // per-entity cleanup callback.
            return VpxClientCommon.Util.Helper.DestroyManagedEntity(list, DestroyManagedEntityCleanUp);
        }

        private static void DestroyManagedEntityCleanUp(Vmomi.ManagedEntity obj)
        {
            // Only pools and compute resources have their charts closed here.
            if (obj is Vmomi.ResourcePool || obj is Vmomi.ComputeResource)
            {
                RemovePerfCharts(obj);
            }
        }

        public static bool DestroyNetwork(Vmomi.Network obj)
        {   
            ArrayList list = new ArrayList(1);
            list.Add(obj);

            return DestroyNetwork(list);
        }

        /// <summary>
        /// Keeps the networks the user may delete, drops any still attached to hosts or VMs, asks
        /// for confirmation and destroys the rest one by one. Returns true only when no destroy
        /// call threw. An exception stops the loop, and networks destroyed before it stay
        /// destroyed.
        /// </summary>
        public static bool DestroyNetwork(ArrayList list)
        {
            if (list != null && list.Count > 0)
            {
                ArrayList checkedList = new ArrayList();
                bool privilegeOnList = true;

                // The foreach casts each item, so the list must hold only networks.
                foreach (Vmomi.Network network in list)
                {
                    if (! CheckPrivilegeOnEntity(
                            network, VS.PrivilegeIds.Network.Delete))
                    {
                        // The privilege is not on this network.
                        privilegeOnList = false;
                    }
                    else
                    {
                        checkedList.Add(network);
                    }
                }

                if (checkedList.Count == 0)
                {
                    VpxClientCommon.Util.Dialogs.ShowError(
                           VpxClient.Common.Localization.Resource.GetString(
                               "Util.DestroyManagedEntity.AllListPrivilegesMissing"),
                           VpxClient.Common.Localization.Resource.GetString("NoPrivilege"));
                    return false;
                }

                bool isBeingUsed = false;
                // Walks backward while removing, so the index stays valid.
                for (int i = checkedList.Count - 1; i >= 0; i--)
                {
                    Vmomi.Network network = checkedList[i] as Vmomi.Network;
                    Vmomi.HostSystemArray h = network.GetHost();
                    Vmomi.VirtualMachineArray v = network.GetVm();
                    if ((h != null && h.Count > 0) || (v != null && v.Count > 0)) // Network connected to some entities
                    {
                        // We have atleast one network which is being used. Remove it from the list
                        checkedList.Remove(network);
                        isBeingUsed = true;
                    }
                }

                // When some networks are in use, the question is only whether to delete the free
                // ones, with No as the default. The missing-privilege notice is not added in this
                // case.
                if (isBeingUsed)
                {
                    if (checkedList.Count == 0) // No network is valid for deletion
                    {
                        VpxClientCommon.Util.Dialogs.ShowMessage
                        (VpxClient.Common.Localization.Resource.GetString("Common.Util.NetworksCannotDelAll"),
                         VpxClient.Common.Localization.Resource.GetString("Common.Util.Warning"));
                        return false;
                    }
                    else // Some networks are free to be deleted
                    {
                        DialogResult result = VpxClientCommon.Util.Dialogs.ShowWarning(
                            VpxClient.Common.Localization.Resource.GetString("Common.Util.NetworksCannotDel"),
                           VpxClient.Common.Localization.Resource.GetString("Common.Util.Warning"),
                            MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
                        // Question: Delete those networks which are free to be deleted?
                        if (result == DialogResult.No) // If user selects no, dont delete anything
                            return false;
                    }
                }
                else
                {
                    // Otherwise the normal remove warning for the first item is shown, with Yes as
                    // the default, and a notice is appended when some items lacked the privilege.
                    string warning = "";
                    string caption = "";
                    GetWarningCaption(list[0] as QuabeVia.ManagedObject,
                        list.Count > 1, ref warning, ref caption);
                
                    if (!privilegeOnList)
                    {
                        // At least one managed entity in list didn't have.
                        string missingPrivlegeStr;
                        missingPrivlegeStr = VpxClient.Common.Localization.Resource.GetString("Util.DestroyManagedEntity.SomeListPrivilegeMissing");
                        warning += missingPrivlegeStr;
                    }
                    if (VpxClientCommon.Util.Dialogs.ShowWarning(
                        warning, caption, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1) ==
                        DialogResult.No)
                    {
                        // If the user wants to cancel, get out now.
                        return false;
                    }
                }
                try
                {
                    foreach (Vmomi.Network item in checkedList)
                    {
                        item.Destroy();
                    }

                    return true;
                }
                catch (Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }
            return false;
        }

        /// <summary>
        /// Removes alarms defined on definedIn after checking Alarm.Delete and asking the user. The
        /// passed list is changed in place: alarms defined elsewhere are removed from it.
        /// </summary>
        public static bool DestroyAlarm(ArrayList list, Vmomi.ManagedEntity definedIn)
        {
            if (list != null && list.Count > 0)
            {
                try
                {
                    for (int i = list.Count - 1; i >= 0; i--)
                    {
                        Vmomi.Alarm.AlarmInfo alarm = (Vmomi.Alarm.AlarmInfo)list[i];
                        // A null definedIn or a null alarm entity also removes the alarm from the
                        // list, so with no definedIn nothing can be deleted.
                        if (alarm.Entity == null || definedIn == null || alarm.Entity.Suid != definedIn.Suid)
                        {
                            // alarms not defined on this entity cannot be removed here
                            list.RemoveAt(i);
                        }
                    }
                    if (list.Count == 0)
                        return false;
                    ArrayList checkedList = new ArrayList();
                    bool privilegeOnList = true;
                    foreach (Vmomi.Alarm.AlarmInfo item in list)
                    {
                        if (!CheckPrivilegeOnEntity(item.Entity, VS.
                            PrivilegeIds.Alarm.Delete))
                        {
                            privilegeOnList = false;
                        }
                        else
                        {
                            checkedList.Add(item);
                        }
                    }
                    if (checkedList.Count == 0)
                    {
                        VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString
                            ("Util.DestroyManagedEntity.AllListPrivilegesMissing"),
                            VpxClient.Common.Localization.Resource.GetString("NoPrivilege"));
                        return false;
                    }

                    string warning = VpxClient.Common.Localization.Resource.GetString(
                        "vpxClient.AlarmListBase.RemoveSelectedAlarm");
                    if (!privilegeOnList)
                    {
                        string missingPrivlegeStr;
                        missingPrivlegeStr = VpxClient.Common.Localization.Resource.GetString("Util.DestroyManagedEntity.SomeListPrivilegeMissing");
                        warning += missingPrivlegeStr;
                    }
                    // Alarms are removed only on Yes. An exception from any Remove call is shown
                    // and gives false, and alarms removed before it stay removed.
                    if (VpxClientCommon.Util.Dialogs.ShowWarning(warning, VpxClient.Common.Localization.Resource.GetString(
                        "vpxClient.AlarmListBase.RemoveAlarm"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        foreach (Vmomi.Alarm.AlarmInfo item in checkedList)
                        {
                            item.Alarm.Remove();
                        }
                        return true;
                    }
                }
                catch (Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }
            return false;
        }

        #region destroy scheduled task methods
        /// <summary>
        /// Same flow for scheduled tasks. Running tasks are removed from the caller's list, the
        /// rest need ScheduledTask.Delete on their entity, and the confirmation defaults to No.
        /// </summary>
        public static bool DestroyScheduledTask(ArrayList list)
        {
            if (list != null && list.Count > 0)
            {
                try
                {
                    for (int i = list.Count - 1; i >= 0; i--)
                    {
                        Vmomi.Scheduler.ScheduledTaskInfo task = (Vmomi.Scheduler.ScheduledTaskInfo)list[i];
                        if (task.State == Vmomi.TaskInfo.State.running)
                        {
                            // we can not remove running tasks
                            list.RemoveAt(i);
                        }
                    }
                    if (list.Count == 0)
                        return false;
                    ArrayList checkedList = new ArrayList();
                    bool privilegeOnList = true;
                    foreach (Vmomi.Scheduler.ScheduledTaskInfo item in list)
                    {
                        if (!CheckPrivilegeOnEntity(item.Entity,
                            VS.PrivilegeIds.ScheduledTask.Delete))
                        {
                            privilegeOnList = false;
                        }
                        else
                        {
                            checkedList.Add(item);
                        }
                    }

                    if (checkedList.Count == 0)
                    {
                        VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString
                            ("Util.DestroyManagedEntity.AllListPrivilegesMissing"),
                            VpxClient.Common.Localization.Resource.GetString("NoPrivilege"));
                        return false;
                    }
                    string warning = VpxClient.Common.Localization.Resource.GetString
                        ("UICommand.TaskScheduler.RemoveWarning");
                        
                    if (!privilegeOnList)
                    {
                        string missingPrivlegeStr;
                        missingPrivlegeStr = VpxClient.Common.Localization.Resource.GetString(
                            "Util.DestroyManagedEntity.SomeListPrivilegeMissing");
                        warning += missingPrivlegeStr;
                    }
                    if (VpxClientCommon.Util.Dialogs.ShowWarning(warning, VpxClient.Common.Localization.Resource.
                        GetString("vpxClient.TaskList.RemoveScheduledTask"), MessageBoxButtons.YesNo,
                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        foreach (Vmomi.Scheduler.ScheduledTaskInfo item in checkedList)
                        {
                            item.ScheduledTask.Remove();                            
                        }
                        return true;
                    }
                }
                catch (Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }
            return false;
        }          
        #endregion 

        #endregion

        #region New Operations
        /// <summary>
        /// Objects of the listed types start the New VM wizard on that object. Anything else, such
        /// as a root or view node, starts it on the service.
        /// </summary>
        public static void DoNewVM(VI_Utils.ManagedObject mo)
        {
            if (mo == null)
                return;

            // Here we filter only those managed objects on which we can create managed entities

            if (mo is Vmomi.HostSystem || mo is Vmomi.ComputeResource ||
                mo is Vmomi.ResourcePool || mo is Vmomi.Folder || mo is Vmomi.Datacenter ||
                mo is Vmomi.Datastore || mo is Vmomi.Network)
            {
                // Show the New VM operation only for these set of managed objects
                UiCommands.VirtualMachine.NewVM(mo as Vmomi.ManagedEntity);
            }
            else
            {
                // Should happen only if we get a call from the root or view node.
                UiCommands.VirtualMachine.NewVM(mo.Service);
            }
        }

        /// <summary>
        /// A folder becomes the target folder, and pools, hosts and compute resources are mapped to
        /// a root resource pool through GetRootResPool. Anything else starts with neither.
        /// </summary>
        public static void DoNewVApp(VI_Utils.ManagedObject mo)
        {
            if (mo is Vmomi.Folder)
            {
                UiCommands.VirtualApp.CreateVApp(null, mo as Vmomi.Folder, mo.Service);
            }
            else if (mo is Vmomi.ResourcePool || mo is Vmomi.HostSystem ||
                     mo is Vmomi.ClusterComputeResource || mo is Vmomi.ComputeResource)
            {
                // Let us obtain the local or cluster root resource pool and use it.
                Vmomi.ResourcePool rp = GetRootResPool(mo) as Vmomi.ResourcePool;
                UiCommands.VirtualApp.CreateVApp(rp, null, mo.Service);
            }
            else
            {
                UiCommands.VirtualApp.CreateVApp(null, null, mo.Service);
            }
        }
        #endregion New Operations

        public static bool IsRootNode(VI_Utils.ManagedObject mo)
        {
            // Compares references with the inventory root's managed object.
            return (mo == mo.Service.Inventory.Root.ManagedObject);
        }

        public static bool IsRootResourcePool(VI_Utils.ManagedObject mo)
        {
            if (mo is Vmomi.ResourcePool)
            {
                // A pool is the root when RootResourcePoolOf returns the same instance.
                Vmomi.ResourcePool rootRp =
                    Inventory2.RootResourcePoolOf(mo as Vmomi.ResourcePool);
                return (rootRp == mo);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// For a standalone compute resource, returns its single host. Clusters and any other
        /// objects come back unchanged. The two overloads share this logic for object and
        /// ManagedObject arguments.
        /// </summary>
        public static object ContainedHostIfNonClusterCompRes(object obj)
        {
            if (obj is Vmomi.ComputeResource && !(obj is Vmomi.ClusterComputeResource))
            {
                Vmomi.ComputeResource cRes =
                    (Vmomi.ComputeResource)obj;
                obj = cRes.Service.Inventory.HostFor[cRes];
            }
            return obj;
        }

        public static VI_Utils.ManagedObject ContainedHostIfNonClusterCompRes(VI_Utils.ManagedObject obj)
        {
            if (obj is Vmomi.ComputeResource && !(obj is Vmomi.ClusterComputeResource))
            {
                Vmomi.ComputeResource compRes = obj as Vmomi.ComputeResource;
                obj = compRes.Service.Inventory.HostFor[compRes];
            }
            return obj;
        }
        /// <summary>
        /// The reverse direction: a host not in a cluster is replaced by its compute resource.
        /// Clustered hosts and other objects are returned unchanged.
        /// </summary>
        public static VI_Utils.ManagedObject ContainingCompResIfStandaloneHost(VI_Utils.ManagedObject obj)
        {
            if (obj is Vmomi.HostSystem)
            {
                Vmomi.ComputeResource compRes = obj.Service.Inventory.ComputeResourceFor[
                    obj as Vmomi.HostSystem];
                if (!(compRes is Vmomi.ClusterComputeResource))
                {
                    obj = compRes;
                }
            }
            return obj;
        }

        /// <summary>
        /// Uses the cached inventory node's connection state. A null host or a missing node counts
        /// as not connected.
        /// </summary>
        public static bool IsHostConnected(Vmomi.HostSystem host)
        {
            bool isConnected = false;
            if (host != null)
            {
                VS.HostSystemNode node =
                    host.Service.Inventory.GetNode(host) as VS.HostSystemNode;
                if (node != null)
                    isConnected = (node.ConnectionState == Vmomi.HostSystem.ConnectionState.connected);
            }
            return isConnected;
        }

        /// <summary>
        /// True for hosts and for compute resources that are not clusters.
        /// </summary>
        private static bool IsHostOrStandaloneComputeResource(Object obj)
        {
            if (obj is Vmomi.HostSystem ||
                (obj is Vmomi.ComputeResource && !(obj is Vmomi.ClusterComputeResource)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null when the host's compute resource is not a cluster.
        /// </summary>
        public static Vmomi.ClusterComputeResource GetClusterFor(Vmomi.HostSystem host)
        {
            Vmomi.ComputeResource compRes =
                host.Service.Inventory.ComputeResourceFor[host];
            return compRes as Vmomi.ClusterComputeResource;
        }

        public static Vmomi.ClusterComputeResource GetClusterFor(Vmomi.VirtualMachine vm)
        {
            Vmomi.ComputeResource compRes =
                vm.Service.Inventory.ComputeResourceFor[vm];
            return compRes as Vmomi.ClusterComputeResource;
        }

        public static bool IsRpInCluster(Vmomi.ResourcePool resPool)
        {
            Vmomi.ComputeResource compRes =
                resPool.Service.Inventory.ComputeResourceFor[resPool];

            return ( ((compRes as Vmomi.ClusterComputeResource) != null) ? true : false );
        }

        /// <summary>
        /// Builds the Inventory drop-down: one checked item per tree style (hosts and clusters, VMs
        /// and templates, networks, datastores) with Ctrl+Shift shortcuts H, V, N and D, plus
        /// visibility toggles. All items share InventoryMenuOnClick, which tells them apart by Tag.
        /// </summary>
        public static ContextMenuStrip GetInventoryMenuEntries()
        {
            VpxClientCommon.VimNavView v = null;
            if (Globals.TheApp.MainView.InventoryView != null)
            {
                v = (VpxClientCommon.VimNavView)
                    Globals.TheApp.MainView.InventoryView.NavView;
            }
            
            VpxClientCommon.TreeStyles style;
            if (v != null)
            {
                style = v.TreeStyle;
            }
            else
            {
                // Without an inventory navigation view the physical tree style is assumed.
                style = VpxClientCommon.TreeStyles.Physical;
            }
            
            // 'Inventory' menu entries
            ContextMenuStrip menu = new EvteTo.CustomControls.ContextMenuStripEx();
            menu.ShowCheckMargin = true;
            menu.ShowImageMargin = false;

            // Hosts/Clusters View
            EventHandler selectHandler =
               new EventHandler(InventoryMenuOnClick);
            ToolStripMenuItemEx menuItem = new
               EvteTo.CustomControls.ToolStripMenuItemEx((VpxClient.Common.Localization.Resource.GetString(
                "Common.Util.HostClust"))
                                                       ,selectHandler);
            menuItem.ShortcutKeys = (((Keys.H |
                Keys.Shift) |
                Keys.Control));
            menuItem.ShortcutKeyDisplayString = VpxClient.Common.Localization.Resource.GetString(
               "Common.Util.CtrlShiftH");
            menuItem.ShowShortcutKeys = true;
            menuItem.Tag = VpxClient.InventoryMenuIndex.IMI_HOSTS;
            menuItem.Name = VpxClient.InventoryMenuNames.IMN_HOSTS;
            if (style == VpxClientCommon.TreeStyles.Physical)
            {
                menuItem.Checked = true;
            }
            menu.Items.Add(menuItem);

            // Vm/Templates View
            menuItem = new EvteTo.CustomControls.ToolStripMenuItemEx(VpxClient.Common.Localization.Resource.GetString(
                "Common.Util.VMTemplates"),
                selectHandler);
            menuItem.ShortcutKeys = (((Keys.V |
                Keys.Shift) |
                Keys.Control));
            menuItem.ShortcutKeyDisplayString = VpxClient.Common.Localization.Resource.GetString(
            "Common.Util.CtrlShiftV");
            menuItem.ShowShortcutKeys = true;
            menuItem.Tag = VpxClient.InventoryMenuIndex.IMI_VMS;
            menuItem.Name = VpxClient.InventoryMenuNames.IMN_VMS;
            if (style == VpxClientCommon.TreeStyles.Virtual)
            {
                menuItem.Checked = true;
            }
            menu.Items.Add(menuItem);

            // Networks View
            menuItem = new EvteTo.CustomControls.ToolStripMenuItemEx(VpxClient.Common.Localization.Resource.GetString(
                "Common.Util.Networks"),
                selectHandler);
            menuItem.ShortcutKeys = (((Keys.N |
                Keys.Shift) |
                Keys.Control));
            menuItem.ShortcutKeyDisplayString = VpxClient.Common.Localization.Resource.GetString(
            "Common.Util.CtrlShiftN");
            menuItem.ShowShortcutKeys = true;
            menuItem.Tag = VpxClient.InventoryMenuIndex.IMI_NETWORKS;
            menuItem.Name = VpxClient.InventoryMenuNames.IMN_NETWORKS;
            if (style == VpxClientCommon.TreeStyles.Networks)
            {
                menuItem.Checked = true;
            }
            menu.Items.Add(menuItem);

            // Datastore View
            menuItem = new EvteTo.CustomControls.ToolStripMenuItemEx(VpxClient.Common.Localization.Resource.GetString(
                "Common.Util.Datastores"),
                selectHandler);
            menuItem.ShortcutKeys = (((Keys.D |
                Keys.Shift) |
                Keys.Control));
            menuItem.ShortcutKeyDisplayString = VpxClient.Common.Localization.Resource.GetString(
            "Common.Util.CtrlShiftD");
            menuItem.ShowShortcutKeys = true;
            menuItem.Tag = VpxClient.InventoryMenuIndex.IMI_DATASTORES;
            menuItem.Name = VpxClient.InventoryMenuNames.IMN_DATASTORES;
            if (style == VpxClientCommon.TreeStyles.Datastores)
            {
                menuItem.Checked = true;
            }
            menu.Items.Add(menuItem);

            // The show-VMs toggle is offered only in the hosts and VMs styles. Its check mark
            // stays off when there is no navigation view.
            if (style == VpxClientCommon.TreeStyles.Physical ||
                style == VpxClientCommon.TreeStyles.Virtual)
            {
                // add seperator
                menu.Items.Add(new ToolStripSeparator());

                // "Show virtual machines" menu entry
                menuItem = new EvteTo.CustomControls.ToolStripMenuItemEx
                           (VpxClient.Common.Localization.Resource.GetString(
                           "vpxClient.Inventory.ShowVirtualMachines"),selectHandler);
                menuItem.Tag = VpxClient.InventoryMenuIndex.IMI_SHOWVMS;
                menuItem.Name = VpxClient.InventoryMenuNames.IMN_SHOWVMS;
                if (v != null)
                {
                    menuItem.Checked = v.ShowingType(
                        VpxClientCommon.Util.Inventory.Types.VirtualMachine);                    
                }

                menu.Items.Add(menuItem);
            }

            // The templates toggle is offered only in the VMs style.
            if (style == VpxClientCommon.TreeStyles.Virtual)
            {
                menuItem = new EvteTo.CustomControls.ToolStripMenuItemEx
                        (VpxClient.Common.Localization.Resource.GetString(
                        "vpxClient.Inventory.ShowTemplates"),
                        selectHandler);

                menuItem.Tag = VpxClient.InventoryMenuIndex.IMI_SHOWTEMPLATES;
                menuItem.Name = VpxClient.InventoryMenuNames.IMN_SHOWTEMPLATES;
                menuItem.Checked =v.ShowingType(VpxClientCommon.Util.Inventory.Types.Template);
                menu.Items.Add(menuItem);
            }

            return menu;
        }

        /// <summary>
        /// Handles clicks from the menu built by GetInventoryMenuEntries, and does nothing unless
        /// the active view is the inventory view. View items switch the active view, and toggle
        /// items flip whether VMs or templates are shown.
        /// </summary>
        public static void InventoryMenuOnClick(object sender,
            System.EventArgs e)
        {
            // Get the Navigation view
            VpxClientCommon.VimNavView v = Globals.TheNavView;
            if (Globals.TheApp.GetActiveView() is InventoryView)
            {
                ToolStripMenuItemEx item = (ToolStripMenuItemEx)sender;
                switch ((VpxClient.InventoryMenuIndex)(item.Tag))
                {
                    // The separator is just for display
                    case VpxClient.InventoryMenuIndex.IMI_SEPARATOR:
                        break;
                    // Process the rest
                    case VpxClient.InventoryMenuIndex.IMI_HOSTS:
                        Globals.TheApp.SetActiveView(ViewIDs.ViewHostsClusters);
                        break;
                    case VpxClient.InventoryMenuIndex.IMI_VMS:
                        Globals.TheApp.SetActiveView(ViewIDs.ViewVMsTemplates);
                        break;
                    case VpxClient.InventoryMenuIndex.IMI_NETWORKS:
                        Globals.TheApp.SetActiveView(ViewIDs.ViewNetworks);
                        break;
                    case VpxClient.InventoryMenuIndex.IMI_DATASTORES:
                        Globals.TheApp.SetActiveView(ViewIDs.ViewDatastores);
                        break;
                    case VpxClient.InventoryMenuIndex.IMI_SHOWVMS:
                        // Toggle visibility of VM type node
                        v.ShowType(VpxClientCommon.Util.
                             Inventory.Types.VirtualMachine, 
                                   !(v.ShowingType(VpxClientCommon.Util.
                                        Inventory.Types.VirtualMachine)));
                        break;
                    case VpxClient.InventoryMenuIndex.IMI_SHOWTEMPLATES:
                        v.ShowType(VpxClientCommon.Util.
                            Inventory.Types.Template, 
                                   !(v.ShowingType(VpxClientCommon.Util.
                                        Inventory.Types.Template)));
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the Privilege Required for executing a particular web method
        /// </summary>
        /// <param name="method"></param>
        /// <returns></returns>
        public static ArrayList GetPrivilegeForMethod(
            QuabeVia.MethodName method)
        {
            // Collects a PrivilegeId for each RequiresPrivilegeAttribute on the method's
            // MethodInfo. Returns null, never an empty list, when the method is missing or has no
            // such attribute.
            if (method != null && method.MethodInfo != null)
            {
                object[] attributes = method.MethodInfo.GetCustomAttributes(false);
                if (attributes != null && attributes.Length > 0)
                {
                    ArrayList privList = new ArrayList();

                    foreach (object attribute in attributes)
                    {
                        if (attribute is QuabeVia.RequiresPrivilegeAttribute)
                        {
                            privList.Add
                                (
                                    VS.PrivilegeId.From(
                                        ((QuabeVia.RequiresPrivilegeAttribute)attribute).Name
                                    )
                                );
                        }
                    }
                    if (privList.Count > 0)
                    {
                        return privList;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

        }


        /// <summary>
        /// This method returns true if there is atleast one privID 
        /// on which the current user has privilege and the method
        /// is enabled for use on this entity. It is assumed that the read 
        /// privilege is not passed in privIDs
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="disabledMethods"></param>
        /// <param name="method"></param>
        /// <param name="privIds"></param>
        /// <returns></returns>
        public static bool HasPrivilege(Vmomi.ManagedEntity entity, 
            QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods,
            QuabeVia.MethodName method, /*PrivilegeID */ ArrayList privIds)
        {
            // A disabled method denies outright. Otherwise any one granted privilege in privIds is
            // enough, and an empty privIds gives false.
            if (CheckDisabledMethods(disabledMethods, method) == false)
            {
                return false;
            }

            foreach (VmomiSupport.PrivilegeId privId in privIds)
            {
                // We may not have read privileges but write privileges on
                // lower systems
                if (CheckPrivilegeOnEntity(entity, privId) == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This method returns true if none of the methods is disabled
        /// on this entity and there is atleast one privID on which the
        /// current user has privilege. It is assumed that the read 
        /// privilege is not passed in privIDs
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="disabledMethods"></param>
        /// <param name="methods"></param>
        /// <param name="privIds"></param>
        /// <returns></returns>
        public static bool HasPrivilege(Vmomi.ManagedEntity entity,
                QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods,
                QuabeVia.MethodNameArray methods,
                /*PrivilegeID */ ArrayList privIds)
        {
            // Every method must be enabled, and then any one granted privilege is enough.
            foreach (QuabeVia.MethodName method in methods)
            {
                if (CheckDisabledMethods(disabledMethods, method) == false)
                {
                    return false;
                }
            }

            foreach (VmomiSupport.PrivilegeId privId in privIds)
            {
                // We may not have read privileges but write privileges on
                // lower systems
                if (CheckPrivilegeOnEntity(entity, privId) == true)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool HasPrivilege(Vmomi.ManagedEntity entity, 
            QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods,
            QuabeVia.MethodName method, VmomiSupport.PrivilegeId privId)
        {
            // Single-privilege form. With a null method and a null list, as HasRenameEnabled
            // passes for folders, only the privilege matters.
            return CheckPrivilegeOnEntity(entity, privId) &&
                CheckDisabledMethods(disabledMethods, method);
        }
        
        /// <summary>
        /// Check if the passed privID is enabled on the passed entity. 
        /// This check doesnt verify anything about the currently 
        /// executing method
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="privId"></param>
        /// <returns></returns>
        public static bool CheckPrivilegeOnEntity(Vmomi.ManagedEntity entity, VmomiSupport.PrivilegeId privId)
        {
            // A null entity is denied. Otherwise the service's permissions manager decides.
            if (entity == null)
            {
                return false;
            }

            if (!entity.Service.PermissionsManager.IsPrivilegeGrantedOnEntity(entity, privId))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Check if the 'read' priv. or the specified priv. is GrantedOnEntity
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="privId"></param>
        /// <returns></returns>
        public static bool CheckReadPrivilegeOnEntity(Vmomi.ManagedEntity entity, VmomiSupport.PrivilegeId privId)
        {
            // True if either privId or System.Read is granted. Unlike CheckPrivilegeOnEntity, this
            // has no null check.
            if (entity.Service.PermissionsManager.IsPrivilegeGrantedOnEntity(entity, privId))
            {
                return true;
            }
            else if (entity.Service.PermissionsManager.IsPrivilegeGrantedOnEntity(entity, VS.PrivilegeIds.System.Read))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only a single VM is checked, so null, empty and multi-VM selections pass. A VM leaving
        /// clusterComputeResource that VmHelper reports as a primary or secondary VM shows an error
        /// and gives false.
        /// </summary>
        public static bool CheckMigrationOutOfFTCluster(Vmomi.ClusterComputeResource clusterComputeResource, 
                                                        Vmomi.VirtualMachineArray vmsToMigrate)
        {
            if (vmsToMigrate == null || vmsToMigrate.Count == 0 || vmsToMigrate.Count > 1)
            {
                return true;
            }

            bool migrationValid = true;
            Vmomi.VirtualMachine vm = vmsToMigrate[0];
            if (vm.Service.Inventory.ComputeResourceFor[vm] != clusterComputeResource)
            {
                if (VpxClientCommon.Util.VmHelper.IsSecondaryVm(vm) || VpxClientCommon.Util.VmHelper.IsPrimaryVm(vm))
                {
                    VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString(
                                            "VMMigration.MigrationWizardDest.MigrateFTVMOutsideCluster"),
                                            VpxClient.Common.Localization.Resource.
                                            GetString("Common.Util.MigrateErrorCaption"));
                    migrationValid = false;
                }
            }            

            return migrationValid;
        }

        /// <summary>
        /// A null list disables nothing.
        /// </summary>
        public static bool CheckDisabledMethods(
            QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods,
            QuabeVia.MethodName method)
        {
            // If the 'disabledMethods' list contains the passed method,
            // return false
            if (disabledMethods != null &&
                disabledMethods.Contains(method))
            {
                return false;
            }
            return true;
        }

        public static bool CheckDisabledMethods(
            QuabeVia.MethodNameArray disabledMethods,
            QuabeVia.MethodName method)
        {
            // If the 'disabledMethods' list contains the passed method,
            // return false
            if (disabledMethods != null &&
                disabledMethods.Contains(method))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends ' - ' and the localised no-privilege text once. A tooltip that already ends with
        /// it is left alone, so repeated calls do not stack the suffix.
        /// </summary>
        public static void SetNoPrivilegeTooltip(ViewEx view, ButtonEx button)
        {
            if ((button != null) && (button.Tooltip != null) &&
                !button.Tooltip.EndsWith(VpxClient.Common.Localization.Resource.GetString(
                "NoPrivilege")))
            {
                button.Tooltip =  button.Tooltip + " - " +
                    VpxClient.Common.Localization.Resource.GetString("NoPrivilege");
                view.SetButtonsTooltip(button);
            }
        }

        /// <summary>
        /// Replaces the tooltip text but keeps an existing no-privilege suffix, so the privilege
        /// state survives a text change.
        /// </summary>
        public static void UpdatePrivilegeTooltip(ViewEx view, 
            ButtonEx button, string newTooltip)
        {
            VpxClient.VpxDebug.Assert(view != null,
                "UpdatePrivilegeTooltip(...).ViewEx is null");
            if (button == null)
            {
                return;
            }
            string noPrivSuffix = string.Empty;
            if (button.Tooltip != null &&
                button.Tooltip.EndsWith(VpxClient.Common.Localization.Resource.GetString(
                "NoPrivilege")))
            {
                noPrivSuffix = " - " +
                    VpxClient.Common.Localization.Resource.GetString("NoPrivilege");
            }
            button.Tooltip = newTooltip + noPrivSuffix;
            view.SetButtonsTooltip(button);
        }

        /// <summary>
        /// Cuts the tooltip at the last ' - &lt;no privilege&gt;' it contains, through
        /// SetButtonsTooltip. Tooltips without that text are not touched.
        /// </summary>
        public static void RemoveNoPrivilegeTooltip(ViewEx view, ButtonEx button)
        {
            if ((button != null) && (button.Tooltip != null))
            {   
                int ind = button.Tooltip.LastIndexOf(" - " +
                    VpxClient.Common.Localization.Resource.GetString("NoPrivilege"));
                if (ind != -1)
                {
                    view.SetButtonsTooltip(button, 
                        button.Tooltip.Substring(0, ind));
                }
            }
        }

        /// <summary>
        /// Picks the rename privilege by entity type. A disconnected service, hosts, standalone
        /// compute resources and any type not listed give false. A virtual app is also a resource
        /// pool (ShowNewVmCommandInVApp passes one as a ResourcePool), so VirtualApp must stay
        /// before ResourcePool.
        /// </summary>
        public static bool HasRenameEnabled(Vmomi.ManagedEntity entity)
        {
            if (entity == null || !entity.Service.Connected)
            {
                return false;
            }

            VS.PermissionsManager pMan = entity.Service.PermissionsManager;
            QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods = pMan.MethodsDisabledOnEntity(entity);

            if (entity is Vmomi.VirtualMachine)
            {
                return HasPrivilege(entity, disabledMethods,
                    VS.MetaTypes.Vmomi.ManagedEntity.Rename,
                    VS.PrivilegeIds.VirtualMachine.Config.Rename);
            }
            else if (IsHostOrStandaloneComputeResource(entity))
            {
                return false; // hosts and standalone compute resources cannot be renamed
            }
            else if (entity is Vmomi.ClusterComputeResource)
            {
                return HasPrivilege(entity, disabledMethods,
                    VS.MetaTypes.Vmomi.ManagedEntity.Rename,
                    VS.PrivilegeIds.Host.Inventory.RenameCluster);
            }
            else if (entity is Vmomi.Datacenter)
            {
                return HasPrivilege(entity, disabledMethods,
                    VS.MetaTypes.Vmomi.ManagedEntity.Rename,
                    VS.PrivilegeIds.Datacenter.Rename);
            }
            else if (entity is Vmomi.VirtualApp)
            {
                return HasPrivilege(entity, disabledMethods,
                    VS.MetaTypes.Vmomi.ManagedEntity.Rename,
                    VS.PrivilegeIds.VApp.Rename);
            }
            else if (entity is Vmomi.ResourcePool)
            {
                return HasPrivilege(entity, disabledMethods,
                    VS.MetaTypes.Vmomi.ManagedEntity.Rename,
                    VS.PrivilegeIds.Resource.RenamePool);
            }
            else if (entity is Vmomi.Datastore)
            {
                return HasPrivilege(entity, disabledMethods,
                    VS.MetaTypes.Vmomi.ManagedEntity.Rename,
                    VS.PrivilegeIds.Datastore.Rename);
            }
            else if (entity is Vmomi.DistributedVirtualSwitch)
            {
                return HasPrivilege(entity, disabledMethods,
                    VS.MetaTypes.Vmomi.ManagedEntity.Rename,
                    VS.PrivilegeIds.DVSwitch.Modify);

            }
            else if (entity is Vmomi.Dvs.DistributedVirtualPortgroup)
            {
                return HasPrivilege(entity, disabledMethods,
                    VS.MetaTypes.Vmomi.ManagedEntity.Rename,
                    VS.PrivilegeIds.DVPortgroup.Modify);

            }
            else if (entity is Vmomi.Folder)
            {
                // The root folder needs Global.Settings instead of Folder.Rename, and no method is
                // checked for folders.
                if (IsRootNode(entity))
                {
                    return HasPrivilege(entity, null,
                        null, VS.PrivilegeIds.Global.Settings);
                }

                return HasPrivilege(entity, null,
                    null, VS.PrivilegeIds.Folder.Rename);
            }

            return false; // networks cannot be renamed
        }

        /// <summary>
        /// Determines if the context menu Remove for the params item 
        /// should be enabled.
        /// </summary>
        /// <returns></returns>
        public static bool HasRemoveEnabled(
            Vmomi.ManagedEntity entity)
        {
            // Same pattern for Remove. Hosts and standalone compute resources are removable only
            // on a connection that is not single-host, and there they fall through to false. Root
            // folders and types not listed give false.
            VS.PermissionsManager pMan = entity.Service.PermissionsManager;
            QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods = pMan.MethodsDisabledOnEntity(entity);

            if (entity is Vmomi.VirtualMachine)
            {
                return HasPrivilege(entity, disabledMethods,
                    VS.MetaTypes.Vmomi.VirtualMachine.Unregister,
                    VS.PrivilegeIds.VirtualMachine.Inventory.Delete);
            }
            else if (!(entity.Service).Inventory.IsSingleHost 
                    && IsHostOrStandaloneComputeResource(entity))
            {
                    return HasPrivilege(entity, disabledMethods,
                    VS.MetaTypes.Vmomi.ManagedEntity.Destroy,
                    VS.PrivilegeIds.Host.Inventory.RemoveHostFromCluster);
                
            }
            else if (entity is Vmomi.ClusterComputeResource)
            {
                return HasPrivilege(entity, disabledMethods,
                    VS.MetaTypes.Vmomi.ManagedEntity.Destroy,
                    VS.PrivilegeIds.Host.Inventory.DeleteCluster);
            }
            else if (entity is Vmomi.Datacenter)
            {
                return HasPrivilege(entity, disabledMethods,
                    VS.MetaTypes.Vmomi.ManagedEntity.Destroy,
                    VS.PrivilegeIds.Datacenter.Delete);
            }
            else if (entity is Vmomi.VirtualApp)
            {
                return HasPrivilege(entity, disabledMethods,
                    VS.MetaTypes.Vmomi.ManagedEntity.Destroy,
                    VS.PrivilegeIds.VApp.Delete);
            }
            else if (entity is Vmomi.ResourcePool)
            {
                return HasPrivilege(entity, disabledMethods,
                    VS.MetaTypes.Vmomi.ManagedEntity.Destroy,
                    VS.PrivilegeIds.Resource.DeletePool);
            }
            else if (entity is Vmomi.Datastore)
            {
                return HasPrivilege(entity, disabledMethods,
                    VS.MetaTypes.Vmomi.ManagedEntity.Destroy,
                    VS.PrivilegeIds.Datastore.Delete);
            }
            else if (entity is Vmomi.DistributedVirtualSwitch)
            {
                return HasPrivilege(entity, disabledMethods,
                    VS.MetaTypes.Vmomi.ManagedEntity.Destroy,
                    VS.PrivilegeIds.DVSwitch.Delete);
            }
            else if (entity is Vmomi.Dvs.DistributedVirtualPortgroup)
            {
                return VpxClientCommon.Util.Helper.ShowRemoveCommandInDVPortGroup(entity);
            }
            else if (entity is Vmomi.Folder)
            {
                if (IsRootNode(entity))
                {
                    return false;
                }
                
                return HasPrivilege(entity, null,
                    null, VS.PrivilegeIds.Folder.Delete);
            }
            return false;
        }

        /// <summary>
        /// Returns the host node for a host or a standalone compute resource, the host node
        /// of a VM's host for a VM, and null for a cluster.
        /// </summary>
        /// <returns></returns>
        public static VS.HostSystemNode GetHostSystemNode(VI_Utils.ManagedObject obj)
        {
            // A cluster gives null and a standalone compute resource gives its host node. A VM
            // gives its host's node by recursion. Any other node is cast to a host node, so
            // objects that are not hosts give null.
            if (obj == null)
            {
                return null;
            }

            VS.InventoryTreeNode iTreeNode = obj.Service.Inventory.GetNode(obj);
            if (iTreeNode != null)
            {
                if (iTreeNode.ManagedObject is Vmomi.ClusterComputeResource)
                    return null;
                else if (iTreeNode.ManagedObject is Vmomi.ComputeResource)
                    return (iTreeNode as VS.ComputeResourceNode).HostSystemNode;
                else if (iTreeNode.ManagedObject is Vmomi.VirtualMachine)
                    return GetHostSystemNode((iTreeNode as VS.VirtualMachineNode).Host);
                else
                    return (iTreeNode as VS.HostSystemNode); //Should be Host
            }
            return null;
        }

        public static bool HostInMaintenanceMode(object obj)
        {
            return GetHostSystemNode(obj as VI_Utils.ManagedObject).InMaintenanceMode;
        }

        /// <summary>
        /// Check host storage privilege:
        /// 1. The current user has the storage configuration privilege on host.
        /// 2. The operation identified by the method name is enabled on host.
        /// </summary>
        /// <param name="host"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool HostHasStoragePrivilege(Vmomi.HostSystem host, QuabeVia.MethodName name)
        {
            // Delegates to the base class's HasPrivilege with the host's disabled methods and
            // Host.Config.Storage.
            QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods = host.Service.PermissionsManager.MethodsDisabledOnEntity(host);

            return (VpxClientCommon.Util.Helper.HasPrivilege(host, disabledMethods, name,  VS.PrivilegeIds.Host.Config.Storage));
        }

        /// <summary>
        /// Relies on the cached node capability, and missing data gives false.
        /// </summary>
        public static bool IsVmfsDatastoreMountCapable(Vmomi.HostSystem host)
        {
            if (host == null)
            {
                return false;
            }

            VS.HostSystemNode hNode = host.Service.Inventory.GetNode<VS.HostSystemNode>(host);

            return (hNode != null && hNode.Capability != null
                && hNode.Capability.VmfsDatastoreMountCapable);
        }

        /// <summary>
        /// A pool is returned as it is, not its root. Hosts and compute resources map to their pool
        /// through ResourcePoolFor, and anything else gives null.
        /// </summary>
        public static Vmomi.ManagedEntity GetRootResPool(VI_Utils.ManagedObject mo)
        {
            if (mo == null)
            {
                return null;
            }

            if (mo is Vmomi.ResourcePool)
            {
                return mo as Vmomi.ManagedEntity;
            }

            VS.InventoryData iData = mo.Service.Inventory;
            if (mo is Vmomi.HostSystem)
            {
                return iData.ResourcePoolFor[mo as Vmomi.HostSystem];
            }
            else if (mo is Vmomi.ComputeResource)
            {
                return iData.ResourcePoolFor[mo as Vmomi.ComputeResource];
            }
            else
            {
                return null;
            }
        }
                
        /// <summary>
        /// An alarm can be removed only from the entity it is defined on, matched by Suid, and only
        /// with Alarm.Delete. A null definedIn skips the location check.
        /// </summary>
        public static bool CanRemoveAlarm(Vmomi.Alarm.AlarmInfo alarmInfo, VI_Utils.ManagedObject definedIn)
        {           
            if (alarmInfo.Entity != null)
            {
                if (definedIn != null && alarmInfo.Entity.Suid != definedIn.Suid)
                    return false;

                return CheckPrivilegeOnEntity(alarmInfo.Entity,
                           VS.PrivilegeIds.Alarm.Delete);
            }
            return false;
        }


        /// <summary>
        /// Same rule as CanRemoveAlarm, using Alarm.Edit.
        /// </summary>
        public static bool CanRenameAlarm(Vmomi.Alarm.AlarmInfo alarmInfo, VI_Utils.ManagedObject definedIn)
        {
            if (alarmInfo.Entity != null)
            {
                if (definedIn != null && alarmInfo.Entity.Suid != definedIn.Suid)
                    return false;
                return CheckPrivilegeOnEntity(alarmInfo.Entity, 
                    VS.PrivilegeIds.Alarm.Edit);
            }
            return false;
        }

        //****** The following methods encapsulate the decision on whether 
        //to show a command in the menu or not
        #region when to show commands in the menu 
        public static bool ShowNewVmCommandInDatacenter(VI_Utils.ManagedObject mo)
        {
            // True when the datacenter has any host below it.
            return (VmomiSupport.Inventory.Utils.
                AnyDescendantOfType<Vmomi.HostSystem>(mo as Vmomi.Datacenter) != null);
        }

        /// <summary>
        /// Returns true if the node represented by the Folder is capable
        /// of containing VMs or templates.  Does not check if the user has
        /// permission to create VMs on the given folder for performance reasons.
        /// </summary>
        /// <param name="mo"></param>
        /// <returns></returns>
        public static bool ShowNewVmCommandInFolder(VI_Utils.ManagedObject mo)
        {
            if (mo == null)
            {
                return false;
            }
            // A folder qualifies only when its node's FolderType is VirtualMachine.
            VS.FolderNode folder = (VS.FolderNode)mo.Service.Inventory.GetNode(mo);
            if (folder == null || folder.FolderType != typeof(Vmomi.VirtualMachine))
            {
                return false;
            }
            return true;
        }

        public static bool ShowNewVmCommandInCluster(VI_Utils.ManagedObject mo)
        {
            if (mo == null)
            {
                return false;
            }
            // A cluster qualifies only when it has at least one host.
            VS.ClusterNode cluster = (VS.ClusterNode)mo.Service.Inventory.GetNode(mo);
            if (cluster == null || cluster.NumHosts <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Requires a connected host that is not in maintenance mode and not in transition, and
        /// Resource.AssignVMToPool on the host.
        /// </summary>
        public static bool ShowNewVmCommandInHost(VS.HostSystemNode hostNode)
        {
            if (hostNode == null ||
                hostNode.ManagedObject == null)
                return false;
            if (hostNode.ConnectionState !=
                 Vmomi.HostSystem.ConnectionState.connected)
                return false;
            if (hostNode.InMaintenanceMode)
                return false;
            
            // Check if we are in transition
            Vmomi.ManagedEntity hostMo = (Vmomi.ManagedEntity)hostNode.ManagedObject;
            QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods = hostMo.Service.PermissionsManager.MethodsDisabledOnEntity(hostMo);

            // Both Enter and Exit maintenance being disabled is treated as a host in transition,
            // as in IsHostInTransition.
            if (disabledMethods.Contains(VS.MetaTypes.Vmomi.HostSystem.EnterMaintenanceMode) &&
                disabledMethods.Contains(VS.MetaTypes.Vmomi.HostSystem.ExitMaintenanceMode))
                return false;
            

            bool permission = CheckPrivilegeOnEntity(hostMo,
                VS.PrivilegeIds.Resource.AssignVMToPool);
            if (!permission)
                return false;

            return true;
        }

        /// <summary>
        /// The pool's host must be usable (see IsHostUnderMaintenance), and the user needs
        /// AssignVMToPool on the pool.
        /// </summary>
        public static bool ShowNewVmCommandInResPool(VI_Utils.ManagedObject mo)
        {
            if (mo == null ||
                !(mo is Vmomi.ResourcePool))
                return false;

            if (IsHostUnderMaintenance(mo as Vmomi.ResourcePool))
            {
                return false;
            }

            bool permission = CheckPrivilegeOnEntity(mo as Vmomi.ResourcePool,
                VS.PrivilegeIds.Resource.AssignVMToPool);
            if (!permission)
                return false;

            return true;

        }

        /// <summary>
        /// IsHostUnderMaintenance takes a ResourcePool, so the virtual app is passed as one.
        /// </summary>
        public static bool ShowNewVmCommandInVApp(VI_Utils.ManagedObject mo)
        {
            if (mo == null ||
                !(mo is Vmomi.VirtualApp))
                return false;

            Vmomi.VirtualApp vApp = mo as Vmomi.VirtualApp;
            if (IsHostUnderMaintenance(vApp))
            {
                return false;
            }

            bool permission = CheckPrivilegeOnEntity(vApp,
                VS.PrivilegeIds.Resource.AssignVMToPool);
            if (!permission)
                return false;

            return true;
        }

        /// <summary>
        /// Shown only for a datastore inside a StoragePod on a multi-host connection, with
        /// Datastore.Config granted.
        /// </summary>
        public static bool ShowMaintenanceModeInDatastore(Vmomi.Datastore datastore)
        {
            if (null == datastore)
                return false;

            if (datastore.Service.Inventory.IsSingleHost)
                return false;

            VS.DatastoreNode thisDS = 
                   datastore.Service.Inventory.GetNode<VS.DatastoreNode>(datastore );
            if (thisDS == null)
                return false;

            if (!(thisDS.Parent is Vmomi.StoragePod))
                return false;

            return Util.Helper.CheckPrivilegeOnEntity(datastore, VS.PrivilegeIds.Datastore.Config);
        }
        /// <summary>
        /// True when any changed node is a host whose Parent equals cluster.
        /// </summary>
        public static bool ContainsClusterChildHost(VS.InventoryTreeNode[] changedNodes,
            VI_Utils.ManagedObject cluster)
        {
            foreach (VS.InventoryTreeNode item in changedNodes)
            {
                if (item.ManagedObject is Vmomi.HostSystem &&
                    item.Parent == cluster)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Treats the pool's host as unusable when it is in maintenance mode, not connected or in
        /// transition. A pool without a host counts as usable.
        /// </summary>
        private static bool IsHostUnderMaintenance(Vmomi.ResourcePool rp)
        {
            // determine if the host is in maintenance mode or in transition
            Vmomi.HostSystem host = rp.Service.Inventory.HostFor[rp ];
            if (host != null)
            {
                VS.HostSystemNode hNode = host.Service.Inventory.GetNode(host) as VS.HostSystemNode;

                if (hNode != null)
                {
                    if (hNode.InMaintenanceMode || hNode.ConnectionState != Vmomi.HostSystem.ConnectionState.connected)
                        return true;
                }

                QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods =
                    host.Service.PermissionsManager.MethodsDisabledOnEntity(host);

                if (disabledMethods.Contains(VS.MetaTypes.Vmomi.HostSystem.EnterMaintenanceMode) &&
                    disabledMethods.Contains(VS.MetaTypes.Vmomi.HostSystem.ExitMaintenanceMode))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Standalone hosts only: connected, parent not a cluster, not in transition and with
        /// recursive resource pool support. CreateVApp must also be enabled and VApp.Create granted
        /// on the root pool.
        /// </summary>
        public static bool ShowNewVAppCommandInHost(VI_Utils.ManagedObject mo, 
            VS.HostSystemNode host)
        {
            if (mo == null)
            {
                return false;
            }

            Vmomi.ManagedEntity rp = Util.Helper.GetRootResPool(mo);
            if (rp == null)
            {
                return false;
            }

            QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods =
                rp.Service.PermissionsManager.MethodsDisabledOnEntity(rp);

            return
                host.ConnectionState == global::Vmomi.HostSystem.ConnectionState.connected
                && !(host.ParentNode.ManagedObject is Vmomi.ClusterComputeResource)
                && !Helper.IsHostInTransition(host.ManagedObject as Vmomi.HostSystem)
                && host.Capability != null
                && host.Capability.RecursiveResourcePoolsSupported
                && Helper.HasPrivilege(rp, disabledMethods,
                    global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.
                        CreateVApp,
                    global::VmomiSupport.PrivilegeIds.
                        VApp.Create);
        }

        public static bool ShowNewVAppCommandInCluster(VI_Utils.ManagedObject mo)
        {
            if (mo == null)
            {
                return false;
            }

            Vmomi.ManagedEntity rp = Util.Helper.GetRootResPool(mo);
            if (rp == null)
            {
                return false;
            }

            QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods =
                rp.Service.PermissionsManager.MethodsDisabledOnEntity(rp);

            return
                Helper.HasPrivilege(rp, disabledMethods,
                    global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.
                        CreateVApp,
                    global::VmomiSupport.PrivilegeIds.
                        VApp.Create);
        }

        public static bool ShowNewVAppCommandInResPool(VI_Utils.ManagedObject mo)
        {
            if (mo == null || !(mo is Vmomi.ResourcePool))
            {
                return false;
            }

            Vmomi.ManagedEntity rp = mo as Vmomi.ManagedEntity;
            QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods =
                rp.Service.PermissionsManager.MethodsDisabledOnEntity(rp);

            return
                Helper.HasPrivilege(rp, disabledMethods,
                    global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.
                        CreateVApp,
                    global::VmomiSupport.PrivilegeIds.
                        VApp.Create);
        }

        /// <summary>
        /// Needs at least one host among the datacenter's descendants, and VApp.Create on the
        /// datacenter.
        /// </summary>
        public static bool ShowNewVAppCommandInDatacenter(VI_Utils.ManagedObject mo)
        {
            if (mo == null)
            {
                return false;
            }
            if (mo.Service.Inventory.Topology.ChildCountOfType<Vmomi.HostSystem>(
                mo as Vmomi.ManagedEntity, VmomiSupport.Inventory.ContainmentType.ChildOfDescendant) == 0)
            {
                return false;
            }
            return Helper.CheckPrivilegeOnEntity(mo as Vmomi.ManagedEntity,
                global::VmomiSupport.PrivilegeIds.VApp.Create);
        }

        /// <summary>
        /// The ResourcePool test admits virtual apps because a VirtualApp is a ResourcePool. The
        /// method checked is VirtualApp.CreateVApp.
        /// </summary>
        public static bool ShowNewVAppCommandInVApp(VI_Utils.ManagedObject mo)
        {
            if (mo == null || !(mo is Vmomi.ResourcePool))
            {
                return false;
            }

            Vmomi.ManagedEntity vApp = mo as Vmomi.ManagedEntity;
            QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods =
                vApp.Service.PermissionsManager.MethodsDisabledOnEntity(vApp);

            return
                Helper.HasPrivilege(vApp, disabledMethods,
                    global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.CreateVApp,
                    global::VmomiSupport.PrivilegeIds.VApp.Create);
        }

        public static bool ShowNewVAppCommandInFolder(VI_Utils.ManagedObject mo)
        {
            if (mo == null)
            {
                return false;
            }

            VS.FolderNode folder =
                (VS.FolderNode)mo.Service.Inventory.GetNode(mo);
            if (folder == null || folder.FolderType != typeof(Vmomi.VirtualMachine))
            {
                return false;
            }
            return Helper.CheckPrivilegeOnEntity(mo as Vmomi.ManagedEntity,
                global::VmomiSupport.PrivilegeIds.VApp.Create);
        }

        public static bool ShowAddHostCommandInCluster(VI_Utils.ManagedObject mo)
        {
            if (mo == null)
            {
                return false;
            }

            return CheckPrivilegeOnEntity(mo as Vmomi.ManagedEntity,
                    VS.PrivilegeIds.Host.Inventory.AddHostToCluster);
        }

        /// <summary>
        /// Also requires the datacenter to allow host children.
        /// </summary>
        public static bool ShowAddHostCommandInDatacenter(VI_Utils.ManagedObject mo)
        {
            if (mo == null)
            {
                return false;
            }

           return
               UiCommands.Datacenter.IsNewOfChildTypePermitted(mo as Vmomi.Datacenter,
               typeof(Vmomi.HostSystem)) &&
               CheckPrivilegeOnEntity(mo as Vmomi.ManagedEntity,
                   VS.PrivilegeIds.Host.Inventory.AddStandaloneHost);
        }

        public static bool ShowAddHostCommandInFolder(VI_Utils.ManagedObject mo)
        {
            if (mo == null)
            {
                return false;
            }

            return CheckPrivilegeOnEntity(mo as Vmomi.ManagedEntity,
                VS.PrivilegeIds.Host.Inventory.AddStandaloneHost);
        }

        /// <summary>
        /// The privilege is checked on the parent of the datastore or network in the inventory
        /// tree.
        /// </summary>
        public static bool ShowAddHostCommandInDatastoreOrNetwork(VI_Utils.ManagedObject mo)
        {
            if (mo == null)
            {
                return false;
            }

            VI_Utils.ManagedObject parentEntity = mo.Service.Inventory.GetNode(mo).ParentNode.ManagedObject;

            return CheckPrivilegeOnEntity(parentEntity as Vmomi.ManagedEntity,
                VS.PrivilegeIds.Host.Inventory.AddStandaloneHost);
        }

        /// <summary>
        /// Shown only in the datastores tree style.
        /// </summary>
        public static bool ShowAddDatastoreCommandInDatacenter()
        {
            return (Globals.TheNavView.TreeStyle == VpxClientCommon.TreeStyles.Datastores);
        }

        public static bool ShowAddDatastoreCommandInFolder()
        {
            return (Globals.TheNavView.TreeStyle == VpxClientCommon.TreeStyles.Datastores);
        }

        /// <summary>
        /// This function identifies whether there are datastores in the dslist parameter which can be removed or not.
        /// This is done on the basis of various criteria. If checkPrivileges is false then no checks are done on the privileges. 
        /// </summary>
        /// <param name="dsList"></param>
        /// <param name="checkPrivileges"></param>
        /// <returns></returns>
        public static bool CanRemoveDatastore(ArrayList dsList, bool checkPrivileges)
        {
            // An empty list gives true. Otherwise the loop stops at the first datastore that
            // cannot be removed.
            bool removeEnable = true;
            foreach (Vmomi.ManagedEntity ds in dsList)
            {
                removeEnable = CanRemoveDatastore(ds as Vmomi.Datastore, checkPrivileges);
                if (!removeEnable)
                    break;
            }
            return removeEnable;
        }
        

        /// <summary>
        /// This function determines if a specific datastore can be removed from inventory or not.
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="checkPrivileges"></param>
        public static bool CanRemoveDatastore(Vmomi.Datastore ds, bool checkPrivileges)
        {
            // Removable when at least one mounting host qualifies: the datastore is accessible or
            // that host is connected, and with checkPrivileges the host must grant
            // Host.Config.Storage. A datastore with no mounts gives false, and one missing from
            // the inventory gives true.
            bool enable = false;
            if (ds == null)
                return enable;

            VS.DatastoreNode dsNode =
                    (VS.DatastoreNode)ds.Service.Inventory.GetNode(ds);
            if (dsNode != null)
            {
                foreach (Vmomi.Datastore.HostMount hostMount in dsNode.Hosts)
                {
                    Vmomi.HostSystem host = hostMount.Key;
                    enable = dsNode.Accessible
                        || IsHostConnected(host);
                    if (enable)
                    {
                        //The context menu should appear only when the user has the host.Configuration.Storage privilege as well
                        if (checkPrivileges)
                            enable = CheckPrivilegeOnEntity(host, VS.PrivilegeIds.Host.Config.Storage);
                    }
                    // Once we found that the current host is accessible, we should stop looking for the status
                    // of the rest of hosts
                    if (enable)
                        break;
                }
            }
            else
            {
                // The datastore node is not in the inventory.
                enable = true;
            }
            return enable;
        }

        public static bool ShowCreateDVSCommandInDatacenter(Vmomi.ManagedEntity mo)
        {
            if (mo == null)
            {
                return false;
            }
            // Without a navigation view there is no Networks tree style, so it is not shown.
            return ( 
                Globals.TheNavView != null &&
                Globals.TheNavView.TreeStyle == VpxClientCommon.TreeStyles.Networks &&
                Helper.CheckPrivilegeOnEntity(
                    mo, global::VmomiSupport.PrivilegeIds.
                               DVSwitch.Create) );
        }

        public static bool ShowCreateDVPortGroupCommandInDVS(Vmomi.ManagedEntity mo)
        {
            if (mo == null)
            {
                return false;
            }
            return (
                VpxClientCommon.Util.Helper.IsDvPgOperationsSupported(mo as Vmomi.DistributedVirtualSwitch) &&
                Helper.CheckPrivilegeOnEntity(
                    mo, global::VmomiSupport.PrivilegeIds.
                               DVPortgroup.Create));
        }

        public static bool ShowManageDVPortGroupCommandInDvs(Vmomi.ManagedEntity mo)
        {
            if (mo == null)
            {
                return false;
            }
            return VpxClientCommon.Util.Helper.IsDvPgOperationsSupported(mo as Vmomi.DistributedVirtualSwitch);
        }

        /// <summary>
        /// parentDvs, when given, is used instead of the portgroup's own switch. The switch must be
        /// of the distributed-switch subclass tested below, and the user needs Network.Assign on
        /// the portgroup.
        /// </summary>
        public static bool CanUseDVPortGroup(Vmomi.ManagedEntity mo, 
            Vmomi.DistributedVirtualSwitch parentDvs)
        {
            if (mo == null)
            {
                return false;
            }

            VS.DVPortgroupNode dvpgNode = 
              mo.Service.Inventory.GetNode<VS.DVPortgroupNode>(mo);
            Vmomi.DistributedVirtualSwitch dvs =
                parentDvs ?? dvpgNode.Dvs;
            
            return (
                dvpgNode != null &&
                (dvs != null && dvs is Vmomi.Dvs.EvtetoDistributedVirtualSwitch) &&
                Helper.CheckPrivilegeOnEntity(
                    mo, global::VmomiSupport.PrivilegeIds.
                               Network.Assign));
        }

        public static bool ShowEditCommandInDVS(Vmomi.ManagedEntity mo)
        {
            if (mo == null)
            {
                return false;
            }
            return (
                VpxClientCommon.Util.Helper.IsDvsOperationsSupported(mo as Vmomi.DistributedVirtualSwitch) &&
                Helper.CheckPrivilegeOnEntity(
                    mo, global::VmomiSupport.PrivilegeIds.
                        DVSwitch.Modify));
        }

        public static bool ShowEditNotesCommandInDVS(Vmomi.ManagedEntity mo)
        {
            if (mo == null)
            {
                return false;
            }
            return (
                VpxClientCommon.Util.Helper.IsDvsOperationsSupported(mo as Vmomi.DistributedVirtualSwitch) &&
                Helper.CheckPrivilegeOnEntity(
                    mo, global::VmomiSupport.PrivilegeIds.
                        DVSwitch.Modify));

        }

        /// <summary>
        /// Needs both DVPortgroup.Modify and PolicyOp on the portgroup.
        /// </summary>
        public static bool ShowEditCommandInDVPortGroup(Vmomi.ManagedEntity mo)
        {
            if (mo == null)
            {
                return false;
            }

            VS.DVPortgroupNode dvpgNode = 
                mo.Service.Inventory.
                    GetNode<VS.DVPortgroupNode>(mo);
            return
                dvpgNode != null &&
                VpxClientCommon.Util.Helper.IsDvPgOperationsSupported(dvpgNode.Dvs) &&
                Helper.CheckPrivilegeOnEntity(
                    mo, global::VmomiSupport.PrivilegeIds.
                        DVPortgroup.Modify) &&
                Helper.CheckPrivilegeOnEntity(
                    mo, global::VmomiSupport.PrivilegeIds.
                        DVPortgroup.PolicyOp);
        }

        /// <summary>
        /// A port in a portgroup (non-empty PortgroupKey) needs read access on that portgroup.
        /// Every port needs switch support, read and PortConfig on the switch, and existing port
        /// settings.
        /// </summary>
        public static bool ShowEditCommandInDVPort(Vmomi.Dvs.DistributedVirtualPort dvPort, 
            Vmomi.Dvs.DistributedVirtualPortgroup portgroup, 
            Vmomi.DistributedVirtualSwitch dvs)
        {
            if (dvPort == null || dvs == null)
            {
                return false;
            }

            bool logicalPort = true;
            if (!string.IsNullOrEmpty(dvPort.PortgroupKey))
                logicalPort = portgroup != null && 
                    CheckPrivilegeOnEntity(portgroup, global::VmomiSupport.PrivilegeIds.System.Read);
            return logicalPort && VpxClientCommon.Util.Helper.IsDvPortOperationsSupported(dvs) &&
                Helper.CheckPrivilegeOnEntity(
                    dvs, global::VmomiSupport.PrivilegeIds.System.Read) &&
                    Helper.CheckPrivilegeOnEntity(
                    dvs, global::VmomiSupport.PrivilegeIds.
                        DVSwitch.PortConfig) &&
                    dvPort.Config.Setting != null;
        }

        /// <summary>
        /// Variant that finds the switch through the portgroup's inventory node. A null switch is
        /// passed to IsDvPortOperationsSupported as it is.
        /// </summary>
        public static bool ShowEditCommandInDVPort(Vmomi.Dvs.DistributedVirtualPort dvPort,
            Vmomi.Dvs.DistributedVirtualPortgroup dvPg)
        {
            if (dvPort == null || dvPg == null)
            {
                return false;
            }
            Vmomi.DistributedVirtualSwitch dvs = null;
            VS.DVPortgroupNode dvpgNode =
                    dvPg.Service.Inventory.GetNode(dvPg) as VS.DVPortgroupNode;
            if (dvpgNode != null)
            {
                dvs = dvpgNode.Dvs;
            }
    
            return VpxClientCommon.Util.Helper.IsDvPortOperationsSupported(dvs) &&
                Helper.CheckPrivilegeOnEntity(
                    dvs, global::VmomiSupport.PrivilegeIds.System.Read) &&
                    Helper.CheckPrivilegeOnEntity(
                    dvPg, global::VmomiSupport.PrivilegeIds.System.Read) &&
                Helper.CheckPrivilegeOnEntity(
                    dvs, global::VmomiSupport.PrivilegeIds.
                        DVSwitch.PortConfig) &&
                    dvPort.Config.Setting != null;
        }


        // HostSystem->NewResPool has Method dependency on Resource Pool				
        public static bool ShowNewResPoolCommandInHost(VI_Utils.ManagedObject mo, VS.HostSystemNode host)
        {   
            // Same host requirements as ShowNewVAppCommandInHost, but for CreateResourcePool with
            // Resource.CreatePool.
            if (mo == null)
            {
                return false;
            }

            Vmomi.ManagedEntity rp = Util.Helper.GetRootResPool(mo);
            if (rp == null)
            {
                return false;
            }

            QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods =
                rp.Service.PermissionsManager.MethodsDisabledOnEntity(rp);

            return
                host.ConnectionState == Vmomi.HostSystem.ConnectionState.connected
                && !(host.ParentNode.ManagedObject is Vmomi.ClusterComputeResource)
                && !IsHostInTransition(host.ManagedObject as Vmomi.HostSystem)
                && host.Capability != null
                && host.Capability.RecursiveResourcePoolsSupported
                && Helper.HasPrivilege(rp, disabledMethods,
                    global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.
                        CreateResourcePool,
                    global::VmomiSupport.PrivilegeIds.
                        Resource.CreatePool);
        }

        public static bool ShowNewResPoolCommandInCluster(VI_Utils.ManagedObject mo)
        {
            if (mo == null)
            {
                return false;
            }

            Vmomi.ManagedEntity rp = Util.Helper.GetRootResPool(mo);
            if (rp == null)
            {
                return false;
            }

            QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods =
                rp.Service.PermissionsManager.MethodsDisabledOnEntity(rp);

            return
                Helper.HasPrivilege(rp, disabledMethods,
                    global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.
                        CreateResourcePool,
                    global::VmomiSupport.PrivilegeIds.
                        Resource.CreatePool);
        }

        public static bool ShowNewResPoolCommandInResPool(VI_Utils.ManagedObject mo)
        {
            if (mo == null)
            {
                return false;
            }

            // GetRootResPool returns a pool unchanged, so the pool itself is checked. Its host
            // must exist, be in the inventory, not be disconnected (notResponding passes) and not
            // be in transition.
            Vmomi.ManagedEntity rp = Util.Helper.GetRootResPool(mo);
            if (rp == null)
            {
                return false;
            }

            // Check the host: it must not be disconnected or in transition
            Vmomi.HostSystem host = rp.Service.Inventory.HostFor[rp as Vmomi.ResourcePool];

            if (host == null)
                return false;

            VS.HostSystemNode hNode = host.Service.Inventory.GetNode<VS.HostSystemNode>( host );
            if (hNode == null)
                return false;

            if (hNode.ConnectionState == Vmomi.HostSystem.ConnectionState.disconnected)
                return false;

            if (IsHostInTransition((Vmomi.HostSystem)hNode.ManagedObject))
                return false;

            QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods =
                rp.Service.PermissionsManager.MethodsDisabledOnEntity(rp);

            return
                Helper.HasPrivilege(rp, disabledMethods,
                    global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.
                        CreateResourcePool,
                    global::VmomiSupport.PrivilegeIds.
                        Resource.CreatePool);
        }

        /// <summary>
        /// A host whose Enter and Exit maintenance methods are both disabled is taken to be
        /// switching modes.
        /// </summary>
        public static bool IsHostInTransition(Vmomi.HostSystem host)
        {
            QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods =
                host.Service.PermissionsManager.MethodsDisabledOnEntity(host);

            return
                disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.HostSystem.EnterMaintenanceMode)
                && disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.HostSystem.ExitMaintenanceMode);
        }

        /// <summary>
        /// Only virtual apps pass the first check, and each one is a resource pool, so the host
        /// test always runs.
        /// </summary>
        public static bool ShowNewResPoolCommandInVApp(VI_Utils.ManagedObject mo)
        {
            if (mo == null || !(mo is Vmomi.VirtualApp))
            {
                return false;
            }

            if (mo is Vmomi.ResourcePool)
            {
                Vmomi.HostSystem host = mo.Service.Inventory.
                    HostFor[mo as Vmomi.ResourcePool];

                if (host == null)
                {
                    return false;
                }

                // Determine if the host is disconnected
                QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> hostDisabledMethods =
                    mo.Service.PermissionsManager.MethodsDisabledOnEntity(host);

                if (hostDisabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.HostSystem.Disconnect))
                {
                    return false;
                }
            }

            Vmomi.ManagedEntity vApp = mo as Vmomi.ManagedEntity;
            QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> vAppDisabledMethods =
                vApp.Service.PermissionsManager.MethodsDisabledOnEntity(vApp);

            return
                Helper.HasPrivilege(vApp, vAppDisabledMethods,
                    global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.CreateResourcePool,
                    global::VmomiSupport.PrivilegeIds.
                        Resource.CreatePool);
        }

        public static bool ShowNewClusterCommandInDatacenter(VI_Utils.ManagedObject mo)
        {
            if (mo == null)
            {
                return false;
            }

           return
               UiCommands.Datacenter.IsNewOfChildTypePermitted(mo as Vmomi.Datacenter,
               typeof(Vmomi.ClusterComputeResource)) &&
               CheckPrivilegeOnEntity(mo as Vmomi.ManagedEntity,
                   VS.PrivilegeIds.Host.Inventory.CreateCluster);
        }


        public static bool ShowNewStoragePodCommandInDatacenter(VI_Utils.ManagedObject mo)
        {
            if (mo == null)
            {
                return false;
            }
            return (Globals.TheNavView.TreeStyle == VpxClientCommon.TreeStyles.Datastores);
        
        }


        public static bool ShowNewClusterCommandInFolder(VI_Utils.ManagedObject mo)
        {
            if (mo == null)
            {
                return false;
            }

            return CheckPrivilegeOnEntity(mo as Vmomi.ManagedEntity,
                    VS.PrivilegeIds.Host.Inventory.CreateCluster);
        }

        public static bool ShowNewDatacenterCommandInFolder(VI_Utils.ManagedObject mo)
        {
            if (mo == null)
            {
                return false;
            }

            return CheckPrivilegeOnEntity(mo as Vmomi.ManagedEntity,
                VS.PrivilegeIds.Datacenter.Create);
        }

        public static bool ShowNewFolderCommandInDatacenter(VI_Utils.ManagedObject mo)
        {
            if (mo == null)
            {
                return false;
            }
            return
                UiCommands.Datacenter.IsNewOfChildTypePermitted(mo as Vmomi.Datacenter,
                typeof(Vmomi.Folder)) &&
                CheckPrivilegeOnEntity(mo as Vmomi.ManagedEntity,
                    VS.PrivilegeIds.Folder.Create);
        }

        public static bool ShowNewFolderCommandInFolder(VI_Utils.ManagedObject mo)
        {
            if (mo == null)
            {
                return false;
            }

            return CheckPrivilegeOnEntity(mo as Vmomi.ManagedEntity,
                VS.PrivilegeIds.Folder.Create);
        }

        /// <summary>
        /// Needs DVSwitch.HostOp on the switch and read access on its datacenter.
        /// ShowManageHostCommandInDVS applies the same rule.
        /// </summary>
        public static bool ShowAddHostCommandInDVS(Vmomi.ManagedEntity mo)
        {
            if (!(mo is Vmomi.DistributedVirtualSwitch))
            {
                return false;
            }
            Vmomi.Datacenter dc = mo.Service.
                Inventory.DatacenterFor[mo];
            return (
                Helper.CheckPrivilegeOnEntity(
                    mo, global::VmomiSupport.PrivilegeIds.
                        DVSwitch.HostOp) &&
                Helper.CheckPrivilegeOnEntity(
                    dc, global::VmomiSupport.PrivilegeIds.
                        System.Read));
        }

        public static bool ShowManageHostCommandInDVS(Vmomi.ManagedEntity mo)
        {
            if (!(mo is Vmomi.DistributedVirtualSwitch))
            {
                return false;
            }
            Vmomi.Datacenter dc = mo.Service.
                Inventory.DatacenterFor[mo];
            return (
                Helper.CheckPrivilegeOnEntity(
                    mo, global::VmomiSupport.PrivilegeIds.
                        DVSwitch.HostOp) &&
                Helper.CheckPrivilegeOnEntity(
                    dc, global::VmomiSupport.PrivilegeIds.
                        System.Read));
        }

        public static bool ShowResourceManagementCommandInDVS(
            Vmomi.ManagedEntity mo)
        {
            if (!(mo is Vmomi.DistributedVirtualSwitch))
            {
                return false;
            }

            return (Helper.CheckPrivilegeOnEntity(
                        mo, global::VmomiSupport.PrivilegeIds.
                               DVSwitch.ResourceManagement));
        }

        public static bool CanRemoveHostsFromDVS(Vmomi.DistributedVirtualSwitch dvs)
        {
            if (dvs == null)
                return false;

            return Helper.CheckPrivilegeOnEntity(
                      dvs, global::VmomiSupport.PrivilegeIds.
                          DVSwitch.HostOp);
        }

        #endregion menu commands

        // Get the time elapsed between 'serverTime' and Now. Here 'serverTime' should be in 
        // Utc (not local time)    

        public static string GetUpTime(DateTime serverTime)
        {
            // Converts both times to UTC before subtracting, and Format.Time gets the elapsed
            // seconds, truncated. A server time in the future gives a negative count.
            serverTime = serverTime.ToUniversalTime();
            TimeSpan uptimeInSeconds = (DateTime.Now.ToUniversalTime() - serverTime);
            return Format.Time((int)uptimeInSeconds.TotalSeconds);
        }

        public static bool HasChildrenOfType(VI_Utils.ManagedObject entity, System.Type type)
        {
            if (!(entity is Vmomi.ManagedEntity))
            {
                return false;
            }
            return VmomiSupport.Inventory.Utils.HasChildrenOfType(
                    (Vmomi.ManagedEntity) entity, type);
        }        
        
        /// <summary>
        /// An empty point means the mouse cursor, whose position is converted. Otherwise pt is
        /// converted from screen to client coordinates.
        /// </summary>
        public static Point PointToClient(Control c, Point pt)
        {
            if (pt.IsEmpty)
            {
                pt = c.PointToClient(Cursor.Position);
            }
            else
            {
                pt = c.PointToClient(pt);
            }
            return pt;
        }

        public static void SetMaxLength(TextBox textBox)
        {
            textBox.MaxLength = MaxLength;
        }

        public static void SetMaxLengthDescription(TextBox textBox)
        {
            textBox.MaxLength = MaxLengthDescription;
        }

        public static string TrimSpaces(string text)
        {
            // Removes every space, not just leading or trailing ones, so 'a b  c' becomes 'abc'.
            // Tabs and other whitespace are kept. After a removal the search starts at the same
            // index, because the next character has shifted into it.
            int startIndex = 0;
            int index      = -1;
            string editVal = text;

            // Remove all occurences of space in the text.
            do 
            {
                index = editVal.IndexOf(' ', startIndex);
                if (index != -1)
                {
                    editVal    =  editVal.Remove(index, 1);
                    startIndex = index;
                }
            }
            while (index != -1);

            return editVal;
        }

        #region IsMigrate command enabled logic

        /// <summary>
        /// Depth-first search of the cached child nodes for an object assignable to type. The node
        /// itself is not tested.
        /// </summary>
        public static bool HasEntityOfType(VS.InventoryTreeNode iTreeNode, Type type)
        {
            if (iTreeNode == null)
            {
                return false;
            }

            // Search for an entity of the type in the children
            if (iTreeNode.childNodes != null)
            {
                foreach (VS.InventoryTreeNode child in iTreeNode.childNodes)
                {
                    if (child.ManagedObject != null &&
                         type.IsAssignableFrom(child.ManagedObject.GetType()))
                    {
                        return true;
                    }
                    else if (HasEntityOfType(child, type))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The same search for any of several types. Unlike HasEntityOfType, a null node is not
        /// accepted.
        /// </summary>
        public static bool HasEntityOfTypes(VS.InventoryTreeNode iTreeNode, ArrayList types)
        {
            // Search for an entity of the types in the children
            if (iTreeNode.childNodes != null)
            {
                foreach (VS.InventoryTreeNode child in iTreeNode.childNodes)
                {
                    if (child.ManagedObject != null)
                    {
                        foreach(Type type in types)
                        {
                            if (type.IsAssignableFrom(child.ManagedObject.GetType()))
                            {
                                return true;
                            }
                        }
                    }
                    if (HasEntityOfTypes(child, types))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Finds the VM's host through its inventory node, and a missing node gives false.
        /// </summary>
        public static bool IsVMOnEvteToServerHost(Vmomi.VirtualMachine vm)
        {
            VS.VirtualMachineNode vmNode =
                (VS.VirtualMachineNode)vm.Service.Inventory.GetNode(vm);

            if (vmNode == null)
            {
                return false;
            }

            return IsEvteToServerHost(vmNode.Host);
        }

        /// <summary>
        /// Asynchronous form: the node arrives through the inventory callback and the host check is
        /// chained to notifier. notifier gets false when the node is not a VM node.
        /// </summary>
        public static void IsVMOnEvteToServerHost(
            Vmomi.VirtualMachine vm, VI_Utils.NotifyHandler<bool> notifier)
        {
            vm.Service.Inventory.GetNode(vm,
                new VI_Utils.NotifyHandler<VS.InventoryTreeNode>(
                    (VS.InventoryTreeNode node) =>
                    {
                        VS.VirtualMachineNode vmNode =
                            node as VS.VirtualMachineNode;

                        if (vmNode != null)
                        {
                            IsEvteToServerHost(vmNode.Host, notifier);
                        }
                        else
                        {
                            notifier.Invoke(false);
                        }
                    }));
        }

        public static bool IsEvteToServerHost(Vmomi.HostSystem host)
        {
            if (host == null)
            {
                return false;
            }

            VS.HostSystemNode hNode = (VS.HostSystemNode)host.Service.Inventory.GetNode(host);

            // Compares the cached AboutInfo product line id, and a missing node or missing about
            // info gives false.
            return (hNode != null && hNode.AboutInfo != null &&
                    IsEvteToServerHostProductLine(hNode.AboutInfo.ProductLineId));
        }

        public static void IsEvteToServerHost(Vmomi.HostSystem host,
            VI_Utils.NotifyHandler<bool> notifier)
        {
            host.Service.Inventory.GetNode(host,
                new VI_Utils.NotifyHandler<VS.InventoryTreeNode>(
                    (VS.InventoryTreeNode node) =>
                    {
                        VS.HostSystemNode hNode = (node as VS.HostSystemNode);

                        bool isServerHost = hNode != null && hNode.AboutInfo != null && 
                            IsEvteToServerHostProductLine(hNode.AboutInfo.ProductLineId);

                        notifier.Invoke(isServerHost);
                    }));
        }

        public static bool IsEvteToServerHostProductLine(string productLineId)
        {
            return productLineId == "gsx";
        }

        public static bool IsEmbeddedESXHost(Vmomi.HostSystem host)
        {
            if (host != null)
            {
                VS.HostSystemNode hNode = host.Service.Inventory.GetNode<VS.HostSystemNode>(host);

                if (hNode != null && hNode.AboutInfo != null)
                {
                    return hNode.AboutInfo.ProductLineId == "embeddedEsx";
                }
            }
            return false;
        }

        public static bool IsHostFtCapable(Vmomi.HostSystem host)
        {
            if (host != null)
            {
                VS.HostSystemNode hNode = host.Service.Inventory.GetNode<VS.HostSystemNode>(host);
                if (hNode != null && hNode.Capability != null)
                {
                    return hNode.Capability.FtSupported;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns 0 when no VM on the host has a FaultToleranceState other than notConfigured, and
        /// 1 when some do but none is running or starting. Returns 2 as soon as one is running or
        /// starting. One property-collector query reads only that state for each VM. Errors are
        /// logged, and the value found so far is returned.
        /// </summary>
        public static int CheckIfHostHasFTVms(Vmomi.HostSystem host)
        {
            if (host == null)
            {
                return 0;
            }

            int retVal = 0;

            try
            {
                Vmomi.Core.PropertyCollector.FilterSpec propertyFilter = 
                    Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
                Vmomi.Core.PropertyCollector.ObjectSpec objectSpec = 
                    Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
                
                objectSpec.Obj  = host;
                // The traversal spec makes the collector follow the host's vm property, so the
                // VMs' properties come back instead of the host's.
                Vmomi.Core.PropertyCollector.TraversalSpec hostVmTraversal =
                    Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
                hostVmTraversal.Type = typeof(Vmomi.HostSystem);
                hostVmTraversal.Path = VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Vm;
                objectSpec.SelectSet.Append(hostVmTraversal);
                propertyFilter.ObjectSet.Append(objectSpec);
                 
                // Retrieve only the fault tolerance state of the VMs
                propertyFilter.PropSet 
                    = QuabeVia.Utils.PropertyCollectorOps.ToPropSpecs(
                        new QuabeVia.PropertyPath[]{
                            VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.FaultToleranceState});
                Vmomi.Core.PropertyCollector.FilterSpecArray propFilterSet
                    = new Vmomi.Core.PropertyCollector.FilterSpecArray();
                propFilterSet.Append(propertyFilter);

                // Each returned ObjectContent carries the requested property for one object
                // reached through the traversal.
                Vmomi.Core.PropertyCollector.ObjectContentArray oca
                    = host.Service.UpdatesManager.PropertyCollector.
                        RetrieveContents(propFilterSet);

                foreach (Vmomi.Core.PropertyCollector.ObjectContent oc in oca)
                {
                    foreach (Vmomi.DynamicProperty prop in oc.PropSet)
                    {
                        if (prop.Val != null && prop.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.
                            PropertyPath.Runtime.FaultToleranceState)
                        {
                            Vmomi.VirtualMachine.FaultToleranceState ftState = 
                                (Vmomi.VirtualMachine.FaultToleranceState)prop.Val;
                            if (ftState != Vmomi.VirtualMachine.FaultToleranceState.notConfigured)
                            {
                                retVal = 1;
                                if (ftState == Vmomi.VirtualMachine.FaultToleranceState.running
                                    || ftState == Vmomi.VirtualMachine.FaultToleranceState.starting)
                                {
                                    return 2;
                                }                                                                                                                                          
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                QuabeVia.Utils.Log.Trace(e);
            }
        
            return retVal;
        }

        #region Server Skew
        /// <summary>
        /// A positive skew in seconds is subtracted, clamping at 0, and the size of a negative skew
        /// is added. 100 with skew 30 gives 70, with skew 200 gives 0, and with skew -30 gives 130.
        /// Fractional seconds are dropped.
        /// </summary>
        public static ulong AdjustServerSkew(ulong ulVal, TimeSpan serverTimeSkew)
        {
            long secSkew = (long)serverTimeSkew.TotalSeconds;
            ulong retVal = 0;

            if (secSkew > 0)
            {
                if (ulVal > (ulong)secSkew)
                {
                    retVal = ulVal - (ulong)secSkew;
                }
            }
            else
            {
                retVal = ulVal + (ulong)(secSkew * (-1));
            }
            return retVal;
        }

        /// <summary>
        /// Subtracts the skew unless that would go before DateTime.MinValue, in which case MinValue
        /// is returned. A negative skew moves the time forward.
        /// </summary>
        public static DateTime AdjustServerSkew(DateTime clientTime,
            TimeSpan serverTimeSkew)
        {
            TimeSpan specialClientTime = clientTime - DateTime.MinValue;
            if (specialClientTime < serverTimeSkew)
            {
                // We cannot subtract anything at this time (it will overflow!)
                return DateTime.MinValue;
            }
            return clientTime.Subtract(serverTimeSkew);
        }

        #endregion

        /// <summary>
        /// Templates always count as supporting thin disks. For other VMs, the default config
        /// option is searched for a flat version 2 disk backing whose ThinProvisioned option is
        /// supported. Both loops stop at the first hit.
        /// </summary>
        public static bool VmSupportsThinProvisioning(Vmomi.VirtualMachine vm)
        {
            VS.VirtualMachineNode vmNode = vm.Service.Inventory.GetNode(vm) as VS.VirtualMachineNode;
            if (vmNode != null && vmNode.IsTemplate)
            {
                return true;
            }

            Vmomi.EnvironmentBrowser eb = vm.GetEnvironmentBrowser();

            Vmomi.Vm.ConfigOption configOption = eb.QueryConfigOption(
                null, null); //get for default VM
            
            bool thinProvisioningIsSupported = false;
            if (configOption != null)
            {
                foreach (Vmomi.Vm.Device.VirtualDeviceOption deviceOption in configOption.HardwareOptions.VirtualDeviceOption)
                {
                    if (deviceOption is Vmomi.Vm.Device.VirtualDiskOption)
                    {
                        Vmomi.Vm.Device.VirtualDiskOption diskOption =
                            deviceOption as Vmomi.Vm.Device.VirtualDiskOption;

                        foreach(Vmomi.Vm.Device.VirtualDeviceOption.BackingOption backingOption in
                            diskOption.BackingOption_)
                        {
                            if (backingOption is Vmomi.Vm.Device.VirtualDiskOption.FlatVer2BackingOption)
                            {
                                Vmomi.Vm.Device.VirtualDiskOption.FlatVer2BackingOption flatOption =
                                    backingOption as Vmomi.Vm.Device.VirtualDiskOption.FlatVer2BackingOption;
                                
                                if (flatOption.ThinProvisioned.Supported)
                                {
                                    thinProvisioningIsSupported = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (thinProvisioningIsSupported)
                    {
                        break;
                    }
                }
            }
            return thinProvisioningIsSupported;
        }

        /// <summary>
        /// Groups VMs by their Service, keeping input order within each group. A VM listed twice
        /// appears twice.
        /// </summary>
        public static Dictionary<VS.Service, Vmomi.VirtualMachineArray> ServiceSeparateVmArray(
            Vmomi.VirtualMachineArray vmArray)
        {
            Dictionary<VS.Service, Vmomi.VirtualMachineArray> dict
                    = new Dictionary<VS.Service, Vmomi.VirtualMachineArray>();

            foreach (Vmomi.VirtualMachine vm in vmArray)
            {
                VS.Service service = vm.Service;
                Vmomi.VirtualMachineArray sameServiceArray = null;
                if (dict.ContainsKey(service))
                {
                    sameServiceArray = dict[service];
                }
                else
                {
                    sameServiceArray = new Vmomi.VirtualMachineArray();
                    dict[service] = sameServiceArray;
                }
                sameServiceArray.Append(vm);
            }
            return dict;
        }

        /// <summary>
        /// The same grouping for a set of entities. A null set gives an empty dictionary.
        /// </summary>
        public static Dictionary<VS.Service, QuabeVia.Utils.Set<Vmomi.ManagedEntity>> SeparateEntityListByService(
            QuabeVia.Utils.Set<Vmomi.ManagedEntity> entities)
        {
            // dictionary indexed by service object
            Dictionary<VS.Service, QuabeVia.Utils.Set<Vmomi.ManagedEntity>> dict
                    = new Dictionary<VS.Service, QuabeVia.Utils.Set<Vmomi.ManagedEntity>>();

            if (entities == null)
            {
                return dict;
            }

            foreach (Vmomi.ManagedEntity entity in entities)
            {
                VS.Service service = entity.Service;
                QuabeVia.Utils.Set<Vmomi.ManagedEntity> sameServiceSet = null;
                if (dict.ContainsKey(service))
                {
                    sameServiceSet = dict[service];
                }
                else
                {
                    sameServiceSet = new QuabeVia.Utils.Set<Vmomi.ManagedEntity>();
                    dict[service] = sameServiceSet;
                }
                sameServiceSet.Add(entity);
            }
            return dict;
        }
        #region NumericUpDown methods

        /// <summary>
        /// Text that Convert.ToDecimal cannot read becomes Int16.MinValue, which lies below any
        /// Minimum above -32768 and is clamped to it. Out-of-range text is clamped to the nearest
        /// bound. With showMessage the range error is shown and focus returns to the control.
        /// In-range text is not copied into Value here.
        /// </summary>
        public static void NumericUpDownValidation(NumericUpDown numUpDownObject, bool showMessage)
        {
            if (numUpDownObject == null)
            {
                return;
            }
            // The control's Text may hold a value that Convert cannot parse
            decimal userLevel;
            try
            {
                userLevel = System.Convert.ToDecimal(numUpDownObject.Text);
            }
            catch
            {
                // so set it to something harmless. the current setting is seen as an error below.
                userLevel = Int16.MinValue;
            }
            bool outOfRange = false;
            if (userLevel < numUpDownObject.Minimum)
            {
                numUpDownObject.Value = numUpDownObject.Minimum;
                numUpDownObject.Text = numUpDownObject.Minimum.ToString();
                outOfRange = true;
            }
            else if (userLevel > numUpDownObject.Maximum)
            {
                numUpDownObject.Value = numUpDownObject.Maximum;
                numUpDownObject.Text = numUpDownObject.Maximum.ToString();
                outOfRange = true;
            }
            if (outOfRange)
            {
                if (showMessage)
                {
                    VpxClientCommon.Util.Dialogs.ShowError(string.Format(VpxClient.Common.Localization.
                        Resource.GetString("Common.Util.Helper.ValueOutOfRangeDialog.Message"),
                        numUpDownObject.Minimum, numUpDownObject.Maximum),
                        VpxClient.Common.Localization.Resource.GetString(
                        "Common.Util.Helper.ValueOutOfRangeDialog.Title"));
                    numUpDownObject.Text = Convert.ToString(numUpDownObject.Value);
                    numUpDownObject.Focus();
                }
            }
        }

        /// <summary>
        /// Empty text is skipped. Otherwise this works like NumericUpDownValidation.
        /// </summary>
        public static void NumericUpDownTextValidation(NumericUpDown numUpDown, bool showMessage)
        {
            if (numUpDown == null || numUpDown.Text == string.Empty)
            {
                return;
            }
            // for maximum efficiency, share the code above.
            NumericUpDownValidation(numUpDown, showMessage);
        }

        #endregion NumericUpDown methods

        #region Link Label methods

        /// <summary>
        /// Adds one link per label at the position its '{n}' placeholder takes once formatted,
        /// moving left to right and shifting each start by the length change of earlier
        /// placeholders. For 'Move {1} to {0}' with labels 'A' and 'BB': {1} at 5 gives a link at 5
        /// of length 2, and the offset becomes 2-3 = -1. {0} at 12 then gives 11, where 'A' sits in
        /// 'Move BB to A'. Each placeholder must occur in formatString.
        /// </summary>
        public static void CreateLinksInTextObject(TextObject textObject, string formatString, string[] linkLabels,
                                                    object[] linkObjects)
        {
            textObject.ClearLinks();
            int[] origIndex = new int[linkLabels.Length];
            for (int index = 0; index < origIndex.Length; index++)
                origIndex[index] = formatString.IndexOf("{" + index + "}");

            int[] sortedIndex = new int[linkLabels.Length];
            origIndex.CopyTo(sortedIndex, 0);
            Array.Sort(sortedIndex);

            int offset = 0;

            for (int index = 0; index < linkLabels.Length; index++)
            {
                int linkLabelIndex = Array.IndexOf(origIndex, sortedIndex[index]);
                // the offset grows by the label length minus the length of its "{n}" placeholder
                textObject.AddLink(origIndex[linkLabelIndex] + offset, linkLabels[linkLabelIndex].Length, linkObjects[linkLabelIndex]);
                // A placeholder's length is two braces plus the digits of its index, so '{12}'
                // counts as 4.
                offset = offset + linkLabels[linkLabelIndex].Length - (2 + linkLabelIndex.ToString().Length);
            }
        }

        /// <summary>
        /// Same algorithm as CreateLinksInTextObject, adding the links to LinkLabel.Links.
        /// </summary>
        public static void CreateLinksInLinkLabel(LinkLabelEx label, string formatString, string[] linkLabels,
                                                    object[] linkObjects)
        {
            label.Links.Clear();
            int[] origIndex = new int[linkLabels.Length];
            for (int index = 0; index < origIndex.Length; index++)
                origIndex[index] = formatString.IndexOf("{" + index + "}");

            int[] sortedIndex = new int[linkLabels.Length];
            origIndex.CopyTo(sortedIndex, 0);
            Array.Sort(sortedIndex);

            int offset = 0;

            for (int index = 0; index < linkLabels.Length; index++)
            {
                int linkLabelIndex = Array.IndexOf(origIndex, sortedIndex[index]);
                // the offset grows by the label length minus the length of its "{n}" placeholder
                label.Links.Add(origIndex[linkLabelIndex] + offset, linkLabels[linkLabelIndex].Length, linkObjects[linkLabelIndex]);
                offset = offset + linkLabels[linkLabelIndex].Length - (2 + linkLabelIndex.ToString().Length);
            }
        }

        #endregion Link Label methods

        #region Get VM IP methods

        /// <summary>
        /// Collects addresses of connected NICs: IPv4 (any text with a dot) first, in NIC order,
        /// then IPv6 in the order ReorderIPv6Addresses gives. guestInfo.IpAddress is used only when
        /// no NIC address was found. Null guest info gives an empty list.
        /// </summary>
        public static List<string> GetVmIpAddresses(Vmomi.Vm.GuestInfo guestInfo)
        {
            List<string> ipAddressList = new List<string>();

            if (guestInfo != null)
            {
                // First off see if there's a GuestInfo.Net that's not disconnected
                if (guestInfo.Net != null)
                {
                    List<string> ipv6AddressList = new List<string>();

                    foreach (Vmomi.Vm.GuestInfo.NicInfo nicInfo in guestInfo.Net)
                    {
                        // Ignore disconnected nics
                        if (nicInfo.Connected
                            && nicInfo.IpAddress != null)
                        {
                            foreach (string ip in nicInfo.IpAddress)
                            {
                                if (!string.IsNullOrEmpty(ip))
                                {
                                    // IPv4 addresses contain a dot
                                    if (ip.Contains("."))
                                    {
                                        ipAddressList.Add(ip);
                                        continue;
                                    }

                                    ipv6AddressList.Add(ip);
                                    continue;
                                }
                            }
                        }
                    }
                    // Add ipv6 set in a deterministic order to the end of the ipv4 set.
                    ipAddressList.AddRange(VpxClient.HostConfig.EthernetVSwitches.Util.ReorderIPv6Addresses(ipv6AddressList));
                }

                if (ipAddressList.Count == 0 && guestInfo.IpAddress != null)
                {
                    // Otherwise use the single valued member.
                    ipAddressList.Add(guestInfo.IpAddress);
                }
            }
            return ipAddressList;
        }

        #endregion Get VM IP methods

        #region GetVmToolsStatus methods

        /// <summary>
        /// Maps the server's status name to an enum value, and unknown names give empty text.
        /// Current and SupportedNew share one hint, and TooOld and NeedUpgrade share another.
        /// Statuses not listed give empty text.
        /// </summary>
        public static string GetVmToolsVersionStatusHint(string toolsVersionStatus)
        {
            object tvsEnum = QuabeVia.Utils.TypeOps.ValueForServiceGivenEnumName(
                typeof(Vmomi.Vm.GuestInfo.ToolsVersionStatus), toolsVersionStatus);

            if (tvsEnum == null)
            {
                return string.Empty;
            }

            string toolsVersionHint = string.Empty;

            switch ((Vmomi.Vm.GuestInfo.ToolsVersionStatus)tvsEnum)
            {
                case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsBlacklisted:
                    {
                        toolsVersionHint = VpxClient.Common.Localization.Resource.GetString(
                            "vpxClient.Common.ToolsVersionHint.GuestToolsBlacklisted");
                        break;
                    }
                case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsCurrent:
                case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsSupportedNew:
                    {
                        toolsVersionHint = VpxClient.Common.Localization.Resource.GetString(
                            "vpxClient.Common.ToolsVersionHint.GuestToolsCurrent");
                        break;
                    }
                case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsNotInstalled:
                    {
                        toolsVersionHint = VpxClient.Common.Localization.Resource.GetString(
                            "vpxClient.Common.ToolsVersionHint.GuestToolsNotInstalled");
                        break;
                    }
                case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsSupportedOld:
                    {
                        toolsVersionHint = VpxClient.Common.Localization.Resource.GetString(
                            "vpxClient.Common.ToolsVersionHint.GuestToolsSupportedOld");
                        break;
                    }
                case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsTooNew:
                    {
                        toolsVersionHint = VpxClient.Common.Localization.Resource.GetString(
                            "vpxClient.Common.ToolsVersionHint.GuestToolsTooNew");
                        break;
                    }
                case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsTooOld:
                case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsNeedUpgrade:
                    {
                        toolsVersionHint = VpxClient.Common.Localization.Resource.GetString(
                            "vpxClient.Common.ToolsVersionHint.GuestToolsTooOld");
                        break;
                    }
                case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsUnmanaged:
                    {
                        toolsVersionHint = VpxClient.Common.Localization.Resource.GetString(
                            "vpxClient.Common.ToolsVersionHint.GuestToolsUnmanaged");
                        break;
                    }
                default:
                    break;
            }

            return toolsVersionHint;
        }

        /// <summary>
        /// Without combining ToolsRunningStatus with ToolsVersionStatus, we have four kinds of strings:
        /// 1) guestToolsNotRunning
        /// 2) guestToolsRunning
        /// 3) aSpecificToolsVersionString
        /// 4) A combintion of a tools running status and a tools string.
        /// </summary>
        /// <param name="guestSummary"></param>
        /// <returns></returns>
        public static string GetVmToolsStatus(Vmomi.Vm.Summary.GuestSummary guestSummary)
        {
            if (guestSummary != null)
            {
                return GetVmToolsStatus(guestSummary.ToolsRunningStatus,
                    guestSummary.ToolsVersionStatus2);
            }
            return string.Empty;
        }

        /// <summary>
        /// Gives 'Running (Current)' style text when both translations are non-empty, otherwise
        /// whichever one exists, or an empty string.
        /// </summary>
        public static string GetVmToolsStatus(string runningStatus, string versionStatus)
        {
            // Translate the running status into a string
            string runningStatusString = TranslateToolsRunningStatus(runningStatus);
            string versionStatusString = TranslateToolsVersionStatus(versionStatus);
            if (runningStatusString != string.Empty && versionStatusString != string.Empty)
            {
                return runningStatusString + " (" + versionStatusString + ")";
            }
            // Otherwise at most one of the two is non-empty.
            return runningStatusString + versionStatusString;
        }
        
        public static string TranslateToolsRunningStatus(string runningStatus)
        {
            if (!string.IsNullOrEmpty(runningStatus))
            {
                return
                   VpxClient.Common.Globals.TheEnumTranslator.GetValue(
                       typeof(Vmomi.Vm.GuestInfo.ToolsRunningStatus), runningStatus);
            }
            else
            {
                return string.Empty;
            }
        }

        public static string TranslateToolsVersionStatus(string versionStatus)
        {
            if (!string.IsNullOrEmpty(versionStatus))
            {
                return
                   VpxClient.Common.Globals.TheEnumTranslator.
                   GetValue(typeof(Vmomi.Vm.GuestInfo.ToolsVersionStatus),
                            versionStatus);
            }
            else
            {
                return string.Empty;
            }
        }

        #endregion GetVmToolsStatus methods

        #region AddPropViewToComponentManager method
        /// <summary>
        /// Registers propView with the component manager unless its context data marks it as shown
        /// in a pop-out view. If reading that flag throws, it is registered anyway.
        /// </summary>
        public static void AddPropViewToComponentManager(VpxClientCommon.PropViewBase propView)
        {
            try
            {
                EvteTo.Vim.Ui.Framework.DynamicPropertySet props = propView.VimContext.Data;
                if (!props.Properties<bool>("InPopoutPropView"))
                {
                    VpxClient.Common.VimComponentManagerImpl.Instance.AddComponent("", propView, null);
                }
            }
            catch
            {
                VpxClient.Common.VimComponentManagerImpl.Instance.AddComponent("", propView, null);
            }
        }
        #endregion

        #region Record/replay and snapshot utilities
        /// <summary>
        /// Snapshot helpers for replay: finding the most recent recording relative to the current
        /// snapshot, starting a replay after confirmation, and reading whether replay is supported.
        /// </summary>
        public class RecordReplayUtils
        {
            /// <summary>
            /// Returns the recording for the current snapshot: the current snapshot itself if it
            /// supports replay, otherwise its nearest ancestor that does. Returns null when there
            /// is no such snapshot or the VM has no current snapshot.
            /// </summary>
            public static Vmomi.Vm.SnapshotTree GetLastRecording(Vmomi.VirtualMachine vm)
            {
                Vmomi.Vm.SnapshotTree recordingSnapshot = null;
                Vmomi.Vm.SnapshotTree currentSnapshot = null;

                VpxClient.VpxDebug.Assert(vm != null, "vm cannot be null");
                if (vm == null)
                {
                    return null;
                }

                Vmomi.Vm.SnapshotInfo snapshotInfo = vm.GetSnapshot();
                if (snapshotInfo != null && snapshotInfo.CurrentSnapshot != null)
                {
                    string currentSnapShotSuid = snapshotInfo.CurrentSnapshot.Suid;
                    Vmomi.Vm.SnapshotTreeArray snapshotArray = snapshotInfo.RootSnapshotList;
                    if (snapshotArray != null)
                    {
                        ComputeLastRecording(snapshotArray, currentSnapShotSuid,
                            ref currentSnapshot, ref recordingSnapshot);
                    }
                    return recordingSnapshot;
                }
                else
                {
                    return null;
                }
            }

            /// <summary>
            /// Children are searched before the node itself. Once the current snapshot is found
            /// without replay support, each enclosing level checks its own node, so the search
            /// climbs toward the root until a replay-capable ancestor becomes the recording. With
            /// root R (replay) and child C (current, no replay), C is marked, the call returns, and
            /// R becomes the recording.
            /// </summary>
            private static void ComputeLastRecording(Vmomi.Vm.SnapshotTreeArray treeArray,
                string snapShotSuid, ref Vmomi.Vm.SnapshotTree currentSnapshot,
                ref Vmomi.Vm.SnapshotTree currentRecording)
            {
                foreach (Vmomi.Vm.SnapshotTree snapshot in treeArray)
                {
                    if (snapshot.ChildSnapshotList != null && 
                        snapshot.ChildSnapshotList.Count > 0)
                    {
                        ComputeLastRecording(snapshot.ChildSnapshotList, 
                                             snapShotSuid, 
                                             ref currentSnapshot, 
                                             ref currentRecording);
                    }
                    if (currentRecording != null)
                    {
                        // break out, we know which one we're looking for
                        break;
                    }
                    // A descendant was the current snapshot, so this node is its ancestor. Without
                    // replay support the loop stops, and the caller's level tries the next
                    // ancestor.
                    if (currentSnapshot != null)
                    {
                        if (!(snapshot.ReplaySupported.GetValueOrDefault()))
                        {
                            break;
                        }
                        currentRecording = snapshot;
                        break;
                    }
                    // The current snapshot is itself a recording. The next iteration sees
                    // currentRecording set and stops.
                    if (snapshot.Snapshot.Suid == snapShotSuid)
                    {
                        if (snapshot.ReplaySupported.GetValueOrDefault())
                        {
                            currentRecording = snapshot;
                            // keep going...
                        }
                        else
                        {
                            currentSnapshot = snapshot;
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Plays the last recording, or shows an error when there is none. Only NotFound faults
            /// from PlayRecording are shown, and other exceptions are caught without a report.
            /// </summary>
            public static void PlayLastRecording(Vmomi.VirtualMachine vm)
            {
                if (vm == null)
                {
                    return;
                }
                Vmomi.Vm.SnapshotTree lastRecSnapshot = GetLastRecording(vm);
                if (lastRecSnapshot != null)
                {
                    try
                    {
                        RecordReplayUtils.PlayRecording(lastRecSnapshot);
                    }
                    catch(Exception ex)
                    {
                        if (ex is Vmomi.Fault.NotFound)
                        {
                            VpxClientCommon.Util.Dialogs.ShowException(ex);
                        }
                    }

                }
                else
                {
                    VpxClientCommon.Util.Dialogs.ShowError(
                        VpxClient.Common.Localization.Resource.
                            GetString("Common.Util.Helper.RecordReplayUtils.NoRecording")
                    );
                }
            }
            
            /// <summary>
            /// Requires a snapshot known to support replay; a null ReplaySupported counts as not
            /// yet validated. After the user confirms, replay starts asynchronously with errors
            /// routed to AsyncError.Handler, so true only means it was started.
            /// </summary>
            public static bool PlayRecording(Vmomi.Vm.SnapshotTree replaySnapshotTree)
            {
                // No recording available or Snapshot not validated yet
                if (replaySnapshotTree == null || replaySnapshotTree.ReplaySupported == null ||
                    replaySnapshotTree.ReplaySupported == false ||
                    replaySnapshotTree.Snapshot == null)
                {
                    return false;
                }

                string strConfirmReplay = string.Format(VpxClient.Common.Localization.Resource.
                    GetString("Common.Util.Helper.RecordReplayUtils.ConfirmReplay"),
                    replaySnapshotTree.Name);

                if ((VpxClientCommon.Util.Dialogs.ShowYesNoQs(strConfirmReplay,
                    VpxClient.Common.Localization.Resource.
                    GetString("Common.Util.Helper.RecordReplayUtils.ConfirmReplayWarning")))
                    == System.Windows.Forms.DialogResult.Yes)
                {
                    replaySnapshotTree.Vm.StartReplaying(replaySnapshotTree.Snapshot,
                        new QuabeVia.MethodInvocationReturnHandler(
                            AsyncError.Handler)
                    );
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Reverting is allowed unless the last recording sits at the current snapshot and the
            /// VM is not powered on. A VM with no snapshot info also passes.
            /// </summary>
            public static bool CanRevertToSnapshot(Vmomi.VirtualMachine vm,
                                                   Vmomi.VirtualMachine.PowerState powerState)
            {
                Vmomi.Vm.SnapshotInfo snapshotInfo = vm.GetSnapshot();
                if (snapshotInfo == null)
                {
                    // No snapshot
                    return true;
                }
                Vmomi.Vm.Snapshot currentSnapshot = snapshotInfo.CurrentSnapshot;
                Vmomi.Vm.SnapshotTree lastRecording = GetLastRecording(vm);
                if (lastRecording == null ||
                    lastRecording.Snapshot != currentSnapshot ||
                    powerState == Vmomi.VirtualMachine.PowerState.poweredOn)
                {
                    //No recording at all or recording is not at the current
                    //snapshot or the VM is powered on.
                    return true;
                }
                return false;
            }

            #region RECORD/REPLAY CAPABILITY CHECK
            /// <summary>
            /// Find a valid replay option in the option value list
            /// </summary>
            /// <param name="list">Option value list</param>
            /// <returns>Boolean</returns>
            public static bool FindForReplaySupportedOption(Vmomi.Option.OptionValueArray list)
            {
                // The first 'replay.supported' string entry that reads true or false, in any case,
                // decides. Other values are skipped, and with no deciding entry the result is
                // true.
                foreach (Vmomi.Option.OptionValue opValue in list)
                {
                    if (opValue.Key != null && opValue.Key == "replay.supported"
                        && opValue.Value is string)
                    {
                        string val = opValue.Value.ToString();
                        if (val.Equals(System.Boolean.FalseString, 
                                       System.StringComparison.OrdinalIgnoreCase))
                        {
                            return false;
                        }
                        else if (val.Equals(System.Boolean.TrueString, 
                                            System.StringComparison.OrdinalIgnoreCase))
                        {
                            return true;
                        }
                    }
                }
                //If not found
                return true;
            }

            /// <summary>
            /// Reads only config.extraConfig of this VM in one property-collector query. A missing
            /// or null extraConfig, or any exception (which is logged), gives false. An extraConfig
            /// without the key gives true.
            /// </summary>
            public static bool IsRecordReplaySupported(Vmomi.VirtualMachine vm)
            {
                try
                {
                    Vmomi.Core.PropertyCollector.FilterSpec  fSpec    = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
                    Vmomi.Core.PropertyCollector.ObjectSpec  objSpec  = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
                    Vmomi.Core.PropertyCollector.PropertySpec propSpec= Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
                    objSpec.Obj = vm;

                    propSpec.Type = typeof(Vmomi.VirtualMachine);
                    propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.ExtraConfig);

                    fSpec.ObjectSet.Append(objSpec);
                    fSpec.PropSet.Append(propSpec);

                    Vmomi.Core.PropertyCollector.FilterSpecArray fSArr = new Vmomi.Core.PropertyCollector.FilterSpecArray();
                    fSArr.Append(fSpec);
                    Vmomi.Core.PropertyCollector.ObjectContentArray oca = vm.Service.UpdatesManager.PropertyCollector.RetrieveContents(fSArr);
                    foreach (Vmomi.Core.PropertyCollector.ObjectContent obj in oca)
                    {
                        foreach (Vmomi.DynamicProperty dynamicProperty in obj.PropSet)
                        {
                            if (dynamicProperty.Val != null && dynamicProperty.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.ExtraConfig)
                            {
                                // If 'replay.supported' does not exist, then default to true
                                return FindForReplaySupportedOption((Vmomi.Option.OptionValueArray)dynamicProperty.Val);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    QuabeVia.Utils.Log.Trace(e);
                }
                return false;
            }
            #endregion
        }

        public class SnapshotUtils
        {
            public SnapshotUtils()
            {
            }

            public static bool CanTakeSnapshot(Vmomi.VirtualMachine vm,
                    bool enableSnapshotOps, QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods)
            {
                // Requires the snapshot operations flag, CreateSnapshot enabled with its
                // privilege, and a VM that VmHelper.IsFtVm reports as false.
                bool hasCreateSnapshotPriv = Helper.HasPrivilege(vm, disabledMethods,
                                                    global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.CreateSnapshot,
                                                    global::VmomiSupport.PrivilegeIds.VirtualMachine.State.CreateSnapshot);

                return enableSnapshotOps && hasCreateSnapshotPriv && !VpxClientCommon.Util.VmHelper.IsFtVm(vm);
            }

            public static bool CanRevertToCurrentSnapshot(Vmomi.VirtualMachine vm,
                bool enableSnapshotOps, QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods)
            {
                bool hasRevertToSnapshotPriv = Helper.HasPrivilege(vm, disabledMethods,
                                                    global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.RevertToCurrentSnapshot,
                                                    global::VmomiSupport.PrivilegeIds.VirtualMachine.State.RevertToSnapshot);

                return enableSnapshotOps && hasRevertToSnapshotPriv && !VpxClientCommon.Util.VmHelper.IsFtVm(vm);
            }

            public static bool CanEnableSnapshotManager(Vmomi.VirtualMachine vm,
                    bool enableSnapshotOps, QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods)
            {
                // Opening the snapshot manager needs only the flag and a VM that is not a
                // secondary VM. disabledMethods is not consulted.
                return enableSnapshotOps && !VpxClientCommon.Util.VmHelper.IsSecondaryVm(vm);
            }
        }

        #endregion
    }
}
