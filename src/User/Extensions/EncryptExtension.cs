using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Garretor.User.Extensions
{
    /// <summary>
    /// DES加解密(存储密码与用户名录文件的格式)
    /// </summary>
    public static class EncryptExtension
    {
        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="text">明文(UTF-8)</param>
        /// <param name="key">密钥：14位日期数字(yyyyMMddHHmmss)或16位十六进制数字</param>
        /// <returns>Base64密文</returns>
        public static string DesEncrypt(string text, string key)
        {
            using (DES des = CreateDes(key))
            using (ICryptoTransform encryptor = des.CreateEncryptor())
            {
                byte[] datas = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(datas, 0, datas.Length));
            }
        }

        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="cipher">Base64密文</param>
        /// <param name="key">加密时的密钥</param>
        /// <returns>明文</returns>
        public static string DesDecrypt(string cipher, string key)
        {
            using (DES des = CreateDes(key))
            using (ICryptoTransform decryptor = des.CreateDecryptor())
            {
                byte[] datas = Convert.FromBase64String(cipher);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(datas, 0, datas.Length));
            }
        }

        /// <summary>
        /// 密钥字符串的MD5：前8字节为Key，后8字节为IV
        /// </summary>
        private static DES CreateDes(string key)
        {
            byte[] hash;
            using (MD5 md5 = MD5.Create())
            {
                hash = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            DES des = DES.Create();
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.PKCS7;
            des.Key = hash.Take(8).ToArray();
            des.IV = hash.Skip(8).ToArray();
            return des;
        }
    }
}
