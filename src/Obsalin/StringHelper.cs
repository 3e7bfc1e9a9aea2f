/*
 * Text helpers: cutting a part out of a page, and decrypting a stored value.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin;

public static class StringHelper
{
    /// <summary>
    /// The text between the first start and the next end after it; empty where either is missing.
    /// </summary>
    public static string GetBetween(string text, string start, string end)
    {
        var from = text.IndexOf(start, StringComparison.Ordinal);
        if (from < 0) return "";
        from += start.Length;
        var to = text.IndexOf(end, from, StringComparison.Ordinal);
        return to < 0 ? "" : text.Substring(from, to - from);
    }

    /// <summary>
    /// RSA-decrypts a base64 value with the key pair held in the key container named by key.
    /// </summary>
    public static string DecryptRSA(this string value, string key)
    {
        using var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key });
        return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(value), false));
    }
}
