// Stand-in for Emgu.CV (OpenCV wrapper; not served, and the trained log-end cascade is not in the
// repo). Imdecode really decodes the picture (SkiaSharp) so a broken picture still fails as before;
// the CascadeClassifier stand-in detects nothing, so counting finds no logs and the logs are marked
// by hand on the photo.
using System;
using System.Drawing;
using System.IO;
using SkiaSharp;

namespace Emgu.CV.CvEnum
{
	public enum ImreadModes
	{
		Color = 1
	}
}

namespace Emgu.CV
{
	public interface IInputArray
	{
	}

	public class Mat : IInputArray, IDisposable
	{
		public int Width { get; internal set; }
		public int Height { get; internal set; }

		public void Dispose()
		{
		}
	}

	public static class CvInvoke
	{
		public static void Imdecode(byte[] buf, CvEnum.ImreadModes loadType, Mat dst)
		{
			using (SKBitmap bmp = SKBitmap.Decode(buf))
			{
				if (bmp == null) throw new ArgumentException("Bild kann nicht dekodiert werden.");
				dst.Width = bmp.Width;
				dst.Height = bmp.Height;
			}
		}
	}

	public class CascadeClassifier : IDisposable
	{
		public CascadeClassifier(string fileName)
		{
			if (!File.Exists(fileName)) throw new FileNotFoundException(fileName);
		}

		/// <summary>Stand-in: no detector, so no hits.</summary>
		public Rectangle[] DetectMultiScale(IInputArray image, double scaleFactor = 1.1, int minNeighbors = 3, Size minSize = default(Size), Size maxSize = default(Size))
		{
			return new Rectangle[0];
		}

		public void Dispose()
		{
		}
	}
}
