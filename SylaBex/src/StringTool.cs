/*
 * Triple DES encryption and decryption of text, with Base64 output and input. Both directions
 * derive a 24-byte key and an 8-byte IV the same way from the given strings. Either one falls back
 * to the class default when it is null or blank. Text therefore round-trips only when both sides
 * use the same key and IV strings and the same Encoding.Default.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace SylaBex
{
    /// <summary>
    /// 字符串处理函数库
    /// </summary>
    public class StringTool
    {
        /// <summary>
        /// Triple DES 对称加密方法，加密完成之后，采用 BASE64 进行编码
        /// </summary>
        /// <param name="desKey">加密KEY</param>
        /// <param name="desIV">加密种子</param>
        /// <param name="val">要加密的字符串</param>
        /// <returns>加密后的字符串</returns>
        public static string TripleDESEncrypt64(string desKey, string desIV, string val)
        {
            // 如果源字符串为空，则返回空字符串
            if (val == null || val.Length == 0)
                return val;

            // 加密Key不合法时使用默认值
            if (desKey == null || desKey.Trim().Length == 0)
                desKey = _tripleDesKey;

            // 加密种子不合法时使用默认值
            if (desIV == null || desIV.Trim().Length == 0)
                desIV = _tripleDesIV;

            // 完成加密需要的KEY和种子
            byte[] byteKey = Encoding.Default.GetBytes(Convert.ToBase64String(Encoding.Default.GetBytes(desKey)));
            byte[] byteIV = Encoding.Default.GetBytes(Convert.ToBase64String(Encoding.Default.GetBytes(desIV)));

            /*
             * 由于Byte数据不区分单双字符，而KEY有长有短，所以必须保证KEY是24位，
             * 种子是8位，如果小于24位或8位，则重复补全。
             */

            byte[] keySource = new byte[24];
            // byteKey holds the Base64 text of the encoded key, not the key bytes themselves. The
            // loop cycles through it: a 3-byte key gives 4 Base64 characters, repeated six times
            // to fill 24 bytes, and anything past the first 24 bytes is not used.
            int i = 0, j = 0;
            for (; i < 24; i++)
            {
                keySource[i] = byteKey[j];
                j++;
                if (j == byteKey.Length) j = 0;
            }

            byte[] ivSource = new byte[8];
            i = 0;
            j = 0;
            for (; i < 8; i++)
            {
                ivSource[i] = byteIV[j];
                j++;
                if (j == byteIV.Length) j = 0;
            }

            // The provider uses its default CBC mode and PKCS7 padding, so the output is a
            // multiple of 8 bytes before Base64, and even a one-character value produces a full
            // block.
            TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();

            ICryptoTransform transform = provider.CreateEncryptor(keySource, ivSource);

            // Encoding.Default depends on the platform and machine settings, so the bytes
            // encrypted for the same text can differ between environments.
            byte[] sourceByte = Encoding.Default.GetBytes(val);

            MemoryStream stream = new MemoryStream();

            CryptoStream encStream = new CryptoStream(stream, transform, CryptoStreamMode.Write);

            encStream.Write(sourceByte, 0, sourceByte.Length);
            // FlushFinalBlock writes the padded last block; without it the final bytes would be
            // missing from stream.
            encStream.FlushFinalBlock();
            encStream.Close();

            // stream.ToArray still works after Close, because MemoryStream keeps its buffer
            // readable.
            return Convert.ToBase64String(stream.ToArray());
        }
        /// <summary>
        /// Triple DES 对称加密方法，加密完成之后，采用 BASE64 进行编码
        /// </summary>
        /// <param name="val">要加密的字符串</param>
        /// <returns>加密之后的字符串</returns>
        public static string TripleDESEncrypt64( string val)
        {
            // Null key and IV select the class defaults.
            return TripleDESEncrypt64(null, null, val);
        }
        /// <summary>
        /// Triple DES 对称解密方法，待解密字符串经 BASE64 解码之后再解密
        /// </summary>
        /// <param name="desKey">加密KEY</param>
        /// <param name="desIV">加密种子</param>
        /// <param name="val">要解密的字符串</param>
        /// <returns>解密后的字符串</returns>
        public static string TripleDESDecrypt64(string desKey, string desIV, string val)
        {
            try
            {

                // 如果源字符串为空，则返回空字符串
                if (val == null || val.Length == 0)
                    return val;

                // 加密Key不合法时使用默认值
                if (desKey == null || desKey.Trim().Length == 0)
                    desKey = _tripleDesKey;

                // 加密种子不合法时使用默认值
                if (desIV == null || desIV.Trim().Length == 0)
                    desIV = _tripleDesIV;

                // 完成解密需要的KEY和种子
                byte[] byteKey = Encoding.Default.GetBytes(Convert.ToBase64String(Encoding.Default.GetBytes(desKey)));
                byte[] byteIV = Encoding.Default.GetBytes(Convert.ToBase64String(Encoding.Default.GetBytes(desIV)));

                /*
                 * 由于Byte数据不区分单双字符，而KEY有长有短，所以必须保证KEY是24位，
                 * 种子是8位，如果小于24位或8位，则重复补全。
                 */

                byte[] keySource = new byte[24];
                int i = 0, j = 0;
                for (; i < 24; i++)
                {
                    keySource[i] = byteKey[j];
                    j++;
                    if (j == byteKey.Length) j = 0;
                }

                byte[] ivSource = new byte[8];
                i = 0;
                j = 0;
                for (; i < 8; i++)
                {
                    ivSource[i] = byteIV[j];
                    j++;
                    if (j == byteIV.Length) j = 0;
                }

                TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
                ICryptoTransform transform = provider.CreateDecryptor(keySource, ivSource);

                // Invalid Base64 throws here, and a wrong key or IV typically fails in
                // FlushFinalBlock with a padding error; both reach the catch below.
                byte[] sourceByte = Convert.FromBase64String(val);

                MemoryStream stream = new MemoryStream();

                // Decryption also writes through the CryptoStream, so the plaintext collects in
                // stream just as the ciphertext does when encrypting.
                CryptoStream decStream = new CryptoStream(stream, transform, CryptoStreamMode.Write);

                decStream.Write(sourceByte, 0, sourceByte.Length);
                decStream.FlushFinalBlock();
                decStream.Close();

                return Encoding.Default.GetString(stream.ToArray());
            }
            catch (Exception ex)
            {
                // Any failure inside the try, including malformed input, is rethrown as a plain
                // Exception asking the caller to check the ciphertext, with the original kept as
                // the inner exception.
                throw new Exception("请检查密文是否正确！", ex);
            }
        }
        /// <summary>
        /// Triple DES 对称解密方法，待解密字符串经 BASE64 解码之后再解密
        /// </summary>
        /// <param name="val">要解密的字符串</param>
        /// <returns>解密后的字符串</returns>
        public static string TripleDESDecrypt64(string val)
        {
            return TripleDESDecrypt64(null, null, val);
        }
        /// <summary>
        /// Triple DES 加密 key
        /// </summary>
        private static string _tripleDesKey = "YOUR_TRIPLE_DES_KEY";

        /// <summary>
        /// Triple DES 加密种子
        /// </summary>
        private static string _tripleDesIV = "YOUR_TRIPLE_DES_IV";
    }
}
