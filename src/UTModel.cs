using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace OPCClient
{
	public class RecItem
	{
		public int ItemCode;			// внутренний номер параметра
		public DateTime ItemTime;		// дата последнего значения
		public float ItemValue;			// последнее значение
		public int ItemStatus;			// статус
		public ResMessage[] MAMess;		//массив сообщений
		public ResMessage CurMessage;	// текущее сообщение
		public RecUsel pUsel;
	}
	
	public class RecTag
	{
		public int TagCode;			// внутренний номер сигнала из базы БД (IdTag)
		public int PriborCode;		// код прибора (IdParent)
		public string TagName;		// наименование сигнала (TagName)
		public string PriborName;	// наименование прибора (PriborName)
		public int StatTagCode;		// код статусного признака (IdTagState)
		public int ValTagCode;		// код сигнала в КП
		public int TagType;			// тип сигнала
		public int ParamCode;
		public int ParamShortCode;	// код показателя
		public string StatTagName;	// наименование статусного признака (StateName)
		public string ValTagName;	// полное наименование кода сигнала в КП
		public string ShortName;	// код сигнала в КП
		public float ItemValue;		// последнее значение
		public float UpError;		// уставка критическая сверху
		public float UpWarning;		// уставка предупредительная сверху
		public float DownError;		// уставка критическая снизу
		public float DownWarning;	// уставка предупредительная снизу
		public DateTime DValue;		// дата последнего значения
		public DateTime ItemTime;	// дата последнего значения
		public DateTime LocalTime;	// дата в прибора
		public int ItemStatus;		// качество
		public int ItemKStatus;		// статус в каждый момент времени
		public RecUsel pUsel;		// указатель
		public bool BUpError;		// было ли ранее критическое превышение
		public bool BUpWarning;		// было ли ранее предупредительное превышение
		public bool BDownError;		// было ли ранее критическое превышение
		public bool BDownWarning;	// было ли ранее предупредительное превышение

		public RecTag()
		{
			UpError = 0;
			UpWarning = 0;
			DownError = 0;
			DownWarning = 0;
			BUpError = false;
			BUpWarning = false;
			BDownError = false;
			BDownWarning = false;
		}
	}
	
	public class RecPribor
	{
		public int PriborCode;		// внутренний номер Прибора из базы БД
		public string PriborName;	// Имя Прибора
		public ResMessage CurMessage;	// текущее сообщение
		public RecTag[] DAItems;	//Массив значений сигналов
	}

	public class RecUsel
	{
		public int UselCode;		// код УС
		public int TemplateCode;	// код шаблона
		public int ConfCode;		// код схемы
		public string UselName;		// наименование УС
		public UButton BUsel;
		public Panel RPanel;
		public ArrayList MAItem;	// массив тегов
		public RecPribor[] MPribor;
		public RecDom pDom;			// указатель на родительский дом
		public ResMessage[] MAMess;	// Массив сообщений
		public ResMessage CurMessage;	// текущее сообщение
		public int CurMode;			// текущее состояние
		public int BError;			// наличие критических сообщений
		public int BWarning;		// наличие предупредительных сообщений
		public int ConfMode;		// выводить схему или сообщения
		public int ActiveTimeConf;	//активность БД
		public int NQuery;			// количество запросов данных, ExistPost=0
		public bool BWork;
		public float rx, ry;		// координаты на планировке УС
		public DateTime DInput;		// дата ввода в эксплуатацию
		public DateTime DStart;		// дата установки прибора
		
		/// <summary>
		/// This must run before ReCalc, because it creates BUsel and RPanel. The rx and ry
		/// parameters hide the layout fields with the same names.
		/// </summary>
		public void InitButton(int rx, int ry)
		{
			ConfMode = 1;
			BWork = true;
			ActiveTimeConf = 0;
			BUsel = new UButton();
			BUsel.Left = rx;
			// The node's status square sits 35 px right of and 25 px below the button, and ReCalc
			// must keep the same offsets.
			BUsel.Top = ry + 5;
			BUsel.Text = UselName;
			BUsel.cUsel = this;
			RPanel = new Panel();
			RPanel.Top = ry + 30;
			RPanel.Left = rx + 35;
			RPanel.Width = 10;
			RPanel.Height = 10;
			RPanel.BackColor = Color.Gray;
		}
		
		/// <summary>
		/// The parameters are passed by ref, but this method only reads them. The caller advances
		/// the x itself.
		/// </summary>
		public void ReCalc(ref int rx, ref int ry)
		{
			BUsel.Left = rx;
			BUsel.Top = ry + 5;
			RPanel.Top = ry + 30;
			RPanel.Left = rx + 35;
		}
	}
	
	public class RecDom
	{
		public int DCode;			// код дома
		public string DName;		// наименование дома
		public RecUsel[] MUsel;		//массив УС
		public RadioButton BDom;	// кнопка дома
		public RecRayon pRayon;		// адрес родительского района
		public Label LDom;			// надпись для перепланировки
		public bool BWork;
		
		public void InitControl( int rx, int ry)
		{
			BWork = true;
			LDom = new Label();
			LDom.Text = DName;
			LDom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			LDom.BackColor = Color.FromKnownColor(KnownColor.Control);
			LDom.Left = rx;
			LDom.Top = ry + 5;
			LDom.Width = 35;
			LDom.Height = 33;
			LDom.BringToFront();
		}
		
		public void ReCalc( ref int rx, ref int ry)
		{
			// Wraps to a new row 40 px lower, starting at x = 20, when the house label would come
			// within 100 px of the parent's right edge. LDom must already be added to a parent, or
			// Parent is null here.
			if (rx > LDom.Parent.Width-100)
			{
				rx = 20;
				ry = ry + 40;
			}
			LDom.Left = rx;
			LDom.Top = ry + 5;
		}
	}
	
	public class RecRayon
	{
		public int RCode;			// код района
		public int DCount;			// количество домов
		public string RName;		// наименование района
		public RecDom[] MDom;		//массив домов
		public GroupBox GrB;
		
		public void InitRayon(DataTable pTRayon, int iStreet)
		{
			// Throws if the row index is out of range or if either column is DBNull or has a
			// different type.
			RCode = (int)pTRayon.Rows[iStreet]["RayonCode"];
			RName = (string)pTRayon.Rows[iStreet]["RayonName"];
		}
		
		public void InitGroupBox( ref int rxb, ref int ryb, ref int rxe, ref int rye)
		{
			GrB = new GroupBox();
			GrB.Text = RName;
			GrB.Font = new Font(GrB.Font.FontFamily, 10, GrB.Font.Style|FontStyle.Bold);
			GrB.ForeColor = System.Drawing.Color.Navy;
			GrB.Left = rxb;
			GrB.Top = ryb;
			GrB.Width = rxe - rxb;
			if (GrB.Width < 150)
			{
				// Narrow boxes are sized from the title length at about 10 px per character plus
				// 20, so "Center" gives 80 and is then raised to 100 by the next check.
				GrB.Width = RName.Length * 10 + 20;
				rxe = rxb + GrB.Width;
			}
			if (GrB.Width < 100)
			{
				GrB.Width = 100;
				rxe = rxb + GrB.Width;
			}
			GrB.Height = 55;
			GrB.BackColor = Color.FromKnownColor(KnownColor.Control);
		}
		
		public void ReCalc( ref int rxb, ref int ryb, ref int rxe, ref int rye)
		{
			int maxTab = -1000;
			
			// A district is only re-laid when its previous right edge reached the parent width.
			// Otherwise only rxb moves on and the box keeps its old place and size.
			if (rxe >= GrB.Parent.Width)
			{
				// A box already at the left margin is not wrapped again, which avoids an empty row
				// when a single district is wider than the parent.
				if (rxb > 10)
				{
					ryb += 60;
					rxb = 10;
				}
				
				GrB.Left = rxb;
				GrB.Top = ryb;
				int i, j;
				int lx = rxb + 10;
				int ly = ryb + 12;
				for (i = 0; i < MDom.Length; i++)
				{
					if (MDom[i].BWork)
					{
						MDom[i].ReCalc(ref lx, ref ly);
						// The node buttons start 40 px right of the house label, and each one
						// takes 45 px. The x after the last node, plus 5, is where the next house
						// starts.
						int lx1 = lx + 40;
						int ly1 = ly;
						for (j = 0; j < MDom[i].MUsel.Length; j++)
						{
							if (MDom[i].MUsel[j].BWork)
							{
								MDom[i].MUsel[j].ReCalc(ref lx1, ref ly1);
								lx1 = lx1 + 45;
								if (lx1 > maxTab) maxTab = lx1;
							}
						}
						lx = lx1 + 5;
					}
				}
				// rxb advances by the width from before the recalculation, because GrB.Width is
				// only reassigned below.
				rxb = rxb + GrB.Width + 10;
				// Height grows with the last row the houses wrapped to: ly starts at ryb + 12 and
				// rises by 40 per wrapped row, plus 45 for the row itself and the frame.
				GrB.Height = ly - GrB.Top + 45;
				// The width comes from maxTab, the largest x reached by a node button. If no
				// working node was placed, maxTab stays at -1000 and the two checks below raise
				// the width.
				GrB.Width = maxTab;
				if (GrB.Width < 150)
				{
					GrB.Width = RName.Length * 10 + 20;
					rxe = rxb + GrB.Width;
				}
				if (GrB.Width < 100)
				{
					GrB.Width = 100;
					rxe = rxb + GrB.Width;
				}
				// ryb is pushed down by however much the box grew past its base height of 55 plus
				// a 2 px gap, so a box that wrapped to two rows (height 97) moves the next row 40
				// px lower.
				ryb += GrB.Height - 57;
			}
			else
				rxb = rxe + 10;
		}
		
	}
	
	/// <summary>
	/// This is a struct, so Open and Close change only the copy they are called on. Calling them on
	/// an array element changes that element, while calling them on a copied value does not.
	/// </summary>
	public struct ResMessage
	{
		public int MessType;		// тип сообщения -1 - нет, 0 - внимание, 1 - критическое
		public int InfoType;
		public int Active;			// активно 1 или нет 0
		public string SMess;		// текст для сообщения, который будет посылаться с сервера
		public string UserClose;	// имя пользователя, который снял сообщение
		public int ErrCode;			// код сообпения для определения типа
		
		public void Open()
		{
			Active = 1;
		}
		
		public void Close()
		{
			Active = 0;
		}
	}

    public class CSQLTable
    {
		SqlDataAdapter SQLDA;
		DataSet DS;
		public DataTable TData;

		public CSQLTable(CommandType pCommnandType, string SQLText, SqlConnection SQLConn)
		{
			SQLDA = new SqlDataAdapter(SQLText, SQLConn);
			SQLDA.SelectCommand.CommandType = pCommnandType;
			SQLDA.SelectCommand.Parameters.Clear();
			DS = new DataSet();
		}

		public void ClearParam()
		{
			SQLDA.SelectCommand.Parameters.Clear();
		}

		public void AddParam(string ParName, DbType pDBType, object pValue)
		{
			SqlParameter pPar = new SqlParameter();
			pPar.ParameterName = ParName;
			pPar.Value = pValue;
			pPar.DbType = pDBType;
			SQLDA.SelectCommand.Parameters.Add(pPar);
		}

		public void SetParam(string ParName, object pValue)
		{
			// Throws if a parameter with this name was never added with AddParam.
			SqlParameter pPar = SQLDA.SelectCommand.Parameters[ParName];
			pPar.Value = pValue;
		}

		public void OpenCurTable()
		{
			// DS.Clear empties the rows but keeps the tables, so Tables[0] refers to the same
			// table on later calls.
			DS.Clear();
			SQLDA.Fill(DS);
			TData = DS.Tables[0];
		}

		public void OpenTable(string SQLText)
		{
			SQLDA.SelectCommand.CommandText = SQLText;
			// Another query may return other columns, so the old table goes with its rows.
			DS.Reset();
			SQLDA.Fill(DS);
			TData = DS.Tables[0];
		}

		public void Post()
		{
			// Update needs an insert, update or delete command for the kinds of row changes
			// present, and the adapter holds only a select: a command builder makes them from the
			// select that OpenTable last set, and leaves the adapter with the update.
			using (new SqlCommandBuilder(SQLDA))
			{
				SQLDA.Update(TData);
			}
		}
	}

	public class CSQLUpdTable
	{
		public SqlDataAdapter SQLDA;
		DataSet DS;
		public DataTable TData;
		
		public CSQLUpdTable(string SQLText, SqlConnection SQLConn)
		{
			SQLDA = new SqlDataAdapter(SQLText, SQLConn);
			// пустой запрос INSERT, задаётся позже
			SQLDA.InsertCommand = new SqlCommand("", SQLConn);
			DS = new DataSet();
		}
		
		public void SetInsertCommand(string pInsertCommand)
		{
			SQLDA.InsertCommand.CommandText = pInsertCommand;
			SQLDA.InsertCommand.CommandType = CommandType.Text;
			// Running the select fills TData, and its columns become the insert parameters, one
			// per column and named after it. Each takes its value from that column of the row
			// inserted, and its type from that value.
			SQLDA.Fill(DS);
			TData = DS.Tables[0];
			int n = TData.Columns.Count;
			for (int i = 0; i < n; i++)
			{
				SqlParameter pPar = new SqlParameter();
				pPar.ParameterName = TData.Columns[i].ColumnName;
				pPar.SourceColumn = TData.Columns[i].ColumnName;
				SQLDA.InsertCommand.Parameters.Add(pPar);
			}
		}
		
		public void OpenCurTable()
		{
			DS.Clear();
			SQLDA.Fill(DS);
			TData = DS.Tables[0];
		}
		
		public void OpenTable(string SQLText)
		{
			SQLDA.SelectCommand.CommandText = SQLText;
			// Another query may return other columns, so the old table goes with its rows.
			DS.Reset();
			SQLDA.Fill(DS);
			TData = DS.Tables[0];
		}
		
		public void Post()
		{
			SQLDA.Update(TData);
		}
	}
	
	public class UButton : RadioButton
	{
		public RecUsel cUsel;
		
		public UButton() : base()
		{
			Width = 40;
			Height = 33;
			TextAlign = ContentAlignment.MiddleCenter;
			Font = new Font(Font, Font.Style | FontStyle.Bold);
			BackColor = Color.FromKnownColor(KnownColor.Control);
			ForeColor = Color.Black;

			Appearance = Appearance.Button;
		}
	}
	
	public class RecUser
	{
		public string UserName;
		public byte[] Salt;
		public byte[] Password;
	}

}
