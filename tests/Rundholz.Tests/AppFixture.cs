using System;
using System.IO;
using Xunit;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Rundholz.Tests
{
	/// <summary>
	/// Ein Programmstart für alle Tests: die Testausgabe (Programm mit den mitgelieferten
	/// Einstellungen) wird in einen Temp-Ordner kopiert und dort in einer eigenen AppDomain
	/// gestartet, so dass ini, Datenbank und Sicherungen nur dort entstehen.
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

		/// <summary>Start in einem eigenen Ordner; mitIni = false startet ohne die ini (Fehlerfall).</summary>
		internal AppFixture(bool mitIni)
		{
			// Programmordner eine Ebene tiefer, damit die ini-Suche in ".." nur diesen Ordner trifft.
			Ordner = Path.Combine(Path.GetTempPath(), "RundholzTest" + Guid.NewGuid().ToString("N"));
			string programm = Path.Combine(Ordner, "Programm");
			Kopieren(AppDomain.CurrentDomain.BaseDirectory, programm);
			if (!mitIni) File.Delete(Path.Combine(programm, "CALRIRO.Rundholz.ini"));
			domain = AppDomain.CreateDomain("Rundholz", null, new AppDomainSetup { ApplicationBase = programm, ShadowCopyFiles = "false" });
			sitzung = (Sitzung)domain.CreateInstanceAndUnwrap(typeof(Sitzung).Assembly.FullName, typeof(Sitzung).FullName);
			StartFehler = sitzung.Starten();
		}

		/// <summary>Führt die statische Methode methode von typ im laufenden Programm aus.</summary>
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
