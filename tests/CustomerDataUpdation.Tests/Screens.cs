using System;
using System.Windows.Forms;

namespace CustomerDataUpdation.Tests
{
    /// <summary>
    /// The first screen, begun behind the licence check: its Load handler (which holds the check)
    /// is detached, and Start does what Load does once the check has passed.
    /// </summary>
    internal sealed class Screen1 : CustomerDataUpdation
    {
        public Screen1()
        {
            Load -= Private.Handler<EventHandler>(this, "CustomerDataUpdation_Load");
        }

        public void Start()
        {
            Show();
            Private.Attach(this, "rdbtnArea", "CheckedChanged", "rdbtnArea_CheckedChanged");
            Private.Call(this, "SetGroupCodeFilter");
            Private.Call(this, "SetTopTableLayoutStyle", 0, 0, 90);
            Private.Call(this, "SetBottomTableLayoutStyle", 60, 0, 0, 70);
            Private.Get<TableLayoutPanel>(this, "MainTableLayout").RowStyles[1].Height = 0;
            Check("rdbtnArea");
        }

        public DataGridView Grid
        {
            get { return Private.Get<DataGridView>(this, "dgMainGrid"); }
        }

        public void Check(string radioButton)
        {
            Private.Get<RadioButton>(this, radioButton).Checked = true;
        }

        /// <summary>
        /// Edits a cell of the current row, as the user does. The grid is not scrolled to the cell:
        /// Mono's DataGridView keeps a stale first column when the grid is rebuilt after scrolling.
        /// </summary>
        public void Edit(int row, string column, object value)
        {
            Grid.CurrentCell = Grid.Rows[row].Cells["Member Name"];
            Grid.Rows[row].Cells[column].Value = value;
        }

        /// <summary>Chooses an item of a combo box that only reacts while it has the focus.</summary>
        public void Choose(string comboBox, string item)
        {
            ComboBox combo = Private.Get<ComboBox>(this, comboBox);
            combo.Focus();
            combo.SelectedItem = item;
        }

        public void PressUpdate()
        {
            Private.Raise(this, "btnUpdate_Click");
        }
    }

    /// <summary>The second screen, begun behind the licence check as Screen1 is.</summary>
    internal sealed class Screen2 : CustomerDataUpdateNew_2
    {
        public Screen2()
        {
            Load -= Private.Handler<EventHandler>(this, "CustomerDataUpdateNew_Load");
        }

        public void Start()
        {
            Show();
            Private.Call(this, "SetVisibleProperty", false, false, false, false);
            TableLayoutPanel top = Private.Get<TableLayoutPanel>(this, "tableLayoutPanelTop");
            top.RowStyles[top.GetRow(Private.Get<Control>(this, "cmbSubFields"))].Height = 0;
            Private.Get<ComboBox>(this, "cmbUpdateFields").SelectedIndex = 0;
            Private.Attach(this, "cmbUpdateFields", "SelectedIndexChanged", "cmbUpdateFields_SelectedIndexChanged");
            Private.Attach(this, "cmbSubFields", "SelectedIndexChanged", "cmbSubFields_SelectedIndexChanged");
            Private.Call(this, "InitializationGroupComboBox");
        }

        public DataGridView Grid
        {
            get { return Private.Get<DataGridView>(this, "dgMainGrid"); }
        }

        public void Choose(string comboBox, string item)
        {
            Private.Get<ComboBox>(this, comboBox).SelectedItem = item;
        }

        public void PressUpdate()
        {
            Private.Raise(this, "btnUpdate_Click");
        }
    }
}
