namespace Will
{
    /// <summary>
    /// Root of the utility chain InitEnum, InitProperty, InitFun, InitZip, Init.
    /// </summary>
    public class InitEnum
    {
    }
}
