/*
 * Reads a scan board's function table and decodes it into a ScanFunction-to-bool dictionary.
 * GetRvCardFunction fetches the bytes at the given position through
 * HardwareFunctionOperate.ReadScanBdFunctonData. It then has its single ScanFunctionListInfo
 * decode Version and the flags, and returns that object's dictionary. The info object lives as
 * long as the list, so the dictionary instance and Version carry over between calls, and each
 * successful decode overwrites only the flags it maps. Flags come from bytes 2 to 9 and 13 to 17
 * of a buffer that must be exactly 64 bytes long.
 */
using Nova.LCT.Message.Client;
using System.Collections.Generic;

using LCT.Utils.Models;
using HardwareFunctionManager.Mode;

namespace HardwareFunctionManager.Scanborad
{
    #region  获取扫描板功能列表
    public class ScanFunctionList
    {
        private readonly ScanFunctionListInfo _operateInfo;
        public ScanFunctionList()
        {
            _operateInfo = new ScanFunctionListInfo();
        }

        public Dictionary<ScanFunction, bool> GetRvCardFunction(
            ILCTServerBaseProxy serverProxy, ScanBoardPositionNew postion)
        {
            byte[] readData = new HardwareFunctionOperate().ReadScanBdFunctonData(serverProxy, postion);

            // The bool result is ignored: if the read is null or not 64 bytes, the returned
            // dictionary still holds the previous call's flags, or all false on the first call.
            _operateInfo.GetScanBdFunctionInfoFromBytes(readData);

            return _operateInfo.ScannerFunctionDictionary;
        }
    }

    /// <summary>
    /// 扫描板功能列表
    /// </summary>
    public class ScanFunctionListInfo
    {
        /// <summary>
        /// 版本号
        /// </summary>
        public ushort Version { get; set; }
        /// <summary>
        /// The constructor replaces this with a dictionary keyed by every ScanFunction value.
        /// </summary>
        private Dictionary<ScanFunction, bool> _scannerFunctionDictionary =new Dictionary<ScanFunction, bool>();
        /// <summary>
        /// key: 功能, value:是否支持该功能
        /// 当value为true时，若在屏上新增该功能，可使用; 当value为false时，屏上该功能将会被禁用
        /// </summary>
        public Dictionary<ScanFunction, bool> ScannerFunctionDictionary {
            get { return _scannerFunctionDictionary; }
            set { _scannerFunctionDictionary = value; }
        }

        public ScanFunctionListInfo()
        {
            //初始化扫描板功能列表
            IntialScannerFunctionInfoDic();
        }

