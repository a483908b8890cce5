// Stand-in for LogicNP's CryptoLicensing client (namespace LogicNP.CryptoLicensing), which can't be had
// here. It stores and loads the licence code the user enters, in a file in the user's profile, and
// never validates one: Status is never Valid, there is no evaluation and no feature is present.
using System;
using System.IO;

namespace LogicNP.CryptoLicensing
{
    public enum LicenseStatus
    {
        Valid,
        NotValidated,
        InvalidSignature
    }

    public enum LicenseFeatures
    {
        Feature1 = 1,
        Feature2 = 2,
        Feature3 = 4,
        Feature4 = 8,
        Feature5 = 16
    }

    public class CryptoLicense
    {
        private readonly string storagePath;

        /// <param name="storageName">The file name the code is kept under, in the user's application data.</param>
        public CryptoLicense(string storageName)
        {
            storagePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), storageName);
        }

        public string LicenseCode { get; set; }

        public LicenseStatus Status
        {
            get { return string.IsNullOrEmpty(LicenseCode) ? LicenseStatus.NotValidated : LicenseStatus.InvalidSignature; }
        }

        public bool HasMaxUsageDays { get { return false; } }
        public int MaxUsageDays { get { return 0; } }
        public int CurrentUsageDays { get { return 0; } }

        public bool Load()
        {
            if (!File.Exists(storagePath)) return false;
            LicenseCode = File.ReadAllText(storagePath).Trim();
            return true;
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(storagePath));
            File.WriteAllText(storagePath, LicenseCode ?? string.Empty);
        }

        public bool IsEvaluationLicense()
        {
            return false;
        }

        public bool IsEvaluationExpired()
        {
            return false;
        }

        public bool IsFeaturePresent(LicenseFeatures feature, bool checkAll)
        {
            return false;
        }
    }
}
