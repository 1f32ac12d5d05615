/*
 * Holds the application's shared state as fields only: open forms, a location watcher, Windows
 * Forms timers, one typed dataset per kind of data, nullable record ids, XML header nodes, a GPS
 * NMEA interpreter, and a WCF service host and client. Two user32 functions are imported to bring
 * a window to the front and to change its show state. No methods are declared, so no call order is
 * set here.
 */
using Rundholz.BayWIS_Ixrira_Proxy;
using Sense;
using System;
using System.Collections.Generic;
using System.Device.Location;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Win32;

namespace Rundholz
{
	public partial class App : ClassDbAppBase
	{
		/// <summary>
		/// Show commands for ShowWindowAsync's nCmdShow: 9 restores a minimized or maximized window
		/// to its normal size and place, and 6 minimizes it.
		/// </summary>
		public const int SW_RESTORE = 9;
		public const int SW_MINIMIZE = 6;
		public FormInit formInit;
		public FormFullMessage formFullMessage;
		public GeoCoordinateWatcher watcher;
		/// <summary>
		/// Windows Forms timers raise Tick on the UI thread, so their handlers can use the forms
		/// without marshalling.
		/// </summary>
		private System.Windows.Forms.Timer timerLocationSensor;
		public Thread thread;
		private System.Windows.Forms.Timer timerGis;
		private System.Windows.Forms.Timer timerNoGis;
		public KonfigAllgemeinDataset dsKonfigAllgemein;
		public EinstellungenDataset dsEinstellungen;
		public KopfdatenDataset dsKopfdaten;
		public LosdatenDataset dsLosdaten;
		public WaldortdatenDataset dsWaldortdaten;
		public PolterdatenDataset dsPolterdaten;
		public NummernfolgenDataset dsNFdaten;
		public VorbeldatenDataset dsVorbeldaten;
		public HolzdatenDataset dsHolzdaten;
		public ManteldatenDataset dsManteldaten;
		public HoehedatenDataset dsHoehedaten;
		public SektionsdatenDataset dsSektionsdaten;
		public PreisdatenDataset dsPreisdaten;
		public GeoobjekteDataset dsGeoobjekte;
		/// <summary>
		/// Nullable, so null means no id is held, while 0 stays a distinct id value.
		/// </summary>
		public long? id_Los;
		public long? id_Polter;
		public long? id_Nummernfolge;
		public long? id_Waldort;
		public long? id_Vorbel;
		public long? id_Mantel;
		public long? id_Hoehen;
		public int id_Kopf;
		public int WOWahl;
		public long? iModell;
		public long? lPolter;
		public long? lLos;
		public long? lHolznummer;
		public long? lHnrOn;
		public bool bFind;
		public bool bUmbuch;
		public string strLat;
		public string strLong;
		/// <summary>
		/// Static, so one host is shared by every App instance in the process.
		/// </summary>
		private static ServiceHost RundholzHostProcess;
		public static List<EnumWindowsItem> foundProcesses;
		[DllImport("user32.dll")]
		public static extern bool SetForegroundWindow(IntPtr hWnd);
		/// <summary>
		/// Posts the show request and returns without waiting for the window's thread to handle it.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
		public Keyboards keyboards;
		public int iKopfFeldHoehe;
		public XmlNode node_kopfdaten_liste;
		public XmlNode node_kopfdaten_lose;
		public XmlNode node_kopfdaten_polter;
		public XmlNode node_kopfdaten_nummernfolgen;
		public XmlNode node_kopfdaten_waldorte;
		/// <summary>
		/// Static flags, so their values are shared across all App instances.
		/// </summary>
		private static bool IsVerschiebeTaskAktiv;
		private static bool IsVerschiebeTaskAktivError;
		public TorveLin.Gps.Nmea.NmeaInterpreter GpsDevice;
		public int m_iZDM;
		private IngisLatschServiceContractClient _OServiceContractClient;
		private static ServiceWrapper _OServiceWrapper;
	}
}
