/*
 * Builds and checks a digest over a timestamp, a JSON payload and an API key.
 * GenerateEncryptedHashKey joins the three strings, hashes them with SHA-1 and writes out the
 * bytes, and ValidateEncryptedHashKey recomputes that string and compares it with the one
 * supplied.
 */
using System;
using System.Security.Cryptography;
using System.Text;



namespace Drarirel.Internal.Notify.Integration
{
    public class Encryption
    {
        public string GenerateEncryptedHashKey(string timeStamp, string JsonObject, string apiKey)
        {
            SHA1 sha = SHA1.Create();
            byte[] hashedByte = sha.ComputeHash(Encoding.Default.GetBytes(timeStamp + JsonObject + apiKey));
            StringBuilder encryptedKey = new StringBuilder();
            for (int i = 0; i < hashedByte.Length; i++)
            {

                // Each byte is written in decimal with no padding or separator, so the 20 SHA-1
                // bytes give 20 to 60 digits; bytes 10 and 255 become "10255".
                encryptedKey.Append(hashedByte[i].ToString());
            }
            return encryptedKey.ToString();


        }

        public bool ValidateEncryptedHashKey(string encryptedKey, string timeStamp, string JsonObject, string apiKey)
        {
            string hashFromDb = GenerateEncryptedHashKey(timeStamp, JsonObject, apiKey);
            if (FixedTimeEquals(hashFromDb, encryptedKey))
            {
                return true;
            }
            else
            {
                return false;
            }


        }

        private static bool FixedTimeEquals(string expected, string actual)
        {
            if (expected == null || actual == null)
            {
                return false;
            }
            // Seeding with the length difference makes unequal lengths fail: "123" against "12"
            // gives 3^2=1. The loop pads a shorter actual with 0 and ORs in every mismatch instead
            // of stopping at the first one.
            int diff = expected.Length ^ actual.Length;
            for (int i = 0; i < expected.Length; i++)
            {
                diff |= expected[i] ^ (i < actual.Length ? actual[i] : 0);
            }
            return diff == 0;
        }
    }

    
}
