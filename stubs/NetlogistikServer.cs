// Replacement for the Netlogistik web service (SOAP 1.1 over HTTP, contract IService, namespace
// http://tempuri.org/) that FormSelFile talks to through ServiceClient. A small working server on
// 127.0.0.1 for tests and tries: start it with a data folder, user name and password, and point the
// ini key [Netlogistik] Link at Adresse. It answers the calls the program makes (replies as Base64 of
// GZip-packed XML, like the service) and keeps everything as files in the data folder:
//   Konfiguration.xml   configuration handed out by getMRNGConfig
//   Vorbelegungen.xml   presets handed out by getMRNGVorbelegung (default: none)
//   Listen/<UUID>.xml   lists received by postMRNGHab (UUID of Liste/Kopfdaten); getMRNGHab hands out those the device lacks
//                       or holds with an older GEAENDERT_AM
//   Geloescht.xml       <Geloescht><DEL><MODUL>LISTE|LOS|POLTER</MODUL><UUID/></DEL>...</Geloescht>:
//                       getMRNGHabDel reports the entries the device still holds
//   Fotos/<UUID>/<Dateiname>  pile photos received by postMRNGPolterPicture
// Wrong credentials give the service's error reply LOG_SERVICE/ERROR/TEXT; other operations give a
// SOAP fault.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace Netlogistik
{
	public sealed class NetlogistikServer : IDisposable
	{
		private const string Ns = "http://tempuri.org/";
		private readonly string ordner, benutzer, passwort;
		private readonly HttpListener listener = new HttpListener();
		private Thread thread;

		public NetlogistikServer(string datenOrdner, string benutzer, string passwort, int port = 0)
		{
			ordner = datenOrdner;
			this.benutzer = benutzer;
			this.passwort = passwort;
			if (port == 0)
			{
				var l = new TcpListener(IPAddress.Loopback, 0);
				l.Start();
				port = ((IPEndPoint)l.LocalEndpoint).Port;
				l.Stop();
			}
			Adresse = "http://127.0.0.1:" + port + "/Service.svc";
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		}

		/// <summary>Endpoint address for the client.</summary>
		public string Adresse { get; }

		public void Start()
		{
			Directory.CreateDirectory(ordner);
			listener.Start();
			thread = new Thread(Schleife) { IsBackground = true, Name = "NetlogistikServer" };
			thread.Start();
		}

		public void Stop()
		{
			if (listener.IsListening) listener.Stop();
			listener.Close();
		}

		public void Dispose()
		{
			Stop();
		}

		private void Schleife()
		{
			while (listener.IsListening)
			{
				HttpListenerContext ctx;
				try
				{
					ctx = listener.GetContext();
				}
				catch (Exception)
				{
					return; // stopped
				}
				Bearbeiten(ctx);
			}
		}

		private void Bearbeiten(HttpListenerContext ctx)
		{
			string antwort;
			int status = 200;
			try
			{
				var anfrage = new XmlDocument();
				using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) anfrage.LoadXml(r.ReadToEnd());
				XmlElement op = anfrage.DocumentElement?.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "Body")?.ChildNodes.OfType<XmlElement>().FirstOrDefault();
				if (op == null) throw new InvalidOperationException("Leere Anfrage.");
				Func<string, string> arg = name => op.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == name)?.InnerText;
				string ergebnis = Packen(Ausfuehren(op.LocalName, arg("userName"), arg("password"), arg("dataXml")));
				antwort = "<" + op.LocalName + "Response xmlns=\"" + Ns + "\"><" + op.LocalName + "Result>" + ergebnis + "</" + op.LocalName + "Result></" + op.LocalName + "Response>";
			}
			catch (Exception ex)
			{
				status = 500;
				antwort = "<s:Fault><faultcode>s:Client</faultcode><faultstring xml:lang=\"de-DE\">" + SecurityElement.Escape(ex.Message) + "</faultstring></s:Fault>";
			}
			byte[] daten = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" + antwort + "</s:Body></s:Envelope>");
			ctx.Response.StatusCode = status;
			ctx.Response.ContentType = "text/xml; charset=utf-8";
			ctx.Response.ContentLength64 = daten.Length;
			ctx.Response.OutputStream.Write(daten, 0, daten.Length);
			ctx.Response.Close();
		}

		private string Ausfuehren(string operation, string user, string pwd, string dataXml)
		{
			if (user != benutzer || pwd != passwort) return Fehler("Benutzername oder Passwort falsch!");
			switch (operation)
			{
				case "getMRNGConfig":
					string konfig = Path.Combine(ordner, "Konfiguration.xml");
					return File.Exists(konfig) ? File.ReadAllText(konfig) : Fehler("Keine Konfiguration vorhanden!");
				case "getMRNGVorbelegung":
					string vorbel = Path.Combine(ordner, "Vorbelegungen.xml");
					return File.Exists(vorbel) ? File.ReadAllText(vorbel) : "<Vorbelegungen />";
				case "postMRNGHab":
					return ListeSpeichern(Laden(dataXml));
				case "getMRNGHab":
					return ListenAusgeben(Laden(dataXml));
				case "getMRNGHabDel":
					return Geloeschte(Laden(dataXml));
				case "postMRNGPolterPicture":
					return FotosSpeichern(Laden(dataXml));
				default:
					throw new NotSupportedException("Operation '" + operation + "' wird nicht angeboten.");
			}
		}

		/// <summary>Replies go out as the service sends them: Base64 of the GZip-packed UTF-8 text.</summary>
		private static string Packen(string text)
		{
			var ms = new MemoryStream();
			using (var gz = new GZipStream(ms, CompressionMode.Compress))
			{
				byte[] b = Encoding.UTF8.GetBytes(text);
				gz.Write(b, 0, b.Length);
			}
			return Convert.ToBase64String(ms.ToArray());
		}

		private static XmlDocument Laden(string xml)
		{
			var d = new XmlDocument();
			d.LoadXml(xml ?? "");
			return d;
		}

		private static string Fehler(string text)
		{
			return "<LOG_SERVICE><ERROR><TEXT>" + SecurityElement.Escape(text) + "</TEXT></ERROR></LOG_SERVICE>";
		}

		private static bool GueltigerName(string s)
		{
			return !string.IsNullOrEmpty(s) && s.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && s != "." && s != "..";
		}

		private string ListeSpeichern(XmlDocument liste)
		{
			string uuid = liste.SelectSingleNode("Liste/Kopfdaten/UUID")?.InnerText;
			if (!GueltigerName(uuid)) return Fehler("Liste ohne gültige UUID!");
			Directory.CreateDirectory(Path.Combine(ordner, "Listen"));
			liste.Save(Path.Combine(ordner, "Listen", uuid + ".xml"));
			return "";
		}

		private string ListenAusgeben(XmlDocument anfrage)
		{
			var geraet = new Dictionary<string, string>();
			foreach (XmlElement l in anfrage.SelectNodes("MRNG/Listen/Liste"))
				geraet[l["UUID"]?.InnerText ?? ""] = l["GEAENDERT_AM"]?.InnerText ?? "";
			var sb = new StringBuilder("<MRNG><Listen>");
			string verz = Path.Combine(ordner, "Listen");
			if (Directory.Exists(verz))
			{
				foreach (string datei in Directory.GetFiles(verz, "*.xml").OrderBy(f => f, StringComparer.Ordinal))
				{
					var liste = new XmlDocument();
					liste.Load(datei);
					string uuid = liste.SelectSingleNode("Liste/Kopfdaten/UUID")?.InnerText ?? "";
					string geaendert;
					if (geraet.TryGetValue(uuid, out geaendert) && string.CompareOrdinal(liste.SelectSingleNode("Liste/Kopfdaten/GEAENDERT_AM")?.InnerText ?? "", geaendert) <= 0) continue;
					sb.Append(liste.DocumentElement.OuterXml);
				}
			}
			return sb.Append("</Listen></MRNG>").ToString();
		}

		private string Geloeschte(XmlDocument anfrage)
		{
			var sb = new StringBuilder("<MRNG>");
			string datei = Path.Combine(ordner, "Geloescht.xml");
			if (File.Exists(datei))
			{
				var vorhanden = new HashSet<string>();
				foreach (XmlNode n in anfrage.SelectNodes("MRNG/*/UUID")) vorhanden.Add(n.InnerText);
				var geloescht = new XmlDocument();
				geloescht.Load(datei);
				foreach (XmlElement del in geloescht.SelectNodes("Geloescht/DEL"))
					if (vorhanden.Contains(del["UUID"]?.InnerText ?? "")) sb.Append(del.OuterXml);
			}
			return sb.Append("</MRNG>").ToString();
		}

		private string FotosSpeichern(XmlDocument anfrage)
		{
			foreach (XmlElement polter in anfrage.SelectNodes("MRNG/Polter"))
			{
				string uuid = polter["UUID"]?.InnerText;
				if (!GueltigerName(uuid)) return Fehler("Polter ohne gültige UUID!");
				string verz = Path.Combine(ordner, "Fotos", uuid);
				Directory.CreateDirectory(verz);
				foreach (XmlElement foto in polter.SelectNodes("Polter-Fotos/Foto"))
				{
					string name = foto["Dateiname"]?.InnerText;
					if (!GueltigerName(name)) return Fehler("Foto ohne gültigen Dateinamen!");
					File.WriteAllBytes(Path.Combine(verz, name), Convert.FromBase64String(foto["FotoString"]?.InnerText ?? ""));
				}
			}
			return "";
		}
	}
}
