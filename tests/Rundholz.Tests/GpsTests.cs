using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	/// <summary>
	/// GPS over the program's NMEA path (ini GPS=COM): a pseudo terminal that a Python writer writes NMEA
	/// sentences into is the receiver (MRNG_GPS_PORT). The GPS mask is opened as from the Polter field
	/// LATITUDE, but shown without a modal loop (the session closes unknown modal windows).
	/// </summary>
	[Collection("App")]
	public class GpsTests
	{
		const string Gga = "$GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,*47";
		const string Rmc = "$GPRMC,123519,A,4807.038,N,01131.000,E,022.4,084.4,230394,003.1,W*6A";
		const string Gsv1 = "$GPGSV,2,1,08,04,40,083,46,05,17,308,41,09,07,344,39,12,22,228,45*7B";
		const string Gsv2 = "$GPGSV,2,2,08,24,56,145,44,25,10,020,00,29,33,270,38,31,05,111,*73";
		const string Gsa = "$GPGSA,A,3,04,05,,09,12,,,24,,,,,2.5,1.3,2.1*39";
		const string GgaOhneFix = "$GPGGA,123519,,,,,0,00,,,M,,M,,*6B";
		const string RmcOhneFix = "$GPRMC,123519,V,,,,,,,230394,,*33";

		private readonly AppFixture fx;

		public GpsTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>Position from the NMEA GPS taken with OK in the GPS mask: it is in the Polter's LATITUDE/LONGITUDE.</summary>
		[Fact]
		public void NmeaPositionKommtInDenPolter()
		{
			fx.Lauf(typeof(GpsTests), nameof(PositionAblauf));
		}

		/// <summary>Sentences without a fix: the mask waits, "Eingabe" leaves the Polter's coordinates unchanged.</summary>
		[Fact]
		public void OhneFixBleibtDasFeldUnveraendert()
		{
			fx.Lauf(typeof(GpsTests), nameof(OhneFixAblauf));
		}

		private static void PositionAblauf()
		{
			App app = Globals.theApp;
			FormGps gps = GpsMaske("4712", Gga, Rmc, Gsv1, Gsv2, Gsa);
			try
			{
				// Satellites in the fix or with a signal/noise of 20 or more (GSV/GSA): 04, 05, 09, 12, 24, 29.
				Label text = Hilfe.Feld<Label>(gps, "lbText");
				Assert.True(Warten(() => text.Text.Contains(app.GetKonfigString("Allgemein", "Satelliten:") + " 6")), text.Text);
				Assert.Contains("48 07 02.28", text.Text);
				Assert.Contains("11 31 00.00", text.Text);
				Assert.Equal(app.GetKonfigString("Allgemein", "OK"), Hilfe.Feld<Control>(gps, "btYes").Text);
				Hilfe.Klick(gps, "btYes_Click");
				Assert.Null(app.formGps);
				Assert.Equal(TorveLin.Gps.ExecutionState.Stopped, app.GpsDevice.State);
				Assert.Equal("48 07 02.28", app.formPolter.tbLATITUDE.DbField.GetFormatedValue());
				Assert.Equal("11 31 00.00", app.formPolter.tbLONGITUDE.DbField.GetFormatedValue());
			}
			finally
			{
				GpsAus();
			}
		}

		private static void OhneFixAblauf()
		{
			App app = Globals.theApp;
			FormGps gps = GpsMaske("4713", GgaOhneFix, RmcOhneFix, Gsv1, Gsv2);
			try
			{
				app.formPolter.tbLATITUDE.SetValue("47 00 00.00");
				Sitzung.Warten(3000);
				Assert.Equal(app.GetKonfigString("Allgemein", "Eingabe"), Hilfe.Feld<Control>(gps, "btYes").Text);
				Hilfe.Klick(gps, "btYes_Click");
				Assert.Equal("47 00 00.00", app.formPolter.tbLATITUDE.DbField.GetFormatedValue());
				Assert.True(app.formPolter.tbLONGITUDE.DbField.IsEmpty);
			}
			finally
			{
				GpsAus();
			}
		}

		private static Process schreiber;
		private static string saetzeDatei;

		/// <summary>
		/// GPS on "Bedarf" at the pty with the sentences saetze, a new Polter polter in a new list, and
		/// the GPS mask as FormPolter.FieldEntered opens it for the field LATITUDE.
		/// </summary>
		private static FormGps GpsMaske(string polter, params string[] saetze)
		{
			App app = Globals.theApp;
			if (schreiber == null)
			{
				// The writer reads the sentences from the file on each pass; on new content it flushes the input buffer.
				saetzeDatei = Path.Combine(Path.GetTempPath(), "nmea" + Guid.NewGuid().ToString("N") + ".txt");
				File.WriteAllText(saetzeDatei, "");
				string skript = "import os,pty,tty,time,sys,termios\n" +
					"m,s=pty.openpty(); tty.setraw(s); os.set_blocking(m,False); p=os.getppid(); alt=''\n" +
					"print(os.ttyname(s),flush=True)\n" +
					"while os.getppid()==p:\n" +
					"  neu=open(sys.argv[1]).read()\n" +
					"  if neu!=alt: termios.tcflush(s,termios.TCIFLUSH); alt=neu\n" +
					"  try: os.write(m,neu.encode())\n" +
					"  except BlockingIOError: pass\n" +
					"  time.sleep(0.2)\n";
				ProcessStartInfo start = new ProcessStartInfo("python3", "-c \"" + skript + "\" " + saetzeDatei);
				start.UseShellExecute = false;
				start.RedirectStandardOutput = true;
				schreiber = Process.Start(start);
				Environment.SetEnvironmentVariable("MRNG_GPS_PORT", schreiber.StandardOutput.ReadLine());
			}
			File.WriteAllText(saetzeDatei, string.Join("\r\n", saetze) + "\r\n");
			Sitzung.Warten(1000);

			// ini GPS=COM, then "GPS-Empfang ... bei 'Bedarf'" chosen in the settings menu: starts the device search.
			Globals.bLocationSensor = false;
			app.SwitchToForm("FormFmenu");
			Sitzung.Antwort = t => t.Contains("GPS-Empfang") ? DialogResult.No : (DialogResult?)null;
			Hilfe.Klick(app.formFmenu, "btGPS_Click");
			Assert.Equal(2, app.iGPS);
			Assert.True(Warten(() => app.bGpsDetected), "kein GPS gefunden");
			Assert.False(app.bGpsPortNotSet);

			Hilfe.NeueListe("G" + polter);
			MyGrid grid = Hilfe.Feld<MyGrid>(app.formSelFile, "gridFiles");
			for (int i = 0; i < grid.Rows.Count; i++)
				if (grid.Rows[i].StringData.Contains("G" + polter)) grid.ActiveRowIndex = i;
			app.formSelFile.btPolter_Click(null, EventArgs.Empty);
			app.formSelPolter.btNeu_Click(null, EventArgs.Empty);
			Assert.Same(app.formPolter, app.activeForm);
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(app.formPolter, "tbPOLTER"), polter);

			app.formPolter.GetType().GetField("field_before_gps", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(app.formPolter, app.formPolter.tbLATITUDE);
			app.formGps = new FormGps();
			Assert.True(app.formGps.SetApp(app));
			app.formGps.Show();
			return app.formGps;
		}

		/// <summary>GPS back to "Aus" and the location service as in the shipped ini, for the other tests.</summary>
		private static void GpsAus()
		{
			App app = Globals.theApp;
			if (app.formGps != null) Hilfe.Klick(app.formGps, "btNo_Click");
			Sitzung.Warten(500);
			app.SwitchToForm("FormFmenu");
			Sitzung.Antwort = t => t.Contains("GPS-Empfang") ? DialogResult.Cancel : (DialogResult?)null;
			Hilfe.Klick(app.formFmenu, "btGPS_Click");
			Globals.bLocationSensor = true;
			app.SwitchToForm("FormSelFile");
			// Do not leave the remembered pty in the device store (Mono registry).

			TorveLin.IO.Devices.ResetDevices();
		}

		private static bool Warten(Func<bool> bedingung)
		{
			for (int i = 0; i < 300 && !bedingung(); i++) Sitzung.Warten(100);
			return bedingung();
		}
	}
}
