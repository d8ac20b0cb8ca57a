// Stand-in for the control server's data manager: reads card memory through the proxy.
using Nova.LCT.Message.Client;

using LCT.Utils.Models;

namespace LCT.DataManager.TGDataManager
{
    /// <summary>
    /// Reads bytes from a sending or receiving card through the control server proxy.
    /// </summary>
    public static class MarsDataSend
    {
        /// <summary>
        /// Reads length bytes at address from the sending card that the position's port name and
        /// sender index name; null when there is no answer. commandName is not used here.
        /// </summary>
        public static byte[] ReceiveCommandBySender(ILCTServerBaseProxy serverProxy, ScanBoardPositionNew position, uint address, string commandName, int length)
        {
            return serverProxy.ReadSenderMemory(position.SelectedPortName, position.SenderIndex, address, length);
        }

        /// <summary>
        /// Reads length bytes at address from the receiving card that the position names; null
        /// when there is no answer. commandName is not used here.
        /// </summary>
        public static byte[] ReceiveCommandByScanner(ILCTServerBaseProxy serverProxy, ScanBoardPositionNew position, uint address, string commandName, int length)
        {
            return serverProxy.ReadScannerMemory(position.SelectedPortName, position.SenderIndex,
                position.PortIndex, position.ScanBdIndex, address, length);
        }
    }
}
