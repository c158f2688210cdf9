/*
 * A WinForms user control that stacks one button per row of a table built from an enum type and
 * reports clicks by list position. Setting EnumButtonList rebuilds the buttons, and the Resize
 * handler spreads them evenly over the control's height. Index-based accessors read or change one
 * button and silently ignore indexes outside the list. The buttons list and the Controls
 * collection hold the same buttons, and the list order is the index every member uses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data;

namespace ELLATRO.STConfigurator.AppMain.ButtonList
{
    [Bindable(true)]
    [DefaultEvent("ButtonClick")]
    [ToolboxBitmap(typeof(ButtonList), "ButtonList")]
    public class ButtonList : UserControl
    {
        #region Attribute
        /// <summary>
        /// Position in this list is the index passed to ButtonClick and taken by the getters and
        /// setters, so it must keep the order in which rows were added.
        /// </summary>
        List<Button> buttons;
        public int m_ButtonHeight = 23;
        public delegate void ButtonClickEventHandle(int index,object sender, EventArgs e);
        public event ButtonClickEventHandle ButtonClick;
        private IContainer components = null;
        #endregion
        #region Proprety
        [DefaultValue(23)]
        public int ButtonHeight
        {
            get { return m_ButtonHeight; }
            set
            {
                // The stored height also applies to buttons created later by EnumButtonList, while
                // the loop resizes the ones that already exist.
                m_ButtonHeight = value;
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].Height = m_ButtonHeight;
                }
            }
        }

        public int Count
        {
            get
            {
               return buttons.Count;
            }
        }
        Type m_EnumButtonList = null;

        [Browsable(false)]
        public Type EnumButtonList
        {
            get { return m_EnumButtonList; }
            set {
                m_EnumButtonList = value;             
                // A null type or a null table returns early and keeps the current buttons, even
                // though the stored type has already changed.
                if (m_EnumButtonList == null)
                {                    
                    return;
                }
                DataTable enumTable = ControlHelper.EnumDescription.Enum2Datatable(m_EnumButtonList);
                if (enumTable == null)
                {
                    return;
                }
                // Both collections are emptied so the list order matches the rows. That list
                // position is the index reported by ButtonClick. The old buttons are disposed.
                Controls.Clear();
                buttons.ForEach(delegate(Button old) { old.Dispose(); });
                buttons.Clear();
                // Integer division sets the vertical step. For example, a 100 px control with 3
                // rows gives a step of 33, so the tops are 0, 33 and 66. Button height stays
                // independent of the step, so buttons can overlap or leave gaps.
                int rowSpacing = this.Height / enumTable.Rows.Count;
                foreach (DataRow row in enumTable.Rows)
                {
                    Button b = new Button();
                    b.Location = new Point(0, buttons.Count * rowSpacing);
                    // Name and text both come from the row's Index column with spaces removed. For
                    // example, "A 1" gives the text "A1" and the name "m_btnConfigIdA1".
                    b.Name = "m_btnConfigId"+row["Index"].ToString().Replace(" ",string.Empty);
                    b.Text = row["Index"].ToString().Replace(" ", string.Empty); ;
                    b.Size = new Size(this.Width, m_ButtonHeight);
                    b.Click += new EventHandler(ListButton_Click);
                    this.Controls.Add(b);
                    buttons.Add(b);
                }
            }
        }
        #endregion

        public void SetButtonBackColor(int index, Color color)
        {
            if (index >= 0 && index < buttons.Count)
            {
                buttons[index].BackColor = color;
            }
        }
        void ListButton_Click(object sender, EventArgs e)
        {
            if (ButtonClick != null)
            {
                // IndexOf maps the clicked button back to its list position, which is the same
                // index the accessors use.
                ButtonClick.Invoke(buttons.IndexOf((Button)sender),sender, e);
            }
        }
        #region Method
        public string GetButtonText(int index)
        {
            // An out-of-range index returns an empty string instead of throwing.
            if (index >= 0 && index < buttons.Count)
            {
                return buttons[index].Text;
            }
            else
            {
                return string.Empty;
            }
        }
        public string GetButtonName(int index)
        {
            if (index >= 0 && index < buttons.Count)
            {
                return buttons[index].Name;
            }
            else
            {
                return string.Empty;
            }

        }
        public void SetButtonText(int index, string text)
        {
            if (index >= 0 && index < buttons.Count)
            {
                buttons[index].Text =  text;
            }
        }
        public void SetButtonName(int index, string name)
        {
            if (index >= 0 && index < buttons.Count)
            {
                buttons[index].Name =  name;
            }
        }

        public void SetButtonVisible(int index,bool visible)
        {
            if (index >= 0 && index < buttons.Count)
            {
                buttons[index].Visible = visible;
            }
        }
        #endregion

        #region Constructor
        public ButtonList()
        {
            // The list is created before InitializeComponent, so it exists before the Resize
            // handler or any property reads it.
            buttons = new List<Button>();
            InitializeComponent();

        }
        #endregion

        private void ButtonList_Resize(object sender, EventArgs e)
        {
            if (buttons.Count == 0)
            {
                return;
            }
            // This uses the same step as EnumButtonList, so a resize realigns rows. Only the top
            // and width change, and each button keeps its height.
            int rowSpacing = this.Height / buttons.Count;
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].Top = i * rowSpacing;
                buttons[i].Width = this.Width;
            }
        }
        #region ButtonList's Button_Click
        EventHandler m_Button_Click;
        public EventHandler Button_Click
        {
            get { return m_Button_Click; }
            set { m_Button_Click = value; }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Only the components container is released here. The buttons are child controls,
                // which the base Control.Dispose disposes.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This hooks the Resize handler that repositions the buttons and sets a small default
        /// size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Name = "ButtonList";
            this.Size = new Size(50, 25);
            this.Resize += new EventHandler(this.ButtonList_Resize);
            this.ResumeLayout(false);
        }
    }
}
