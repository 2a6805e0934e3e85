/*
 * Turns strings into Base64 TripleDES ciphertext and back, deriving both the 24-byte key and the
 * 8-byte IV from a password string with PasswordDeriveBytes. Encrypt uses its single argument as
 * both plaintext and password, so Decrypt needs that same string as pass. EncryptWithKey and
 * DecryptWithKey take the password separately. Every method builds its own provider and streams,
 * so calls share no state and may come in any order.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace EvreTix.Common
{
    public class ClassTripleDES
    {
        public ClassTripleDES()
        {
        }

        #region 加密和解密
        /// <summary>
        /// 加密 
        /// </summary>
        public static string Encrypt(string pass)
        {
            try
            {
                // Plaintext becomes UTF-16 little-endian at two bytes per char. So "ab" gives 4
                // bytes, padding fills them to one 8-byte block, and Base64 renders that as 12
                // characters; an empty string still yields one full padding block.
                byte[] Key = new UnicodeEncoding().GetBytes(pass);
                // With a null salt the output depends on the password alone, so the same password
                // always gives the same key and IV.
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(pass, null);
                byte[] bKey = pdb.GetBytes(24);
                // The second GetBytes call continues the derived stream, so the IV is the 8 bytes
                // after the key; decryption must ask for 24 then 8 in the same order.
                byte[] iv = pdb.GetBytes(8);//3DES的IV必须位8位 


                MemoryStream ms = new MemoryStream();
                TripleDESCryptoServiceProvider sc = new TripleDESCryptoServiceProvider();
                CryptoStream cs = new CryptoStream(ms, sc.CreateEncryptor(bKey, iv), CryptoStreamMode.Write);
                cs.Write(Key, 0, Key.Length);
                // Writes the final padded block, which ms would lack if read before this call.
                cs.FlushFinalBlock();

                return Convert.ToBase64String(ms.ToArray());

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 解密 
        /// </summary>
        /// <param name="str">解密文本 </param> 
        /// <param name="pass">访问密钥 </param> 
        public static string Decrypt(string str, string pass)
        {
            try
            {
                // Input that is not valid Base64 throws FormatException here, which the catch
                // rethrows.
                byte[] Key = Convert.FromBase64String(str);
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(pass, null);
                byte[] bKey = pdb.GetBytes(24);
                byte[] iv = pdb.GetBytes(8);


                MemoryStream ms = new MemoryStream();
                TripleDESCryptoServiceProvider sc = new TripleDESCryptoServiceProvider();
                CryptoStream cs = new CryptoStream(ms, sc.CreateDecryptor(bKey, iv), CryptoStreamMode.Write);
                cs.Write(Key, 0, Key.Length);
                // A password that does not match normally fails the padding check here and throws
                // CryptographicException.
                cs.FlushFinalBlock();

                // Decodes with the same UTF-16 encoding the encrypting side used.
                return new UnicodeEncoding().GetString(ms.ToArray());
			}
			catch (Exception e)
			{
				throw e;
			}
		}
		#endregion
        /// <summary>
        /// 使用自定义的密钥加密
        /// </summary>
        public static string EncryptWithKey(string pass,string p_key)
        {
            try
            {
                byte[] Key = new UnicodeEncoding().GetBytes(pass);
                // Derivation as in Encrypt but from p_key, so DecryptWithKey needs the same p_key.
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(p_key, null);
                byte[] bKey = pdb.GetBytes(24);
                byte[] iv = pdb.GetBytes(8);//3DES的IV必须位8位 

                MemoryStream ms = new MemoryStream();
                TripleDESCryptoServiceProvider sc = new TripleDESCryptoServiceProvider();
                CryptoStream cs = new CryptoStream(ms, sc.CreateEncryptor(bKey, iv), CryptoStreamMode.Write);
                cs.Write(Key, 0, Key.Length);
                cs.FlushFinalBlock();

                return Convert.ToBase64String(ms.ToArray());

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 使用自定义的密钥进行解密
        /// </summary>
        public static string DecryptWithKey(string str, string p_key)
        {
            try
            {
                byte[] Key = Convert.FromBase64String(str);
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(p_key, null);
                byte[] bKey = pdb.GetBytes(24);
                byte[] iv = pdb.GetBytes(8);


                MemoryStream ms = new MemoryStream();
                TripleDESCryptoServiceProvider sc = new TripleDESCryptoServiceProvider();
                CryptoStream cs = new CryptoStream(ms, sc.CreateDecryptor(bKey, iv), CryptoStreamMode.Write);
                cs.Write(Key, 0, Key.Length);
                cs.FlushFinalBlock();

                return new UnicodeEncoding().GetString(ms.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
