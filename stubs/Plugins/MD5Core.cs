// Stands in for the MD5Core library: MD5 through System.Security.Cryptography.
using System.Security.Cryptography;

public static class MD5Core
{
	public static byte[] GetHash(byte[] input)
	{
		return MD5.HashData(input);
	}
}
