using System.Collections.Generic;

namespace HIDClass.Entity
{
    /// <summary>A whole new-format macro: its name, the button it is bound to and its steps.</summary>
    public class CmdHookWholeEntity
    {
        public string HookName;
        public string Mouse;
        public int MouseIndex;
        public List<CmdKeyboardEntity> hookWho = new List<CmdKeyboardEntity>();
    }
}
