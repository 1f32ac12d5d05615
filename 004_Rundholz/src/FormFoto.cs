/*
 * Lets the user browse the JPEG photos stored for the current dsPolterdaten record and take new
 * ones with a camera. The m_camera flag switches between two modes: browsing shows one file scaled
 * into pictureBoxDisplay, and capture mode shows a live preview. The constructor picks one of
 * three preview back ends: WinRT MediaCapture hosted through WPF on Windows 8 or newer, an ActiveX
 * capture control when bFotoOcx is set, or a DirectShow CameraControl otherwise. Entering capture
 * mode arms a 200 ms one-shot timer whose tick starts the preview. Enter saves a frame, stops the
 * camera, reloads the list and shows the new photo. GetFiles must run before m_files, m_count or
 * m_next are read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Windows.Devices.Enumeration;
using Sense;
using System.Drawing.Imaging;
using DirectShowLib;
using Camera_NET;
using AxVIDEOCAPLib;
using Windows.Media.Capture;
using Windows.Media.MediaProperties;
using Windows.Storage.Streams;
using System.IO;

namespace Rundholz
{
	public class FormFoto : FormKeyb
	{
		/// <summary>
		/// One-shot delay before the preview starts; timer1_Tick disables it again before starting
		/// the camera.
		/// </summary>
		private Timer timer1;

		/// <summary>
		/// Full paths of the matching photos, sorted ascending by string.CompareTo in GetFiles;
		/// m_index points into this array.
		/// </summary>
		private string[] m_files;

		/// <summary>
		/// Length of m_files; a value of 0 makes InitDialog and btDel_Click switch straight to
		/// capture mode.
		/// </summary>
		private int m_count;

		/// <summary>
		/// Timestamp suffix for the next saved photo, refreshed on every GetFiles call with
		/// one-second resolution.
		/// </summary>
		private string m_next;

		/// <summary>
		/// Index of the shown photo, kept within 0..m_count-1 by the navigation and delete
		/// handlers.
		/// </summary>
		private int m_index;

		/// <summary>
		/// True while a camera preview is active; navigation and delete do nothing in that state.
		/// </summary>
		private bool m_camera;

		/// <summary>
		/// DirectShow device list, used only by the third back end in startCapturing.
		/// </summary>
		private Camera_NET.CameraChoice _CameraChoice = new Camera_NET.CameraChoice();

		private string filenamefoto;

		/// <summary>
		/// WPF/WinRT objects of the camera preview (Windows 8 and newer only). They live in a class
		/// of their own so that FormFoto also loads without these libraries (Mono).
		/// </summary>
		private class UwpVorschau
		{
			/// <summary>
			/// WinForms host for the WPF image; UwpStartCapturing sets its bounds to the computed
			/// preview rectangle.
			/// </summary>
			public System.Windows.Forms.Integration.ElementHost uwpPreview;

			/// <summary>
			/// Created anew on each UwpStartCapturing and disposed in UwpThrashOldCamera.
			/// </summary>
			public MediaCapture mediaCapture;

			public MediaCaptureWPF.CapturePreview capturePreview;

			public System.Windows.Controls.Image wpfImage;

			/// <summary>
			/// Only adds the host to the form; size, child and visibility are set once capture
			/// starts.
			/// </summary>
			public void Anlegen(Control form)
			{
				this.uwpPreview = new System.Windows.Forms.Integration.ElementHost();
				form.Controls.Add(this.uwpPreview);
			}

			public void Verbergen()
			{
				this.uwpPreview.Visible = false;
			}
		}

		/// <summary>
		/// Set only on Windows 8 or newer; the constructor's early returns create just one of uwp,
		/// ocxvideo and video.
		/// </summary>
		private UwpVorschau uwp;

		private AxVideoCap ocxvideo;

		private CameraControl video;

		/// <summary>
		/// Pointer position at mouse-down, compared with the mouse-up position to detect a swipe.
		/// </summary>
		private int downX;

		private int downY;

		private PictureBox pictureBoxDisplay;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the base form, then the timer, then exactly one preview back end, checked in the
		/// same order as InitDialog and thrashOldCamera use.
		/// </summary>
		public FormFoto(ClassAppBase app, int theme) : base(app, theme)
		{
			this.InitializeComponent();
			base.ShowCloseButton = Globals.theApp.bShowClose;
			this.iconForm.BackgroundImage = Globals.theApp.bmpCamera;
			this.timer1 = new Timer();
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			this.timer1.Interval = 200;
			this.timer1.Enabled = false;
			if (Globals.theApp.IsWindows8OrNewer)
			{
				this.uwp = new UwpVorschau();
				this.uwp.Anlegen(this);
				return;
			}
			if (Globals.theApp.bFotoOcx)
			{
				ComponentResourceManager resources = new ComponentResourceManager(typeof(FormFoto));
				this.ocxvideo = new AxVideoCap();
				this.ocxvideo.Enabled = true;
				this.ocxvideo.Location = new Point(0, 0);
				this.ocxvideo.Name = "ocxvideo";
				// The control's saved state comes from the form's resources under the key
				// "ocxvideo.OcxState".
				this.ocxvideo.OcxState = (AxHost.State)resources.GetObject("ocxvideo.OcxState");
				this.ocxvideo.Size = new Size(100, 50);
				this.ocxvideo.TabIndex = 0;
				base.Controls.Add(this.ocxvideo);
				return;
			}
			this.video = new CameraControl();
			base.Controls.Add(this.video);
		}

		/// <summary>
		/// Collects the photos of the current record from fotopath/&lt;LISTE&gt;, creating that
		/// folder first so GetFiles never hits a missing directory. The mask keeps only .jpg files
		/// whose name contains the UUID field between two '#' characters, which matches the names
		/// btEnter_Click writes.
		/// </summary>
		private void GetFiles()
		{
			DirectoryInfo directoryInfo = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
			directoryInfo.Create();
			FileInfo[] files = directoryInfo.GetFiles("*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg");
			this.m_count = files.Length;
			this.m_files = new string[this.m_count];
			// Taken on each refresh so a photo saved right after this call gets the current time
			// as its suffix.
			this.m_next = DateTime.Now.ToString("yyyyMMddHHmmss");
			for (int i = 0; i < this.m_count; i++)
			{
				this.m_files[i] = files[i].FullName;
			}
			// Bubble sort: m_count passes of adjacent swaps. Names written by btEnter_Click for
			// one record share their prefix, so for those files the order follows the timestamp
			// and the newest ends up last.
			for (int i = 0; i < this.m_count; i++)
			{
				for (int j = 1; j < this.m_count; j++)
				{
					if (this.m_files[j - 1].CompareTo(this.m_files[j]) > 0)
					{
						string cString = this.m_files[j - 1];
						this.m_files[j - 1] = this.m_files[j];
						this.m_files[j] = cString;
					}
				}
			}
		}

		/// <summary>
		/// Hides whichever preview control exists and shows the picture box. It then opens capture
		/// mode straight away when no photo exists, or shows the first photo.
		/// </summary>
		public override void InitDialog()
		{
			base.InitDialog();
			if (Globals.theApp.IsWindows8OrNewer)
			{
				this.uwp.Verbergen();
			}
			else if (Globals.theApp.bFotoOcx)
			{
				this.ocxvideo.Visible = false;
			}
			else
			{
				this.video.Visible = false;
			}
			this.pictureBoxDisplay.Visible = true;
			this.GetFiles();
			if (this.m_count == 0)
			{
				this.lbHeader.Text = Globals.theApp.GetKonfigString("Fotoauswahl", "Foto-Aufnahme");
				base.SetKeyboard(Globals.theApp.keyboards.keyb_empty_fotoWM);
				this.m_camera = true;
				this.timer1.Enabled = true;
				return;
			}
			this.m_camera = false;
			this.m_index = 0;
			this.ShowFoto();
		}

		/// <summary>
		/// Sizes pictureBoxDisplay to the largest box of the given ratio (long side over short
		/// side, so ratio &gt;= 1) that fits between the header panel and the keyboard, with a
		/// 10-unit margin scaled by fFactorX. Landscape example: a free area of 1000x500 with ratio
		/// 4/3 gives width 500*1.333 = 666, which fits, so the box is 666x500 and is centred
		/// horizontally over the full iWidth.
		/// </summary>
		private void SetPreviewWindowSize(float ratio)
		{
			int space = (int)(10f * Globals.theApp.fFactorX);
			Rectangle r = new Rectangle(space, this.panelTop.Height + space, Globals.theApp.iWidth - 2 * space, Globals.theApp.iHeight - this.panelTop.Height - (int)((float)Globals.theApp.keyboards.keyb_empty.Height * Globals.theApp.fFactorY) - 2 * space);
			int newX;
			int newW;
			int newY;
			int newH;
			if (Globals.theApp.orientation == ClassAppBase.Orientation.LANDSCAPE)
			{
				newY = r.Top;
				newH = r.Height;
				// Too wide at full height: width becomes the limit and the height shrinks to
				// width/ratio, with the vertical offset recomputed from the free height.
				if ((float)newH * ratio > (float)r.Width)
				{
					newW = r.Width;
					newH = (int)((float)r.Width / ratio);
					newY = (int)((float)(Globals.theApp.iHeight - this.panelTop.Height - (int)((float)Globals.theApp.keyboards.keyb_empty.Height * Globals.theApp.fFactorY) - newH) / 2f);
				}
				else
				{
					newW = (int)((float)r.Height * ratio);
				}
				newX = (int)((float)(Globals.theApp.iWidth - newW) / 2f);
			}
			else
			{
				newX = r.Left;
				newW = r.Width;
				if ((float)newW * ratio > (float)r.Height)
				{
					newH = r.Height;
					newW = (int)((float)r.Height / ratio);
					newX = (int)((float)(Globals.theApp.iWidth - newW) / 2f);
				}
				else
				{
					newH = (int)((float)r.Width * ratio);
				}
				newY = r.Top + (int)((float)(r.Height - newH) / 2f);
			}
			r = new Rectangle(newX, newY, newW, newH);
			this.pictureBoxDisplay.Bounds = r;
		}

		/// <summary>
		/// Shows m_files[m_index]. It sizes the box from the file's aspect ratio, replaces the
		/// displayed image with a thumbnail of exactly the box size, and writes "n/m" into the
		/// header.
		/// </summary>
		private void ShowFoto()
		{
			try
			{
				float newWidth = 640f;
				float newHeight = 480f;
				System.Drawing.Image i = System.Drawing.Image.FromFile(this.m_files[this.m_index]);
				newWidth = (float)i.Width;
				newHeight = (float)i.Height;
				float ratio = newWidth / newHeight;
				if (ratio < 1f)
				{
					ratio = 1f / ratio;
				}
				this.SetPreviewWindowSize(ratio);
				// The previous thumbnail is disposed before it is replaced, so paging does not
				// keep every image in memory.
				if (this.pictureBoxDisplay.Image != null)
				{
					this.pictureBoxDisplay.Image.Dispose();
				}
				this.pictureBoxDisplay.Image = i.GetThumbnailImage(this.pictureBoxDisplay.Width, this.pictureBoxDisplay.Height, null, default(IntPtr));
				// Image.FromFile keeps the file locked until disposed; only the thumbnail copy
				// stays alive, so btDel_Click can delete the file later.
				i.Dispose();
				this.pictureBoxDisplay.Invalidate();
				this.lbHeader.Text = Globals.theApp.GetKonfigString("Fotoauswahl", "Foto-Übersicht") + "   " + (this.m_index + 1).ToString() + "/" + this.m_count.ToString();
				base.SetKeyboard(Globals.theApp.keyboards.keyb_empty_foto);
			}
			catch (System.Exception e)
			{
				Globals.theApp.ShowMessageOk(e.Message);
				this.btClose_Click(null, null);
			}
		}

		/// <summary>
		/// Async void started from timer1_Tick. It chooses the device, the photo resolution and the
		/// preview format, then attaches a CapturePreview to the WPF host. Any failure shows "no
		/// camera" and closes.
		/// </summary>
		private async void UwpStartCapturing()
		{
			try
			{
				this.uwp.mediaCapture = new MediaCapture();
				string deviceid = "";
				DeviceInformationCollection deviceInfoCollection = await DeviceInformation.FindAllAsync(DeviceClass.VideoCapture);
				int i = 0;
				while (i < deviceInfoCollection.Count)
				{
					// When no KAMERA setting exists, a device with this fixed name is stored as
					// the configured camera.
					if (deviceInfoCollection[i].Name == "10.1 TPC" && Globals.theApp.ReadKonfig("KAMERA") == "")
					{
						Globals.theApp.WriteKonfig("KAMERA", deviceInfoCollection[i].Name);
					}
					// The first device is the default; any later device whose name equals the
					// KAMERA setting replaces it, so the last match wins.
					if (i == 0 || deviceInfoCollection[i].Name == Globals.theApp.ReadKonfig("KAMERA"))
					{
						deviceid = deviceInfoCollection[i].Id;
					}
					i++;
				}
				MediaCaptureInitializationSettings initSettings = new MediaCaptureInitializationSettings();
				initSettings.StreamingCaptureMode = StreamingCaptureMode.Video;
				initSettings.VideoDeviceId = deviceid;
				await this.uwp.mediaCapture.InitializeAsync(initSettings);
				int rid = -1;
				int ridMax = -1;
				long maxX = 0L;
				int maxWidth = 0;
				int maxHeight = 0;
				// Among photo stream formats, rid keeps the last MJPG entry with the configured
				// size, and ridMax keeps the one with the largest pixel area.
				IReadOnlyList<IMediaEncodingProperties> res = this.uwp.mediaCapture.VideoDeviceController.GetAvailableMediaStreamProperties(MediaStreamType.Photo);
				for (int j = 0; j < res.Count; j++)
				{
					IMediaEncodingProperties r = res[j];
					int width = 0;
					int height = 0;
					int framerate = base.theApp.ConvertToInt(Globals.theApp.strFotoFramerate);
					if (r is VideoEncodingProperties)
					{
						width = (int)(r as VideoEncodingProperties).Width;
						height = (int)(r as VideoEncodingProperties).Height;
					}
					if (r is ImageEncodingProperties)
					{
						width = (int)(r as ImageEncodingProperties).Width;
						height = (int)(r as ImageEncodingProperties).Height;
					}
					if (Globals.theApp.iFotoWidth == width && Globals.theApp.iFotoHeight == height && res[j].Subtype == "MJPG")
					{
						rid = j;
					}
					if ((long)(width * height) > maxX)
					{
						ridMax = j;
						maxX = width * height;
						maxWidth = width;
						maxHeight = height;
					}
				}
				// With the "maximal" setting or no exact match, the largest format wins and its
				// size is written back to iFotoWidth/iFotoHeight, which UwpGetBitmap later uses
				// for the capture.
				if (Globals.theApp.strFotoAufloesung == "maximal" || rid == -1)
				{
					rid = ridMax;
					Globals.theApp.iFotoWidth = maxWidth;
					Globals.theApp.iFotoHeight = maxHeight;
				}
				float ratio = (float)Globals.theApp.iFotoWidth / (float)Globals.theApp.iFotoHeight;
				if (ratio < 1f)
				{
					ratio = 1f / ratio;
				}
				this.SetPreviewWindowSize(ratio);
				this.uwp.uwpPreview.Bounds = this.pictureBoxDisplay.Bounds;
				this.uwp.uwpPreview.Visible = true;
				this.pictureBoxDisplay.Visible = false;
				bool found = false;
				res = this.uwp.mediaCapture.VideoDeviceController.GetAvailableMediaStreamProperties(MediaStreamType.VideoPreview);
				// Two passes over the preview formats: pass 0 also requires the configured frame
				// rate, and pass 1 accepts any rate. Example: configured 1280x720 at 30 while the
				// device offers that size in MJPG only at 15, so pass 0 finds nothing and pass 1
				// picks it. If neither pass matches, the preview keeps the device's current
				// format.
				for (int k = 0; k < 2; k++)
				{
					short n;
					for (n = 0; n < res.Count; n = (short)(n + 1))
					{
						IMediaEncodingProperties r = res[(int)n];
						int width = 0;
						int height = 0;
						int framerate = base.theApp.ConvertToInt(Globals.theApp.strFotoFramerate);
						if (r is VideoEncodingProperties)
						{
							width = (int)(r as VideoEncodingProperties).Width;
							height = (int)(r as VideoEncodingProperties).Height;
							framerate = (int)(r as VideoEncodingProperties).FrameRate.Numerator;
						}
						if (r is ImageEncodingProperties)
						{
							width = (int)(r as ImageEncodingProperties).Width;
							height = (int)(r as ImageEncodingProperties).Height;
						}
						if (width == Globals.theApp.iFotoWidth && height == Globals.theApp.iFotoHeight && (framerate == base.theApp.ConvertToInt(Globals.theApp.strFotoFramerate) || k == 1) && res[(int)n].Subtype == "MJPG")
						{
							found = true;
							await this.uwp.mediaCapture.VideoDeviceController.SetMediaStreamPropertiesAsync(MediaStreamType.VideoPreview, res[(int)n]);
							break;
						}
					}
					if (found)
					{
						break;
					}
				}
				this.uwp.capturePreview = new MediaCaptureWPF.CapturePreview(this.uwp.mediaCapture);
				this.uwp.wpfImage = new System.Windows.Controls.Image();
				this.uwp.wpfImage.Source = this.uwp.capturePreview;
				this.uwp.uwpPreview.Child = this.uwp.wpfImage;
				await this.uwp.capturePreview.StartAsync();
			}
			catch (System.Exception)
			{
				this.theApp.ShowMessageOk(this.theApp.GetKonfigString("Fotoauswahl", "Keine Kamera gefunden!"), this.theApp.GetKonfigString("Allgemein", "Abbruch"));
				this.btClose_Click(null, null);
			}
		}

		/// <summary>
		/// Starts the preview for the two pre-Windows-8 back ends. Device choice, resolution choice
		/// and preview sizing work as in UwpStartCapturing, and any failure shows "no camera" and
		/// closes.
		/// </summary>
		private void startCapturing()
		{
			try
			{
				if (Globals.theApp.bFotoOcx)
				{
					Globals.theApp.ShowMessageOk("OCX");
					// Device 0 stays selected unless a device name equals the KAMERA setting.
					short device = 0;
					short i = 0;
					while ((int)i < (int)this.ocxvideo.GetDeviceCount())
					{
						if (this.ocxvideo.GetDeviceName(i) == "10.1 TPC" && Globals.theApp.ReadKonfig("KAMERA") == "")
						{
							Globals.theApp.WriteKonfig("KAMERA", this.ocxvideo.GetDeviceName(i));
						}
						if (this.ocxvideo.GetDeviceName(i) == Globals.theApp.ReadKonfig("KAMERA"))
						{
							device = i;
						}
						i += 1;
					}
					int rid = -1;
					int ridMax = -1;
					long maxX = 0L;
					int maxWidth = 0;
					int maxHeight = 0;
					this.ocxvideo.RefreshVideoDevice(device);
					short s = 0;
					while ((int)s < (int)this.ocxvideo.GetVideoFormatCount())
					{
						// Format names are parsed as "<subtype> (<w>x<h>)". Example: "MJPG
						// (640x480)" gives '(' at 5, so the subtype is "MJPG", width "640" lies
						// between '(' and 'x', and height "480" lies between 'x' and ')'. Only
						// MJPG formats are considered.
						string i2 = this.ocxvideo.GetVideoFormatName(s);
						int posClamm = i2.IndexOf('(');
						int posX = i2.IndexOf('x');
						int posClammZu = i2.IndexOf(')');
						string format = i2.Substring(0, posClamm - 1);
						if (format == "MJPG")
						{
							int width = Globals.theApp.ConvertToInt(i2.Substring(posClamm + 1, posX - posClamm - 1));
							int height = Globals.theApp.ConvertToInt(i2.Substring(posX + 1, posClammZu - posX - 1));
							if (Globals.theApp.iFotoWidth == width && Globals.theApp.iFotoHeight == height)
							{
								rid = (int)s;
							}
							if ((long)(width * height) > maxX)
							{
								ridMax = (int)s;
								maxX = (long)(width * height);
								maxWidth = width;
								maxHeight = height;
							}
						}
						s += 1;
					}
					if (Globals.theApp.strFotoAufloesung == "maximal" || rid == -1)
					{
						rid = ridMax;
						Globals.theApp.iFotoWidth = maxWidth;
						Globals.theApp.iFotoHeight = maxHeight;
					}
					float ratio = (float)Globals.theApp.iFotoWidth / (float)Globals.theApp.iFotoHeight;
					if (ratio < 1f)
					{
						ratio = 1f / ratio;
					}
					this.SetPreviewWindowSize(ratio);
					this.ocxvideo.Bounds = this.pictureBoxDisplay.Bounds;
					this.ocxvideo.Visible = true;
					this.pictureBoxDisplay.Visible = false;
					// The chosen device and format index go to the control before Start; the
					// preview runs at a fixed rate of 5.
					this.ocxvideo.Device = device;
					this.ocxvideo.VideoInput = 0;
					this.ocxvideo.VideoFormat = (short)rid;
					this.ocxvideo.SyncMode = 1;
					this.ocxvideo.CaptureMode = false;
					this.ocxvideo.FrameRate = 5;
					this.ocxvideo.Start();
				}
				else
				{
					this._CameraChoice.UpdateDeviceList();
					// Devices[0] is the fallback moniker, replaced by the device whose name equals
					// the KAMERA setting.
					System.Runtime.InteropServices.ComTypes.IMoniker moniker = this._CameraChoice.Devices[0].Mon;
					foreach (DsDevice dev in this._CameraChoice.Devices)
					{
						if (dev.Name == "10.1 TPC" && Globals.theApp.ReadKonfig("KAMERA") == "")
						{
							Globals.theApp.WriteKonfig("KAMERA", dev.Name);
						}
						if (dev.Name == Globals.theApp.ReadKonfig("KAMERA"))
						{
							moniker = dev.Mon;
						}
					}
					int rid = -1;
					int ridMax = -1;
					long maxX = 0L;
					Camera_NET.ResolutionList result = Camera_NET.Camera.GetResolutionList(moniker);
					for (int m = 0; m < result.Count; m++)
					{
						if (Globals.theApp.iFotoWidth == result[m].Width && Globals.theApp.iFotoHeight == result[m].Height)
						{
							rid = m;
						}
						if ((long)(result[m].Width * result[m].Height) > maxX)
						{
							ridMax = m;
							maxX = (long)(result[m].Width * result[m].Height);
						}
					}
					if (Globals.theApp.strFotoAufloesung == "maximal" || rid == -1)
					{
						rid = ridMax;
						Globals.theApp.iFotoWidth = result[rid].Width;
						Globals.theApp.iFotoHeight = result[rid].Height;
					}
					// Here the ratio comes from the chosen list entry itself rather than from the
					// stored settings.
					float ratio = (float)result[rid].Width / (float)result[rid].Height;
					if (ratio < 1f)
					{
						ratio = 1f / ratio;
					}
					this.SetPreviewWindowSize(ratio);
					this.video.Bounds = this.pictureBoxDisplay.Bounds;
					this.video.Visible = true;
					this.pictureBoxDisplay.Visible = false;
					this.video.SetCamera(moniker, result[rid], base.theApp.ConvertToInt(Globals.theApp.strFotoFramerate));
				}
			}
			catch (System.Exception)
			{
				this.theApp.ShowMessageOk(this.theApp.GetKonfigString("Fotoauswahl", "Keine Kamera gefunden!"), this.theApp.GetKonfigString("Allgemein", "Abbruch"));
				this.btClose_Click(null, null);
			}
		}

		/// <summary>
		/// Stops and disposes the WinRT capture and forces a full collection. Exceptions are
		/// swallowed, so the host is hidden even when stopping fails.
		/// </summary>
		private async Task UwpThrashOldCamera()
		{
			try
			{
				await this.uwp.capturePreview.StopAsync();
				this.uwp.mediaCapture.Dispose();
				this.uwp.capturePreview = null;
				GC.Collect();
				GC.WaitForFullGCComplete();
			}
			catch
			{
			}
			this.uwp.uwpPreview.Visible = false;
		}

		/// <summary>
		/// Stops the active back end, checked in the same order as the constructor, and shows the
		/// picture box again for browsing.
		/// </summary>
		private async Task thrashOldCamera()
		{
			if (Globals.theApp.IsWindows8OrNewer)
			{
				await this.UwpThrashOldCamera();
			}
			else if (Globals.theApp.bFotoOcx)
			{
				this.ocxvideo.Stop();
				this.ocxvideo.Visible = false;
			}
			else
			{
				this.video.CloseCamera();
				this.video.Visible = false;
			}
			this.pictureBoxDisplay.Visible = true;
		}

		/// <summary>
		/// Captures one BMP frame at iFotoWidth x iFotoHeight into memory and copies it into the
		/// temp file foto.bmp. A Bitmap is then loaded from that file; that Bitmap keeps the file
		/// open until the caller disposes it.
		/// </summary>
		private async Task<Bitmap> UwpGetBitmap()
		{
			var encProps = new ImageEncodingProperties();
			encProps.Width = (uint)Globals.theApp.iFotoWidth;
			encProps.Height = (uint)Globals.theApp.iFotoHeight;
			encProps.Subtype = "BMP";
			// Specify BMP bitmap format
			Bitmap bitmap;
			// Stream to capture the photo
			using (InMemoryRandomAccessStream stream = new InMemoryRandomAccessStream())
			{
				// Take the photo and store it in the in-memory stream
				await this.uwp.mediaCapture.CapturePhotoToStreamAsync(encProps, stream);
				var dotNetStream = stream.AsStream();
				String tmpfile = Path.Combine(Globals.temppath, "foto.bmp");
				using (var fileStream = File.Create(tmpfile))
				{
					// The stream position is at the end after the capture, so it is rewound before
					// copying.
					dotNetStream.Seek(0, SeekOrigin.Begin);
					dotNetStream.CopyTo(fileStream);
					fileStream.Close();
					dotNetStream.Close();
					dotNetStream.Dispose();
				}
				bitmap = new Bitmap(tmpfile);
				dotNetStream = null;
				tmpfile = null;
			}
			encProps = null;
			return bitmap;
		}

		/// <summary>
		/// Enter has two roles. In capture mode it saves a frame as JPEG and returns to browsing
		/// with the new photo shown. In browse mode it starts capture mode, but only while fewer
		/// than 99 photos exist.
		/// </summary>
		public override async void btEnter_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.m_camera)
				{
					Bitmap bitmap;
					if (Globals.theApp.IsWindows8OrNewer)
					{
						bitmap = await this.UwpGetBitmap();
					}
					else if (Globals.theApp.bFotoOcx)
					{
						IntPtr hbmp = new IntPtr((int)this.ocxvideo.SnapShot2HBITMAP());
						bitmap = System.Drawing.Image.FromHbitmap(hbmp);
					}
					else
					{
						bitmap = this.video.SnapshotOutputImage();
					}
					// Refreshes m_next so the file name carries the capture time.
					this.GetFiles();
					if (Globals.bPolterListe)
					{
						// Name pattern "<LISTE>#<POLTER>#<UUID>#<timestamp>.jpg" in folder
						// fotopath/<LISTE>; without the bPolterListe flag, "#L<LOS>" and "#P" are
						// inserted before the POLTER value. The UUID stays between '#' marks in
						// both forms, so GetFiles finds the file.
						this.filenamefoto = Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("POLTER").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#" + this.m_next + ".jpg";
					}
					else
					{
						this.filenamefoto = Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#L" + Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue() + "#P" + Globals.theApp.dsPolterdaten.Field("POLTER").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#" + this.m_next + ".jpg";
					}
					bitmap.Save(this.filenamefoto, ImageFormat.Jpeg);
					bitmap.Dispose();
					// The camera is stopped only after the file is written; the list is then
					// reloaded and m_index set to the last entry, the newest photo.
					await this.thrashOldCamera();
					this.GetFiles();
					this.m_camera = false;
					this.m_index = this.m_count - 1;
					this.ShowFoto();
				}
				else
				{
					if (this.m_count < 99)
					{
						this.lbHeader.Text = Globals.theApp.GetKonfigString("Fotoauswahl", "Foto-Aufnahme");
						base.SetKeyboard(Globals.theApp.keyboards.keyb_empty_fotoWM);
						this.m_camera = true;
						this.timer1.Enabled = true;
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// In capture mode it stops the camera. If photos exist it returns to browsing at the
		/// unchanged m_index; if none exist it leaves the form. Leaving goes to the form stored in
		/// oldForm (FormPolter or FormFom), otherwise to FormSelPolter.
		/// </summary>
		public override async void btClose_Click(object sender, EventArgs e)
		{
			if (this.m_camera)
			{
				await this.thrashOldCamera();
				if (this.m_count == 0)
				{
					if (theApp.oldForm == Globals.theApp.formPolter)
					{
						Globals.theApp.SwitchToForm("FormPolter");
					}
					else if (theApp.oldForm == Globals.theApp.formFom)
					{
						Globals.theApp.SwitchToForm("FormFom");
					}
					else
					{
						Globals.theApp.SwitchToForm("FormSelPolter");
					}
				}
				else
				{
					this.m_camera = false;
					this.ShowFoto();
				}
			}
			else if (theApp.oldForm == Globals.theApp.formPolter)
			{
				Globals.theApp.SwitchToForm("FormPolter");
			}
			else if (theApp.oldForm == Globals.theApp.formFom)
			{
				Globals.theApp.SwitchToForm("FormFom");
			}
			else
			{
				Globals.theApp.SwitchToForm("FormSelPolter");
			}
		}

		/// <summary>
		/// Works only in browse mode after a yes/no confirmation. It deletes the shown file and
		/// reloads the list, switching to capture mode when no photo is left.
		/// </summary>
		protected override void btDel_Click(object sender, EventArgs e)
		{
			if (!this.m_camera && theApp.ShowMessageYesNo(theApp.GetKonfigString("Fotoauswahl", "Foto wirklich löschen?")) == DialogResult.Yes)
			{
				File.Delete(this.m_files[this.m_index]);
				this.GetFiles();
				if (this.m_count == 0)
				{
					this.lbHeader.Text = Globals.theApp.GetKonfigString("Fotoauswahl", "Foto-Aufnahme");
					base.SetKeyboard(Globals.theApp.keyboards.keyb_empty_fotoWM);
					this.m_camera = true;
					this.timer1.Enabled = true;
					return;
				}
				// Deleting the last entry moves back one. Example: 3 photos at index 2, delete,
				// m_count becomes 2, so m_index becomes 1.
				if (this.m_index == this.m_count)
				{
					this.m_index--;
				}
				this.ShowFoto();
			}
		}

		/// <summary>
		/// Scrolling down shows the next photo and scrolling up the previous one.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (e.Delta < 0)
			{
				this.btDown_Click(null, null);
			}
			if (e.Delta > 0)
			{
				this.btUp_Click(null, null);
			}
		}

		/// <summary>
		/// Swipe detection with a 50-pixel threshold, horizontal before vertical. Example: down at
		/// (200,100) and up at (120,110) gives 120 &lt; 150, so the next photo is shown. Dragging
		/// up also gives next; dragging right or down gives previous.
		/// </summary>
		private void FormFoto_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.X < this.downX - 50)
			{
				this.btRight_Click(null, null);
				return;
			}
			if (e.Y < this.downY - 50)
			{
				this.btDown_Click(null, null);
				return;
			}
			if (e.X > this.downX + 50)
			{
				this.btLeft_Click(null, null);
				return;
			}
			if (e.Y > this.downY + 50)
			{
				this.btUp_Click(null, null);
			}
		}

		private void FormFoto_MouseDown(object sender, MouseEventArgs e)
		{
			this.downX = e.X;
			this.downY = e.Y;
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			// Arrow keys map to the navigation handlers. Up, Left and Right also move focus to
			// btEnter; Down does not.
			switch (e.KeyCode)
			{
			case System.Windows.Forms.Keys.Down:
				this.theApp.PlayKeyboard();
				e.Handled = true;
				this.btDown_Click(null, e);
				break;
			case System.Windows.Forms.Keys.Up:
				this.theApp.PlayKeyboard();
				this.btEnter.Focus();
				e.Handled = true;
				this.btUp_Click(null, e);
				break;
			case System.Windows.Forms.Keys.Left:
				this.theApp.PlayKeyboard();
				this.btEnter.Focus();
				e.Handled = true;
				this.btLeft_Click(null, e);
				break;
			case System.Windows.Forms.Keys.Right:
				this.theApp.PlayKeyboard();
				this.btEnter.Focus();
				e.Handled = true;
				this.btRight_Click(null, e);
				break;
			}
		}

		/// <summary>
		/// Moves to the next photo only in browse mode and never past the last index.
		/// </summary>
		public override void btRight_Click(object sender, EventArgs e)
		{
			if (!this.m_camera && this.m_index < this.m_count - 1)
			{
				this.m_index++;
				this.ShowFoto();
			}
		}

		public override void btLeft_Click(object sender, EventArgs e)
		{
			if (!this.m_camera && this.m_index > 0)
			{
				this.m_index--;
				this.ShowFoto();
			}
		}

		/// <summary>
		/// Down and Up reuse the right and left handlers.
		/// </summary>
		public override void btDown_Click(object sender, EventArgs e)
		{
			this.btRight_Click(sender, e);
		}

		public override void btUp_Click(object sender, EventArgs e)
		{
			this.btLeft_Click(sender, e);
		}

		/// <summary>
		/// Disabling first makes the tick run once per arming; the camera start follows the
		/// platform check.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			this.timer1.Enabled = false;
			if (Globals.theApp.IsWindows8OrNewer)
			{
				this.UwpStartCapturing();
				return;
			}
			this.startCapturing();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; the picture box bounds set here are replaced by SetPreviewWindowSize
		/// before anything is shown.
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBoxDisplay = new System.Windows.Forms.PictureBox();
			base.SuspendLayout();
			this.pictureBoxDisplay.Location = new System.Drawing.Point(12, 12);
			this.pictureBoxDisplay.Name = "pictureBoxDisplay";
			this.pictureBoxDisplay.Size = new System.Drawing.Size(684, 497);
			this.pictureBoxDisplay.TabIndex = 13;
			this.pictureBoxDisplay.TabStop = false;
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			base.ClientSize = new System.Drawing.Size(1041, 600);
			base.Controls.Add(this.pictureBoxDisplay);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.KeyPreview = true;
			base.Name = "FormFoto";
			base.ShowCloseButton = true;
			this.Text = "Form1";
			base.ResumeLayout(false);
		}
	}
}
