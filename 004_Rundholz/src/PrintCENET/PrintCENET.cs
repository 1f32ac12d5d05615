using System.IO;

namespace PrintCENET
{
	/// <summary><para>This enumeration represent measurement units</para></summary>
	public enum MeasureUnit
	{ 
		/// <summary><para>This value represent pixels-per-inch measurement unit.</para></summary>
		kPixels,   
		/// <summary><para>This value represent inch measurement unit.</para></summary>
		kInches, 
		/// <summary><para>This value represent millimeters measurement unit.</para></summary> 
		kMillimeters,
		/// <summary><para>This value represent centimeters measurement unit.</para></summary>
		kCentimeters,
		/// <summary><para>This value represent points measurement unit.</para></summary> 
		kPoints
	}

	/// <summary>This enumeration represent ASCII port.</summary>
	public enum ASCII_PORT
	{
		/// <summary><para>No printing.</para></summary>
		ASCII_NONE=-1,
		/// <summary><para>Ingenico infrared.</para></summary>
		ASCII_IR=0, 
		/// <summary><para>Serial COM1.</para></summary>
		ASCII_COM1,
		/// <summary><para>Serial COM2.</para></summary>
		ASCII_COM2,
		/// <summary><para>Serial COM3.</para></summary>
		ASCII_COM3,
		/// <summary><para>Serial COM4.</para></summary>
		ASCII_COM4,
		/// <summary><para>Serial COM5.</para></summary>
		ASCII_COM5,
		/// <summary><para>Serial COM6.</para></summary>
		ASCII_COM6,
		/// <summary><para>Serial COM7.</para></summary>
		ASCII_COM7,
		/// <summary><para>Serial COM8.</para></summary>
		ASCII_COM8,
		/// <summary><para>File.</para></summary>
		ASCII_FILE,
		/// <summary><para>IP.</para></summary>
		ASCII_NET,
		/// <summary><para>Serial COM9.</para></summary>
		ASCII_COM9,
		/// <summary><para>Serial COM10.</para></summary>
		ASCII_COM10,
		/// <summary><para>Serial COM11.</para></summary>
		ASCII_COM11,
		/// <summary><para>Serial COM12.</para></summary>
		ASCII_COM12,
		/// <summary><para>Clasic bluetooth.</para></summary>
		ASCII_BTBROAD,
		/// <summary><para>Microsoft bluetooth.</para></summary>
		ASCII_BTMSOFT,
		/// <summary><para>Parallel port.</para></summary>
		ASCII_LPT1,
		/// <summary><para>USB port.</para></summary>
		ASCII_USB
	}

	/// <summary><para>This enumeration represents text horizontal align.</para></summary>
	public enum TextHorAlign
	{
		/// <summary><para>horizontal-left align.</para></summary>
		hLeft,
		/// <summary><para>horizontal-right align.</para></summary>
		hRight,
		/// <summary><para>horizontal-center align.</para></summary>
		hCenter
	}

	/// <summary><para>This enumeration represents text vertical align.</para></summary>
	public enum TextVertAlign
	{
		/// <summary><para>vertical-top align.</para></summary>
		vTop,
		/// <summary><para>vertical-bottom align.</para></summary>
		vBottom,
		/// <summary><para>vertical-center align.</para></summary>
		vCenter
	}

	/// <summary>This enumeration represents printing styles.</summary>
	public enum FillStyle
	{ 
		/// <summary><para>Transparent background and current pen color for drawings.</para></summary>
		Transparent,
		/// <summary><para>Background color is current background color and current pen color for drawings.</para></summary>
		Opaque 
	}

	/// <summary>This struct represents printer characteristics.</summary>
	public struct PrintInfo
	{
		/// <summary><para>Printer type.</para></summary>
		public int printer;
		/// <summary><para>Printer port.</para></summary>
		public int port;
		/// <summary><para>Printer paper source.</para></summary>
		public int paper;
		/// <summary><para>Paper width.</para></summary>
		public int paper_width;
		/// <summary><para>Paper height.</para></summary>
		public int paper_height;
		/// <summary><para>Colour mode: 0-black&white, 1-greyscale.</para></summary>
		public int color_mode;
		/// <summary><para>Defines portrait mode. If false landscape mode is setted.</para></summary>
		public bool portrait;
		/// <summary><para>Defines draft mode. If fale standard mode is setted.</para></summary>
		public bool draft_mode;
		/// <summary><para>Left margin.</para></summary>
		public int left_margin;
		/// <summary><para>Top margin.</para></summary>
		public int top_margin;
		/// <summary><para>Right margin.</para></summary>
		public int right_margin;
		/// <summary><para>Bottom margin.</para></summary>
		public int bottom_margin;
		/// <summary><para>Start page.</para></summary>
		public int start_page;
		/// <summary><para>End page.</para></summary>
		public int end_page;
	}
}
