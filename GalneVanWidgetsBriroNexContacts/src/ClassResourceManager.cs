using System.Collections.Generic;

namespace SYSLocalLibrary
{
    public class ClassResourceManager
    {
        /// <summary>
        /// Shortcut keys (Keys value) and the name of the control each one belongs to.
        /// </summary>
        public Dictionary<int, string> m_dictShortcutKeys = new Dictionary<int, string>();
    }
}
