// Stand-in for the commercial C1FlexGrid "Classic" grid (not available from a package registry). It is a
// DataGridView holding text cells addressed by row and column, with the members the configurator uses:
// fixed (header) rows and columns, column alignment and width, an ellipsis column that raises
// CellButtonClick, and the BeforeEdit / ValidateEdit events around in-place editing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid.Classic
{
    /// <summary>
    /// Grid of text cells; rows and columns count from 0, fixed ones included.
    /// </summary>
    public class C1FlexGridClassic : UserControl, ISupportInitialize
    {
        #region Fields
        private const string EllipsisList = "...";
        private const int ButtonWidth = 18;
        private readonly DataGridView m_Grid;
        private readonly Dictionary<int, string> m_ColComboLists = new Dictionary<int, string>();
        private int m_FixedRows;
        private int m_FixedCols;
        private string m_ColumnInfo = string.Empty;
        private EditableSettings m_Editable = EditableSettings.flexEDKbdMouse;
        private AllowResizingEnum m_AllowResizing = AllowResizingEnum.Both;
        private AllowSortingEnum m_AllowSorting = AllowSortingEnum.Free;
        #endregion

        #region Events
        /// <summary>Raised before a cell is edited; Cancel keeps it from being edited.</summary>
        public event RowColEventHandler BeforeEdit;
        /// <summary>Raised when the ellipsis button of a cell is clicked.</summary>
        public event RowColEventHandler CellButtonClick;
        /// <summary>Raised before edited text is kept; Cancel refuses it.</summary>
        public event ValidateEditEventHandler ValidateEdit;
        #endregion

        #region Constructor
        public C1FlexGridClassic()
        {
            m_Grid = new DataGridView();
            m_Grid.Dock = DockStyle.Fill;
            m_Grid.AllowUserToAddRows = false;
            m_Grid.AllowUserToDeleteRows = false;
            m_Grid.ColumnHeadersVisible = false;
            m_Grid.RowHeadersVisible = false;
            m_Grid.MultiSelect = false;
            m_Grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            m_Grid.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            m_Grid.CellBeginEdit += new DataGridViewCellCancelEventHandler(Grid_CellBeginEdit);
            m_Grid.CellValidating += new DataGridViewCellValidatingEventHandler(Grid_CellValidating);
            m_Grid.CellDoubleClick += new DataGridViewCellEventHandler(Grid_CellDoubleClick);
            m_Grid.CellMouseClick += new DataGridViewCellMouseEventHandler(Grid_CellMouseClick);
            m_Grid.CellPainting += new DataGridViewCellPaintingEventHandler(Grid_CellPainting);
            Controls.Add(m_Grid);
        }
        #endregion

        #region Properties: layout
        /// <summary>Number of columns.</summary>
        public int Cols
        {
            get { return m_Grid.ColumnCount; }
            set
            {
                m_Grid.ColumnCount = value;
                ApplySettings();
            }
        }

        /// <summary>Number of rows, fixed ones included.</summary>
        public int Rows
        {
            get { return m_Grid.RowCount; }
            set
            {
                m_Grid.RowCount = value;
                ApplySettings();
            }
        }

        /// <summary>Rows at the top kept as headers: not editable, not scrolled.</summary>
        public int FixedRows
        {
            get { return m_FixedRows; }
            set
            {
                m_FixedRows = value;
                ApplySettings();
            }
        }

        /// <summary>Columns at the left kept as headers.</summary>
        public int FixedCols
        {
            get { return m_FixedCols; }
            set
            {
                m_FixedCols = value;
                ApplySettings();
            }
        }

        /// <summary>
        /// Column layout as "columns,fixed columns,...": the first two fields set Cols and FixedCols.
        /// </summary>
        public string ColumnInfo
        {
            get { return m_ColumnInfo; }
            set
            {
                m_ColumnInfo = value ?? string.Empty;
                string[] fields = m_ColumnInfo.Split(',');
                int count;
                if (fields.Length > 1 && int.TryParse(fields[0], out count) && int.TryParse(fields[1], out m_FixedCols))
                {
                    Cols = count;
                }
            }
        }

        /// <summary>Saved style definitions of the designer, kept as given.</summary>
        public string StyleInfo { get; set; }
        /// <summary>Colour of the lines between fixed cells.</summary>
        public Color GridColorFixed { get; set; }
        /// <summary>Colour of outline tree lines (no outline is shown).</summary>
        public Color TreeColor { get; set; }
        /// <summary>Picture of a closed outline node (no outline is shown).</summary>
        public Image NodeClosedPicture { get; set; }
        /// <summary>Picture of an open outline node (no outline is shown).</summary>
        public Image NodeOpenPicture { get; set; }
        /// <summary>Column holding the outline tree, -1 for none.</summary>
        public int OutlineCol { get; set; }
        /// <summary>Whether the sort position is shown.</summary>
        public ShowSortPositionEnum ShowSortPosition { get; set; }
        /// <summary>Sort applied; flexSortNone keeps the rows in their order.</summary>
        public SortSettings Sort { get; set; }
        #endregion

        #region Properties: behaviour
        /// <summary>How cells may be edited.</summary>
        public EditableSettings Editable
        {
            get { return m_Editable; }
            set
            {
                m_Editable = value;
                m_Grid.ReadOnly = value == EditableSettings.flexEDNone;
                ApplySettings();
            }
        }

        /// <summary>What the user may resize.</summary>
        public AllowResizingEnum AllowResizing
        {
            get { return m_AllowResizing; }
            set
            {
                m_AllowResizing = value;
                m_Grid.AllowUserToResizeColumns = value != AllowResizingEnum.None;
                m_Grid.AllowUserToResizeRows = value != AllowResizingEnum.None;
            }
        }

        /// <summary>Whether the user may sort by a column.</summary>
        public AllowSortingEnum AllowSorting
        {
            get { return m_AllowSorting; }
            set
            {
                m_AllowSorting = value;
                ApplySettings();
            }
        }

        /// <summary>Row of the current cell, -1 for none.</summary>
        [Browsable(false)]
        public int Row
        {
            get { return m_Grid.CurrentCell == null ? -1 : m_Grid.CurrentCell.RowIndex; }
            set { MoveTo(value, Col < 0 ? 0 : Col); }
        }

        /// <summary>Column of the current cell, -1 for none.</summary>
        [Browsable(false)]
        public int Col
        {
            get { return m_Grid.CurrentCell == null ? -1 : m_Grid.CurrentCell.ColumnIndex; }
            set { MoveTo(Row < 0 ? 0 : Row, value); }
        }

        /// <summary>Text of the current cell.</summary>
        [Browsable(false)]
        public override string Text
        {
            get { return m_Grid.CurrentCell == null ? string.Empty : get_Cell(CellPropertySettings.flexcpText, Row, Col).ToString(); }
        }

        /// <summary>Text in the cell editor while a cell is edited, else the current cell's text.</summary>
        [Browsable(false)]
        public string EditText
        {
            get { return m_Grid.EditingControl != null ? m_Grid.EditingControl.Text : Text; }
            set
            {
                if (m_Grid.EditingControl != null)
                {
                    m_Grid.EditingControl.Text = value;
                }
            }
        }
        #endregion

        #region Methods: cells
        /// <summary>
        /// Reads a cell property; the text of an empty cell is "".
        /// </summary>
        public object get_Cell(CellPropertySettings setting, int row, int col)
        {
            object value = m_Grid[col, row].Value;
            return value == null ? string.Empty : value.ToString();
        }

        /// <summary>
        /// Writes a cell property; the text is the value's string form.
        /// </summary>
        public void set_Cell(CellPropertySettings setting, int row, int col, object value)
        {
            m_Grid[col, row].Value = value == null ? string.Empty : value.ToString();
        }

        /// <summary>
        /// Sets a column's edit list; "..." gives each cell an ellipsis button raising CellButtonClick.
        /// </summary>
        public void set_ColComboList(int col, string list)
        {
            m_ColComboLists[col] = list ?? string.Empty;
            m_Grid.InvalidateColumn(col);
        }

        /// <summary>Aligns a column's cells.</summary>
        public void set_ColAlignment(int col, AlignmentSettings alignment)
        {
            m_Grid.Columns[col].DefaultCellStyle.Alignment = (DataGridViewContentAlignment)alignment;
        }

        /// <summary>Sets a column's width in pixels.</summary>
        public void set_ColWidth(int col, int width)
        {
            m_Grid.Columns[col].Width = width;
        }

        /// <summary>Suspends layout while the designer sets the grid up.</summary>
        public void BeginInit()
        {
            ((ISupportInitialize)m_Grid).BeginInit();
        }

        /// <summary>Resumes layout after the designer's set-up.</summary>
        public void EndInit()
        {
            ((ISupportInitialize)m_Grid).EndInit();
        }

        private void MoveTo(int row, int col)
        {
            if (row < 0 || col < 0 || row >= Rows || col >= Cols)
            {
                m_Grid.CurrentCell = null;
            }
            else
            {
                m_Grid.CurrentCell = m_Grid[col, row];
            }
        }

        /// <summary>
        /// Fixed rows and columns are frozen, read-only and shaded; sorting follows AllowSorting.
        /// </summary>
        private void ApplySettings()
        {
            foreach (DataGridViewColumn column in m_Grid.Columns)
            {
                bool isFixed = column.Index < m_FixedCols;
                column.Frozen = isFixed;
                column.ReadOnly = isFixed;
                column.DefaultCellStyle.BackColor = isFixed ? SystemColors.Control : SystemColors.Window;
                column.SortMode = m_AllowSorting == AllowSortingEnum.None ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
            }
            foreach (DataGridViewRow row in m_Grid.Rows)
            {
                bool isFixed = row.Index < m_FixedRows;
                row.Frozen = isFixed;
                row.ReadOnly = isFixed;
                row.DefaultCellStyle.BackColor = isFixed ? SystemColors.Control : Color.Empty;
            }
        }

        private bool HasEllipsis(int row, int col)
        {
            string list;
            return row >= m_FixedRows && col >= 0 && m_ColComboLists.TryGetValue(col, out list) && list == EllipsisList;
        }
        #endregion

        #region Methods: grid events
        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            RowColEventArgs args = new RowColEventArgs(e.RowIndex, e.ColumnIndex);
            if (BeforeEdit != null)
            {
                BeforeEdit(this, args);
            }
            e.Cancel = args.Cancel;
        }

        private void Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!m_Grid.IsCurrentCellInEditMode || ValidateEdit == null)
            {
                return;
            }
            ValidateEditEventArgs args = new ValidateEditEventArgs(e.RowIndex, e.ColumnIndex);
            ValidateEdit(this, args);
            e.Cancel = args.Cancel;
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Editing by mouse: a double-click opens the editor.
            if (m_Editable == EditableSettings.flexEDKbdMouse && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                m_Grid.BeginEdit(true);
            }
        }

        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (HasEllipsis(e.RowIndex, e.ColumnIndex) && e.X >= m_Grid.Columns[e.ColumnIndex].Width - ButtonWidth && CellButtonClick != null)
            {
                CellButtonClick(this, new RowColEventArgs(e.RowIndex, e.ColumnIndex));
            }
        }

        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (!HasEllipsis(e.RowIndex, e.ColumnIndex))
            {
                return;
            }
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            Rectangle button = new Rectangle(e.CellBounds.Right - ButtonWidth, e.CellBounds.Top + 1, ButtonWidth - 1, e.CellBounds.Height - 3);
            ControlPaint.DrawButton(e.Graphics, button, ButtonState.Normal);
            TextRenderer.DrawText(e.Graphics, EllipsisList, m_Grid.Font, button, SystemColors.ControlText);
            e.Handled = true;
        }
        #endregion
    }
}
