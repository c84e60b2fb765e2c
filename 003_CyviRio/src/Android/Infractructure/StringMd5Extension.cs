using System;
using System.Text;
using System.Security.Cryptography;

namespace CyviRio.Android.Infractructure
{
    public static class StringMd5Extension
    {
        /// <summary>
        /// Returns 32 uppercase hex characters, two for each byte of the 16-byte hash. A null input
        /// throws from Encoding.GetBytes.
        /// </summary>
        public static String Md5(this string input)
        {
            using MD5 md5Hash = MD5.Create();

            // Convert the input string to a byte array and compute the hash.
            byte[] data = Encoding.ASCII.GetBytes(input);
            // ASCII encoding turns every non-ASCII character into '?', so inputs that differ only
            // in such characters give the same hash.
            byte[] hashBytes = md5Hash.ComputeHash(data);

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < hashBytes.Length; i++)
            {
                // X2 pads each byte to two digits, e.g. 10 becomes "0A", which keeps the output
                // length fixed.
                sBuilder.Append(hashBytes[i].ToString("X2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }
    }
}
