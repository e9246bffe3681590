using System;
using System.IO;

using LicenseServer;

namespace GALRANIA.Common
{
    /// <summary>
    /// The product's activation state, kept in a file under the user's application-data folder.
    /// Only the licence server can activate it.
    /// </summary>
    public class ExportConnectorSettings
    {
        public static event EventHandler Activated;
        public static event EventHandler Expired;

        public static ExportConnectorSettings Instance { get; private set; }

        private readonly string m_StringId;
        private readonly int m_LicenseLevel;

        public string ExpressId { get; }
        public string ActivationCode { get; private set; } = string.Empty;
        public bool IsActivated { get; private set; }
        public bool IsExpiring { get; private set; }
        public bool IsExpired { get; private set; }

        /// <summary>
        /// The host itself is activated when it reports a licence level.
        /// </summary>
        public bool ExpressActivated => 0 < m_LicenseLevel;

        private ExportConnectorSettings(string stringId, string expressId, int licenseLevel)
        {
            m_StringId = stringId;
            ExpressId = expressId ?? string.Empty;
            m_LicenseLevel = licenseLevel;
            try
            {
                using (var input = File.OpenRead(FileName))
                    ActivationCode = new Deserializer(input).ReadString();
            }
            catch (Exception)
            {
                // no state saved yet
            }
        }

        public static void CreateInstance(string stringId, string expressId, int licenseLevel)
        {
            Instance = new ExportConnectorSettings(stringId, expressId, licenseLevel);
        }

        private string FileName => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GALRANIA", m_StringId + ".settings");

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            using (var output = File.Create(FileName))
                new Serializer(output).Write(ActivationCode);
        }

        /// <summary>
        /// Asks the licence server whether the stored code activates the product here.
        /// </summary>
        public bool CheckActivated()
        {
            var wasActivated = IsActivated;
            IsActivated = !string.IsNullOrEmpty(ActivationCode) && ActivationServer.Accepts(m_StringId, ExpressId, ActivationCode);
            if (wasActivated && !IsActivated)
                Expired?.Invoke(this, EventArgs.Empty);
            return IsActivated;
        }

        /// <summary>
        /// Stores the code when the licence server accepts it; returns whether it did.
        /// </summary>
        public bool Activate(string activationCode)
        {
            if (!ActivationServer.Accepts(m_StringId, ExpressId, activationCode))
                return false;
            ActivationCode = activationCode;
            IsActivated = true;
            Save();
            Activated?.Invoke(this, EventArgs.Empty);
            return true;
        }
    }
}
