using System;
using System.IO;
using Xunit;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Rundholz.Tests
{
	/// <summary>
	/// One program start for all tests: the test output (program with the shipped settings)
	/// is copied into a temp folder and started there in its own AppDomain, so that ini,
	/// database and backups are created only there.
	/// </summary>
	public class AppFixture : IDisposable
	{
		public readonly string Ordner;
		private readonly AppDomain domain;
		private readonly Sitzung sitzung;
		public readonly string StartFehler;

		public AppFixture()
			: this(true)
		{
		}

		/// <summary>Start in its own folder; mitIni = false starts without the ini (error case), karte = true with the README's map settings.</summary>
		internal AppFixture(bool mitIni, bool karte = false)
		{
			// Program folder one level down, so the ini search in ".." finds only this folder.
			Ordner = Path.Combine(Path.GetTempPath(), "RundholzTest" + Guid.NewGuid().ToString("N"));
			string programm = Path.Combine(Ordner, "Programm");
			Kopieren(AppDomain.CurrentDomain.BaseDirectory, programm);
			if (!mitIni) File.Delete(Path.Combine(programm, "CALRIRO.Rundholz.ini"));
			if (karte)
			{
				File.AppendAllText(Path.Combine(programm, "CALRIRO.Rundholz.ini"), "\r\n[GIS]\r\nGIS=GeoViewer\r\n");
				File.WriteAllText(Path.Combine(programm, "GeoViewer.ini"), "[Matrix]\r\nErstinitialisierung=0\r\n");
			}
			domain = AppDomain.CreateDomain("Rundholz", null, new AppDomainSetup { ApplicationBase = programm, ShadowCopyFiles = "false" });
			sitzung = (Sitzung)domain.CreateInstanceAndUnwrap(typeof(Sitzung).Assembly.FullName, typeof(Sitzung).FullName);
			StartFehler = sitzung.Starten();
		}

		/// <summary>Runs the static method methode of typ in the running program.</summary>
		public void Lauf(Type typ, string methode)
		{
			if (StartFehler != null) throw new XunitException(StartFehler);
			string fehler = sitzung.Lauf(typ.AssemblyQualifiedName, methode);
			if (fehler != null) throw new XunitException(fehler);
		}

		private static void Kopieren(string von, string nach)
		{
			Directory.CreateDirectory(nach);
			foreach (string f in Directory.GetFiles(von)) File.Copy(f, Path.Combine(nach, Path.GetFileName(f)));
			foreach (string d in Directory.GetDirectories(von)) Kopieren(d, Path.Combine(nach, Path.GetFileName(d)));
		}

		public void Dispose()
		{
			try
			{
				sitzung.Beenden();
				AppDomain.Unload(domain);
			}
			catch (Exception)
			{
			}
			try
			{
				Directory.Delete(Ordner, true);
			}
			catch (Exception)
			{
			}
		}
	}

	[CollectionDefinition("App")]
	public class AppCollection : ICollectionFixture<AppFixture>
	{
	}
}
