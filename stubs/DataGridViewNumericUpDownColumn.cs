// Stand-in for the outside DataGridViewNumericUpDownElements library, which no package
// registry serves: a DataGridView column whose cells are edited with a NumericUpDown bounded by
// the column's Minimum, Maximum, DecimalPlaces and Increment. Only the members Form2 uses.
using System;
using System.Windows.Forms;

namespace DataGridViewNumericUpDownElements
{
    public class DataGridViewNumericUpDownColumn : DataGridViewColumn
    {
        public DataGridViewNumericUpDownColumn() : base(new DataGridViewNumericUpDownCell())
        {
            Minimum = 0;
            Maximum = 100;
            Increment = 1;
        }

        public decimal Minimum { get; set; }
        public decimal Maximum { get; set; }
        public int DecimalPlaces { get; set; }
        public decimal Increment { get; set; }

        public override object Clone()
        {
            DataGridViewNumericUpDownColumn column = (DataGridViewNumericUpDownColumn)base.Clone();
            column.Minimum = Minimum;
            column.Maximum = Maximum;
            column.DecimalPlaces = DecimalPlaces;
            column.Increment = Increment;
            return column;
        }
    }

    public class DataGridViewNumericUpDownCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(DataGridViewNumericUpDownEditingControl); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Mono's text box cell puts its own text box in place of the editing control, and its
            // grid has already placed ours; .NET's needs the base call to show the control.
            if (Type.GetType("Mono.Runtime") == null)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            }
            NumericUpDown editor = (NumericUpDown)DataGridView.EditingControl;
            DataGridViewNumericUpDownColumn column = (DataGridViewNumericUpDownColumn)OwningColumn;
            editor.Minimum = column.Minimum;
            editor.Maximum = column.Maximum;
            editor.DecimalPlaces = column.DecimalPlaces;
            editor.Increment = column.Increment;
            decimal value;
            editor.Value = decimal.TryParse(Convert.ToString(initialFormattedValue), out value)
                ? Math.Max(column.Minimum, Math.Min(column.Maximum, value)) : column.Minimum;
        }
    }

    public class DataGridViewNumericUpDownEditingControl : NumericUpDown, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public bool RepositionEditingControlOnValueChange { get { return false; } }
        public Cursor EditingPanelCursor { get { return Cursors.Default; } }

        public object EditingControlFormattedValue
        {
            get { return Value.ToString("F" + DecimalPlaces); }
            set
            {
                decimal value_;
                if (decimal.TryParse(Convert.ToString(value), out value_))
                {
                    Value = Math.Max(Minimum, Math.Min(Maximum, value_));
                }
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            TextAlign = HorizontalAlignment.Right;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
            {
                Select(0, Text.Length);
            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
            {
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
        }
    }
}
