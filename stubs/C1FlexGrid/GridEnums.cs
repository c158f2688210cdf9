// Stand-in for the commercial C1FlexGrid grid (not available from a package registry): the setting
// enums the configurator names, with the members it uses (and the default state where one is needed).
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>Whether the sort position is shown in headers.</summary>
    public enum ShowSortPositionEnum
    {
        None,
    }

    /// <summary>What the user may resize.</summary>
    public enum AllowResizingEnum
    {
        None,
        Both,
    }

    /// <summary>Whether the user may sort by clicking a column.</summary>
    public enum AllowSortingEnum
    {
        None,
        Free,
    }
}

namespace C1.Win.C1FlexGrid.Classic
{
    /// <summary>Cell property read or written by get_Cell / set_Cell.</summary>
    public enum CellPropertySettings
    {
        flexcpText,
    }

    /// <summary>How cells may be edited.</summary>
    public enum EditableSettings
    {
        flexEDNone,
        flexEDKbdMouse,
    }

    /// <summary>Sort applied to the grid.</summary>
    public enum SortSettings
    {
        flexSortNone,
    }

    /// <summary>Alignment of a column's cells.</summary>
    public enum AlignmentSettings
    {
        flexAlignLeftCenter = DataGridViewContentAlignment.MiddleLeft,
        flexAlignRightCenter = DataGridViewContentAlignment.MiddleRight,
    }
}
