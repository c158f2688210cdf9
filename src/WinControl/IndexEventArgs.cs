using System;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// Event data naming the item (1-based) an event is about, e.g. the input whose filter was clicked.
    /// </summary>
    public class IndexEventArgs : EventArgs
    {
        #region Fields
        private readonly int m_Index;
        #endregion

        #region Constructor
        public IndexEventArgs(int index)
        {
            m_Index = index;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Item the event is about.
        /// </summary>
        public int Index
        {
            get { return m_Index; }
        }
        #endregion
    }
}
