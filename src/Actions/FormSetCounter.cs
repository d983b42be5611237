/*
 * Shows a device's counting inputs in an editable grid and writes the values the user enters back
 * to the caller. The caller fills the grid through SetInput, with one point per input: X == 1
 * marks a present input and Y holds its current value. The caller also sets InputP with matching
 * points. After the dialog closes, the caller reads PMode to learn whether values were applied,
 * and reads InputP for the new values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OPCClient.Actions
{
	/// <summary>
	/// Установка значений счетных входов
	/// </summary>
	public class FormSetCounter : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGridView DGVCountersVal;
        private System.Windows.Forms.Button BSetVal;
        private System.Windows.Forms.Button BCansel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Label LSerNum;
        private System.Windows.Forms.Label LNumCounter;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        /// <summary>
        /// Result flag for the caller. BSetVal_Click sets it to 1 and BCansel_Click sets it to 0;
        /// closing the window any other way leaves it as the caller set it.
        /// </summary>
        public int PMode;
        /// <summary>
        /// Текущие значения счетных входов
        /// </summary>
        int[] CVal;

        /// <summary>
        /// Array owned by the caller and updated in place on apply. Only indices 0 to 3 are read,
        /// so it needs at least four points.
        /// </summary>
        public Point[] InputP; 

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		public FormSetCounter()
		{
            // Инициализация компонентов
			InitializeComponent();
            CVal = new int[4];          
		}

        //передать в окно все параметры - серийник и детали счетных входов
        public void SetInput(string SerNum, int NumCount, params Point[] bEx)
        {
            LSerNum.Text = "Серийный номер: " + SerNum; 
            // передали счетные входы
            int NumC = 0;
            // Only points with X == 1 get a row, and the first cell is the 1-based index. For
            // example, flags {1,0,1,0} add rows "1" and "3", and the label shows 2. Rows are
            // appended to any already in the grid.
            for (int i = 0; i < bEx.Length; i++)
            {
                if (bEx[i].X == 1)
                {
                    DGVCountersVal.Rows.Add((i + 1).ToString(), bEx[i].Y.ToString());
                    NumC++;
                }
            }
            LNumCounter.Text = "Количество счетных входов: " + NumC.ToString();
        }


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing); 	
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DGVCountersVal = new System.Windows.Forms.DataGridView();
            this.BSetVal = new System.Windows.Forms.Button();
            this.BCansel = new System.Windows.Forms.Button();
            this.LSerNum = new System.Windows.Forms.Label();
            this.LNumCounter = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DGVCountersVal)).BeginInit();
            this.SuspendLayout();
            // 
            // DGVCountersVal
            // 
            this.DGVCountersVal.AllowUserToAddRows = false;
            this.DGVCountersVal.AllowUserToDeleteRows = false;
            this.DGVCountersVal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVCountersVal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.DGVCountersVal.Location = new System.Drawing.Point(12, 61);
            this.DGVCountersVal.Name = "DGVCountersVal";
            this.DGVCountersVal.RowHeadersVisible = false;
            this.DGVCountersVal.Size = new System.Drawing.Size(268, 150);
            this.DGVCountersVal.TabIndex = 0;
            // 
            // BSetVal
            // 
            this.BSetVal.Location = new System.Drawing.Point(12, 235);
            this.BSetVal.Name = "BSetVal";
            this.BSetVal.Size = new System.Drawing.Size(161, 26);
            this.BSetVal.TabIndex = 4;
            this.BSetVal.Text = "Задать значения входов";
            this.BSetVal.UseVisualStyleBackColor = true;
            this.BSetVal.Click += new System.EventHandler(this.BSetVal_Click);
            // 
            // BCansel
            // 
            this.BCansel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BCansel.Location = new System.Drawing.Point(205, 235);
            this.BCansel.Name = "BCansel";
            this.BCansel.Size = new System.Drawing.Size(75, 26);
            this.BCansel.TabIndex = 5;
            this.BCansel.Text = "Отмена";
            this.BCansel.UseVisualStyleBackColor = true;
            this.BCansel.Click += new System.EventHandler(this.BCansel_Click);
            // 
            // LSerNum
            // 
            this.LSerNum.AutoSize = true;
            this.LSerNum.Location = new System.Drawing.Point(12, 9);
            this.LSerNum.Name = "LSerNum";
            this.LSerNum.Size = new System.Drawing.Size(96, 13);
            this.LSerNum.TabIndex = 6;
            this.LSerNum.Text = "Серийный номер:";
            // 
            // LNumCounter
            // 
            this.LNumCounter.AutoSize = true;
            this.LNumCounter.Location = new System.Drawing.Point(12, 32);
            this.LNumCounter.Name = "LNumCounter";
            this.LNumCounter.Size = new System.Drawing.Size(151, 13);
            this.LNumCounter.TabIndex = 7;
            this.LNumCounter.Text = "Количество счетных входов:";
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn2.HeaderText = "Column2";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 130;
            // 
            // Column1
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column1.HeaderText = "Номер входа";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column2.HeaderText = "Значение счетчика";
            this.Column2.Name = "Column2";
            this.Column2.Width = 130;
            // 
            // FormSetCounter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BCansel;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.LNumCounter);
            this.Controls.Add(this.LSerNum);
            this.Controls.Add(this.BCansel);
            this.Controls.Add(this.BSetVal);
            this.Controls.Add(this.DGVCountersVal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetCounter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Задайте значения счетных входов";
            ((System.ComponentModel.ISupportInitialize)(this.DGVCountersVal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#region " member data"

        private IContainer components;

		#endregion


        private void BCansel_Click(object sender, EventArgs e)
        {
            // Cleared before closing, so a caller that set PMode earlier still sees the cancel.
            PMode = 0;
            Close();
        }


        /// <summary>
        /// Walks InputP in the same order SetInput walked bEx, so the Nth present input reads grid
        /// row N. InputP needs at least 4 points with the same X flags. The values are read into a
        /// copy first: a cell that is not an int says "Неправильный формат" and leaves InputP,
        /// PMode and the dialog as they were.
        /// </summary>
        private void BSetVal_Click(object sender, EventArgs e)
        {
            Point[] MInput = (Point[])InputP.Clone();
            // перебираем все строки таблицы и получаем введенные пользователем значения
            int CurRow = 0;
            try
            {
                // перебираем ВСЕ счетные входы, их 4, и устанавливаем значения только на те на которые задано значение
                for (int i = 0; i < 4; i++)
                {
                    // если счетный вход есть
                    if (MInput[i].X == 1)
                    {
                        // получаем из таблицы
                        MInput[i].Y = Convert.ToInt32(DGVCountersVal.Rows[CurRow].Cells[1].Value);
                        // переходим к следующей строке
                        CurRow++;
                    }
                }
            }
            catch (Exception Ex) when (Ex is FormatException || Ex is OverflowException)
            {
                MessageBox.Show(this, "Неправильный формат", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Copying into the existing array, not replacing the reference, lets the caller see
            // the new values through its own InputP.
            MInput.CopyTo(InputP, 0);
            PMode = 1;
            // закрываемся :)
            Close();
        }
	}
}
