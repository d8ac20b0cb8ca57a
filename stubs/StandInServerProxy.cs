// Stand-in for the control server and the cards behind it: it holds each card's memory as its
// caller writes it and answers reads from that memory. No device is reached.
using System;
using System.Collections.Generic;

namespace Nova.LCT.Message.Client
{
    /// <summary>
    /// A control server proxy whose cards are byte arrays held in memory.
    /// </summary>
    public class StandInServerProxy : ILCTServerBaseProxy
    {
        private readonly Dictionary<string, byte[]> _memory = new Dictionary<string, byte[]>();

        /// <summary>
        /// Stores data at address on the sending card that the port name and sender index name.
        /// </summary>
        public void WriteSenderMemory(string portName, int senderIndex, uint address, byte[] data)
        {
            _memory[SenderKey(portName, senderIndex, address)] = (byte[])data.Clone();
        }

        /// <summary>
        /// Stores data at address on the receiving card that the four indices name.
        /// </summary>
        public void WriteScannerMemory(string portName, int senderIndex, int portIndex, int scanBdIndex, uint address, byte[] data)
        {
            _memory[ScannerKey(portName, senderIndex, portIndex, scanBdIndex, address)] = (byte[])data.Clone();
        }

        /// <summary>
        /// Answers at most length of the bytes stored at address on that sending card, or null.
        /// </summary>
        public byte[] ReadSenderMemory(string portName, int senderIndex, uint address, int length)
        {
            return Read(SenderKey(portName, senderIndex, address), length);
        }

        /// <summary>
        /// Answers at most length of the bytes stored at address on that receiving card, or null.
        /// </summary>
        public byte[] ReadScannerMemory(string portName, int senderIndex, int portIndex, int scanBdIndex, uint address, int length)
        {
            return Read(ScannerKey(portName, senderIndex, portIndex, scanBdIndex, address), length);
        }

        private byte[] Read(string key, int length)
        {
            byte[] stored;
            if (!_memory.TryGetValue(key, out stored))
            {
                return null;
            }
            byte[] answer = new byte[Math.Min(length, stored.Length)];
            Array.Copy(stored, answer, answer.Length);
            return answer;
        }

        private static string SenderKey(string portName, int senderIndex, uint address)
        {
            return $"sender {portName}/{senderIndex} @{address:X8}";
        }

        private static string ScannerKey(string portName, int senderIndex, int portIndex, int scanBdIndex, uint address)
        {
            return $"scanner {portName}/{senderIndex}/{portIndex}/{scanBdIndex} @{address:X8}";
        }
    }
}
