using System;
using System.Security.Cryptography;
using System.Text;

namespace TostOtomatv1.servis
{
    /// <summary>
    /// AES of one envelope field, keyed from the field's name (key SHA-256, IV MD5 of the name),
    /// Base64 on the wire. An empty string stays empty.
    /// </summary>
    public static class Crypto
    {
        static ICryptoTransform Transform(string fieldName, bool encrypt)
        {
            Aes aes = Aes.Create();
            aes.Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(fieldName));
            aes.IV = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(fieldName));
            return encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor();
        }

        public static string Encrypt(string value, string fieldName)
        {
            if (value == "")
                return value;
            byte[] data = Encoding.UTF8.GetBytes(value);
            return Convert.ToBase64String(Transform(fieldName, true).TransformFinalBlock(data, 0, data.Length));
        }

        public static string Decrypt(string value, string fieldName)
        {
            if (value == "")
                return value;
            byte[] data = Convert.FromBase64String(value);
            return Encoding.UTF8.GetString(Transform(fieldName, false).TransformFinalBlock(data, 0, data.Length));
        }
    }
}
