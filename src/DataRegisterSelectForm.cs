/*
 * Lets the user pick one data register from three list boxes that are filled from
 * AppSettings.DataRegistersTable and grouped by each row's DataClass into Binary, Integer and
 * Float. The constructor fills the lists. Setting RegisterCode looks up the matching row and
 * selects its item, then runs the selection handler directly. That handler clears the other two
 * lists and stores the chosen item's value in _registerCode, which the getter returns.
 * Double-clicking a selected item sets DialogResult to OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ELLATRO.ControlHelper;
using ELLATRO.STConfigurator.BLL;
using ELLATRO.Globalization;

namespace ELLATRO.STConfigurator.AppMain
{
    public class DataRegisterSelectForm : Form
    {
        /// <summary>
        /// Set while the handler clears the other lists, so the SelectedIndexChanged events raised
        /// by those resets return at once.
        /// </summary>
        private bool _notChangeRegisterCode;
        /// <summary>
        /// Empty until a selection is made or RegisterCode is set.
        /// </summary>
        private string _registerCode;
        /// <summary>
        /// 获得当前选中的寄存器名称，对外公开的属性
        /// 设置则选中相应的寄存器，若不存在相应的寄存器项则忽略
        /// </summary>
        public string RegisterCode
        {
            get { return _registerCode; }
            set
            {
                // Stored before the lookup, so the getter returns this raw value when no row or
                // item matches.
                _registerCode = value;

                // Single quotes are doubled so the code stays one literal in the DataTable filter.
                // The lookup and the list items below use "Pd[" where the code has "P[".
                string code = _registerCode.Replace("P[", "Pd[");
                string searchText = string.Format("RegisterCode = '{0}'", code.Replace("'", "''"));
                DataRow[] rows = AppSettings.DataRegistersTable.Select(searchText);
                // Only a single matching row leads to a selection; zero or several matches leave
                // the lists as they are.
                if (rows.Length == 1)
                {
                    string dataClass = rows[0]["DataClass"].ToString();
                    ListBox box = null;
                    if (dataClass.Equals("Binary", StringComparison.OrdinalIgnoreCase))
                    {
                        box = lbDataBinary;
                    }
                    else if (dataClass.Equals("Integer", StringComparison.OrdinalIgnoreCase))
                    {
                        box = lbDataInteger;
                    }
                    else if (dataClass.Equals("Float", StringComparison.OrdinalIgnoreCase))
                    {
                        box = lbDataFloat;
                    }

                    // A DataClass other than the three known ones has no list, so nothing is
                    // selected.
                    if (box == null)
                    {
                        return;
                    }

                    for (int i = 0; i < box.Items.Count; i++)
                    {
                        ComboBoxItem item = (ComboBoxItem)box.Items[i];
                        if (item != null && item.Value.ToString() == code)
                        {
                            box.SelectedIndex = i;
                            // Setting SelectedIndex to the index it already has raises no event.
                            // The direct call makes sure the other lists are cleared and
                            // _registerCode takes the item's value, which is the "Pd[" form.
                            lb_SelectedIndexChanged(box, null);
                            break;
                        }
                    }
                }
            }
        }

        public DataRegisterSelectForm()
        {
            InitializeComponent();

            this._registerCode = string.Empty;

            // Each item shows RegisterDescription and carries RegisterCode as its value. A
            // DataClass that is not exactly "Binary", "Integer" or "Float" (case-sensitive) puts
            // the row in no list.
            foreach (DataRow row in AppSettings.DataRegistersTable.Rows)
            {
                ComboBoxItem item = new ComboBoxItem(row["RegisterDescription"].ToString(), row["RegisterCode"].ToString());

                if (row["DataClass"].ToString() == "Binary")
                {
                    lbDataBinary.Items.Add(item);
                }
                else if (row["DataClass"].ToString() == "Integer")
                {
                    lbDataInteger.Items.Add(item);
                }
                else if (row["DataClass"].ToString() == "Float")
                {
                    lbDataFloat.Items.Add(item);
                }
            }


        }

        void DataRegisterSelectForm_Load(object sender, EventArgs e)
        {
            Language.SetLanguage(this);
        }

        void lb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(_notChangeRegisterCode)
            {
                return;
            }

            // All three lists share this handler, so the sender decides which two lists are
            // cleared.
            if ((ListBox)sender == lbDataBinary)
            {
                _notChangeRegisterCode = true;

                lbDataInteger.SelectedIndex = -1;
                lbDataFloat.SelectedIndex = -1;

                _notChangeRegisterCode = false;
            }
            else if((ListBox)sender == lbDataInteger)
            {
                _notChangeRegisterCode = true;

                lbDataBinary.SelectedIndex = -1;
                lbDataFloat.SelectedIndex = -1;

                _notChangeRegisterCode = false;
            }
            else if((ListBox)sender == lbDataFloat)
            {
                _notChangeRegisterCode = true;

                lbDataBinary.SelectedIndex = -1;
                lbDataInteger.SelectedIndex = -1;

                _notChangeRegisterCode = false;
            }
            // This is null when the sender's own selection was cleared, and then _registerCode
            // keeps its earlier value.
            ComboBoxItem item = (ComboBoxItem)((ListBox)sender).SelectedItem;
            if (item != null)
            {
                _registerCode = item.Value.ToString();
            }
        }

        void lb_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with nothing selected (index -1) leaves DialogResult unchanged.
            if (((ListBox)sender).SelectedIndex >= 0)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places three 240-wide group boxes at x 12, 258 and 504, each holding one list. All three
        /// lists are wired to the same selection and double-click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb_DataBinary = new System.Windows.Forms.GroupBox();
            this.lbDataBinary = new System.Windows.Forms.ListBox();
            this.btn_SelectRegister = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.gb_DataInteger = new System.Windows.Forms.GroupBox();
            this.lbDataInteger = new System.Windows.Forms.ListBox();
            this.gb_DataFloat = new System.Windows.Forms.GroupBox();
            this.lbDataFloat = new System.Windows.Forms.ListBox();
            this.gb_DataBinary.SuspendLayout();
            this.gb_DataInteger.SuspendLayout();
            this.gb_DataFloat.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_DataBinary
            // 
            this.gb_DataBinary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gb_DataBinary.Controls.Add(this.lbDataBinary);
            this.gb_DataBinary.Location = new System.Drawing.Point(12, 12);
            this.gb_DataBinary.Name = "gb_DataBinary";
            this.gb_DataBinary.Size = new System.Drawing.Size(240, 306);
            this.gb_DataBinary.TabIndex = 0;
            this.gb_DataBinary.TabStop = false;
            this.gb_DataBinary.Text = "Binary Data";
            // 
            // lbDataBinary
            // 
            this.lbDataBinary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDataBinary.DisplayMember = "Text";
            this.lbDataBinary.FormattingEnabled = true;
            this.lbDataBinary.ItemHeight = 14;
            this.lbDataBinary.Location = new System.Drawing.Point(6, 20);
            this.lbDataBinary.Name = "lbDataRegisterBinary";
            this.lbDataBinary.ScrollAlwaysVisible = true;
            this.lbDataBinary.Size = new System.Drawing.Size(228, 256);
            this.lbDataBinary.TabIndex = 2;
            this.lbDataBinary.ValueMember = "Value";
            this.lbDataBinary.SelectedIndexChanged += new System.EventHandler(this.lb_SelectedIndexChanged);
            this.lbDataBinary.DoubleClick += new System.EventHandler(this.lb_DoubleClick);
            // 
            // btn_SelectRegister
            // 
            this.btn_SelectRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SelectRegister.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_SelectRegister.Location = new System.Drawing.Point(666, 324);
            this.btn_SelectRegister.Name = "btn_SelectRegister";
            this.btn_SelectRegister.Size = new System.Drawing.Size(75, 23);
            this.btn_SelectRegister.TabIndex = 1;
            this.btn_SelectRegister.Text = "Cancel";
            this.btn_SelectRegister.UseVisualStyleBackColor = true;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Cancel.Location = new System.Drawing.Point(585, 324);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 0;
            this.btn_Cancel.Text = "OK";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // gb_DataInteger
            // 
            this.gb_DataInteger.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gb_DataInteger.Controls.Add(this.lbDataInteger);
            this.gb_DataInteger.Location = new System.Drawing.Point(258, 12);
            this.gb_DataInteger.Name = "gb_DataInteger";
            this.gb_DataInteger.Size = new System.Drawing.Size(240, 306);
            this.gb_DataInteger.TabIndex = 3;
            this.gb_DataInteger.TabStop = false;
            this.gb_DataInteger.Text = "Integer Data";
            // 
            // lbDataInteger
            // 
            this.lbDataInteger.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDataInteger.DisplayMember = "Text";
            this.lbDataInteger.FormattingEnabled = true;
            this.lbDataInteger.ItemHeight = 14;
            this.lbDataInteger.Location = new System.Drawing.Point(6, 20);
            this.lbDataInteger.Name = "lbDataRegisterInteger";
            this.lbDataInteger.ScrollAlwaysVisible = true;
            this.lbDataInteger.Size = new System.Drawing.Size(228, 256);
            this.lbDataInteger.TabIndex = 3;
            this.lbDataInteger.ValueMember = "Value";
            this.lbDataInteger.SelectedIndexChanged += new System.EventHandler(this.lb_SelectedIndexChanged);
            this.lbDataInteger.DoubleClick += new System.EventHandler(this.lb_DoubleClick);
            // 
            // gb_DataFloat
            // 
            this.gb_DataFloat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gb_DataFloat.Controls.Add(this.lbDataFloat);
            this.gb_DataFloat.Location = new System.Drawing.Point(504, 12);
            this.gb_DataFloat.Name = "gb_DataFloat";
            this.gb_DataFloat.Size = new System.Drawing.Size(240, 306);
            this.gb_DataFloat.TabIndex = 4;
            this.gb_DataFloat.TabStop = false;
            this.gb_DataFloat.Text = "Float Data";
            // 
            // lbDataFloat
            // 
            this.lbDataFloat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDataFloat.DisplayMember = "Text";
            this.lbDataFloat.FormattingEnabled = true;
            this.lbDataFloat.ItemHeight = 14;
            this.lbDataFloat.Location = new System.Drawing.Point(6, 20);
            this.lbDataFloat.Name = "lbDataRegisterFloat";
            this.lbDataFloat.ScrollAlwaysVisible = true;
            this.lbDataFloat.Size = new System.Drawing.Size(228, 256);
            this.lbDataFloat.TabIndex = 4;
            this.lbDataFloat.ValueMember = "Value";
            this.lbDataFloat.SelectedIndexChanged += new System.EventHandler(this.lb_SelectedIndexChanged);
            this.lbDataFloat.DoubleClick += new System.EventHandler(this.lb_DoubleClick);
            // 
            // DataRegisterSelectForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(741, 347);
            this.ControlBox = false;
            this.Controls.Add(this.gb_DataFloat);
            this.Controls.Add(this.gb_DataInteger);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_SelectRegister);
            this.Controls.Add(this.gb_DataBinary);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "DataRegisterSelectForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SelectRegister";
            this.Load += new System.EventHandler(this.DataRegisterSelectForm_Load);
            this.gb_DataBinary.ResumeLayout(false);
            this.gb_DataInteger.ResumeLayout(false);
            this.gb_DataFloat.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gb_DataBinary;
        private System.Windows.Forms.ListBox lbDataBinary;
        private System.Windows.Forms.Button btn_SelectRegister;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.GroupBox gb_DataInteger;
        private System.Windows.Forms.ListBox lbDataInteger;
        private System.Windows.Forms.GroupBox gb_DataFloat;
        private System.Windows.Forms.ListBox lbDataFloat;
    }
}
