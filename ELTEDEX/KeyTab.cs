namespace ELTEDEX
{
    /// <summary>Positions of the wheel entries in CommandForm.commandData.</summary>
    public enum KeyTab
    {
        key_up = 5,
        key_down = 6
    }
}
