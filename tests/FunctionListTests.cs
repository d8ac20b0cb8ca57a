using System.Collections.Generic;

using Nova.LCT.Message.Client;
using LCT.DataManager.TGDataManager;
using LCT.Utils.Models;
using Xunit;

using HardwareFunctionManager;
using HardwareFunctionManager.Mode;
using HardwareFunctionManager.Scanborad;

namespace HardwareFunctionManager.Tests
{
    public class FunctionListTests
    {
        /// <summary>
        /// Builds a zero-filled table of the given length and sets only the listed bytes; an index
        /// past the end throws, and a repeated index keeps its last value.
        /// </summary>
        private static byte[] Table(int length, params (int Index, byte Value)[] bytes)
        {
            byte[] table = new byte[length];
            foreach ((int index, byte value) in bytes)
            {
                table[index] = value;
            }
            return table;
        }

        [Fact]
        public void GetSenderFunctionReadsTheTableOfThatSendingCard()
        {
            StandInServerProxy proxy = new StandInServerProxy();
            proxy.WriteSenderMemory("COM3", 1, 0x02020020u, Table(64, (4, 0x08), (6, 0x08)));
            // A decoy card at sender index 0 on the same port and address; if the sender index
            // were not passed through, its 0x10 in byte 4 would show up as ITMO.
            proxy.WriteSenderMemory("COM3", 0, 0x02020020u, Table(64, (4, 0x10)));

            Dictionary<SendFunction, bool> flags = new SenderFunctionList().GetSenderFunction(proxy, "COM3", 1);

            Assert.True(flags[SendFunction.ABL]);
            Assert.True(flags[SendFunction.SupportScanHDR10BitGamma]);
            Assert.False(flags[SendFunction.ITMO]);
        }

        [Fact]
        public void GetRvCardFunctionReadsTheReceivingCardThatThePositionNames()
        {
            StandInServerProxy proxy = new StandInServerProxy();
            uint address = AddressMappingScanner.ScannerFunctionTableAddr;
            proxy.WriteScannerMemory("COM3", 1, 2, 5, address, Table(64, (2, 0x01), (17, 0x01)));
            // A decoy at scan board 6 on the same sender and port; its 0x02 in byte 2 must not
            // appear in the answer for board 5.
            proxy.WriteScannerMemory("COM3", 1, 2, 6, address, Table(64, (2, 0x02)));
            ScanBoardPositionNew position = new ScanBoardPositionNew();
            position.SelectedPortName = "COM3";
            position.SenderIndex = 1;
            position.PortIndex = 2;
            position.ScanBdIndex = 5;

            Dictionary<ScanFunction, bool> flags = new ScanFunctionList().GetRvCardFunction(proxy, position);

            Assert.True(flags[ScanFunction.NoSenderCardMode]);
            Assert.True(flags[ScanFunction.AdaptiveCorrection]);
            Assert.False(flags[ScanFunction.ErrorBitDetect]);
        }

        [Fact]
        public void SenderDecodeReadsVersionAndFlags()
        {
            SenderFunctionListInfo info = new SenderFunctionListInfo();

            // Bytes 0 and 1, read as 0x03 then 0x01, are expected to give version 0x0103, with the
            // low byte first.
            Assert.True(info.GetSenderFunctionInfoFromBytes(Table(64, (0, 0x03), (1, 0x01), (5, 0x40), (6, 0x02))));

            Assert.Equal(0x0103, info.Version);
            Assert.True(info.SenderFunctionDictionary[SendFunction.Authorize]);
            Assert.True(info.SenderFunctionDictionary[SendFunction.ResolutionRatio]);
            Assert.False(info.SenderFunctionDictionary[SendFunction.ABL]);
        }

        [Fact]
        public void SenderDecodeRefusesUnder64BytesAndReadsLongerTables()
        {
            SenderFunctionListInfo info = new SenderFunctionListInfo();
            // This first decode sets the state that the refused 63-byte table must leave
            // unchanged: version 7 and ABL set.
            info.GetSenderFunctionInfoFromBytes(Table(64, (0, 0x07), (4, 0x08)));

            Assert.False(info.GetSenderFunctionInfoFromBytes(Table(63, (0, 0x09))));
            Assert.Equal(0x0007, info.Version);
            Assert.True(info.SenderFunctionDictionary[SendFunction.ABL]);

            // A 65-byte table is accepted and its flags replace the earlier ones, so ABL drops to
            // false while ITMO comes from 0x10 in byte 4.
            Assert.True(info.GetSenderFunctionInfoFromBytes(Table(65, (4, 0x10))));
            Assert.False(info.SenderFunctionDictionary[SendFunction.ABL]);
            Assert.True(info.SenderFunctionDictionary[SendFunction.ITMO]);
        }

        [Fact]
        public void ScanDecodeReadsVersionAndFlagsFromBytes2To17()
        {
            ScanFunctionListInfo info = new ScanFunctionListInfo();

            // The version 0x0210 comes from bytes 0 and 1, the top bit of byte 2 gives
            // ModuleFlash, and the low bit of byte 17 gives AdaptiveCorrection.
            Assert.True(info.GetScanBdFunctionInfoFromBytes(Table(64, (0, 0x10), (1, 0x02), (2, 0x80), (17, 0x01))));

            Assert.Equal(0x0210, info.Version);
            Assert.True(info.ScannerFunctionDictionary[ScanFunction.ModuleFlash]);
            Assert.True(info.ScannerFunctionDictionary[ScanFunction.AdaptiveCorrection]);
            Assert.False(info.ScannerFunctionDictionary[ScanFunction.NoSenderCardMode]);
        }

        [Fact]
        public void ScanDecodeRefusesAnyLengthButExactly64()
        {
            ScanFunctionListInfo info = new ScanFunctionListInfo();

            Assert.False(info.GetScanBdFunctionInfoFromBytes(Table(63, (2, 0x01))));
            Assert.False(info.GetScanBdFunctionInfoFromBytes(Table(65, (2, 0x01))));
            // The key is present even though no decode succeeded, so a fresh decoder is expected
            // to hold its flags as false.
            Assert.False(info.ScannerFunctionDictionary[ScanFunction.NoSenderCardMode]);
        }

        [Fact]
        public void ScanDecodeReadsConfigParameterDobuleBackUpFromByte4Bit2()
        {
            ScanFunctionListInfo info = new ScanFunctionListInfo();

            // Bit 2 of byte 3 belongs to Is18BitMode; only the same bit in byte 4 sets
            // ConfigParameterDobuleBackUp.
            info.GetScanBdFunctionInfoFromBytes(Table(64, (3, 0x04)));
            Assert.True(info.ScannerFunctionDictionary[ScanFunction.Is18BitMode]);
            Assert.False(info.ScannerFunctionDictionary[ScanFunction.ConfigParameterDobuleBackUp]);

            info.GetScanBdFunctionInfoFromBytes(Table(64, (4, 0x04)));
            Assert.True(info.ScannerFunctionDictionary[ScanFunction.ConfigParameterDobuleBackUp]);
        }
    }
}
