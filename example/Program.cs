using System;
using System.Collections.Generic;

using Nova.LCT.Message.Client;
using LCT.DataManager.TGDataManager;
using LCT.Utils.Models;

using HardwareFunctionManager.Mode;
using HardwareFunctionManager.Scanborad;

namespace HardwareFunctionManager.Example
{
    /// <summary>
    /// Plays the library's caller: fills the stand-in server's cards with the two tables given in
    /// hex, then reads both feature lists back through the library and prints every flag.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            StandInServerProxy proxy = new StandInServerProxy();
            proxy.WriteSenderMemory("COM1", 0, 0x02020020u, Convert.FromHexString(args[0]));
            proxy.WriteScannerMemory("COM1", 0, 0, 0, AddressMappingScanner.ScannerFunctionTableAddr, Convert.FromHexString(args[1]));

            Dictionary<SendFunction, bool> senderFlags = new SenderFunctionList().GetSenderFunction(proxy, "COM1", 0);
            Console.WriteLine("Sending card:");
            foreach (KeyValuePair<SendFunction, bool> flag in senderFlags)
            {
                Console.WriteLine($"{flag.Key}: {flag.Value}");
            }

            ScanBoardPositionNew position = new ScanBoardPositionNew();
            position.SelectedPortName = "COM1";
            Dictionary<ScanFunction, bool> scanFlags = new ScanFunctionList().GetRvCardFunction(proxy, position);
            Console.WriteLine("Receiving card:");
            foreach (KeyValuePair<ScanFunction, bool> flag in scanFlags)
            {
                Console.WriteLine($"{flag.Key}: {flag.Value}");
            }
        }
    }
}
