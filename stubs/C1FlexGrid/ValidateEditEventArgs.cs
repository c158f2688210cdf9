// Stand-in for the commercial C1FlexGrid grid (not available from a package registry): the event data
// of its edit validation, as the configurator uses it.
using System;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Handles the check of an edited cell before its text is kept.
    /// </summary>
    public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);

    /// <summary>
    /// Cell being validated; a handler sets Cancel to refuse the edited text.
    /// </summary>
    public class ValidateEditEventArgs : EventArgs
    {
        public ValidateEditEventArgs(int row, int col)
        {
            Row = row;
            Col = col;
        }

        /// <summary>Row of the cell.</summary>
        public int Row { get; private set; }

        /// <summary>Column of the cell.</summary>
        public int Col { get; private set; }

        /// <summary>Set true to refuse the edited text; the editor stays open.</summary>
        public bool Cancel { get; set; }
    }
}
