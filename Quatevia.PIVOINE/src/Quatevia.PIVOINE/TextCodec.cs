/*
 * Static string helpers: a per-character byte complement, a Base64-to-UTF-16LE decoder, and stubs
 * that return fixed values or do nothing.
 */
using System;

internal class TextCodec
{
	internal static int ReturnZero()
	{
		return 0;
	}

	internal static object ReturnNull()
	{
		return null;
	}

	internal static void DoNothing()
	{
	}

	internal static void IgnoreFlag(bool flag)
	{
	}

	internal static string InvertChars(string value)
	{
		string text = "";
		int i;
		for (i = 0; i < value.Length; i++)
		{
			// Only the low byte of each character counts, so 'A' (65) becomes 190.
			text += (char)(255 - (byte)value[i]);
		}
		return text;
	}

	internal static string DecodeBase64(string value)
	{
		byte[] array = Convert.FromBase64String(value);
		return System.Text.Encoding.Unicode.GetString(array, 0, array.Length);
	}
}
