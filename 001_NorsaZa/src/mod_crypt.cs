using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Report
{
    /// <summary>
    /// ライセンスログの暗号化・復号（PcmAx.lic.log / PcmAx.lic.log.analysis）
    /// </summary>
    public class mod_crypt
    {
        /// <summary>
        /// 暗号化：AES（キーはアプリケーション名から生成、IVを先頭に付加）をBase64で返す
        /// </summary>
        public string Encode(string key, string text)
        {
            using (Aes aes = Create(key))
            {
                aes.GenerateIV();
                byte[] v = Encoding.UTF8.GetBytes(text);
                using (MemoryStream m = new MemoryStream())
                {
                    m.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream c = new CryptoStream(m, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        c.Write(v, 0, v.Length);
                    }
                    return Convert.ToBase64String(m.ToArray());
                }
            }
        }

        /// <summary>
        /// 復号：Encode の逆
        /// </summary>
        public string Decode(string key, string text)
        {
            byte[] v = Convert.FromBase64String(text.Trim());
            using (Aes aes = Create(key))
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(v, iv, iv.Length);
                aes.IV = iv;
                using (MemoryStream m = new MemoryStream(v, iv.Length, v.Length - iv.Length))
                using (CryptoStream c = new CryptoStream(m, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (StreamReader r = new StreamReader(c, Encoding.UTF8))
                {
                    return r.ReadToEnd();
                }
            }
        }

        private static Aes Create(string key)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            return aes;
        }
    }
}
