// Stand-in for the binding to the native transaction-record cipher library (32- and 64-bit
// builds), which can't be had. KeepT encrypts a record and OpenT decrypts it with AES, keyed
// by the key bytes the caller passes (retailer number + uid).
using System;
using System.Security.Cryptography;

namespace ModelRepository
{
    public static class BindingDll
    {
        /// <summary>Encrypts inLen bytes of input into output; returns 0, or -1 on failure.</summary>
        public static int KeepT(byte[] input, int inLen, byte[] output, ref int outLen, byte[] key, int keyLen, byte[] err)
        {
            try
            {
                using (Aes aes = create(key, keyLen))
                {
                    aes.GenerateIV();
                    byte[] body = aes.CreateEncryptor().TransformFinalBlock(input, 0, inLen);
                    Array.Copy(aes.IV, output, aes.IV.Length);
                    Array.Copy(body, 0, output, aes.IV.Length, body.Length);
                    outLen = aes.IV.Length + body.Length;
                }
                return 0;
            }
            catch (Exception)
            {
                outLen = 0;
                return -1;
            }
        }

        /// <summary>Decrypts inLen bytes of input into output; outLen stays 0 when it fails.</summary>
        public static int OpenT(byte[] input, int inLen, byte[] output, ref int outLen, byte[] key, int keyLen, byte[] err)
        {
            outLen = 0;
            try
            {
                using (Aes aes = create(key, keyLen))
                {
                    byte[] iv = new byte[16];
                    Array.Copy(input, iv, 16);
                    aes.IV = iv;
                    byte[] body = aes.CreateDecryptor().TransformFinalBlock(input, 16, inLen - 16);
                    Array.Copy(body, output, body.Length);
                    outLen = body.Length;
                }
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        private static Aes create(byte[] key, int keyLen)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
                aes.Key = sha.ComputeHash(key, 0, keyLen);
            return aes;
        }
    }

    /// <summary>The 64-bit binding: the same cipher.</summary>
    public static class BindingDll64
    {
        public static int KeepT(byte[] input, int inLen, byte[] output, ref int outLen, byte[] key, int keyLen, byte[] err)
        {
            return BindingDll.KeepT(input, inLen, output, ref outLen, key, keyLen, err);
        }

        public static int OpenT(byte[] input, int inLen, byte[] output, ref int outLen, byte[] key, int keyLen, byte[] err)
        {
            return BindingDll.OpenT(input, inLen, output, ref outLen, key, keyLen, err);
        }
    }
}
