namespace ATSII.TarTols
{
    /// <summary>
    /// Asks the user for a number on the numeric key pad, starting from the text given.
    /// </summary>
    public interface INumericKeyPadShower
    {
        NumbericKeyPadShowerResult ShowDialog(string initialValue);
    }
}
