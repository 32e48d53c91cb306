/*
 * Binary stream helpers: one reads a UTF-8 string that follows a four-byte length prefix, and the
 * other copies a bounded number of bytes between streams through a buffer the caller supplies.
 */
using System;
using System.IO;
using System.Text;

public static class Utils
{
    public static string ReadCustomString(this BinaryReader reader)
    {
        //read length of the string
        int length = (int)reader.ReadUInt32();
        //extract bytes for the string
        var bytes = reader.ReadBytes(length);
        //convert bytes to string
        return Encoding.UTF8.GetString(bytes);
    }
	
	public static void CopyToStream(Stream src, Stream dst, byte[] buffer, int numBytes)
    {
        while (numBytes > 0)
        {
            // Each read asks for at most one buffer's worth. For example, a 4096-byte buffer and
            // numBytes 10000 give reads of 4096, 4096 and 1808.
            int bytesToRead = Math.Min(buffer.Length, numBytes);
            int bytesRead = src.Read(buffer, 0, bytesToRead);
            // When the source runs out, the loop stops early, so fewer than numBytes bytes may be
            // copied.
            if (bytesRead <= 0)
                break;
            dst.Write(buffer, 0, bytesRead);
            numBytes -= bytesRead;
        }
    }
}
