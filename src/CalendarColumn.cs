/*
 * Provides a DataGridView column whose cells hold DateTime values and are edited with a time-only
 * spin-button DateTimePicker. The column uses CalendarCell as its template. When editing starts,
 * the grid creates the control type named by EditType and calls InitializeEditingControl to load
 * the cell value into it. On each change, OnValueChanged marks the cell dirty, and the grid
 * commits the text from EditingControlFormattedValue.
 */
using System;
using System.Windows.Forms;

namespace OPCClient
{
    /// <summary>
    /// Столбец DataGridView для времени (DateTime, формат "T"): ячейка правится через DateTimePicker.
    /// </summary>
    public class CalendarColumn : DataGridViewColumn
    {
        /// <summary>
        /// Passing a CalendarCell to the base constructor makes it the CellTemplate, so every new
        /// row gets one.
        /// </summary>
        public CalendarColumn()
            : base(new CalendarCell())
        {
        }
    }

    public class CalendarCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(CalendarEditingControl); }
        }

        /// <summary>
        /// Declaring DateTime lets the grid parse the committed text back into a DateTime.
        /// </summary>
        public override Type ValueType
        {
            get { return typeof(DateTime); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // Под Mono DataGridViewTextBoxCell ставит свой TextBox, и время правится текстом.
            CalendarEditingControl ctl = DataGridView.EditingControl as CalendarEditingControl;
            if (ctl != null)
            {
                // Пустое значение правится от текущего времени.
                object val = GetValue(rowIndex);
                // A value that is not a DateTime, such as DBNull, falls back to the current time.
                ctl.Value = (val is DateTime) ? (DateTime)val : DateTime.Now;
            }
        }
    }

    class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        private DataGridView dataGridView;
        private bool valueChanged;
        private int rowIndex;

        public CalendarEditingControl()
        {
            this.Format = DateTimePickerFormat.Time;
            // Spin buttons replace the drop-down calendar, and the date part stays hidden.
            this.ShowUpDown = true;
        }

        public object EditingControlFormattedValue
        {
            // Only the long time text is returned, so the date part of the value is not carried
            // back through it.
            get { return this.Value.ToLongTimeString(); }
            set
            {
                // Non-string values are ignored, and DateTime.Parse throws on text it cannot
                // parse.
                if (value is string)
                {
                    this.Value = DateTime.Parse((string)value);
                }
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
        }

        public int EditingControlRowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Стрелки, Home/End и PageUp/PageDown остаются у DateTimePicker.
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    // Other keys go to the picker only when the grid does not claim them.
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public DataGridView EditingControlDataGridView
        {
            get { return dataGridView; }
            set { dataGridView = value; }
        }

        public bool EditingControlValueChanged
        {
            get { return valueChanged; }
            set { valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            // Without this flag and the dirty notification, the grid would not treat the cell as
            // edited and would drop the new time.
            valueChanged = true;
            // The grid is null until the grid assigns itself to the control.
            if (this.EditingControlDataGridView != null)
            {
                this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
            base.OnValueChanged(eventargs);
        }
    }
}