        public bool GetScanBdFunctionInfoFromBytes(byte[] data)
        {
            // The sender parser takes 64 bytes or more, but here any length other than 64 is
            // rejected, leaving Version and the dictionary unchanged.
            if (data == null || data.Length != 64)
                return false;

            // Little-endian: bytes 0x10 then 0x02 give 0x0210 = 528.
            Version = (ushort)((data[1] << 8) | data[0]);

            //初始化扫描板功能列表
            if(ScannerFunctionDictionary == null || ScannerFunctionDictionary.Count ==0)
                IntialScannerFunctionInfoDic();
            
            // Each flag is a single bit of one byte. For example, data[2]=0x81 makes
            // NoSenderCardMode (bit 0) and ModuleFlash (bit 7) true and the other six flags from
            // that byte false.
            ScannerFunctionDictionary[ScanFunction.NoSenderCardMode] = IsSupport(data[2], 0);
            ScannerFunctionDictionary[ScanFunction.ErrorBitDetect] = IsSupport(data[2], 1);
            ScannerFunctionDictionary[ScanFunction.DobulePowerBackUp] = IsSupport(data[2], 2);

            ScannerFunctionDictionary[ScanFunction.DobuleCardBackUp] = IsSupport(data[2], 3);
            ScannerFunctionDictionary[ScanFunction.LinkMonitorCard] = IsSupport(data[2], 4);
            ScannerFunctionDictionary[ScanFunction.HubMonitor] = IsSupport(data[2], 5);
            ScannerFunctionDictionary[ScanFunction.SmartModule] = IsSupport(data[2], 6);

            ScannerFunctionDictionary[ScanFunction.ModuleFlash] = IsSupport(data[2], 7);
            ScannerFunctionDictionary[ScanFunction.LargeLoad] = IsSupport(data[3], 0); 
            ScannerFunctionDictionary[ScanFunction.ClearViewMode] = IsSupport(data[3], 1); 
            ScannerFunctionDictionary[ScanFunction.Is18BitMode] = IsSupport(data[3], 2); 

            ScannerFunctionDictionary[ScanFunction.MappingMode] = IsSupport(data[3], 3);              
            ScannerFunctionDictionary[ScanFunction.NewAdjustLine] = IsSupport(data[3], 4);                
            ScannerFunctionDictionary[ScanFunction.CorrectionCofeDobuleBackUp] = IsSupport(data[3], 5);
            ScannerFunctionDictionary[ScanFunction.AutoCorrection] = IsSupport(data[3], 6);      

            ScannerFunctionDictionary[ScanFunction.CorrectionMode] = IsSupport(data[3], 7);
            ScannerFunctionDictionary[ScanFunction.IsSupport18BitGamma] = IsSupport(data[4], 0);
            ScannerFunctionDictionary[ScanFunction.SingleGamma] = IsSupport(data[4], 1);              
            ScannerFunctionDictionary[ScanFunction.ConfigParameterDobuleBackUp] = IsSupport(data[4], 2);

            ScannerFunctionDictionary[ScanFunction.ProgramRead] = IsSupport(data[4], 3);
            ScannerFunctionDictionary[ScanFunction.HDRMode] = IsSupport(data[4], 4);               
            ScannerFunctionDictionary[ScanFunction.LowDelay] = IsSupport(data[4], 5);               
            ScannerFunctionDictionary[ScanFunction.AnyAngleRotation] = IsSupport(data[4], 6);

            ScannerFunctionDictionary[ScanFunction.Rotation90] = IsSupport(data[4], 7);
            // In byte 5 the bits do not follow the enum order: bit 0 is
            // ScannerParameterSegmentSolidified and bit 7 is FineGrayAdjust, so match a flag by
            // its byte and bit, not by its place in ScanFunction.
            ScannerFunctionDictionary[ScanFunction.ScannerParameterSegmentSolidified] = IsSupport(data[5], 0);     
            ScannerFunctionDictionary[ScanFunction.HardwarePlayScreenAdjustLine] = IsSupport(data[5], 1);               
            ScannerFunctionDictionary[ScanFunction.XBitMode] = IsSupport(data[5], 2);

            ScannerFunctionDictionary[ScanFunction.MatrixColorMangement] = IsSupport(data[5], 3);
            ScannerFunctionDictionary[ScanFunction.UpLoadCorrectionCofeSpeedUp] = IsSupport(data[5], 4);               
            ScannerFunctionDictionary[ScanFunction.GrayFirstAdjustBright] = IsSupport(data[5], 5);               
            ScannerFunctionDictionary[ScanFunction.ProgramIsSimplyVersion] = IsSupport(data[5], 6);

            ScannerFunctionDictionary[ScanFunction.FineGrayAdjust] = IsSupport(data[5], 7);
            ScannerFunctionDictionary[ScanFunction.FineGrayAdjustVer3] = IsSupport(data[6], 0);             
            ScannerFunctionDictionary[ScanFunction.CorrectionCoefCompress] = IsSupport(data[6], 1);               
            ScannerFunctionDictionary[ScanFunction.MatrixColorMangement2] = IsSupport(data[6], 2);

            ScannerFunctionDictionary[ScanFunction.FactoryBackUp] = IsSupport(data[6], 3);
            // ABL is the only flag read from byte 7, and bits 4 to 7 of byte 6 are not read.
            ScannerFunctionDictionary[ScanFunction.ABL] = IsSupport(data[7], 4);


            // Each assignment is independent, so the order of these lines does not matter. For
            // example, data[16]=0x52 sets ErrorBitV2 (bit 1), IsSupportColorAdjustV2 (bit 4) and
            // IsSupportNoiseRatio (bit 6).
            ScannerFunctionDictionary[ScanFunction.ErrorBitV2] = IsSupport(data[16], 1);
            ScannerFunctionDictionary[ScanFunction.IsSupport18BitGammaV2] = IsSupport(data[15], 1);
            ScannerFunctionDictionary[ScanFunction.IsSupportDataMapping] = IsSupport(data[15], 0);
            ScannerFunctionDictionary[ScanFunction.AdaptiveCorrection] = IsSupport(data[17], 0);
            ScannerFunctionDictionary[ScanFunction.CorrectionThreshold] = IsSupport(data[15], 3);
            ScannerFunctionDictionary[ScanFunction.MultipleBatchesTwo] = IsSupport(data[14], 0);
            
            ScannerFunctionDictionary[ScanFunction.IsSupportNoiseRatio] = IsSupport(data[16], 6);
            ScannerFunctionDictionary[ScanFunction.IsSupportColorAdjustV2] = IsSupport(data[16], 4);

            ScannerFunctionDictionary[ScanFunction.SupportHDR10ScanGamma] = IsSupport(data[8], 0);
            ScannerFunctionDictionary[ScanFunction.HeatCompensationV2] = IsSupport(data[9], 1);
            ScannerFunctionDictionary[ScanFunction.HeatCompensationV3] = IsSupport(data[13], 4);

            // BrightDarkLineFix, BrightDarkLineFixCoefUploadSpeedUp, SetBrightDarkLineFixState,
            // ReadBrightDarkLineFixCoef, both MultiLayerCorrection members and UnKnow are not
            // written here. They keep whatever value they already hold, which is false after
            // initialization.
            return true;
        }

        private void IntialScannerFunctionInfoDic()
        {
            _scannerFunctionDictionary = new Dictionary<ScanFunction, bool>();
            // Every ScanFunction value gets a false entry, UnKnow (0xFFFF) included. The
            // ContainsKey branch lets a value that GetValues yields twice be overwritten instead
            // of making Add throw.
            foreach (ScanFunction item in System.Enum.GetValues(typeof(ScanFunction)))
            {
                if (_scannerFunctionDictionary.ContainsKey(item))
                {
                    _scannerFunctionDictionary[item] = false;
                }
                else
                {
                    _scannerFunctionDictionary.Add(item, false);
                }
            }
        }

        private bool IsSupport(byte data, byte functionIndex)
        {
            if (functionIndex < 0 || functionIndex > 7)
            {
                return false;
            }
            // Moves the requested bit down to position 0 and masks it, so data=0x81 with index 7
            // gives 1 and returns true. Indexes above 7 return false without shifting.
            if (((data >> functionIndex) & 0x01) == 1)
            {
                return true;
            }
            return false;
        }
    }
    #endregion
}
