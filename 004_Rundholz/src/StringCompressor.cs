using System.IO;
using System.IO.Compression;
using System.Text;

namespace Rundholz
{
    /// <summary>
    /// Replies of the Netlogistik web service come as Base64 of a GZip-packed UTF-8 text.
    /// </summary>
    public static class StringCompressor
    {
        public static string UnzipString(byte[] daten)
        {
            using (GZipStream gz = new GZipStream(new MemoryStream(daten), CompressionMode.Decompress))
            using (StreamReader sr = new StreamReader(gz, Encoding.UTF8))
                return sr.ReadToEnd();
        }
    }
}
