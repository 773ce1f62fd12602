// Stand-in for the Chilkat Crypt2 class, with only the members that 001's LicenseLogic.Decrypt
// calls. The cipher runs through System.Security.Cryptography.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Chilkat
{
    public class Crypt2
    {
        private byte[] m_iv = new byte[0];
        private byte[] m_key = new byte[0];

        public string CryptAlgorithm { get; set; } = "aes";
        public string CipherMode { get; set; } = "cbc";
        public int KeyLength { get; set; } = 128;
        // 0: PKCS#7; any other value: the padding bytes (zeros or spaces) are trimmed
        public int PaddingScheme { get; set; }
        // encoding of the encrypted text: "hex" or "base64"
        public string EncodingMode { get; set; } = "base64";

        // The stand-in needs no unlock code.
        public bool UnlockComponent(string unlockCode)
        {
            return !string.IsNullOrEmpty(unlockCode);
        }

        public void SetEncodedIV(string iv, string encoding)
        {
            m_iv = Decode(iv, encoding);
        }

        public void SetEncodedKey(string key, string encoding)
        {
            m_key = Decode(key, encoding);
        }

        public string DecryptStringENC(string encrypted)
        {
            if (!string.Equals(CryptAlgorithm, "aes", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Crypt algorithm " + CryptAlgorithm);
            using (Aes aes = Aes.Create())
            {
                aes.KeySize = KeyLength;
                aes.Key = Fit(m_key, KeyLength / 8);
                aes.IV = Fit(m_iv, 16);
                aes.Mode = string.Equals(CipherMode, "ecb", StringComparison.OrdinalIgnoreCase) ? System.Security.Cryptography.CipherMode.ECB : System.Security.Cryptography.CipherMode.CBC;
                aes.Padding = PaddingScheme == 0 ? PaddingMode.PKCS7 : PaddingMode.None;
                byte[] data = Decode(encrypted, EncodingMode);
                using (ICryptoTransform dec = aes.CreateDecryptor())
                {
                    string text = Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 0, data.Length));
                    return PaddingScheme == 0 ? text : text.TrimEnd('\0', ' ');
                }
            }
        }

        private static byte[] Decode(string text, string encoding)
        {
            switch (encoding.ToLowerInvariant())
            {
                case "hex":
                    byte[] bytes = new byte[text.Length / 2];
                    for (int i = 0; i < bytes.Length; i++)
                        bytes[i] = Convert.ToByte(text.Substring(2 * i, 2), 16);
                    return bytes;
                case "base64":
                    return Convert.FromBase64String(text);
                default:
                    return Encoding.ASCII.GetBytes(text);
            }
        }

        // a key or IV shorter than the cipher needs is padded with zeros, a longer one cut
        private static byte[] Fit(byte[] bytes, int length)
        {
            byte[] fitted = new byte[length];
            Array.Copy(bytes, fitted, Math.Min(bytes.Length, length));
            return fitted;
        }
    }
}
