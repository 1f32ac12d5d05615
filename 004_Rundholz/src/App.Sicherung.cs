using Sense;
using System;
using System.CodeDom;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using System.ServiceModel;


using System.Threading;

namespace Rundholz
{
	public partial class App : ClassDbAppBase
	{
		/// <summary>
		/// Returns false only when moving pending backups out of the temp folder failed or took
		/// longer than the wait below; otherwise true, including when no pending files exist.
		/// </summary>
		public bool CheckRestore()
		{
			string path = Globals.temppath;
			DirectoryInfo dir = new System.IO.DirectoryInfo(path);
			if (dir.GetFiles("????_*" + Globals.dbext).Length > 0)
			{
				formFullMessage = new FormFullMessage(Globals.theApp);
				formFullMessage.Show(Globals.theApp.activeForm, Globals.theApp.GetKonfigString("Allgemein", "Prüfe Datensicherungen..."));
				Application.DoEvents();

				if (!IsVerschiebeTaskAktiv)
				{
					thread = new Thread(new ThreadStart(VerschiebeTask));
					thread.Start();
					// Waits at most 30 seconds, polling once per second, for VerschiebeTask to
					// clear IsVerschiebeTaskAktiv.
					for (int x = 0; x < 30; x++)
					{
						Thread.Sleep(1000);
						if (!IsVerschiebeTaskAktiv)
						{
							break;
						}
					}
					// Still active after the wait, so the move is treated as failed and the worker
					// thread is aborted.
					if (IsVerschiebeTaskAktiv == true)
					{
						// abbrechen
						IsVerschiebeTaskAktiv = false;
						IsVerschiebeTaskAktivError = true;
						thread.Abort();
					}
				}

				if (IsVerschiebeTaskAktivError == true)
				{
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Zugriff auf Verzeichnis 'xxx' nicht möglich!").Replace("xxx", Globals.backuppath));
					return false;
				}
				// The message form stays open when returning false above.
				formFullMessage.HideFullMessage();
			}
			return true;
		}

		/// <summary>
		/// Trims the backup folder and stores the newest backup number and today's day so Sichern
		/// runs this at most once per calendar day.
		/// </summary>
		public void CheckBackup()
		{
			// Folgende Regelung:
			// Automatische Backups müssen täglich ausgeführt werden werden, d.h. wenn ein automatisches Backup puntmäßig 
			// nicht ausgeführt worden ist, dann darf die Ausführung auch zu einem späteren Zeitpunkt in dem selben Kalendertag 
			// ausgeführt werden. Dazu existiert die dbf-Variable BACKUP_CHECK, die den Tag beinhaltet, an dem ein automatisches 
			// Backup erstellt wird. Handbackups müssen nicht täglich (bzw. innerhalb jedes Kalendertages) ausgeführt werden.


			string path = Globals.backuppath;
			DirectoryInfo dir = new System.IO.DirectoryInfo(path);
			int last_Nr = 0;

			// alte Dateien löschen
			while (dir.GetFiles("????_Auto*" + Globals.dbext).Length >= 100)
			{
				// älteste Datei löschen
				DateTime oldest_date = DateTime.MaxValue;
				string oldest_file = null;
				foreach (FileInfo info in dir.GetFiles("????_Auto*" + Globals.dbext))
				{
					if (info.LastWriteTime < oldest_date)
					{
						oldest_date = info.LastWriteTime;
						oldest_file = info.FullName;
					}
				}
				// Deletes one oldest file per pass until fewer than 100 automatic backups remain,
				// so the next backup makes at most 100.
				File.Delete(oldest_file);
			}
			// This pattern matches only names like "0001_Manu" plus the extension, with no suffix
			// after "_Manu".
			while (dir.GetFiles("????_Manu" + Globals.dbext).Length >= 20)
			{
				// älteste Datei löschen
				DateTime oldest_date = DateTime.MaxValue;
				string oldest_file = null;
				foreach (FileInfo info in dir.GetFiles("????_Manu" + Globals.dbext))
				{
					if (info.LastWriteTime < oldest_date)
					{
						oldest_date = info.LastWriteTime;
						oldest_file = info.FullName;
					}
				}
				File.Delete(oldest_file);
			}

			// neueste Datei und deren Nummer ermitteln
			DateTime oldest_date1 = DateTime.MinValue;
			// The number is taken from the first four characters of the most recently written
			// backup, not from the highest number.
			foreach (FileInfo info in dir.GetFiles("????_*" + Globals.dbext))
			{
				if (info.LastWriteTime > oldest_date1)
				{
					oldest_date1 = info.LastWriteTime;
					last_Nr = Globals.theApp.ConvertToInt(info.Name.Substring(0, 4));
				}
			}

			WriteKonfig("BACKUP_NR", last_Nr);
			// Only the day of the month is stored, so a check on the 5th also counts as done on
			// the 5th of a later month.
			WriteKonfig("BACKUP_CHECK", DateTime.Now.Day);
		}

