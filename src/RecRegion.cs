/*
 * Lays out date-range controls on a report tab page and turns the user's choice back into dates.
 * RegType 1 selects a pair of date pickers, and any other value selects year and month combo
 * boxes. LY is the running vertical position: InitRegoin reads and advances it, and groups and
 * buttons placed later continue from it. InitRegoin must run before DelControl or the GetDate
 * methods, with RegType unchanged, because each of them touches only the controls of its own
 * branch.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;


namespace OPCClient
{
	/// <summary>
	/// Summary description for RecRegion.
	/// </summary>
	public class RecRegion
	{
		public Label LBegin;
		public Label LEnd;

		public DateTimePicker DTPBegin;
		public DateTimePicker DTPEnd;

		public ComboBox YBeg;
		public ComboBox YEnd;
		public ComboBox MBeg;
		public ComboBox MEnd;
		public int LY;

		public RecGroup[] MGroup;
		public TabPage ParPage;
		public int RegType; 

		/// <summary>
		/// Both branches place the labels at LY; starting from LY 10, the picker branch puts the
		/// pickers at 32 and ends at 62, while the combo branch puts the years at 32, the months at
		/// 57 and ends at 92.
		/// </summary>
		public void InitRegoin()
		{
			if(RegType==1)
			{
				LBegin = new Label();
				LBegin.Parent = ParPage;
				LBegin.Top = LY;
				LBegin.Left = 10;
				LBegin.Width = 150;
				LBegin.Text = "Начало";
				LEnd = new Label();
				LEnd.Parent = ParPage;
				LEnd.Top = LY;
				LEnd.Left = 220;
				LEnd.Width  = 150;
				LEnd.Text = "Конец";
				LY = LY + 22;
				DTPBegin = new DateTimePicker();
				DTPBegin.Parent = ParPage;
				DTPBegin.Left = 10;
				DTPBegin.Top = LY;
				DTPBegin.Width = 200;
				DTPEnd = new DateTimePicker();
				DTPEnd.Parent = ParPage;
				DTPEnd.Left = 220;
				DTPEnd.Top = LY;
				DTPEnd.Width = 200;
				LY = LY + 30;
			}
			else
			{
				LBegin = new Label();
				LBegin.Parent = ParPage;
				LBegin.Top = LY;
				LBegin.Left = 10;
				LBegin.Width = 150;
				LBegin.Text = "Начало";
				LEnd = new Label();
				LEnd.Parent = ParPage;
				LEnd.Top = LY;
				LEnd.Left = 220;
				LEnd.Width  = 150;
				LEnd.Text = "Конец";
				LY = LY + 22;
				YBeg = new ComboBox();
				YBeg.Parent = ParPage;
				YBeg.Top = LY;
				YBeg.Left = 10;
				YBeg.Width = 200;
				YBeg.DropDownStyle = ComboBoxStyle.DropDownList;
				InitYear(YBeg);
				// On a DropDownList combo, setting Text selects the matching item, here the
				// current year at index 2.
				YBeg.Text = DateTime.Today.Year.ToString();
				YEnd = new ComboBox();
				YEnd.Parent = ParPage;
				YEnd.Top = LY;
				YEnd.Left = 220;
				YEnd.Width = 200;
				YEnd.DropDownStyle = ComboBoxStyle.DropDownList;
				InitYear(YEnd);
				YEnd.Text = DateTime.Today.Year.ToString();				
				MBeg = new ComboBox();
				MBeg.Parent = ParPage;
				MBeg.Top = LY+25;
				MBeg.Left = 10;
				MBeg.Width = 200;
				MBeg.DropDownStyle = ComboBoxStyle.DropDownList;
				InitMonth(MBeg);
				// Month entries run from index 0 to 11 in calendar order, so subtracting 1 selects
				// the current month.
				MBeg.SelectedIndex = DateTime.Today.Month - 1;
				MEnd = new ComboBox();
				MEnd.Parent = ParPage;
				MEnd.Top = LY+25;
				MEnd.Left = 220;
				MEnd.Width = 200;
				MEnd.DropDownStyle = ComboBoxStyle.DropDownList;
				InitMonth(MEnd);
				MEnd.SelectedIndex = DateTime.Today.Month - 1;
				LY = LY + 60;
			}
		}

		/// <summary>
		/// Only hides the controls; they remain on the page and in these fields.
		/// </summary>
		public void DelControl()
		{
			if(RegType==1)
			{
				LBegin.Hide();
				LEnd.Hide();
				DTPBegin.Hide();
				DTPEnd.Hide();			
			}
			else
			{
				LBegin.Hide();
				LEnd.Hide();
				YBeg.Hide();
				YEnd.Hide();
				MBeg.Hide();
				MEnd.Hide();				
			}
		}
		/// <summary>
		/// Adds five entries, from two years before the current year to two after, so index i
		/// stands for the current year minus 2 plus i.
		/// </summary>
		private void InitYear(ComboBox CBox)
		{
			for(int i=0; i<5; i++)
			{
				CBox.Items.Add((DateTime.Today.Year - 2 + i).ToString());
			}
		}

		private void InitMonth(ComboBox CBox)
		{
			CBox.Items.Add("Январь");
			CBox.Items.Add("Февраль");
			CBox.Items.Add("Март");
			CBox.Items.Add("Апрель");
			CBox.Items.Add("Май");
			CBox.Items.Add("Июнь");
			CBox.Items.Add("Июль");
			CBox.Items.Add("Август");
			CBox.Items.Add("Сентябрь");
			CBox.Items.Add("Октябрь");
			CBox.Items.Add("Ноябрь");
			CBox.Items.Add("Декабрь");
		}

		public DateTime GetDateBegin()
		{
			if(this.RegType==1)
			{
				return this.DTPBegin.Value.Date;
			}
			else
			{
				// Index 0 maps to the current year minus 2, and the result is the first day of the
				// chosen month. The combos take no typed text, so each keeps a selection.
				return new DateTime((YBeg.SelectedIndex + DateTime.Today.Year-2), MBeg.SelectedIndex + 1, 1);
			}
		}
		/// <summary>
		/// The combo branch returns the first day of the chosen end month, not its last day.
		/// </summary>
		public DateTime GetDateEnd()
		{
			if(this.RegType==1)
			{
				return this.DTPEnd.Value.Date;
			}
			else
			{
				return new DateTime((YEnd.SelectedIndex + DateTime.Today.Year-2), MEnd.SelectedIndex + 1, 1);
			}
		}
		
	}
}
