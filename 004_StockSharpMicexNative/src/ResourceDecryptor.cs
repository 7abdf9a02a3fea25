/// <summary>
/// Decodes data in place and returns the same array. Each byte is XORed with the second GUID byte,
/// the previous encoded byte plus 3, and a byte from a generator that advances every second byte.
/// At least three GUID bytes are required.
/// </summary>
internal static class ResourceDecryptor
{
	public static byte[] Decrypt(byte[] assemblyGuid, byte[] data)
	{
		byte keyByte = assemblyGuid[1];
		int length = data.Length;
		byte previous = (byte)((uint)(length + 11) ^ (keyByte + 7u));
		uint seed = (uint)(assemblyGuid[0] | assemblyGuid[2] << 8) + ((uint)previous << 3);
		ushort random = 0;
		for (int i = 0; i < length; i++)
		{
			if ((i & 1) == 0)
			{
				seed = seed * 214013u + 2531011u;
				random = (ushort)(seed >> 16);
			}
			byte mask = (byte)random;
			random = (ushort)((uint)random >> 8);
			byte current = data[i];
			data[i] = (byte)(current ^ keyByte ^ (uint)(previous + 3) ^ mask);
			previous = current;
		}
		return data;
	}
}
