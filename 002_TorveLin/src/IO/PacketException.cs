using System;
using System.Runtime.Serialization;

namespace TorveLin.IO
{
    /// <summary>
    /// An exception that signals a Packet threw an exception.
    /// </summary>
    [Serializable]
    public class PacketException: Exception
    {
		/// <summary>
		/// Stays null when the parameterless or serialization constructor is used, since only the
		/// other two constructors set it, so callers of Packet must handle null.
		/// </summary>
		private Packet pPacket = null;

        #region Constructors
        /// <summary>
        /// Initializes a new instance the <see cref="PacketException"/> class.
        /// </summary>
        public PacketException(): base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="PacketException"/> class.
		/// </summary>
		/// <param name="packet">The parser that throws the exception.</param>
		/// <param name="message">The thrown exception message.</param>
		public PacketException(Packet packet, string message): base(message)
		{
			// Stored as passed with no null check, so Packet can still return null here.
			pPacket = packet;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PacketException"/> class
		/// with a specified error message and a reference to the inner 
		/// exception that is the cause of the exception.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="packet">The parser that throws the exception.</param>
		/// <param name="innerException">The thrown exception.</param>
		public PacketException(Packet packet, string message, Exception innerException): base(message, innerException)
		{
			// Same as the two-argument constructor, with the inner exception kept by the base
			// class.
			pPacket = packet;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PacketException"/> class 
		/// with serialized data.
		/// </summary>
		/// <param name="info">Contains information about the exception thrown.</param>
		/// <param name="context">Contains contextual information about the source or destination.</param>
		protected PacketException(SerializationInfo info, StreamingContext context): base (info, context) {}

        #endregion

		#region Properties
		/// <summary>
		/// The packet that is being processed at the time of the exception.
		/// </summary>
		public Packet Packet
		{ get { return this.pPacket; }}
		#endregion
    }
}
