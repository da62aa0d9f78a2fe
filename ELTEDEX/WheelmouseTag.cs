namespace ELTEDEX
{
    /// <summary>The wheel's own functions (CommandForm's normal values of key_up and key_down).</summary>
    public enum WheelmouseTag
    {
        Wah_slidedown = 6,
        Wah_slideup = 7
    }
}
