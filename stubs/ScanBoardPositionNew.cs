// Stand-in for the control server's position model: which card a read is meant for.
namespace LCT.Utils.Models
{
    /// <summary>
    /// Names a card: the sending card by port name and sender index, a receiving card behind it
    /// also by port index and scan board index.
    /// </summary>
    public class ScanBoardPositionNew
    {
        /// <summary>
        /// The communication port of the sending card.
        /// </summary>
        public string SelectedPortName { get; set; }

        /// <summary>
        /// The sending card's index on that port.
        /// </summary>
        public int SenderIndex { get; set; }

        /// <summary>
        /// The sending card's output port that the receiving card hangs on.
        /// </summary>
        public int PortIndex { get; set; }

        /// <summary>
        /// The receiving card's index on that output port.
        /// </summary>
        public int ScanBdIndex { get; set; }
    }
}
