using System;
using System.Data;
using System.IO;
using System.Text;
using System.Security.Cryptography;


namespace BankRec
{
    /// <summary>
    /// Encrypts and decrypts strings with a fixed AES-128 key and IV. Both are taken from
    /// strMandFields, so anything encrypted here can only be read back with the same string.
    /// </summary>
    public class DataEncryption
    {
        /// <summary>
        /// The first 16 characters are the key and the next 16 the IV. With fewer than 32
        /// characters Substring throws, and Encrypt and Decrypt then return null.
        /// </summary>
        static string strMandFields = @"KEY_PLACEHOLDER_IV_PLACEHOLDER__";

        //Instantiate a new RijndaelManaged object to perform string symmetric encryption
        RijndaelManaged RMCrypto = new RijndaelManaged();


        //Define a method to handle the encryption process
        public string Encrypt(string Value)
        {
            // Any failure returns null instead of throwing, so callers must handle a null result.
            try
            {
                MemoryStream mStream = new MemoryStream();

                // ASCIIEncoding gives one byte per character, so 16 characters give the 16-byte
                // key and IV that Rijndael's 128-bit block needs.
                byte[] byKey = new ASCIIEncoding().GetBytes(strMandFields.Substring(0,16));
                byte[] IV = new ASCIIEncoding().GetBytes(strMandFields.Substring(16,16));

                //Pass a Key and an Initialization vector (IV) to the Encryptor
                CryptoStream cStream = new CryptoStream(mStream,RMCrypto.CreateEncryptor(byKey,IV),CryptoStreamMode.Write);

                //Create a StreamWriter to perform the stream write
                StreamWriter sw = new StreamWriter(mStream);

                // WriteLine appends a line break, which ReadLine in Decrypt removes again.
                sw.WriteLine(Value);
                sw.Flush();
                cStream.FlushFinalBlock();
                mStream.Flush();
                
                //Convert the stream data into a base64-encoded string then return as a completed String
                return Convert.ToBase64String(mStream.GetBuffer(),0,(int)mStream.Length);
            }
            catch (Exception)
            {
                return null;
            }
        }

        //Define a method to handle the decryption process
        public string Decrypt(string Value)
        {
            try
            {
                byte[] byKey = new ASCIIEncoding().GetBytes(strMandFields.Substring(0,16));
                byte[] IV = new ASCIIEncoding().GetBytes(strMandFields.Substring(16,16));

                // Invalid or null Base64 throws here, and the method returns null.
                byte[] inputByteArray = Convert.FromBase64String(Value);
                String strRetVal;

                strRetVal = "";

                MemoryStream mStream = new MemoryStream(inputByteArray);
                CryptoStream cStream = new CryptoStream(mStream,RMCrypto.CreateDecryptor(byKey,IV),CryptoStreamMode.Read);

            
                mStream.Seek(0,System.IO.SeekOrigin.Begin);
                StreamReader sr = new StreamReader(mStream);

                // Only the first line is returned. At end of stream ReadLine returns null.
                strRetVal = sr.ReadLine();
           
                return strRetVal;
            }
            catch
            {
                return null;
            }
        }
    }
}
