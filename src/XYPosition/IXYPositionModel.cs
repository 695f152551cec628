namespace ATSII.XYPosition
{
    /// <summary>
    /// Model for color-bar X/Y positions sent to the instrument.
    /// </summary>
    public interface IXYPositionModel
    {
        /// <summary>
        /// Save to instrument
        /// </summary>
        /// <param name="X1Position">value sent in the X1 Position field</param>
        /// <param name="X2Position">value sent in the X2 Position field</param>
        /// <param name="Y1Position">value sent in the Y1 Position field</param>
        /// <param name="Y2Position">value sent in the Y2 Position field</param>
        /// <param name="ColorBarGap">value sent in the Color Bar Gap field (can be zero if y2 position is zero)</param>
        void Save(double X1Position, double X2Position, double Y1Position, double Y2Position, double ColorBarGap);
        /// <summary>
        /// Validity is checked on the X positions only; Y values and gap are not parameters.
        /// </summary>
        bool IsValid(double X1Position, double X2Position);
        /// <summary>
        /// When this is false, the gap field need not be shown.
        /// </summary>
        bool IsTwoTierCB();

        double X1Position { get; }
        double X2Position { get; }
        double Y1Position { get; }
        double Y2Position { get; }
        double ColorBarGap { get; }
    }
}
