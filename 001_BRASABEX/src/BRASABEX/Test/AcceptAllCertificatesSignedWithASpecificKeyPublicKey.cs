/*
 * Accepts a server certificate in a Unity web request only when the public key text it reports
 * equals the stored key. Empty data, unparsable data or any other key is rejected.
 */
using System.Security.Cryptography.X509Certificates;
using UnityEngine;
using UnityEngine.Networking;

namespace BRASABEX.Test
{
    /// <summary>
    /// 只信任公钥与指定公钥一致的证书，测试
    /// </summary>
    public class AcceptAllCertificatesSignedWithASpecificKeyPublicKey : CertificateHandler
    {
        // Encoded RSAPublicKey
        private static string PUB_KEY = "PEM OR CER";

        protected override bool ValidateCertificate(byte[] certificateData)
        {
            // No bytes means no certificate to check, so the handshake is refused.
            if (certificateData == null || certificateData.Length == 0)
            {
                return false;
            }
            try
            {
                X509Certificate2 certificate = new X509Certificate2(certificateData);
                string publicKey = certificate.GetPublicKeyString();
                // GetPublicKeyString gives the key as hex text, and Equals compares it exactly and
                // case-sensitively.
                return publicKey != null && publicKey.Equals(PUB_KEY);
            }
            catch (System.Exception)
            {
                // A parse failure rejects the certificate instead of throwing.
                return false;
            }
        }
    }
}
