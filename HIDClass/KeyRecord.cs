namespace HIDClass
{
    /// <summary>
    /// One step of an old-format macro: a key (Windows virtual-key code and its name), whether it
    /// goes down, and the pause after it in milliseconds.
    /// </summary>
    public class KeyRecord
    {
        public string HookName;
        public bool downUp;
        public bool extKey;
        public int sleeptime;
        public int vCode;
        public string vKName;
    }
}
