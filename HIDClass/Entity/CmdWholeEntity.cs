namespace HIDClass.Entity
{
    /// <summary>The command set of a window (FrmMain and CommandForm each hold one).</summary>
    public class CmdWholeEntity
    {
    }
}
