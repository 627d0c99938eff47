/*
 * Creates and verifies a protected signature for a file. The file's SHA-256 hash is protected with
 * the Windows DPAPI (ProtectedData) and stored as ASCII Base64 in a sibling file, whose name has
 * SecFileName inserted before the last dot. Checking recomputes the hash, reads and unprotects the
 * stored value and compares the two byte by byte. Both calls must use the same protectionScope,
 * where 1 selects LocalMachine and any other value CurrentUser. They must also run where that
 * scope can unprotect the data.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Text;

namespace PRUtility
{
    public class SecurityUtility
    {

        public SecurityUtility()
        {
        }
        private static readonly string SecFileName = "s";
        
        /// <summary>
        /// Inserts SecFileName before the last dot, so "data.bin" becomes "datas.bin". A path with
        /// no dot makes Insert throw, and if the file name has no dot the insertion lands in a
        /// directory name.
        /// </summary>
        private static string DPapiFilePath(string FilePath)
        {
            return FilePath.Insert(FilePath.LastIndexOf('.'), SecFileName);
        }

        /// <summary>
        /// Unprotect succeeds only when the entropy bytes and scope match those used in
        /// EncryptDataToStream, and its exceptions are not caught here.
        /// </summary>
        private static byte[] DecryptData(byte[] Buffer, DataProtectionScope Scope)
        {
            if (Buffer.Length <= 0)
                throw new ArgumentException("Buffer");
            if (Buffer == null)
                throw new ArgumentNullException("Buffer");

            byte[] entropy = new byte[] { 0x00, 0x00, 0x00, 0x00 }; // placeholder entropy

            return ProtectedData.Unprotect(Buffer, entropy, Scope);
        }
        /// <summary>
        /// Returns the protected bytes as Base64, or an empty string after logging when Protect
        /// fails. EncryptAshEMVFile treats the empty string as failure.
        /// </summary>
        private static string EncryptDataToStream(byte[] Buffer, DataProtectionScope Scope)
        {
            if (Buffer.Length <= 0)
                throw new ArgumentException("Buffer");
            if (Buffer == null)
                throw new ArgumentNullException("Buffer");

            byte[] entropy = new byte[] { 0x00, 0x00, 0x00, 0x00 }; // placeholder entropy
            try
            {
                byte[] EncryptData = ProtectedData.Protect(Buffer, entropy, Scope);
                string outStr = Convert.ToBase64String(EncryptData);
                return outStr;
                
            }
            catch (Exception e)
            {
                Helper.WriteLog("EncryptDataToStream function failed with error: " + e.Message);
                return "";
            }
        }
        /// <summary>
        /// Reads the whole file into memory and returns its SHA-256 hash, or null after logging
        /// when the file is missing. Read may return fewer bytes than asked, so the loop keeps
        /// reading at the running offset until Read returns 0.
        /// </summary>
        private static byte[] ComputeHashData(string FilePath)
        {
            byte[] fileData = null;

            if (!File.Exists(FilePath))
            {
                Helper.WriteLog("File is not exists - " + FilePath);
                return null;
            }

            FileStream fs = null;
            int fileSize;
            int bytesRead;
            int totalBytesRead = 0;
            try
            {
                fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
                // The length is cast to int, so the file must fit in a single byte array.
                fileSize = (int)fs.Length;
                fileData = new byte[fileSize];

                while ((bytesRead = fs.Read(fileData, totalBytesRead, fileSize - totalBytesRead)) > 0)
                    totalBytesRead += bytesRead;
            }
            catch (Exception e)
            {
                Helper.WriteLog("Error on read File " + FilePath + " :" + e.Message);
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }

            SHA256 mySHA256 = new SHA256Managed();
            byte[] hashValue = mySHA256.ComputeHash(fileData);
            return hashValue;
        }

        /// <summary>
        /// Writes the signature file for FilePath and replaces any existing one. A missing source
        /// file gives a null hash, which makes EncryptDataToStream throw. That exception and any
        /// other are logged and give false. Err is set only when protection yields an empty string.
        /// </summary>
        public static bool EncryptAshEMVFile(string FilePath, out string Err, int protectionScope = 2)
        {
            Err = "";
            try
            {
                DataProtectionScope protScope = protectionScope == 1 ?
                            DataProtectionScope.LocalMachine : DataProtectionScope.CurrentUser;

                byte[] dataToEncrypt = ComputeHashData(FilePath);

                // Perform the encryption and store the results in encryptedData.
                string EncryptHash = EncryptDataToStream(dataToEncrypt, protScope);
                if (string.IsNullOrEmpty(EncryptHash))
                {
                    Err += "ERROR: Signature is not created";
                    return false;
                }

                FileStream fs = new FileStream(FilePath.Insert(FilePath.LastIndexOf('.'), SecFileName), FileMode.Create, FileAccess.Write);
                if (fs.CanWrite == true)
                {
                    // Base64 text is pure ASCII, so its character count equals the number of bytes
                    // written.
                    fs.Write(Encoding.ASCII.GetBytes(EncryptHash), 0, EncryptHash.Length);
                }
                fs.Close();

                return true;
            }
            catch (Exception ex)
            {
                Helper.WriteLog("Encrypt failed with error : " + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns true only when the signature file exists and its unprotected hash matches the
        /// file's current hash in length and in every byte. Err is always left empty. Errors while
        /// reading the signature file, decoding the Base64 or unprotecting it are not caught and
        /// reach the caller.
        /// </summary>
        public static bool CheckAshEMVFile(string FilePath, out string Err, int protectionScope = 2)
        {
            Err = "";
            byte[] bsigdata = null;
           
            byte[] data_calc = ComputeHashData(FilePath);
            if (!File.Exists(DPapiFilePath(FilePath)))
                return false;

            FileStream fs = new FileStream(DPapiFilePath(FilePath), FileMode.Open, FileAccess.Read);
            int sigSize;
            int readSize;
            int totalRead;
            try
            {
                sigSize = (int)fs.Length;
                bsigdata = new byte[sigSize];
               totalRead = 0;

                while ((readSize = fs.Read(bsigdata, totalRead, sigSize - totalRead)) > 0)
                    totalRead += readSize;
            }
            finally
            {
                fs.Close();
            }

            byte[] encData = Convert.FromBase64String (Encoding.ASCII.GetString(bsigdata));
            DataProtectionScope protScope = protectionScope == 1 ?
                            DataProtectionScope.LocalMachine : DataProtectionScope.CurrentUser;
            byte[] data_from_file = DecryptData(encData, protScope);
            if (data_calc == null || data_from_file == null || data_from_file.Length != data_calc.Length)
                return false;
            bool valid = true;
            // Every byte is compared without stopping at the first difference. Debug.WriteLine
            // prints each pair, with the computed byte as the category, only in builds where DEBUG
            // is defined.
            for (int i = 0; i < data_from_file.Length; i++)
            {
                Debug.WriteLine(data_from_file[i].ToString(), data_calc[i].ToString());
                if (data_from_file[i] != data_calc[i])
                    valid = false;
            }
            return valid;
        }
    }
}
