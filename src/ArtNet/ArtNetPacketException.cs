/*
 * Defines the errors raised while parsing packets, each with a fixed message.
 */
using System;

namespace ArtNet
{
    /// <summary>
    /// Being abstract, it can't be thrown itself, but one catch of this type covers every subclass
    /// below.
    /// </summary>
    public abstract class ArtNetPacketException : Exception
    {
        public ArtNetPacketException(string Message) : base(Message) { }
    }

    public class ArtNetInvalidLengthException : ArtNetPacketException
    {
        public ArtNetInvalidLengthException() : base("Invalid Packet Length") { }
    }

    public class ArtNetInvalidOpCodeException : ArtNetPacketException
    {
        public ArtNetInvalidOpCodeException() : base("Invalid OpCode") { }
    }

    public class ArtNetNotImplementedException : ArtNetPacketException
    {
        public ArtNetNotImplementedException() : base("Not Implemented") { }
    }

    public class ArtNetInvalidIDException : ArtNetPacketException
    {
        public ArtNetInvalidIDException() : base("Invalid ID") { }
    }
}
