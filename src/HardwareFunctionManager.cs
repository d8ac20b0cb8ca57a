/*
 * Reads a sending card's 64-byte function table and decodes its bits into a SendFunction-to-bool
 * dictionary. GetSenderFunction fetches the bytes through HardwareFunctionOperate, which also
 * serves ScanFunctionList's scan-board read. Its single SenderFunctionListInfo then decodes
 * Version and the flags. That object, and so its dictionary, persists across calls.
 */
using System.Collections.Generic;

using Nova.LCT.Message.Client;

using LCT.DataManager.TGDataManager;
using LCT.Utils.Models;

using HardwareFunctionManager.Mode;


namespace HardwareFunctionManager
{
    #region  获取发送卡功能列表
    class HardwareFunctionOperate
    {
        /// <summary>
        /// 读取发送板功能 总共64字节
        /// </summary>
        public byte[] ReadSenderFunctonData(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex)
        {
            //待读取的扫描板位置
            ScanBoardPositionNew pisition = new ScanBoardPositionNew();
            // Port and scan-board indices are fixed at 0, so only the comm port and the sender
            // index choose which sending card is read.
            pisition.SelectedPortName = commPort;
            pisition.SenderIndex = senderIndex;
            pisition.PortIndex = 0;
            pisition.ScanBdIndex = 0;

            return MarsDataSend.ReceiveCommandBySender(
                serverProxy, pisition,
             0x02020020u,
             "",
             64);
        }

        /// <summary>
        /// 扫描板功能列表 总共64字节
        /// </summary>
        public byte[] ReadScanBdFunctonData(ILCTServerBaseProxy serverProxy, ScanBoardPositionNew postion)
        {
            return MarsDataSend.ReceiveCommandByScanner(
                serverProxy, postion,
                AddressMappingScanner.ScannerFunctionTableAddr,
                "",
                AddressMappingScanner.ScannerFunctionLenth);
        }
    }

    /// <summary>
    /// 获取发送卡功能列表
    /// </summary>
    public class SenderFunctionList
    {
        private readonly SenderFunctionListInfo _operateInfo;
        public SenderFunctionList()
        {
            _operateInfo = new SenderFunctionListInfo();
        }

        /// <summary>
        /// 获取发送卡功能列表
        /// </summary>
        public Dictionary<SendFunction, bool> GetSenderFunction(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex)
        {
            byte[] readData = new HardwareFunctionOperate().ReadSenderFunctonData(serverProxy, commPort, senderIndex);

            // The bool result is not checked: on a null or short read the returned dictionary
            // keeps its earlier values, which are all false on the first call.
            _operateInfo.GetSenderFunctionInfoFromBytes(readData);

            return _operateInfo.SenderFunctionDictionary;
        }
    }

    /// <summary>
    /// 发送卡功能列表
    /// </summary>
    public class SenderFunctionListInfo
    {
        /// <summary>
        /// 版本号
        /// </summary>
        public ushort Version { get; set; }
        /// <summary>
        /// key: 功能, value:是否支持该功能
        /// 当value为true时，若在屏上新增该功能，可使用; 当value为false时，屏上该功能将会被禁用
        /// </summary>
        public Dictionary<SendFunction, bool> SenderFunctionDictionary {get; set;}

        public SenderFunctionListInfo()
        {
            //初始化发送卡功能列表
            IntialSenderFunctionInfoDic();
        }

        public bool GetSenderFunctionInfoFromBytes(byte[] data)
        {
            // Any buffer of 64 bytes or more is accepted, and bytes past those decoded are
            // ignored; on rejection Version and the dictionary stay unchanged.
            if (data == null || data.Length < 64)
                return false;

            // Little-endian: data[0]=0x05 and data[1]=0x01 give 0x0105 = 261.
            Version = (ushort)((data[1] << 8) | data[0]);

            //初始化发送卡功能列表
            if(SenderFunctionDictionary == null || SenderFunctionDictionary.Count ==0)
                IntialSenderFunctionInfoDic();

            // Each flag is one bit, so data[4]=0x28 (bits 3 and 5) makes ABL and EDE true and ITMO
            // and FreeRoute false. VirtualPixel, BiggerLoad, ReturnFactory and UnKnow are not
            // written here and keep their current value.
            SenderFunctionDictionary[SendFunction.ABL] = IsSupport(data[4], 3);
            SenderFunctionDictionary[SendFunction.ITMO] = IsSupport(data[4], 4);
            SenderFunctionDictionary[SendFunction.EDE] = IsSupport(data[4], 5);
            SenderFunctionDictionary[SendFunction.FreeRoute] = IsSupport(data[4], 6);
            SenderFunctionDictionary[SendFunction.Authorize] = IsSupport(data[5], 6);
            SenderFunctionDictionary[SendFunction.ResolutionRatio] = IsSupport(data[6], 1);
            SenderFunctionDictionary[SendFunction.SupportScanHDR10BitGamma] = IsSupport(data[6], 3);

            return true;
        }

        private void IntialSenderFunctionInfoDic()
        {
            SenderFunctionDictionary = new Dictionary<SendFunction, bool>();
            // Every SendFunction value, UnKnow included, starts as false. The ContainsKey branch
            // lets a value that GetValues yields twice be overwritten instead of making Add throw.
            foreach (SendFunction item in System.Enum.GetValues(typeof(SendFunction)))
            {
                if (SenderFunctionDictionary.ContainsKey(item))
                {
                    SenderFunctionDictionary[item] = false;
                }
                else
                {
                    SenderFunctionDictionary.Add(item, false);
                }
            }
        }

        private bool IsSupport(byte data, byte functionIndex)
        {
            if (functionIndex < 0 || functionIndex > 7)
            {
                return false;
            }
            // Shifts the chosen bit down to position 0 and masks it: 0x28 >> 5 is 1, so bit 5 of
            // 0x28 counts as set. Indexes above 7 return false.
            if (((data >> functionIndex) & 0x01) == 1)
            {
                return true;
            }
            return false;
        }
    }
    #endregion
}
