using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ELLATRO.STConfigurator.Model;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// Drive model chooser: a model list, a dash, the chosen model's sub-model list and the
    /// firmware revision below them.
    /// </summary>
    public class DriveSelection : UserControl
    {
        /// <summary>
        /// Handles a change of the chosen model.
        /// </summary>
        public delegate void ModelChangedHandler(object sender, EventArgs e);

        /// <summary>
        /// Handles a change of the chosen sub-model.
        /// </summary>
        public delegate void SubModelChangedHandler(object sender, EventArgs e);

        #region Fields
        private ComboBox cmb_Model;
        private Label lbl_Dash;
        private ComboBox cmb_SubModel;
        private Label lbl_Revision;
        private List<DriveInfo> m_DriveList;
        private bool m_Filling;
        private int m_PendingSubModelID;
        private bool m_DashVisible = true;
        #endregion

        #region Events
        /// <summary>
        /// Raised when another model is chosen, by the user or by SetModelID.
        /// </summary>
        public event ModelChangedHandler ModelChanged;

        /// <summary>
        /// Raised when another sub-model is chosen, also after every model change.
        /// </summary>
        public event SubModelChangedHandler SubModelChanged;
        #endregion

        #region Constructor
        public DriveSelection()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Models offered, shown by part number. Setting the list clears the choice.
        /// </summary>
        [Browsable(false)]
        public List<DriveInfo> DriveList
        {
            get { return m_DriveList; }
            set
            {
                m_DriveList = value;
                m_Filling = true;
                cmb_Model.Items.Clear();
                cmb_SubModel.Items.Clear();
                if (value != null)
                {
                    foreach (DriveInfo info in value)
                    {
                        cmb_Model.Items.Add(info.PartNumber_TX);
                    }
                }
                m_Filling = false;
            }
        }

        /// <summary>
        /// ID of the chosen model, 0 when none.
        /// </summary>
        [Browsable(false)]
        public int ModelID
        {
            get { return cmb_Model.SelectedIndex >= 0 ? m_DriveList[cmb_Model.SelectedIndex].ModelNo_ID : 0; }
        }

        /// <summary>
        /// ID of the chosen sub-model, 0 when none.
        /// </summary>
        [Browsable(false)]
        public int SubModelID
        {
            get { return cmb_SubModel.SelectedIndex >= 0 ? CurrentSubModels()[cmb_SubModel.SelectedIndex].Key : 0; }
        }

        /// <summary>
        /// Firmware revision shown under the lists.
        /// </summary>
        public string Revision
        {
            get { return lbl_Revision.Text; }
            set { lbl_Revision.Text = value; }
        }

        /// <summary>
        /// Shows the dash between model and sub-model.
        /// </summary>
        [DefaultValue(true)]
        public bool DashVisible
        {
            get { return m_DashVisible; }
            set
            {
                m_DashVisible = value;
                lbl_Dash.Visible = value;
                DriveSelection_Resize(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Width of the sub-model list; the model list takes the rest.
        /// </summary>
        public int SubModelWidth
        {
            get { return cmb_SubModel.Width; }
            set
            {
                cmb_SubModel.Width = value;
                DriveSelection_Resize(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Chooses a model by ID with its first sub-model; an unknown ID clears the choice.
        /// </summary>
        public void SetModelID(int modelID)
        {
            SetModelID(modelID, 0);
        }

        /// <summary>
        /// Chooses a model and one of its sub-models by ID (an unknown sub-model ID takes the first).
        /// </summary>
        public void SetModelID(int modelID, int subModelID)
        {
            int index = m_DriveList == null ? -1 : m_DriveList.FindIndex(d => d.ModelNo_ID == modelID);
            m_PendingSubModelID = subModelID;
            if (index != cmb_Model.SelectedIndex)
            {
                cmb_Model.SelectedIndex = index;
            }
            else
            {
                cmb_SubModel.SelectedIndex = SubModelIndex(subModelID);
            }
            m_PendingSubModelID = 0;
        }

        private List<KeyValuePair<int, string>> CurrentSubModels()
        {
            return m_DriveList[cmb_Model.SelectedIndex].SubModelList;
        }

        private int SubModelIndex(int subModelID)
        {
            if (cmb_Model.SelectedIndex < 0 || CurrentSubModels().Count == 0)
            {
                return -1;
            }
            return Math.Max(0, CurrentSubModels().FindIndex(s => s.Key == subModelID));
        }

        private void cmb_Model_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_Filling)
            {
                return;
            }
            // The sub-model list is refilled quietly; its one change event follows ModelChanged.
            m_Filling = true;
            cmb_SubModel.Items.Clear();
            if (cmb_Model.SelectedIndex >= 0)
            {
                foreach (KeyValuePair<int, string> subModel in CurrentSubModels())
                {
                    cmb_SubModel.Items.Add(subModel.Value);
                }
            }
            cmb_SubModel.SelectedIndex = SubModelIndex(m_PendingSubModelID);
            m_Filling = false;
            if (ModelChanged != null)
            {
                ModelChanged(this, EventArgs.Empty);
            }
            cmb_SubModel_SelectedIndexChanged(sender, e);
        }

        private void cmb_SubModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_Filling && SubModelChanged != null)
            {
                SubModelChanged(this, EventArgs.Empty);
            }
        }

        private void DriveSelection_Resize(object sender, EventArgs e)
        {
            int dashWidth = m_DashVisible ? 12 : 0;
            cmb_Model.Width = Math.Max(20, Width - cmb_SubModel.Width - dashWidth);
            lbl_Dash.Left = cmb_Model.Right;
            cmb_SubModel.Left = Width - cmb_SubModel.Width;
        }

        private void InitializeComponent()
        {
            cmb_Model = new ComboBox();
            lbl_Dash = new Label();
            cmb_SubModel = new ComboBox();
            lbl_Revision = new Label();
            SuspendLayout();
            cmb_Model.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_Model.Name = "cmb_Model";
            cmb_Model.Location = new Point(0, 2);
            cmb_Model.Size = new Size(128, 22);
            cmb_Model.SelectedIndexChanged += new EventHandler(cmb_Model_SelectedIndexChanged);
            lbl_Dash.Name = "lbl_Dash";
            lbl_Dash.Text = "-";
            lbl_Dash.TextAlign = ContentAlignment.MiddleCenter;
            lbl_Dash.Bounds = new Rectangle(128, 2, 12, 22);
            cmb_SubModel.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_SubModel.Name = "cmb_SubModel";
            cmb_SubModel.Location = new Point(140, 2);
            cmb_SubModel.Size = new Size(60, 22);
            cmb_SubModel.SelectedIndexChanged += new EventHandler(cmb_SubModel_SelectedIndexChanged);
            lbl_Revision.Name = "lbl_DriveRevision";
            lbl_Revision.Bounds = new Rectangle(0, 30, 200, 20);
            Controls.Add(cmb_Model);
            Controls.Add(lbl_Dash);
            Controls.Add(cmb_SubModel);
            Controls.Add(lbl_Revision);
            Name = "DriveSelection";
            Size = new Size(200, 53);
            Resize += new EventHandler(DriveSelection_Resize);
            ResumeLayout(false);
        }
        #endregion
    }
}
