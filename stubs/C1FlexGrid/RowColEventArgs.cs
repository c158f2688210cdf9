// Stand-in for the commercial C1FlexGrid grid (not available from a package registry): the event data
// of its cell events, as the configurator uses them.
using System;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Handles a grid event about one cell.
    /// </summary>
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    /// <summary>
    /// Cell an event is about; a handler sets Cancel to stop the action (e.g. an edit).
    /// </summary>
    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col)
        {
            Row = row;
            Col = col;
        }

        /// <summary>Row of the cell.</summary>
        public int Row { get; private set; }

        /// <summary>Column of the cell.</summary>
        public int Col { get; private set; }

        /// <summary>Set true to stop the action.</summary>
        public bool Cancel { get; set; }
    }
}
