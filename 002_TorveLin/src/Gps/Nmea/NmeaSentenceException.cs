using System;
using System.Runtime.Serialization;

using TorveLin.IO;

namespace TorveLin.Gps.Nmea
{
	/// <summary>
	/// The exception is thrown when the error has occurred while 
	/// creating or parsing NMEA GPS sentence. 
	/// </summary>
	/// <remarks>
	/// This is a wrapper of <see cref="PacketException"/> specialized for NMEA0183 protocol packets.
	/// </remarks>
	public class NmeaSentenceException : PacketException
	{
		#region constructor(s)

		/// <summary>
		/// Default constructor.
		/// </summary>
		public NmeaSentenceException ()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sentence">The bad <see cref="NmeaSentence"/>.</param>
		/// <param name="message">The error message.</param>
		public NmeaSentenceException (NmeaSentence sentence, string message)
			: base (sentence, message)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sentence">The bad <see cref="NmeaSentence"/>.</param>
		/// <param name="message">The error message.</param>
		/// <param name="innerException">The inner exception.</param>
		public NmeaSentenceException (NmeaSentence sentence, string message,
			Exception innerException)
			: base (sentence, message, innerException)
		{
		}

		/// <summary>
		/// Constructor is used by the runtime during deserializing process.
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo"/>.</param>
		/// <param name="context">The <see cref="StreamingContext"/>.</param>
		protected NmeaSentenceException (SerializationInfo info, StreamingContext context) 
			: base (info, context)
		{
		}

		#endregion constructor(s)
		
		#region property(ies)


		/// <summary>
		/// Gets the <see cref="NmeaSentence"/>.
		/// </summary>
		public NmeaSentence Sentence
		{
			get
			{
				// Casting through object lets this compile whatever static type Packet has, so the
				// check happens only at runtime. A packet that is not an NmeaSentence fails here
				// with InvalidCastException. The parameterless and deserialization constructors
				// pass no sentence from this class, so this getter returns whatever the base set
				// up.
				return (NmeaSentence) (object) this.Packet;
			}
		}
		#endregion property(ies)
	}
}
