using System.Runtime.InteropServices;

namespace MineTia
{
    /// <summary>
    /// What the tree label being edited is for: a new group or a renamed one (colleague tree:
    /// Add/Modify; contact-group tree: AddNodeOpe/UpdateNodeOpe).
    /// </summary>
    public enum TreeOperateType { None, Add, Modify, AddNodeOpe, UpdateNodeOpe }

    /// <summary>
    /// user32's GetLastInputInfo structure: its size and the tick of the last input.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LASTINPUTINFO
    {
        public int cbSize;
        public uint dwTime;
    }
}
