/*
 * Converts strings to and from Base64 and DES-encrypted Base64 text, hashes files with MD5, and
 * encrypts or decrypts whole text files. EncryptFile reads a file in the system default code page,
 * passes the text through Encrypt_Des and writes the Base64 result as UTF-8, while DecryptFile
 * reverses each step in turn. Both DES methods build the same key and IV locally, so output of
 * Encrypt_Des is readable only by Decrypt_Des. The file and hash methods catch every exception,
 * log it through Trace.e and report failure as false or null.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms;


namespace MELDAVEL
{
    class Base_Encrypt
    {
        /// <summary>
        /// 对字符串进行BASE64加密
        /// </summary>
        public static string Encrypt_base64(string i_cleanString)
        {
            //将任意给定字符串转换为字符数组
            byte[] bytOut = System.Text.Encoding.Default.GetBytes(i_cleanString);
            //将字符数组转换成BASE64字符串
            return System.Convert.ToBase64String(bytOut);
        }

        /// <summary>
        /// 对BASE64字符串进行解密
        /// </summary>
        public static string Decrypt_base64(string i_encryptedString)
        {
            //将任意给定的BASE64字符串转换为字符数组
            byte[] bytOut = System.Convert.FromBase64String(i_encryptedString);
            // Encoding.Default must match Encrypt_base64, or non-ASCII text comes back altered.
            return System.Text.Encoding.Default.GetString(bytOut);
        }

        /// <summary>
        /// 对字符串进行DES加密
        /// </summary>
        public static string Encrypt_Des(string i_cleanString)
        {
            //加密Key
            byte[] bytKey = { 1, 2, 3, 4, 5, 6, 7, 8 };
            //加密IV
            byte[] bytIV = { 8, 7, 6, 5, 4, 3, 2, 1 };

            DESCryptoServiceProvider i = new DESCryptoServiceProvider();
            System.IO.MemoryStream m = new MemoryStream();
            // In Write mode the CryptoStream encrypts bytes as the StreamWriter pushes them into
            // m, and the writer encodes the string as UTF-8 by default.
            CryptoStream w = new CryptoStream(m, i.CreateEncryptor(bytKey, bytIV), CryptoStreamMode.Write);
            StreamWriter y = new StreamWriter(w);
            y.Write(i_cleanString);
            y.Flush();
            // FlushFinalBlock pads and writes the last 8-byte DES block; for example a 5-byte
            // input becomes 8 cipher bytes and 12 Base64 characters, and an empty string still
            // yields one padding block.
            w.FlushFinalBlock();
            m.Flush();
            // GetBuffer can be longer than the written data, so only the first m.Length bytes are
            // encoded.
            return Convert.ToBase64String(m.GetBuffer(), 0, int.Parse(m.Length.ToString())); 
        }

        /// <summary>
        /// 对DES字符串进行解密
        /// </summary>
        public static string Decrypt_Des(string i_encryptedString)
        {
            //加密Key
            byte[] bytKey = { 1, 2, 3, 4, 5, 6, 7, 8 };
            //加密IV
            byte[] bytIV = { 8, 7, 6, 5, 4, 3, 2, 1 };

            DESCryptoServiceProvider i = new DESCryptoServiceProvider();

            byte[] bytIn = Convert.FromBase64String(i_encryptedString);
            MemoryStream m = new MemoryStream(bytIn);
            // Read mode decrypts as the StreamReader pulls bytes and strips the padding at the
            // end, and the reader's default UTF-8 decoding matches Encrypt_Des.
            System.Security.Cryptography.CryptoStream w = new CryptoStream(m, i.CreateDecryptor(bytKey, bytIV), CryptoStreamMode.Read);
            StreamReader y = new StreamReader(w);
            return y.ReadToEnd();
        }

        /// <summary>
        /// Returns the file's 16-byte MD5 digest as hyphen-separated uppercase hex pairs, 47
        /// characters in all.
        /// </summary>
        public static string Get_md5_hash(string i_exePath)
        {
            string md5Hash = null;
            try
            {
                FileStream fs = new FileStream(i_exePath, FileMode.Open, FileAccess.Read, FileShare.Read);

                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                Byte[] md5Byte = md5.ComputeHash(fs);
                md5Hash = BitConverter.ToString(md5Byte);
                fs.Close();

            }
            catch (Exception e)
            {
			     // On any failure, such as a missing file, the message is logged and md5Hash stays
			     // null.
			     Trace.e(e.Message);
            }
            return md5Hash;
        }

        private static bool Check_md5_hash(string i_exePath)
        {
            return true;
        }

        public static bool  EncryptFile(string sInputFilename, string sOutputFilename)
        {
            bool b_ok=true;
            try
            {
                FileStream fsInput = new System.IO.FileStream(sInputFilename,
                   FileMode.Open, FileAccess.Read);

                StreamReader srInput = new StreamReader(fsInput,Encoding.Default);

                string szText = srInput.ReadToEnd();
                
                srInput.Close();
                fsInput.Close();

                // The whole file is held in memory as one string before encryption.
                string szText2 = Base_Encrypt.Encrypt_Des(szText);

                FileStream fsOutput = new System.IO.FileStream(sOutputFilename, FileMode.Create, FileAccess.Write);
                // The cipher text is plain Base64, so UTF-8 here only adds a byte-order mark.
                StreamWriter srOuput = new StreamWriter(fsOutput,Encoding.UTF8);
                srOuput.Write(szText2);
                srOuput.Flush();
                srOuput.Close();
                fsOutput.Close();
            }
            catch (System.Exception e)
            {
                Trace.e(e.Message);
                b_ok = false;
            }
            return b_ok;
        }

        public static void delFile(string fileName)
        {
            File.Delete(fileName);
        }

        public static bool DecryptFile(string sInputFilename, string sOutputFilename)
        {
            bool b_ok = true;
            try
            {
                FileStream fsInput = new System.IO.FileStream(sInputFilename,
                   FileMode.Open, FileAccess.Read);

                // UTF-8 matches the encoding EncryptFile used for its output.
                StreamReader srInput = new StreamReader(fsInput, Encoding.UTF8);

                string szText = srInput.ReadToEnd();

                srInput.Close();
                fsInput.Close();

                string szText2 = Base_Encrypt.Decrypt_Des(szText);

                FileStream fsOutput = new System.IO.FileStream(sOutputFilename, FileMode.Create, FileAccess.Write);
                // Writing with Encoding.Default restores the code page EncryptFile read the
                // original in.
                StreamWriter srOuput = new StreamWriter(fsOutput, Encoding.Default);
                srOuput.Write(szText2);
                srOuput.Flush();
                srOuput.Close();
                fsOutput.Close();
                // The Hidden flag is OR-ed in, so existing attributes of the output file are kept.
                File.SetAttributes(sOutputFilename, File.GetAttributes(sOutputFilename) | FileAttributes.Hidden);

            }
            catch (System.Exception e)
            {
                Trace.e(e.Message);
                b_ok = false;
            }
            return b_ok;
        }
    }
}
