using System;

namespace ELLATRO.QProgramPlatform
{
    /// <summary>
    /// Data of a segment button click in the Q program editor.
    /// </summary>
    public class ButtonEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the data for the segment whose button was clicked.
        /// </summary>
        public ButtonEventArgs(int index)
        {
            Index = index;
        }

        /// <summary>
        /// Segment number, 1 to QProgramEditor.MaxSegment.
        /// </summary>
        public int Index { get; private set; }
    }
}
