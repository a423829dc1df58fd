using System;

namespace JalteTia.Apresentacao
{
    /// <summary>The enumeration of possible modifiers.</summary>
    [Flags]
    public enum ModifierKeys : uint
    {
        /// <summary>The ALT key.</summary>
        Alt = 1,
        /// <summary>The CTRL key.</summary>
        Control = 2,
        /// <summary>The SHIFT key.</summary>
        Shift = 4,
        /// <summary>The Windows logo key.</summary>
        Win = 8
    }
}
