using System.Runtime.InteropServices;

namespace MineTia
{
    /// <summary>
    /// What the tree label being edited is for: a new group or a renamed one. AddTreeNode and
    /// RenameTreeNodeName set Add and Modify for both trees; the contact-group tree reads them as
    /// AddNodeOpe and UpdateNodeOpe.
    /// </summary>
    public enum TreeOperateType { None, Add, Modify, AddNodeOpe = Add, UpdateNodeOpe = Modify }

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
