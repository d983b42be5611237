/*
 * Models the nodes of a configuration tree for an OPC client: TreeData pairs a WinForms TreeNode,
 * whose Tag holds the TreeData, with a SortedList of typed RecProperty entries copied from the
 * project library's template for its Type. ReadProps and ReadListProp fill those entries from the
 * TTreeProp table. SaveTree writes them back, inserting or updating rows according to bAdd flags
 * set at creation or when no row was found. Typed accessors such as DataCode go through PropSys
 * and fall back to defaults, or for OPCHead and ProjHead to the PParent chain. RetValue and
 * UTValue hold time-keyed values, TreeLib routes child access by TechType, and ColWidth maps
 * column names to widths and number formats kept in XML.
 */
namespace OPCClient.LibUtil
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using System.Collections;
	using OPCClient.DataSets;
	using System.Xml;
	using System.Security.Cryptography;

	/// <summary>
	/// One node of the configuration tree: flags that drive saving (bAdd, bAddLink, bChange), OPC
	/// handles, links to the project and its database, and a PropSys list whose entries depend on
	/// Type.
	/// </summary>
	public class TreeData
	{
		private TreeData Next;
		private TreeData Prev;
		private TreeData Parent;
		private TreeData[] Children;
		public string Name;
		public string FullName;
		public string OrigName;
		public TreeNode pNode;
		public int Code;
		public int ElemCode;
		public int NodeType;
		public int Type;
		public int bChange;
		public int bAdd;
		public int bNeedAdd;
		public int bNeedDel;
		public int bAddLink;
		public int BSelRead;
		public int hServerDA;
		public int hServerHDA;
		public int hClientDA;
		public int hClientHDA;
		public int MyIndex;
		public OPC_Lib.OPC_ProjectDA MYItemDA;
		public OPC_Lib.OPC_ProjectHDA MYItemHDA;
		public TreeData PParent;
		public int TypeReq;
		public int TypeArh;
		public int StReq;
		public int BRun;
		public int RTransID;
		public int RCancelID;
		public DateTime LastTime;
		public DateTime LastTimeReq;
		public RetValue CRetValue;
		public TreeDataRet pDataRet;
		public ArrayList TechNodes;
		public string AddDisplay;
		public SortedList PropSys;
		public SortedList PropUser;
		public ClProject CurProject;
		private AccessBase CBase;

		/// <summary>
		/// Reads and writes the "DataCode" entry of PropSys; -1 when the node's type has no such
		/// entry, and a set is dropped in that case because SetPropInt ignores unknown names.
		/// </summary>
		public int DataCode
		{
			get
			{
				if (this.PropSys["DataCode"] != null)
				{
					return ((RecProperty)this.PropSys["DataCode"]).PropIntValue;
				}
				else
				{
					return -1;
				}
			}
			set
			{
				SetPropInt("DataCode", value);
			}
		}

		public int DBCode
		{
			get
			{
				if (this.PropSys["DBCode"] != null)
				{
					return ((RecProperty)this.PropSys["DBCode"]).PropIntValue;
				}
				else
				{
					return -1;
				}
			}
			set
			{
				SetPropInt("DBCode", value);
			}
		}

		public int VarType
		{
			get
			{
				if (this.PropSys["VarType"] != null)
				{
					return ((RecProperty)this.PropSys["VarType"]).PropIntValue;
				}
				else
				{
					return -1;
				}
			}
			set
			{
				SetPropInt("VarType", value);
			}
		}

		/// <summary>
		/// Inherited value: when this node has no "OPCHead" entry, the getter asks PParent,
		/// recursing up to the first ancestor that has one, and gives "" at the top.
		/// </summary>
		public string OPCHead
		{
			get
			{
				if (this.PropSys["OPCHead"] != null)
				{
					return ((RecProperty)this.PropSys["OPCHead"]).PropStrValue;
				}
				else
				{
					if (this.PParent != null)
						return PParent.OPCHead;
					else
						return "";
				}
			}
			set
			{
				SetPropStr("OPCHead", value);
			}
		}

		public string ProjHead
		{
			get
			{
				if (this.PropSys["ProjHead"] != null)
				{
					return ((RecProperty)this.PropSys["ProjHead"]).PropStrValue;
				}
				else
				{
					if (this.PParent != null)
						return PParent.ProjHead;
					else
						return "";
				}
			}
			set
			{
				SetPropStr("ProjHead", value);
			}
		}

		public string SReport1
		{
			get
			{
				if (this.PropSys["Report1"] != null)
				{
					return ((RecProperty)this.PropSys["Report1"]).PropStrValue;
				}
				else
				{
					return null;
				}
			}

			set
			{
				SetPropStr("Report1", value);
			}
		}

		public string SReport2
		{
			get
			{
				if (this.PropSys["Report2"] != null)
				{
					return ((RecProperty)this.PropSys["Report2"]).PropStrValue;
				}
				else
				{
					return null;
				}
			}

			set
			{
				SetPropStr("Report2", value);
			}
		}

		public string SReport3
		{
			get
			{
				if (this.PropSys["Report3"] != null)
				{
					return ((RecProperty)this.PropSys["Report3"]).PropStrValue;
				}
				else
				{
					return null;
				}
			}

			set
			{
				SetPropStr("Report3", value);
			}
		}

		/// <summary>
		/// Defaults to 1 when absent, which TreeLib reads as "children live in the visible Nodes
		/// collection".
		/// </summary>
		public int TechType
		{
			get
			{
				if (this.PropSys["TechType"] != null)
				{
					return ((RecProperty)this.PropSys["TechType"]).PropIntValue;
				}
				else
				{
					return 1;
				}
			}

			set
			{
				SetPropInt("TechType", value);
			}
		}

		/// <summary>
		/// Position among siblings used by SortNodes; ReadListProp stores -1 when the database has
		/// no value, which ReadBranch replaces with the display index.
		/// </summary>
		public int TreeIndex
		{
			get
			{
				if (this.PropSys["TreeIndex"] != null)
				{
					return ((RecProperty)this.PropSys["TreeIndex"]).PropIntValue;
				}
				else
				{
					return 1;
				}
			}

			set
			{
				SetPropInt("TreeIndex", value);
			}
		}

		// Создаем
		public TreeData(ClProject pProject, int pType, int pAdd)
		{
			CurProject = pProject;
			PropSys = new SortedList();
			PropUser = new SortedList();
			if (CurProject != null)
				CBase = CurProject.CBase;
			Type = pType;
			CreatePropSys();
			bChange = 0;
			TechNodes = new ArrayList();
			bAdd = pAdd;
			// A new node takes the next element code from the project, e.g. MaxElemCode 41 gives
			// ElemCode 42 and leaves MaxElemCode at 42, and it is flagged for both the property
			// save and the tree-row save.
			if (pAdd == 1)
			{
				bAddLink = 1;
				bChange = 1;
				ElemCode = CurProject.MaxElemCode + 1;
				CurProject.MaxElemCode++;
			}
			DBCode = -1;
			BSelRead = -1;
		}

		/// <summary>
		/// Walks PParent upward while each node has TypeReq 3, returning the MyIndex of the first
		/// Type 4 (HDA server) node; e.g. an item under a branch under HDA server 2 returns 2. Any
		/// node on the way with another TypeReq gives -1.
		/// </summary>
		public int GetIHDAServer()
		{
			if (this.TypeReq == 3)
			{
				if (this.Type != 4)
				{
					return PParent.GetIHDAServer();
				}
				else
				{
					return MyIndex;
				}
			}
			else
				return -1;
		}

		/// <summary>
		/// MemberwiseClone is protected on object, so it is reached through reflection; the copy
		/// shares every reference field with o.
		/// </summary>
		public static T CreateShallowCopy<T>(T o)
		{
			var m = o.GetType().GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			return (T)m.Invoke(o, null);
		}

		/// <summary>
		/// Strings get a new instance, TreeNode and value types are returned as they are, and every
		/// other object is shallow-copied and then has each instance field replaced by a recursive
		/// deep copy of its value.
		/// </summary>
		public static T CreateDeepCopy<T>(T o)
		{
			T result;

			if (o is string)
			{
				result = (T)(object)string.Copy((string)(object)o);
			}
			else if (o is TreeNode || o is ValueType)
			{
				result = o;
			}
			else
			{
				result = CreateShallowCopy<T>(o);
				// Fields come from the object's own type, as the recursive calls have T = object.
				// Values (numbers, dates) are copied with their boxes and not walked into.
				foreach (var field in o.GetType().GetFields(
				    System.Reflection.BindingFlags.Instance
				    | System.Reflection.BindingFlags.Public
				    | System.Reflection.BindingFlags.NonPublic))
				{
					object value = field.GetValue(o);
					if (value != null)
						field.SetValue(result, CreateDeepCopy<object>(value));
					else
						field.SetValue(result, null);
				}
			}
			return result;
		}

		/// <summary>
		/// The parameter is stored as AccessBase because SavePropSys uses the field; this must come
		/// first. Properties are saved before bAdd is cleared, so a new node inserts its rows
		/// rather than updating them, and only then is the tree row written through the passed
		/// base.
		/// </summary>
		public void SaveTree(ClassBase CBase)
		{
			this.CBase = CBase as AccessBase;
			if (bChange == 1)
			{
				SavePropSys();
				bChange = 0;
			}
			if (bAdd == 1 || bAddLink == 1)
			{
				CBase.SaveTreeData(this);
				bAdd = 0;
				bAddLink = 0;
			}
		}
		//SaveTree

		public void SortNodes()
		{
			TreeData CurData;
			TreeData CurData2;
			TreeNode pNode1;
			TreeNode pNode2;
			int Cnt;
			int m;
			int k;
			Cnt = this.pNode.Nodes.Count;
			for (m = 0; m < Cnt; m++)
			{
				for (k = Cnt - 1; k > m; k--)
				{
					pNode1 = this.pNode.Nodes[k];
					CurData = (TreeData)pNode1.Tag;
					pNode2 = this.pNode.Nodes[k - 1];
					CurData2 = (TreeData)pNode2.Tag;
					if (CurData.TreeIndex < CurData2.TreeIndex)
					{
						// Removing the node at k does not shift the one at k-1, so inserting at
						// pNode2.Index puts pNode1 just before pNode2, which swaps the pair.
						this.pNode.Nodes.Remove(pNode1);
						this.pNode.Nodes.Insert(pNode2.Index, pNode1);
					}
				}
			}

			// Renumbers TreeIndex to 0..Cnt-1 in display order, so gaps and duplicates from the
			// database disappear. The setter marks the property as changed and bChange the node,
			// so every child is saved again on the next save.
			for (m = 0; m < Cnt; m++)
			{
				pNode1 = this.pNode.Nodes[m];
				CurData = (TreeData)pNode1.Tag;
				CurData.TreeIndex = m;
				CurData.bChange = 1;
			}
		}

		/// <summary>
		/// Same bubble sort keyed on TypeArh, but without renumbering TreeIndex or marking children
		/// as changed.
		/// </summary>
		public void SortNodesArh()
		{
			{
				TreeData CurData;
				TreeData CurData2;
				TreeNode pNode1;
				TreeNode pNode2;
				int Cnt;
				int m;
				int k;
				Cnt = pNode.Nodes.Count;
				for (m = 0; m < Cnt; m++)
				{
					for (k = Cnt - 1; k > m; k--)
					{
						pNode1 = pNode.Nodes[k];
						CurData = (TreeData)pNode1.Tag;
						pNode2 = pNode.Nodes[k - 1];
						CurData2 = (TreeData)pNode2.Tag;
						if (CurData.TypeArh < CurData2.TypeArh)
						{
							pNode.Nodes.Remove(pNode1);
							pNode.Nodes.Insert(pNode2.Index, pNode1);
						}
					}
				}
			}
		}

		// Устанавливает строковое свойство
		public void SetPropStr(string PropName, string PropValue)
		{
			// Only entries created by CreatePropSys can be set; unknown names are ignored. The
			// node's own bChange is left alone, so SaveTree writes the value only once that flag
			// is set elsewhere.
			if (this.PropSys[PropName] != null)
			{
				((RecProperty)this.PropSys[PropName]).PropStrValue = PropValue;
				((RecProperty)this.PropSys[PropName]).bChange = 1;
			}
		}

		// Устанавливает целочисленное свойство
		public void SetPropInt(string PropName, int PropValue)
		{
			if (this.PropSys[PropName] != null)
			{
				((RecProperty)this.PropSys[PropName]).PropIntValue = PropValue;
				((RecProperty)this.PropSys[PropName]).bChange = 1;
			}
		}

		// Устанавливает дробное свойство
		public void SetPropFloat(string PropName, double PropValue)
		{
			if (this.PropSys[PropName] != null)
			{
				((RecProperty)this.PropSys[PropName]).PropFloatValue = PropValue;
				((RecProperty)this.PropSys[PropName]).bChange = 1;
			}
		}

		// Сохраняет проект
		private void SaveProj()
		{
		}

		// Сохраняет сервер DA
		private void SaveOPCDA()
		{
			if (this.bAdd == 1)
			{
				return;
			}
		}

		// Сохраняет сервер HDA
		private void SaveOPCHDA()
		{
			if (bAdd == 1)
			{
				return;
			}
			CBase.CQueriesTA.QUpdTreeProp("", 0, 0, ElemCode, 1);
		}

		// Сохраняет переменную
		private void SaveItem()
		{
			DataRow DRTreeProp;
			// A new item inserts rows for property codes 1, 9 and 10 and adds matching rows to the
			// local TTreeProp table, so a later ReadListProp finds them there.
			if (bAdd == 1)
			{
				CBase.CQueriesTA.QAddTreeProp(ElemCode, 1, "", VarType, 0);
				CBase.CQueriesTA.QAddTreeProp(ElemCode, 9, "", TechType, 0);
				CBase.CQueriesTA.QAddTreeProp(ElemCode, 10, "", this.DBCode, 0);
				DRTreeProp = CBase.CDSBase.TTreeProp.NewRow();
				DRTreeProp["ElemCode"] = ElemCode;
				DRTreeProp["ElemPropType"] = 1;
				DRTreeProp["ElemPropValueI"] = VarType;
				CBase.CDSBase.TTreeProp.Rows.Add(DRTreeProp);
				DRTreeProp = CBase.CDSBase.TTreeProp.NewRow();
				DRTreeProp["ElemCode"] = ElemCode;
				DRTreeProp["ElemPropType"] = 9;
				DRTreeProp["ElemPropValueI"] = TechType;
				CBase.CDSBase.TTreeProp.Rows.Add(DRTreeProp);
				DRTreeProp = CBase.CDSBase.TTreeProp.NewRow();
				DRTreeProp["ElemCode"] = ElemCode;
				DRTreeProp["ElemPropType"] = 10;
				DRTreeProp["ElemPropValueI"] = this.DBCode;
				CBase.CDSBase.TTreeProp.Rows.Add(DRTreeProp);
			}
			else
			{
				CBase.CQueriesTA.QUpdTreeProp("", VarType, 0, ElemCode, 1);
				CBase.CQueriesTA.QUpdTreeProp("", TechType, 0, ElemCode, 9);
				CBase.CQueriesTA.QUpdTreeProp("", this.DBCode, 0, ElemCode, 10);
			}
		}

		// Сохраняет список свойств
		private void SavePropSys()
		{
			RecProperty RecProp;
			int Cnt = PropSys.Count;
			for (int m = 0; m < Cnt; m++)
			{
				RecProp = (RecProperty)PropSys.GetByIndex(m);
				if (RecProp.bChange == 1)
				{
					if (bAdd == 1 || RecProp.bAdd == 1)
					{
						this.CBase.CQueriesTA.QAddTreeProp(ElemCode, RecProp.PropCode, RecProp.PropStrValue, RecProp.PropIntValue, RecProp.PropFloatValue);
					}
					else
					{
						this.CBase.CQueriesTA.QUpdTreeProp(RecProp.PropStrValue, RecProp.PropIntValue, (decimal)RecProp.PropFloatValue, ElemCode, RecProp.PropCode);
					}
					// The row exists now, so a later save updates it.
					RecProp.bAdd = 0;
				}
			}
		}
		//SavePropSys

		// Удаляет ветвь из базы данных
		public void RemoveFromBAse()
		{
		}

		// Читаем свойства из базы в соответствии с типом
		public void ReadProps()
		{
			if (Type == 1)
			{
				ReadProj();
			}
			else if (Type == 3)
			{
				ReadOPCDA();
			}
			else if (Type == 4)
			{
				ReadOPCHDA();
			}
			else if (Type == 5)
			{
				ReadBranch();
			}
			else if (Type == 6)
			{
				ReadItem();
			}
		}

		// Создает системные свойства 
		private void CreatePropSys()
		{
			SortedList CPropSys = null;
			RecProperty RecProp;
			RecProperty NewProp;
			int Cnt;
			if (Type == 5)
				CPropSys = CurProject.CProjectLib.PropBranch;
			else if (Type == 6)
				CPropSys = CurProject.CProjectLib.PropItem;
			else if (Type == 1)
				CPropSys = CurProject.CProjectLib.PropProject;
			else if (Type == 3)
				CPropSys = CurProject.CProjectLib.PropDA;
			else if (Type == 4)
				CPropSys = CurProject.CProjectLib.PropHDA;
			if (CPropSys == null)
				return;
			Cnt = CPropSys.Count;
			for (int m = 0; m < Cnt; m++)
			{
				RecProp = (RecProperty)CPropSys.GetByIndex(m);
				NewProp = new RecProperty();
				NewProp.PropCode = RecProp.PropCode;
				NewProp.PropName = RecProp.PropName;
				NewProp.PropType = RecProp.PropType;
				NewProp.PropFloatValue = 0.0;
				NewProp.PropIntValue = 0;
				NewProp.PropStrValue = "";
				PropSys.Add(NewProp.PropName, NewProp);
			}
		}
		//CreatePropSys

		// Читает свойства-ветви
		public void ReadBranch()
		{
			ReadListProp();
			if (TreeIndex == -1)
				TreeIndex = pNode.Index;
			pNode.ImageIndex = 77; pNode.SelectedImageIndex = 83;	// Иконка для веток и листьев архивов
			// Dotted path: parent "Plant.Line1" and node text "Meter" give "Plant.Line1.Meter";
			// without a parent FullName the node text alone is used.
			if (PParent != null)
			{
				if (PParent.FullName != null)
					FullName = PParent.FullName + "." + this.pNode.Text;
				else
					FullName = this.pNode.Text;
			}

			// For TypeArh 10 the display suffix is the string value of the refProperty row with
			// this DataCode and property type 1; with no row or a DB null it is "".
			if (TypeArh == 10)
			{
				object obj;

				DataRow[] drr = CBase.CDSPribor.refProperty.Select("ObjectCode = " + DataCode + " AND PropTypeCode = 1");
				if (drr.Length > 0)
				{
					obj = drr[0]["PropValueS"];
					if (!Convert.IsDBNull(obj))
						AddDisplay = (string)obj;
					else
						AddDisplay = "";

				}
				else
					AddDisplay = "";
			}
		}
		// ReadBranch

		// Читает свойства-переменные
		private void ReadItem()
		{
			ReadListProp();
			if (PParent.FullName != null)
				FullName = PParent.FullName + "." + this.pNode.Text;
			else
				FullName = this.pNode.Text;
			pNode.ImageIndex = 61; pNode.SelectedImageIndex = 61;	// Иконка для веток и листьев архивов
		}
		// ReadItem

		// Читает свойства-OPC-сервер
		private void ReadOPCDA()
		{
			ReadListProp();
			pNode.ImageIndex = 17; pNode.SelectedImageIndex = 17;	// Иконка для DA-сервера
			// TypeReq 2 marks this subtree as DA; TypeReq 3 in ReadOPCHDA is what GetIHDAServer
			// follows.
			this.TypeReq = 2;
			OPC_Lib.OPC_ProjectDA OPCProjectItem = new OPC_Lib.OPC_ProjectDA();
			OPCProjectItem.pNode = pNode;
			OPCProjectItem.ServerName = pNode.Text;
			OPCProjectItem.CurProject = CurProject;
			OPCProjectItem.sGuid = ((RecProperty)this.PropSys["sGuid"]).PropStrValue;
			OPCProjectItem.FullPeriod = ((RecProperty)this.PropSys["FullPeriod"]).PropIntValue;
			CurProject.CArrayDA.Add(MyIndex, OPCProjectItem);
			CurProject.TopNodeDA = pNode;
		}
		//ReadOPCDA

		// Читает свойства-OPC-сервер архивов
		private void ReadOPCHDA()
		{
			ReadListProp();
			pNode.ImageIndex = 67; pNode.SelectedImageIndex = 67; // Иконка для HDA-сервера
			this.TypeReq = 3;
			OPC_Lib.OPC_ProjectHDA OPCProjectItem = new OPC_Lib.OPC_ProjectHDA();
			OPCProjectItem.pNode = pNode;
			OPCProjectItem.CurProject = CurProject;
			OPCProjectItem.sGuid = ((RecProperty)this.PropSys["sGuid"]).PropStrValue;
			OPCProjectItem.FirstIntervalHour = ((RecProperty)this.PropSys["FirstIntervalHour"]).PropIntValue;
			OPCProjectItem.FirstIntervalDay = ((RecProperty)this.PropSys["FirstIntervalDay"]).PropIntValue;
			OPCProjectItem.FirstIntervalMonth = ((RecProperty)this.PropSys["FirstIntervalMonth"]).PropIntValue;
			OPCProjectItem.AdvisePeriod = ((RecProperty)this.PropSys["AdvisePeriod"]).PropIntValue;
			CurProject.CurHDAServer = OPCProjectItem;
			CurProject.CArrayHDA.Add(MyIndex, OPCProjectItem);
			CurProject.TopNodeHDA = pNode;
		}
		//ReadOPCHDA

		// Читает свойства-проект
		private void ReadProj()
		{
		}
		//ReadProj

		// Читает список системных свойств из базы
		public void ReadListProp()
		{
			RecProperty RecProp;
			DataRow DRTreeProp;
			object Obj;
			int Cnt = PropSys.Count;
			for (int m = 0; m < Cnt; m++)
			{
				RecProp = (RecProperty)PropSys.GetByIndex(m);
				DRTreeProp = CBase.CDSBase.TTreeProp.FindByElemCodeElemPropType(ElemCode, RecProp.PropCode);
				if (DRTreeProp != null)
				{
					if (RecProp.PropType == 3)
					{
						Obj = DRTreeProp["ElemPropValueI"];
						if (!Convert.IsDBNull(Obj))
							RecProp.PropIntValue = (int)Obj;
						else
							RecProp.PropIntValue = -1;
					}
					else if (RecProp.PropType == 8)
					{
						Obj = DRTreeProp["ElemPropValueS"];
						if (!Convert.IsDBNull(Obj))
							RecProp.PropStrValue = (string)Obj;
						else
							RecProp.PropStrValue = "";
					}
					else if (RecProp.PropType == 4)
					{
						Obj = DRTreeProp["ElemPropValueF"];
						if (!Convert.IsDBNull(Obj))
							RecProp.PropFloatValue = Convert.ToDouble(Obj);
						else
							RecProp.PropFloatValue = 0;
					}
				}
				else
				{
					// With no row at all the entry is reset and flagged bAdd, so SavePropSys
					// inserts it instead of updating a row that does not exist.
					RecProp.PropIntValue = -1;
					RecProp.PropStrValue = "";
					RecProp.PropFloatValue = 0;
					RecProp.bAdd = 1;
				}
			}
		}

		// Меняет местами ветви CurData и  SData
		public void SwapTreeIndex(TreeData SwData)
		{
			int TI;
			TI = TreeIndex;
			TreeIndex = SwData.TreeIndex;
			SwData.TreeIndex = TI;
			bChange = 1;
			SwData.bChange = 1;
		}

		// Записывает основные свйства
		public void SetData(int pType, int pTypeArh, int pTypeReg, int pTechType, string pFullName, string pOrihName, TreeNode ppNode, int pDataCode)
		{
			TechType = pTechType;
			TypeArh = pTypeArh;
			Type = pType;
			TypeReq = pTypeReg;
			FullName = pFullName;
			OrigName = pOrihName;
			pNode = ppNode;
			DataCode = pDataCode;
		}
	}

	// Конкретное свойство конфигурационного дерева
	public class RecProperty
	{
		// Целочисленное значение свойства
		private int FPropIntValue;
		// Код элемента
		public int PropCode;
		// Тип свойства
		public int PropType;
		// Истина - если новое свойство
		public int bAdd;
		// Истина - если свойство изменилось
		public int bChange;
		// Дробное значение свойства
		public double PropFloatValue;
		// Имя свойства
		public string PropName;
		// Строковое значение свойства
		public string PropStrValue;
		public string Key;

		/// <summary>
		/// Any assignment, even to the same value, sets bChange; the float and string fields have
		/// no setter and do not.
		/// </summary>
		public int PropIntValue
		{
			get
			{
				return FPropIntValue;
			}
			set
			{
				FPropIntValue = value;
				bChange = 1;
			}
		}
		// Читает значение свойства в соответствии с типом
		public object GetValue()
		{
			if (this.PropType == 3)
			{
				return this.PropIntValue;
			}
			else if (PropType == 4)
			{
				return PropFloatValue;
			}
			else
				return PropStrValue;
		}
	}

	/// <summary>
	/// Класс - реестр обращения к узлу дерева
	/// </summary>
	public class TreeDataRet
	{
		public long TransID;
		public long CancelID;
		public int Mode;
		public TreeData CurData;
		public DateTime BegTime;
		public DateTime EndTime;
		public SortedList TreeDataList;

		public TreeDataRet(int pMode, long pTransID, TreeData pData)
		{
			TreeDataList = new SortedList();
			Mode = pMode;
			TransID = pTransID;
			CurData = pData;
		}
	}

	/// <summary>
	/// Класс - значения узла дерева
	/// </summary>
	public class RetValue
	{
		public DateTime Time;
		public DateTime CurTime;
		public int VarType;
		public int Quality;
		public int Flags;
		public object Value;
		public System.Collections.Generic.SortedList<DateTime, UTValue> CArrayVal;

		/// <summary>
		/// Only this constructor creates CArrayVal, so AddValue and GetLastVAlue need an instance
		/// built this way.
		/// </summary>
		public RetValue()
		{
			CArrayVal = new System.Collections.Generic.SortedList<DateTime, UTValue>();
		}

		public RetValue(int pVarType, int pCQuality, DateTime pTime, DateTime pCurTime, object pValue)
		{
			VarType = pVarType;
			Quality = pCQuality;
			Time = pTime;
			CurTime = pCurTime;
			Value = pValue;
		}

		/// <summary>
		/// Keyed by sample time: a new time is stored and returns 0, while a time already present
		/// keeps the old value and returns -1.
		/// </summary>
		public int AddValue(int pVarType, int pCQuality, DateTime pTime, DateTime pCurTime, object pValue)
		{
			UTValue cValue = new UTValue(pCQuality, pTime, pCurTime, pValue);
			if (CArrayVal.IndexOfKey(pTime) == -1)
			{
				CArrayVal.Add(pTime, cValue);
				return 0;
			}
			else
				return -1;
		}

		/// <summary>
		/// The list is sorted by time, so this is the latest sample; it needs at least one value.
		/// </summary>
		public UTValue GetLastVAlue()
		{
			return CArrayVal.Values[CArrayVal.Count - 1];
		}
	}

	/// <summary>
	/// Базовый класс для значений тегов архива
	/// </summary>
	public class UTValue
	{
		public DateTime Time;
		public DateTime CurTime;
		public int Quality;
		public int Flags;
		public object Value;
		public UTValue(int pCQuality, DateTime pTime, DateTime pCurTime, object pValue)
		{
			Quality = pCQuality;
			Time = pTime;
			CurTime = pCurTime;
			Value = pValue;
		}
	}
	public class RaspClass
	{
		private DateTime BegTime;
		private int[] BDay;
		private TreeData pData;
		private TreeNode pNode;
		private int CStatus;	//0- отсутствует 1- недоступен 2- частично 3- на поверке 4 -ок
	}
	//RaspClass
	// Класс Дерево
	class TreeLib
	{
		// Коневой узел
		public TreeData RootData;
		// Дерево OPC-серверов DA
		private TreeView OPCTree;
		// Дерево Проекта
		private TreeView ProjectTree;

		// Сохраняет конфигурацию дерева
		public int SaveTree()
		{
			return 0;
		}
		//SaveTree

		// Инициализация
		public void Init(ClProject CurProject)
		{
			RootData = new TreeData(CurProject, 1, 1); RootData.TypeReq = 3;
			RootData.Name = "Устройства"; RootData.Type = 1; RootData.OrigName = "Устройства";
		}

		// Возвращает узел по его индексу, в зависимости от типа - техн., архивный, стандартный
		public static TreeNode GetNode(TreeNode pNode, int NodeIndex)
		{
			TreeData CurData = (TreeData)pNode.Tag;
			if (CurData.TechType == 1)
				return pNode.Nodes[NodeIndex];
			else
				return (TreeNode)CurData.TechNodes[NodeIndex];
		}
		//GetNode

		// Удаляет узел по его индексу, в зависимости от типа - техн., архивный, стандартный
		public static void RemoveNodeAt(TreeNode ParNode, int NodeIndex)
		{
			TreeData PData = (TreeData)ParNode.Tag;
			if (PData.TechType == 1)
			{
				ParNode.Nodes.RemoveAt(NodeIndex);
			}
			else
			{
				PData.TechNodes.RemoveAt(NodeIndex);
			}
		}
		//RemoveNodeAt

		// Добавляет узел, в зависимости от типа - техн., архивный, стандартный
		public static void AddNode(TreeNode ParNode, TreeNode AddNode)
		{
			TreeData PData = (TreeData)ParNode.Tag;
			if (PData.TechType == 1)
				ParNode.Nodes.Add(AddNode);
			else
				PData.TechNodes.Add(AddNode);
		}
		//AddNode

		// Возвращает количество подчиненных узлов, в зависимости от типа - техн., архивный, стандартный
		public static int GetNodeCount(TreeNode pNode)
		{
			TreeData CurData = (TreeData)pNode.Tag;
			if (CurData.TechType == 1)
			{
				return pNode.Nodes.Count;
			}
			return CurData.TechNodes.Count;
		}
	}

	// Класс ширин колонок
	public class ColWidth
	{
		private int VolW = 100;
		private int TempW = 100;
		private int PressW = 100;
		private int EnergyW = 100;
		private int ErrorW = 100;
		private int NarW = 100;
		private int TimeW = 200;

		public int TempPrec = 1;
		public int VolPrec = 1;
		public int PressPrec = 1;
		public int MassPrec = 1;
		public int EnergyPrec = 2;

		public int GetWidth(string pName)
		{
			// The first match wins, so a name containing both "V" and "T" gets the volume width.
			if (pName.IndexOf("V") >= 0)
				return VolW;
			else if (pName.IndexOf("T") >= 0 || pName.IndexOf("Температура") >= 0)
				return TempW;
			else if (pName.IndexOf("P") >= 0)
				return PressW;
			else if (pName.IndexOf("Q") >= 0)
				return EnergyW;
			else if (pName.IndexOf("Причина") >= 0)
				return ErrorW;
			else if (pName.IndexOf("Наработка") >= 0)
				return NarW;
			else if (pName.IndexOf("Дата") >= 0)
				return TimeW;
			else
				return 100;
		}
		// GetWidth

		public int SetWidth(string pName, int pWidth)
		{
			// Same order of tests as GetWidth, so a name matched there is set here too.
			if (pName.IndexOf("V") >= 0)
				VolW = pWidth;
			else if (pName.IndexOf("T") >= 0)
				TempW = pWidth;
			else if (pName.IndexOf("P") >= 0)
				PressW = pWidth;
			else if (pName.IndexOf("Q") >= 0)
				EnergyW = pWidth;
			else if (pName.IndexOf("Причина") >= 0)
				ErrorW = pWidth;
			else if (pName.IndexOf("Наработка") >= 0)
				NarW = pWidth;
			else if (pName.IndexOf("Дата") >= 0)
				TimeW = pWidth;
			return 0;
		}

		public int GetPrecision(string pName)
		{
			if (pName.IndexOf("V") >= 0)
				return VolPrec;
			else if (pName.IndexOf("T") >= 0)
				return TempPrec;
			else if (pName.IndexOf("P") >= 0)
				return PressPrec;
			else if (pName.IndexOf("G") >= 0)
				return MassPrec;
			else if (pName.IndexOf("Q") >= 0)
				return EnergyPrec;
			return 1;
		}
		// GetPrecision

		public string GetFormat(string pName)
		{
			if (pName.IndexOf("V") >= 0)
				return "0." + new string('#', VolPrec);
			else if (pName.IndexOf("T") >= 0 || pName.IndexOf("Температура") >= 0)
				return "0." + new string('#', TempPrec);
			else if (pName.IndexOf("P") >= 0)
				return "0." + new string('#', PressPrec);
			else if (pName.IndexOf("G") >= 0)
				return "0." + new string('#', MassPrec);
			else if (pName.IndexOf("Q") >= 0)
				return "0." + new string('#', EnergyPrec);
			return "0.###";
		}
		// GetFormat

		public void ReadXML(XmlDocument pXMLDoc)
		{
			XmlNode TmpNode;
			TmpNode = pXMLDoc.DocumentElement.ChildNodes[0];

			VolPrec = Convert.ToInt32(TmpNode.ChildNodes[0].ChildNodes[0].Value);
			TempPrec = Convert.ToInt32(TmpNode.ChildNodes[1].ChildNodes[0].Value);
			PressPrec = Convert.ToInt32(TmpNode.ChildNodes[2].ChildNodes[0].Value);
			MassPrec = Convert.ToInt32(TmpNode.ChildNodes[3].ChildNodes[0].Value);
			EnergyPrec = Convert.ToInt32(TmpNode.ChildNodes[4].ChildNodes[0].Value);
		}
		//ReadXML

		public void SaveXML(ref XmlDocument pXMLDoc)
		{
			XmlNode TmpNode;
			TmpNode = pXMLDoc.DocumentElement.ChildNodes[0];
			TmpNode.ChildNodes[0].ChildNodes[0].Value = VolPrec.ToString();
			TmpNode.ChildNodes[1].ChildNodes[0].Value = TempPrec.ToString();
			TmpNode.ChildNodes[2].ChildNodes[0].Value = PressPrec.ToString();
			TmpNode.ChildNodes[3].ChildNodes[0].Value = MassPrec.ToString();
			TmpNode.ChildNodes[4].ChildNodes[0].Value = EnergyPrec.ToString();
		}
		// SaveXML
	}
	// Класс ColWidth
}
// namespace OPCClient.LibUtil
