namespace ATSII.TarTols
{
    /// <summary>
    /// What the numeric key pad returned: a number, or nothing when the user cancelled.
    /// </summary>
    public class NumbericKeyPadShowerResult
    {
        public static readonly NumbericKeyPadShowerResult NoResult = new NumbericKeyPadShowerResult(false, 0.0);

        private NumbericKeyPadShowerResult(bool hasResult, double result)
        {
            HasResult = hasResult;
            Result = result;
        }

        public bool HasResult { get; private set; }

        public double Result { get; private set; }

        public static NumbericKeyPadShowerResult CreateValidResult(double result)
        {
            return new NumbericKeyPadShowerResult(true, result);
        }
    }
}