		public void Sichern(bool bAuto, string strType)
		{
			formFullMessage = new FormFullMessage(Globals.theApp);
			formFullMessage.Show(Globals.theApp.activeForm, Globals.theApp.GetKonfigString("Einstellungen", "Erstelle Datensicherung, bitte warten..."));
			Application.DoEvents();

			try
			{
				string path = Globals.temppath;
				// Heute noch nicht geprüft? Dann CheckBackup()
				if (!(DateTime.Now.Day == Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("BACKUP_CHECK"))))
					Globals.theApp.CheckBackup();

				// Numbers run from 1 to 9999 and wrap back to 1, formatted with four digits, e.g.
				// 0042.
				WriteKonfig("BACKUP_NR", Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("BACKUP_NR")) + 1);
				int nr = Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("BACKUP_NR"));
				if (nr > 9999)
				{
					nr = 1;
					WriteKonfig("BACKUP_NR", nr);
				}

				// Verbindung schließen
				int index = Globals.theApp.dsKopfdaten.Index;
				// The connection is closed before the database file is copied and reopened
				// afterwards; the current record index is saved first and restored after the
				// datasets are reset.
				Globals.theApp.CloseConnection();

				try
				{
					// sichern
					if (bAuto)
					{
						// Automatic backups go to the temp folder; VerschiebeTask, started below,
						// moves them to the backup folder.
						FileCopy(dbfile + Globals.dbext, path + Globals.strSlash + string.Format("{0,4:0000}", nr) + strType + Globals.dbext, true);
						Globals.konvert_db = path + Globals.strSlash + string.Format("{0,4:0000}", nr) + strType + Globals.dbext;
					}
					else
						FileCopy(dbfile + Globals.dbext, path + Globals.strSlash + string.Format("{0,4:0000}", nr) + "_Manu" + Globals.dbext, true);
				}
				finally
				{
					// Verbindung neu herstellen
					Globals.theApp.OpenConnection();
					Globals.theApp.dsEinstellungen.Reset(null);
					Globals.theApp.dsKopfdaten.Reset(null);

					Globals.theApp.dsKopfdaten.Index = index;
				}
				
				// Manuelle Sicherung oder Abschl. Auto muss INI- und Oberflächendatei mitgesichert werden
				if (!bAuto || strType == "_Auto_Ende")
				{
					FileCopy(Globals.inidatei, Path.Combine(Globals.backuppath, Path.GetFileName(Globals.inidatei)), true);
					FileCopy(Globals.konfigoberflaeche, Path.Combine(Globals.backuppath, Path.GetFileName(Globals.konfigoberflaeche)), true);
					if (Globals.theApp.bGeoViewer)
						FileCopy(Globals.geoviewerini, Path.Combine(Globals.backuppath, Path.GetFileName(Globals.geoviewerini)), true);
				}

				if (!IsVerschiebeTaskAktiv)
				{
					// Verschiebe-Task aufrufen
					thread = new Thread(new ThreadStart(VerschiebeTask));
					thread.Start();
				}

				formFullMessage.HideFullMessage();
				Application.DoEvents();

				if (!bAuto)
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Einstellungen", "Datensicherung ist abgeschlossen!"));
			}
			catch (Exception)
			{
				formFullMessage.HideFullMessage();
				// Fehlermeldung
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Zugriff auf Verzeichnis 'xxx' nicht möglich!").Replace("xxx", Globals.backuppath));
			}
		}
	}
}
