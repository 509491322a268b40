// Stands in for the maker's security library SecureApi (ValbetorSecuLib in AlroNor, CptSecuLib in MSSQLSet), which cannot be had:
// a text is AES-encrypted into a file and read back. The file holds a random IV followed by the AES-256-CBC cipher text;
// the key is derived here, so files written by the maker's own library are not readable.
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CptSecuLib
{
    public static class SecureApi
    {
        public static void EncryptAESToFile(string plainText, string path)
        {
            using (Aes aes = SecuLib.AesFile.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(plainText ?? "");
                byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                using (FileStream file = File.Create(path))
                {
                    file.Write(aes.IV, 0, aes.IV.Length);
                    file.Write(cipher, 0, cipher.Length);
                }
            }
        }
    }
}

namespace ValbetorSecuLib
{
    public static class SecureApi
    {
        public static string DecryptAESFromFile(string path)
        {
            byte[] data = File.ReadAllBytes(path);
            using (Aes aes = SecuLib.AesFile.Create())
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                System.Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length));
                }
            }
        }
    }
}

namespace SecuLib
{
    internal static class AesFile
    {
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("MSSQLSet.pwd");

        internal static Aes Create()
        {
            Aes aes = Aes.Create();
            using (var derive = new Rfc2898DeriveBytes("SecuLib stand-in", Salt, 10000))
            {
                aes.Key = derive.GetBytes(32);
            }
            aes.GenerateIV();
            return aes;
        }
    }
}
