// Stand-in for the Bralerio (Infragistics-based) filter button and its column list: a button
// that opens a list of its FilterDataSource rows with their Select boxes, and keeps the rows
// ticked on OK as SelectedGridView.
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bralerio.Shared;

namespace Bralerio.Shared
{
    public class Columns : Collection<Column>
    {
    }

    public class Column
    {
        /// <summary>A column of the filter list; width 0 hides it, a fixed column stays on the left.</summary>
        public Column(string name, string caption, int width, bool isFixed)
        {
            Name = name;
            Caption = caption;
            Width = width;
            IsFixed = isFixed;
        }

        internal string Name { get; private set; }

        internal string Caption { get; private set; }

        internal int Width { get; private set; }

        internal bool IsFixed { get; private set; }
    }
}

namespace Bralerio.Windows.Forms.InfragisticsExtended
{
    public class UltraFilterButtonView : Button
    {
        public enum ControlStyle
        {
            VisualStudio2005 = 2
        }

        public event EventHandler DataChanged;

        public string AvailableGridCaption { get; set; }

        public string SelectedGridCaption { get; set; }

        public Columns AvailableGridColumns { get; set; }

        public Columns SelectedGridColumns { get; set; }

        public int AvailableGridWidth { get; set; }

        public int SelectedGridWidth { get; set; }

        public int GridHeight { get; set; }

        public string FormCaption { get; set; }

        public string FilterTitle { get; set; }

        public string DisplayMember { get; set; }

        public DataTable FilterDataSource { get; set; }

        /// <summary>The rows chosen on OK; null until the user applies a choice.</summary>
        public DataView SelectedGridView { get; set; }

        public Color FilteredColour { get; set; }

        public ControlStyle Style { get; set; }

        /// <summary>The chosen rows' values of the column, joined by commas; "" when none is chosen.</summary>
        public string GetFilteredString(string column)
        {
            string text = string.Empty;
            if (SelectedGridView != null)
            {
                foreach (DataRowView row in SelectedGridView)
                {
                    text += (text.Length > 0 ? "," : "") + row[column];
                }
            }
            return text;
        }

        /// <summary>Drops the choice and the text that shows it.</summary>
        public void ClearText()
        {
            SelectedGridView = null;
            Text = string.Empty;
            BackColor = SystemColors.Control;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (FilterDataSource == null || AvailableGridColumns == null)
            {
                return;
            }
            using (Form dialog = new Form())
            {
                DataGridView grid = new DataGridView();
                grid.AllowUserToAddRows = false;
                grid.RowHeadersVisible = false;
                grid.Dock = DockStyle.Fill;
                foreach (Column column in AvailableGridColumns)
                {
                    DataGridViewColumn gridColumn = column.Name == "Select" ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    gridColumn.Name = column.Name;
                    gridColumn.HeaderText = column.Caption;
                    gridColumn.ReadOnly = column.Name != "Select";
                    gridColumn.Visible = column.Width > 0;
                    gridColumn.Width = Math.Max(column.Width, 5);
                    grid.Columns.Add(gridColumn);
                    gridColumn.Frozen = column.IsFixed;
                }
                foreach (DataRow row in FilterDataSource.Rows)
                {
                    DataGridViewRow gridRow = grid.Rows[grid.Rows.Add()];
                    foreach (Column column in AvailableGridColumns)
                    {
                        gridRow.Cells[column.Name].Value = column.Name == "Select" ? Convert.ToBoolean(row["Select"]) : row[column.Name];
                    }
                }
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
                dialog.Controls.AddRange(new Control[] { grid, ok, cancel });
                dialog.Text = FilterTitle;
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.ClientSize = new Size(AvailableGridWidth + 20, GridHeight + 2 * ok.Height);
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    grid.EndEdit();
                    Apply(grid);
                }
            }
        }

        private void Apply(DataGridView grid)
        {
            DataTable chosen = FilterDataSource.Clone();
            string text = string.Empty;
            for (int i = 0; i < FilterDataSource.Rows.Count; i++)
            {
                bool ticked = Convert.ToBoolean(grid.Rows[i].Cells["Select"].Value);
                FilterDataSource.Rows[i]["Select"] = ticked;
                if (ticked)
                {
                    chosen.ImportRow(FilterDataSource.Rows[i]);
                    text += (text.Length > 0 ? ", " : "") + FilterDataSource.Rows[i][DisplayMember];
                }
            }
            SelectedGridView = chosen.DefaultView;
            Text = text;
            BackColor = chosen.Rows.Count > 0 ? FilteredColour : SystemColors.Control;
            if (DataChanged != null)
            {
                DataChanged(this, EventArgs.Empty);
            }
        }
    }
}
