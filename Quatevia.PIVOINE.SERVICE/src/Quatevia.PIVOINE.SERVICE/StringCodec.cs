/*
 * Turns Base64 text into a string by reading its bytes as UTF-16 little-endian.
 */
using System;
using System.Text;

internal class StringCodec
{
    internal static string DecodeBase64(string sTexte)
    {
        byte[] tbOctets = Convert.FromBase64String(sTexte);
        return Encoding.Unicode.GetString(tbOctets, 0, tbOctets.Length);
    }
}
