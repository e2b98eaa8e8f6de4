// Stand-in: native modelling algorithms of the platform (not available here).
// The argument of every native call: protobuf bytes in, the result's protobuf bytes out.

using System;
using Google.Protobuf;

namespace TGS
{
    public class InteropEventArgs : EventArgs
    {
        public InteropEventArgs(byte[] data)
        {
            InputData = data;
            ResultData = new InteropResultData();
        }

        public InteropResultData ResultData { get; private set; }

        internal byte[] InputData { get; private set; }

        /// <summary>
        /// Parses the input bytes; false when there are none or they are not such a message.
        /// </summary>
        internal bool TryParseInput<T>(MessageParser<T> parser, out T message) where T : IMessage<T>
        {
            message = default(T);
            if (InputData == null)
            {
                return false;
            }
            try
            {
                message = parser.ParseFrom(InputData);
                return true;
            }
            catch (InvalidProtocolBufferException)
            {
                return false;
            }
        }

        internal void SetResult(IMessage result)
        {
            ResultData = new InteropResultData(result.ToByteArray());
        }
    }

    /// <summary>
    /// The bytes a native call gives back; empty until a call succeeds.
    /// </summary>
    public class InteropResultData
    {
        internal InteropResultData()
        {
            DataArray = new byte[0];
        }

        internal InteropResultData(byte[] dataArray)
        {
            DataArray = dataArray;
        }

        public byte[] DataArray { get; private set; }
    }
}
