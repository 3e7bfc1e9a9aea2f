/*
 * Builds a new string by XOR-ing every character with an integer key, and returns null when called
 * from another assembly.
 */
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

internal class Module1

{
	public static string SERT(string text, int key)
	{
		if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
		{
			return null;
		}
		StringBuilder result = new StringBuilder();
		for (int i = 0; i < text.Length; i++)
		{
			// The XOR is computed as an int, and the cast to char keeps only its low 16 bits.
			result.Append((char)(text[i] ^ key));
		}
		return result.ToString();
	}

}
