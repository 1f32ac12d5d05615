using System.IO;
using System.IO.Compression;
using System.Text;

namespace Rundholz
{
    /// <summary>
    /// Antworten des Netlogistik-Webservice kommen als Base64 eines GZip-gepackten UTF-8-Textes.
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
