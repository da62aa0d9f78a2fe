namespace HIDClass.Entity
{
    /// <summary>
    /// One step of a new-format macro as the mouse stores it: the key (a HID keyboard usage for
    /// cmdType 2, a modifier bit for cmdType 3), down (cmdEvent 1) or up (0), the pause after it,
    /// the button it belongs to and its place in the macro.
    /// </summary>
    public class CmdKeyboardEntity
    {
        public int cmdID;
        public int cmdMode;
        public int cmdTag;
        public string cmdName;
        public string cmdMouse;
        public int cmdMouseIndex;
        public int cmdEvent;
        public int cmdSleep;
        public int cmdKeyCode;
        public int cmdType;
        public int cmdAction;
        public int cmdEventNumber;
    }
}
