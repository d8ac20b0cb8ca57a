namespace HardwareFunctionManager.Mode
{
    /// <summary>
    /// 扫描板功能枚举： 以此保持功能名称一致
    /// </summary>
    public enum ScanFunction
    {
        /// <summary>
        /// 是否支持无接收卡模式
        /// </summary>
        NoSenderCardMode,
        /// <summary>
        /// 是否支持错点检测
        /// </summary>
        ErrorBitDetect,
        /// <summary>
        /// 是否支持双电源备份
        /// </summary>
        DobulePowerBackUp,
        /// <summary>
        ///  是否支持双卡备份
        /// </summary>
        DobuleCardBackUp,
        /// <summary>
        /// 是否支持链路监控卡
        /// </summary>
        LinkMonitorCard,
        /// <summary>
        ///  是否支持Hub监控(bit5）
        /// </summary>
        HubMonitor,
        /// <summary>
        /// 是否支持智能模组（bit6）
        /// </summary>
        SmartModule,
        /// <summary>
        /// 是否支持模组加载功能（bit7）
        /// </summary>
        ModuleFlash,
        /// <summary>
        /// 是否支持大负载功能：改变接收卡通讯时长（bit0）
        /// </summary>
        LargeLoad,
        /// <summary>
        ///  是否支持视觉模式
        /// </summary>
        ClearViewMode,
        /// <summary>
        /// 数据是否是18bit数据模式（bit2）
        /// </summary>
        Is18BitMode,
        /// <summary>
        ///  是否支持异形库映射模式
        /// </summary>
        MappingMode,
        /// <summary>
        /// 是否支持新暗亮线模式（bit4）
        /// </summary>
        NewAdjustLine,
        /// <summary>
        /// 是否支持校正系数双备份（bit5）
        /// </summary>
        CorrectionCofeDobuleBackUp,
        /// <summary>
        /// 是否支持自动校正（bit6）
        /// </summary>
        AutoCorrection,
        /// <summary>
        ///  是否支持校正(bit7)
        /// </summary>
        CorrectionMode,
        /// <summary>
        /// 是否支持18BitGamma模式  需要同时置足00 03字节的bit0或bit1
        /// </summary>
        IsSupport18BitGamma,
        /// <summary>
        /// 是否支持单Gamma模式 需要同时置足00 03字节的bit0或 bit1
        /// </summary>
        SingleGamma,
        /// <summary>
        /// 是否支持异形库双备份（bit2）
        /// </summary>
        ConfigParameterDobuleBackUp,
        /// <summary>
        /// 是否支持Program 回读
        /// </summary>
        ProgramRead,
        /// <summary>
        /// 是否支持HDR
        /// </summary>
        HDRMode,
        /// <summary>
        /// 是否支持低延时功能（bit5）
        /// </summary>
        LowDelay,
        /// <summary>
        /// 是否支持任意角度旋转（bit6）
        /// </summary>
        AnyAngleRotation,
        /// <summary>
        /// 是否支持90度旋转（bit7）
        /// </summary>
        Rotation90,
        /// <summary>
        /// 是否支持灰阶调节(bit7)
        /// </summary>
        FineGrayAdjust,
        /// <summary>
        /// 是否优先灰阶再调整亮度(bit5)
        /// </summary>
        GrayFirstAdjustBright,
        /// <summary>
        /// 是否下载校正系数加速(bit4)
        /// </summary>
        UpLoadCorrectionCofeSpeedUp,
        /// <summary>
        /// 是否支持Matrix矩阵(bit3)
        /// </summary>
        MatrixColorMangement,
        /// <summary>
        /// 是否支持xBit模式功能
        /// </summary>
        XBitMode,
        /// <summary>
        ///  是否支持 Hardware PlayScreenAdjustLine 硬件播放屏亮暗线
        /// </summary>
        HardwarePlayScreenAdjustLine,
        /// <summary>
        ///  是否支持 ScannerParameterSegmentSolidified控制器升级固化模式
        /// </summary>
        ScannerParameterSegmentSolidified,
        /// <summary>
        /// 是否是简化版本
        /// </summary>
        ProgramIsSimplyVersion,
        /// <summary>
        /// 是否支持精细灰度调节3.0
        /// </summary>
        FineGrayAdjustVer3,
        /// <summary>
        /// 是否支持Matrix矩阵Ver2
        /// </summary>
        MatrixColorMangement2,
        /// <summary>
        /// 是否支持出厂值（出厂值双备份）
        /// </summary>
        FactoryBackUp,
        /// <summary>
        /// 是否支持暗线修复
        /// </summary>
        BrightDarkLineFix,
        /// <summary>
        /// 是否支持下载暗线修复系数的高速模式
        /// </summary>
        BrightDarkLineFixCoefUploadSpeedUp,
        /// <summary>
        /// 是否支持校正系数压缩下载
        /// </summary>
        CorrectionCoefCompress,
        /// <summary>
        /// 是否支持直接设置亮暗线修复状态的指令
        /// </summary>
        SetBrightDarkLineFixState,
        /// <summary>
        /// 是否支持读回亮度暗线系数功能
        /// </summary>
        ReadBrightDarkLineFixCoef,
        /// <summary>
        /// 是否支持区分批次、优化精修对批次的影响
        /// </summary>
        MultiLayerCorrection,
        /// <summary>
        /// 是否支持区分批次、优化精修对批次的影响(1v3)
        /// </summary>
        MultiLayerCorrection_SYVOTIX,

        /// <summary>
        /// The implicit members above number 0–41, with MultiLayerCorrection_SYVOTIX at 41. The
        /// explicit values continue from 42, so inserting an implicit member above would give it
        /// the same value as ErrorBitV2.
        /// </summary>
        ErrorBitV2 = 42,  // 42
        /// <summary>
        /// ABL is declared after the implicit block with a fixed value, so its number does not
        /// follow the order in which the parser reads bits.
        /// </summary>
        ABL= 43,   //43
        IsSupport18BitGammaV2 = 44,   //44
        IsSupportDataMapping = 45,
        AdaptiveCorrection = 46,
        CorrectionThreshold= 47,
        MultipleBatchesTwo = 48,
        IsSupportNoiseRatio = 49,
        IsSupportColorAdjustV2 = 50,
        SupportHDR10ScanGamma = 51,
        HeatCompensationV2 = 52,
        HeatCompensationV3 = 53,
        /// <summary>
        /// UnKnow is a real key in the flag dictionary. It is always false because no bit maps to
        /// it.
        /// </summary>
        UnKnow = 0xFFFF,
    }

    /// <summary>
    /// 发送卡功能枚举： 以此保持功能名称一致
    /// </summary>
    public enum SendFunction
    {
        /// <summary>
        /// Implicit values run 0–9 in declaration order. The sender parser writes only ABL, ITMO,
        /// EDE, FreeRoute, Authorize, ResolutionRatio and SupportScanHDR10BitGamma.
        /// </summary>
        ABL,//暂时无法区分新ABL和旧ABL
        ITMO,//暂时无法区分新ITMO和旧ITMO
        EDE,
        FreeRoute,
        VirtualPixel,
        BiggerLoad,
        ReturnFactory,
        ResolutionRatio,
        Authorize,
        SupportScanHDR10BitGamma,//是否支持HDR10 获取的gamma，不是灌到接收卡的gamma
        /// <summary>
        /// Included in the sender dictionary by initialisation and never set to true.
        /// </summary>
        UnKnow = 0xFFFF,
    }
}
