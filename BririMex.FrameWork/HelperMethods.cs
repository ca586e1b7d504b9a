/*
 * Keeps one decoded licence record for the whole process and answers licence checks against it.
 * Initialize decodes a block and stores the record, IsLicensed asks LicenseServer about that
 * record on every read, and End clears it. IsValidModule decodes a separate block without storing
 * it and throws instead of returning false. Decode turns hex text into UTF-16 XML, reads a
 * SecureMessage from it, decrypts its Data with the key and IV carried in the same message, and
 * reads the plaintext as a GTBaseApplication.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using BririMex.FrameWork.ExceptionManagement;
using GeneticThought.Licensing;

namespace BririMex.FrameWork
{
    /// <summary>
    /// Licence of the BririMex applications: a secure message block is the hex of a UTF-16
    /// SecureMessage whose Data is the TripleDES-encrypted GTBaseApplication.
    /// </summary>
    public static class HelperMethods
    {
        /// <summary>
        /// Shared by every caller in the process; null means nothing valid has been initialised,
        /// and IsLicensed then reports false.
        /// </summary>
        private static GTBaseApplication application;

        /// <summary>
        /// Initialises the application's licence block; never throws.
        /// </summary>
        public static void Initialize(string secureMessageBlock)
        {
            try
            {
                // Any decoding failure, such as bad hex, bad Base64 or bad XML, is only published,
                // and the stored record becomes null.
                application = Decode(secureMessageBlock);
            }
            catch (Exception ex)
            {
                application = null;
                ExceptionManager.Publish(ex);
            }
        }

        public static void End()
        {
            application = null;
        }

        /// <summary>
        /// Whether the initialised application is licensed.
        /// </summary>
        public static bool IsLicensed
        {
            // Not cached: each read calls LicenseServer again.
            get { return application != null && IsLicensedApplication(application); }
        }

        /// <summary>
        /// Checks the module's licence block; throws when the module is not licensed.
        /// </summary>
        public static bool IsValidModule(string secureMessageBlock)
        {
            // Unlike Initialize, this lets decoding exceptions reach the caller.
            GTBaseApplication module = Decode(secureMessageBlock);
            if (!IsLicensedApplication(module))
            {
                throw new UnauthorizedAccessException(string.Format("{0} {1} is not licensed.", module.ApplicationName, module.ApplicationVersion));
            }
            return true;
        }

        private static bool IsLicensedApplication(GTBaseApplication app)
        {
            return LicenseServer.IsLicensed(app.ApplicationName, app.ApplicationVersion, app.Licensing, app.App);
        }

        private static GTBaseApplication Decode(string secureMessageBlock)
        {
            // Each dash-separated piece is one byte in base 16: "3C-00" gives bytes 0x3C and 0x00,
            // which Encoding.Unicode reads as the single character '<'. A piece that isn't hex
            // makes Convert.ToByte throw.
            string[] hex = secureMessageBlock.Split('-');
            byte[] bytes = new byte[hex.Length];
            for (int i = 0; i < hex.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex[i], 16);
            }
            SecureMessage message = Read<SecureMessage>(Encoding.Unicode.GetString(bytes));

            // The key and IV come from the message itself as Base64, and TripleDES.Create defaults
            // to CBC with PKCS7 padding, which TransformFinalBlock removes.
            using (TripleDES des = TripleDES.Create())
            using (ICryptoTransform decryptor = des.CreateDecryptor(Convert.FromBase64String(message.KeyString), Convert.FromBase64String(message.IVString)))
            {
                byte[] data = Convert.FromBase64String(message.Data);
                byte[] plain = decryptor.TransformFinalBlock(data, 0, data.Length);
                return Read<GTBaseApplication>(Encoding.UTF8.GetString(plain));
            }
        }

        private static T Read<T>(string xml)
        {
            // Encoding.GetString keeps a byte-order mark as a leading U+FEFF character, which
            // would stand before the XML and stop the serializer.
            using (StringReader reader = new StringReader(xml.TrimStart('\uFEFF')))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }

    /// <summary>
    /// Its public fields are read as child elements of a root in this namespace; KeyString and
    /// IVString must be Base64.
    /// </summary>
    [XmlRoot(Namespace = "http://www.GeneticThought.com/SecureMessageSchema.xsd")]
    public class SecureMessage
    {
        public string Data;
        public string KeyString;
        public string IVString;
    }

    /// <summary>
    /// The decrypted XML must use this root namespace; the four fields are passed unchanged to
    /// LicenseServer.IsLicensed.
    /// </summary>
    [XmlRoot(Namespace = "http://www.GeneticThought.com/GTBaseApplication.xsd")]
    public class GTBaseApplication
    {
        public string ApplicationName;
        public string ApplicationVersion;
        public string Licensing;
        public string App;
    }
}
