using System;
using System.Text;

namespace RtdView
{
    // scrambles the passwords stored in rtdConfig.xml: each character is combined with the key,
    // and the result is kept as base64 text
    public static class ScramplePassword
    {
        public static string Encrypt(string text, string key)
        {
            return Convert.ToBase64String(Scramble(Encoding.UTF8.GetBytes(text), key));
        }

        public static string Decrypt(string text, string key)
        {
            return Encoding.UTF8.GetString(Scramble(Convert.FromBase64String(text), key));
        }

        private static byte[] Scramble(byte[] data, string key)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            for (int i = 0; i < data.Length; i++)
            {
                data[i] ^= keyBytes[i % keyBytes.Length];
            }
            return data;
        }
    }
}
