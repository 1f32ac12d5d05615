/*
 * Feeds NMEA sentences to NmeaInterpreter and checks the decoded position, speed, bearing,
 * altitude and satellites, first from an in-memory stream and then from a pseudo terminal found by
 * device detection. Empfange starts a receiver on a stream built by Text and blocks until the GSA
 * sentence has been interpreted. Other tests cover a sentence with a bad checksum and a start with
 * no device found. The device test runs a Python writer and undoes its static Devices registration
 * in finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using TorveLin;
using TorveLin.Gps;
using TorveLin.Gps.Nmea;
using TorveLin.IO;
using TorveLin.IO.Serial;
using Xunit;

namespace TorveLin.Tests
{
    public class GpsTests
    {
        /// <summary>
        /// A standard NMEA sample set: GGA carries position and altitude, RMC speed in knots and
        /// bearing, the two GSV sentences the eight satellites in view, and GSA the satellites used
        /// for the fix.
        /// </summary>
        const string Gga = "$GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,*47";
        const string Rmc = "$GPRMC,123519,A,4807.038,N,01131.000,E,022.4,084.4,230394,003.1,W*6A";
        const string Gsv1 = "$GPGSV,2,1,08,04,40,083,46,05,17,308,41,09,07,344,39,12,22,228,45*7B";
        const string Gsv2 = "$GPGSV,2,2,08,24,56,145,44,25,10,020,00,29,33,270,38,31,05,111,*73";
        const string Gsa = "$GPGSA,A,3,04,05,,09,12,,,24,,,,,2.5,1.3,2.1*39";

        // Sets up the receiver as App.InitGps does (IsFixRequired, PositionReceived), here started on a data stream;
        // it keeps running, as Stop resets all values.
        static List<Position> Empfange(Stream daten, out NmeaInterpreter gps)
        {
            // PositionReceived fires on the interpreter's thread, so adds are locked against
            // concurrent reads.
            List<Position> positionen = new List<Position>();
            ManualResetEvent fertig = new ManualResetEvent(false);
            gps = NmeaInterpreter.FromStream(daten);
            gps.IsFixRequired = true;
            gps.MaximumReconnectionAttempts = -1;
            gps.PositionReceived += (s, e) => { lock (positionen) positionen.Add(e.Position); };
            // Callers pass Gsa last, so its signal means the sentences before it have been read.
            gps.SentenceInterpreted += (s, e) => { if (e.Sentence.Command == "$GPGSA") fertig.Set(); };
            gps.Start();
            Assert.True(fertig.WaitOne(10000), "GSA-Satz nicht ausgewertet");
            return positionen;
        }

        static MemoryStream Text(params string[] saetze)
        {
            // The trailing CRLF terminates the last sentence as a complete line.
            return new MemoryStream(Encoding.ASCII.GetBytes(string.Join("\r\n", saetze) + "\r\n"));
        }

        [Fact]
        public void NmeaText_ergibt_Position_Geschwindigkeit_Kurs_und_Satelliten()
        {
            NmeaInterpreter gps;
            List<Position> positionen = Empfange(Text(Gga, Rmc, Gsv1, Gsv2, Gsa), out gps);

            Assert.NotEmpty(positionen);
            // 4807.038 is 48 degrees 7.038 minutes: 48 + 7.038 / 60 = 48.1173, and 0.038 minutes ×
            // 60 = 2.28 seconds.
            Assert.Equal(48.1173, positionen[0].Latitude.DecimalDegrees, 4);
            // 01131.000 gives 11 + 31 / 60 = 11.516667.
            Assert.Equal(11.516667, positionen[0].Longitude.DecimalDegrees, 5);
            Assert.Equal(48, positionen[0].Latitude.Hours);
            Assert.Equal(7, positionen[0].Latitude.Minutes);
            Assert.Equal(2.28, positionen[0].Latitude.Seconds, 2);
            // RMC gives 22.4 knots; one knot is 1852 m per hour, so 22.4 × 1852 / 3600 ≈ 11.52
            // m/s.
            Assert.Equal(22.4 * 1852 / 3600, gps.Speed.ToMetersPerSecond().Value, 3);
            Assert.Equal(84.4, gps.Bearing.DecimalDegrees, 3);
            Assert.Equal(545.4, gps.Altitude.Value, 3);
            Assert.Equal(8, gps.Satellites.Count);
            int fest = 0;
            foreach (Satellite satellit in gps.Satellites) if (satellit.IsFixed) fest++;
            // GSA names 04, 05, 09, 12 and 24 as used for the fix, so five of the eight count as
            // fixed.
            Assert.Equal(5, fest);
            // Satellite 04 is the first entry of the first GSV sentence, with SNR 46.
            Assert.Equal(46, gps.Satellites.GetSatellite(4).SignalToNoiseRatio.Value);
            gps.Stop();
        }

        [Fact]
        public void Beschaedigter_Satz_wird_verworfen()
        {
            // Latitude 4907 instead of 4807: the checksum *6A no longer matches.
            string beschaedigt = Rmc.Replace("4807.038", "4907.038");
            // 4900.000 N is exactly 49 degrees, so a position at 49.0 can only come from this GGA
            // and not from the damaged RMC.
            string gga2 = "$GPGGA,123521,4900.000,N,01200.000,E,1,08,0.9,545.4,M,46.9,M,,*40";

            NmeaInterpreter gps;
            List<Position> positionen = Empfange(Text(beschaedigt, gga2, Gsa), out gps);

            // Stopping before the asserts keeps the list from changing while it is read.
            gps.Stop();
            Assert.Single(positionen);
            Assert.Equal(49.0, positionen[0].Latitude.DecimalDegrees, 6);
            // Checks the sentence itself, independent of the interpreter.
            Assert.False(new NmeaSentence(beschaedigt).IsValid);
        }

        [Fact]
        public void Start_ohne_gefundenes_GPS_wirft_und_bleibt_gestoppt()
        {
            // FormSelFile.timer1_Tick then reports "kein GPS-Programm-Port".
            NmeaInterpreter gps = new NmeaInterpreter();
            // A bare interpreter has no stream and no detected device to read from.
            Assert.Throws<IOException>(() => gps.Start());
            Assert.Equal(ExecutionState.Stopped, gps.State);
        }

        [Fact]
        public void Geraetesuche_findet_GPS_an_gespeistem_Pty()
        {
            // A Python writer holds a pseudo terminal and writes NMEA sentences into it (like a receiver on a serial port).
            string skript = "import os,pty,tty,time,sys\n" +
                "m,s=pty.openpty(); tty.setraw(s); os.set_blocking(m,False)\n" +
                "print(os.ttyname(s),flush=True)\n" +
                "ende=time.time()+60\n" +
                "while time.time()<ende:\n" +
                "  for l in sys.argv[1:]:\n" +
                "    try: os.write(m,(l+'\\r\\n').encode())\n" +
                "    except BlockingIOError: pass\n" +
                "  time.sleep(0.2)\n";
            // No shell is used, so the dollar signs reach Python unchanged, and the sentences
            // contain no spaces, so each becomes one argv entry.
            ProcessStartInfo start = new ProcessStartInfo("python3", "-c \"" + skript.Replace("\"", "\\\"") + "\" " + string.Join(" ", Gga, Rmc, Gsv1, Gsv2, Gsa));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            Process schreiber = Process.Start(start);
            ManualResetEvent gefunden = new ManualResetEvent(false);
            DeviceEventHandler erkannt = (s, e) => gefunden.Set();
            try
            {
                // The script's first output line is the slave terminal path.
                string pty = schreiber.StandardOutput.ReadLine();
                Assert.StartsWith("/dev/", pty);

                // As App.InitGps does: allow serial devices, register the event, start the search.
                Devices.AllowSerialConnections = true;
                // 4800 baud with 8 data bits, no parity and one stop bit is the usual NMEA 0183
                // line setting.
                Devices.AddDevice(new SerialDevice(pty, BaudRate.Baud4800, DataBits.Eight, Parity.None, StopBits.One, FlowControl.None));
                Devices.DeviceDetected += erkannt;
                Devices.Detect();
                Assert.True(gefunden.WaitOne(30000), "kein GPS gefunden");

                // As App.Devices_DeviceDetected does: the receiver without a stream of its own reads from the found device.
                NmeaInterpreter gps = new NmeaInterpreter();
                gps.IsFixRequired = true;
                ManualResetEvent position = new ManualResetEvent(false);
                Position erste = Position.Empty;
                gps.PositionReceived += (s, e) => { erste = e.Position; position.Set(); };
                gps.Start();
                Assert.True(position.WaitOne(10000), "keine Position vom Pty");
                Assert.Equal(ExecutionState.Running, gps.State);
                gps.Stop();
                Assert.Equal(48.1173, erste.Latitude.DecimalDegrees, 4);
            }
            finally
            {
                // Devices is static, so the handler and the added device are removed for the
                // following tests; the writer would otherwise keep running for 60 seconds.
                Devices.DeviceDetected -= erkannt;
                Devices.ResetDevices();
                schreiber.Kill();
                schreiber.WaitForExit();
            }
        }
    }
}
