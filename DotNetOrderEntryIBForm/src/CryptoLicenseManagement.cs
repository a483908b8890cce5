using LogicNP.CryptoLicensing;
using System.IO;

namespace DotNet.OrderEntry.IBForm
{
    public static class CryptoLicenseConfig
    {
        /// <summary>
        /// The code stored on first start; no trial key is shipped.
        /// </summary>
        public static readonly string trialLicense = string.Empty;
        public static readonly string purchaseUrl = "https://vendor.example/bracket-order-trader-interactivebrokers/#purchase";
    }

    public static class CryptoLicenseManagement
    {
        /// <summary>
        /// The app's licence, kept in the user's profile.
        /// </summary>
        public static CryptoLicense CreateLicense()
        {
            return new CryptoLicense(Path.Combine("BracketOrderTraderIB", "license.lic"));
        }
    }
}
