// Stand-in for the control server's receiving card address map: the feature table's place.
namespace LCT.DataManager.TGDataManager
{
    /// <summary>
    /// Where a receiving card keeps its feature table, and how long it is.
    /// </summary>
    public static class AddressMappingScanner
    {
        /// <summary>
        /// The stand-in's own address: the real card's address is not known here.
        /// </summary>
        public const uint ScannerFunctionTableAddr = 0x0A000000u;

        /// <summary>
        /// The feature table is 64 bytes long.
        /// </summary>
        public const int ScannerFunctionLenth = 64;
    }
}
