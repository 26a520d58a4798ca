// Stand-in for the anti-cheat toolkit's ObscuredPrefs: values kept in PlayerPrefs under obscured
// keys and values, so a plain PlayerPrefs key of the same name is a different entry.
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        static string Key(string key) => Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes("obscured:" + key)), 0, 12);

        static byte[] Xor(string key, byte[] b)
        {
            byte[] pad = SHA256.HashData(Encoding.UTF8.GetBytes(key));
            for (int i = 0; i < b.Length; i++) b[i] ^= pad[i % pad.Length];
            return b;
        }

        static string Get(string key)
        {
            string v = PlayerPrefs.GetString(Key(key), null);
            return v == null ? null : Encoding.UTF8.GetString(Xor(key, Convert.FromBase64String(v)));
        }

        static void Set(string key, string value) => PlayerPrefs.SetString(Key(key), Convert.ToBase64String(Xor(key, Encoding.UTF8.GetBytes(value))));

        public static int GetInt(string key, int defaultValue = 0) => Get(key) is string v ? int.Parse(v) : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) =>
            Get(key) is string v ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Get(key) ?? defaultValue;
        public static void SetInt(string key, int value) => Set(key, value.ToString());
        public static void SetFloat(string key, float value) => Set(key, value.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Set(key, value);
    }
}
