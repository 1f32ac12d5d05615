/*
 * Supplies GPS data from a recorded file instead of a receiver. Emulator fixes the Stream surface
 * as read-only and unseekable. TextFileEmulator loads the non-blank lines of an NMEA text file
 * once and hands them out through Read one line at a time, looping forever. Before each repeat of
 * the first line's command it pauses, so one cycle of sentences takes about a second.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace TorveLin.Gps.Emulators
{
    /// <summary>A stream that produces GPS data without a device.</summary>
    public abstract class Emulator : Stream
    {
        public abstract Emulator Clone();

        public override bool CanRead { get { return true; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return false; } }
        public override long Position { get { return 0; } set { throw new NotSupportedException(); } }
        public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
        public override void Flush() { }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Replays an NMEA text file line by line, endlessly. A line with the same command as the
    /// file's first line starts a new second, so the data comes at the pace of a receiver.
    /// </summary>
    public class TextFileEmulator : Emulator
    {
        private readonly string pFileName;
        private readonly string[] pLines;
        private int pLineIndex;
        private byte[] pPending = new byte[0];
        private int pPendingIndex;
        /// <summary>
        /// MinValue makes the first timed line go out without waiting.
        /// </summary>
        private DateTime pNextSecond = DateTime.MinValue;
        private bool pIsClosed;

        public TextFileEmulator(string fileName)
        {
            pFileName = fileName;
            // Lines that are empty or only whitespace are dropped, so they count neither toward
            // Length nor in the replay.
            pLines = Array.FindAll(File.ReadAllLines(fileName), delegate(string line) { return line.Trim().Length > 0; });
        }

        public string FileName { get { return pFileName; } }

        /// <summary>
        /// The copy rereads the file and starts from its first line, sharing no position with this
        /// one.
        /// </summary>
        public override Emulator Clone() { return new TextFileEmulator(pFileName); }

        /// <summary>
        /// Counts lines, not bytes.
        /// </summary>
        public override long Length { get { return pLines.Length; } }

        private static string CommandOf(string line)
        {
            int comma = line.IndexOf(',');
            return comma == -1 ? line : line.Substring(0, comma);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (pIsClosed) throw new ObjectDisposedException(pFileName);
            // A file with no non-blank lines reads as an immediate end of stream.
            if (pLines.Length == 0) return 0;
            if (pPendingIndex == pPending.Length)
            {
                string line = pLines[pLineIndex];
                // Example: in a file cycling $GPRMC, $GPGGA, $GPGSV, each $GPRMC after the first
                // sleeps until one second after the previous $GPRMC went out.
                if (CommandOf(line) == CommandOf(pLines[0]))
                {
                    TimeSpan wait = pNextSecond - DateTime.UtcNow;
                    if (wait > TimeSpan.Zero) Thread.Sleep(wait);
                    pNextSecond = DateTime.UtcNow.AddSeconds(1);
                }
                pPending = Encoding.ASCII.GetBytes(line.Trim() + "\r\n");
                pPendingIndex = 0;
                pLineIndex = (pLineIndex + 1) % pLines.Length;
            }
            // At most the rest of the current line is returned, so even a large buffer gets one
            // line per call and callers must loop.
            int copied = Math.Min(count, pPending.Length - pPendingIndex);
            Buffer.BlockCopy(pPending, pPendingIndex, buffer, offset, copied);
            pPendingIndex += copied;
            return copied;
        }

        protected override void Dispose(bool disposing)
        {
            pIsClosed = true;
            base.Dispose(disposing);
        }

        public override string ToString() { return pFileName; }
    }
}
