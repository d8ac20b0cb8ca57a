// Stand-in for the control server's client proxy interface. Only the reads that MarsDataSend
// makes through it are declared here.
namespace Nova.LCT.Message.Client
{
    /// <summary>
    /// The control server's client proxy: reads card memory on the library's behalf.
    /// </summary>
    public interface ILCTServerBaseProxy
    {
        /// <summary>
        /// Reads at most length bytes at address from the sending card that the port name and
        /// sender index name; null when there is no answer.
        /// </summary>
        byte[] ReadSenderMemory(string portName, int senderIndex, uint address, int length);

        /// <summary>
        /// Reads at most length bytes at address from the receiving card that the port name,
        /// sender index, port index and scan board index name; null when there is no answer.
        /// </summary>
        byte[] ReadScannerMemory(string portName, int senderIndex, int portIndex, int scanBdIndex, uint address, int length);
    }
}
