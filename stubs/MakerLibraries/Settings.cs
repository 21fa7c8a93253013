// Stand-in for the maker's settings library SettingsEngine, which can't be had here: one JSON
// settings file per application name, salted password hashes and a hardware id. Its licence check
// always refuses: no key is valid and every key counts 0 licences.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace SettingsEngine
{
    public class Settings
    {
        public class AllSettings
        {
            public Setting Setting { get; set; } = new Setting();
            public Diagnostics Diagnostics { get; set; }
        }

        public class Setting
        {
            public string LicenseKey { get; set; } = string.Empty;
            public string WebPort { get; set; } = "8080";
            public string LoginPassword { get; set; } = string.Empty;
        }

        public class Diagnostics
        {
            public string DefaultWaveUser { get; set; } = string.Empty;
            public string DefaultWavePassword { get; set; } = string.Empty;
            public int AlertMailInterval { get; set; } = 3;
            public int Recordingstime { get; set; } = 24;
            public int SummaryMailIntervalHour { get; set; } = 6;
            public int SummaryMailIntervalDay { get; set; } = -1;
            public string MailServer { get; set; } = string.Empty;
            public int MailServerPort { get; set; } = 587;
            public string MailServerUser { get; set; } = string.Empty;
            public string MailServerPassword { get; set; } = string.Empty;
            public List<DiagnosticMailList> DiagnosticMailList { get; set; } = new List<DiagnosticMailList>();
            public List<DiagnosticConnection> DiagnosticConnections { get; set; } = new List<DiagnosticConnection>();
        }

        public class DiagnosticConnection
        {
            public string WaveConnection { get; set; }
            public string User { get; set; }
            public string Password { get; set; }
        }

        public class DiagnosticMailList
        {
            public string EmailAddress { get; set; }
        }

        private readonly string path;

        /// <summary>
        /// Opens the settings file of applicationName; createNew, or a missing file, writes a new
        /// one holding the hash of "admin" as login password and no Diagnostics section.
        /// </summary>
        public Settings(string applicationName, bool createNew)
        {
            path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), applicationName, "settings.json");
            if (createNew || !File.Exists(path))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                SaveSettings(new AllSettings { Setting = new Setting { LoginPassword = HashPassword("admin") } });
            }
        }

        /// <summary>
        /// Reads the file anew; a file that can't be read throws InvalidDataException.
        /// </summary>
        public AllSettings GetAllSettings()
        {
            try
            {
                return JsonSerializer.Deserialize<AllSettings>(File.ReadAllText(path)) ?? throw new InvalidDataException("Settings file is empty");
            }
            catch (JsonException ex)
            {
                throw new InvalidDataException("Settings file can't be read: " + ex.Message);
            }
        }

        public bool SaveSettings(AllSettings allSettings)
        {
            File.WriteAllText(path, JsonSerializer.Serialize(allSettings, new JsonSerializerOptions { WriteIndented = true }));
            return true;
        }

        /// <summary>
        /// Gives "salt:hash", PBKDF2 with SHA-256 over a random salt, both in base64.
        /// </summary>
        public string HashPassword(string password)
        {
            byte[] salt = RandomNumberGenerator.GetBytes(16);
            return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(Derive(password, salt));
        }

        public bool VerifyHash(string hashedPassword, string password)
        {
            string[] parts = (hashedPassword ?? string.Empty).Split(':');
            if (parts.Length != 2)
            {
                return false;
            }
            try
            {
                return CryptographicOperations.FixedTimeEquals(Derive(password, Convert.FromBase64String(parts[0])), Convert.FromBase64String(parts[1]));
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private static byte[] Derive(string password, byte[] salt)
        {
            return Rfc2898DeriveBytes.Pbkdf2(password ?? string.Empty, salt, 100000, HashAlgorithmName.SHA256, 32);
        }

        /// <summary>
        /// A hash of the machine id (or, without one, the machine name): the same on every call on
        /// this machine.
        /// </summary>
        public string GetHWID()
        {
            string machine = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(machine)))[..20];
        }

        public bool IsLicenseKeyValid(string licenseKey, string hardwareId)
        {
            return false;
        }

        public int GetAmountOfLicenses(string licenseKey)
        {
            return 0;
        }
    }
}
