/*
 * Declares host license operations. Each takes a handler that receives the resulting LicenseData,
 * since every method returns void.
 */
using VpxClient.Licensing.InMemoryModel;

namespace VpxClient.Licensing.HostConnection
{
    public delegate void LicenseActionReturnHandler(LicenseData license);

    public interface HostLicenseEditor
    {
        void UpdateLicense(string licenseKey, LicenseActionReturnHandler handler);
        void RemoveLicense(string licenseKey, LicenseActionReturnHandler handler);
        void GetLicense(LicenseActionReturnHandler handler);
        void GetEvaluationLicense(LicenseActionReturnHandler handler);
        void DecodeLicense(string licenseKey, LicenseActionReturnHandler handler);
    }
}
