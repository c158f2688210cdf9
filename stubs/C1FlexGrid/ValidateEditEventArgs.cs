// Stand-in for the commercial C1FlexGrid grid (not available from a package registry): the event data
// of its edit validation, as the configurator uses it.
namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Handles the check of an edited cell before its text is kept.
    /// </summary>
    public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);

    /// <summary>
    /// Cell being validated; a handler sets Cancel to refuse the edited text (the editor stays open).
    /// </summary>
    public class ValidateEditEventArgs : RowColEventArgs
    {
        public ValidateEditEventArgs(int row, int col)
            : base(row, col)
        {
        }
    }
}
