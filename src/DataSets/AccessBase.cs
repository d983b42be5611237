using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using OPCClient.LibUtil;
using OPCClient.DataSets.DataSetBaseTableAdapters;

namespace OPCClient.DataSets
{
    /// <summary>
    /// База проекта: сохранение дерева проекта
    /// </summary>
    public abstract class ClassBase
    {
        /// <summary>
        /// Записывает элемент дерева (TTree) и его связь с родителем (refLink)
        /// </summary>
        public abstract void SaveTreeData(TreeData pData);
    }

    /// <summary>
    /// База проекта в файле Access (.mdb): дерево проекта (TTree, TTreeProp, refLink), реестр
    /// переменных (Items) и показания (Data - числа, DData - даты, TextData - строки).
    /// Показания копятся в CDSBase и пишутся в базу в EndSave.
    /// </summary>
    public class AccessBase : ClassBase
    {
        public DataSetBase CDSBase;                     // Дерево, реестр переменных, буфер показаний
        public DataSetPribor CDSPribor;                 // Свойства приборов
        public DataTableAdapter CDataTA;
        public QueriesTableAdapter CQueriesTA;
        public StreamWriter CWr;                        // Журнал проекта

        DDataTableAdapter CDDataTA;
        TextDataTableAdapter CTextDataTA;
        ItemsTableAdapter CItemsTA;
        TTreeTableAdapter CTTreeTA;
        TTreePropTableAdapter CTTreePropTA;
        refLinkTableAdapter CRefLinkTA;
        DataSetPriborTableAdapters.refPropertyTableAdapter CRefPropertyTA;

        /// <summary>
        /// Реестр переменных прочитан из базы
        /// </summary>
        bool bItemsLoaded;

        /// <summary>
        /// Соединения, через которые пишутся показания и реестр переменных
        /// </summary>
        OleDbConnection[] WrConnections
        {
            get { return new OleDbConnection[] { CDataTA.Connection, CDDataTA.Connection, CTextDataTA.Connection, CItemsTA.Connection }; }
        }

        public AccessBase()
        {
            CDSBase = new DataSetBase();
            CDSPribor = new DataSetPribor();
            CDataTA = new DataTableAdapter();
            CQueriesTA = new QueriesTableAdapter();
            CDDataTA = new DDataTableAdapter();
            CTextDataTA = new TextDataTableAdapter();
            CItemsTA = new ItemsTableAdapter();
            CTTreeTA = new TTreeTableAdapter();
            CTTreePropTA = new TTreePropTableAdapter();
            CRefLinkTA = new refLinkTableAdapter();
            CRefPropertyTA = new DataSetPriborTableAdapters.refPropertyTableAdapter();
        }

        /// <summary>
        /// Читает дерево проекта, свойства приборов и реестр переменных
        /// </summary>
        public void LoadData()
        {
            CTTreeTA.Fill(CDSBase.TTree);
            CTTreePropTA.Fill(CDSBase.TTreeProp);
            CRefLinkTA.Fill(CDSBase.refLink);
            CRefPropertyTA.Fill(CDSPribor.refProperty);
            PreData();
        }

        /// <summary>
        /// Проверяет, что в базе есть реестр переменных и таблицы показаний; недостающие
        /// (база прежней версии) создаются по схеме базы проекта.
        /// </summary>
        public void CheckExProcs()
        {
            OleDbConnection MyConn = new OleDbConnection(OPCClient.Properties.Settings.Default.WorkConnectionString);
            MyConn.Open();
            try
            {
                foreach (string STable in new string[] { "Items", "Data", "DData", "TextData" })
                {
                    try
                    {
                        new OleDbCommand("SELECT COUNT(*) FROM " + STable, MyConn).ExecuteScalar();
                    }
                    catch (Exception)
                    {
                        foreach (string SCmd in DBSchema.GetCommands("Project"))
                        {
                            if (SCmd.StartsWith("CREATE TABLE " + STable + " ("))
                            {
                                new OleDbCommand(SCmd, MyConn).ExecuteNonQuery();
                                if (CWr != null) CWr.WriteLine(DateTime.Now.ToString() + " - Создана таблица " + STable);
                            }
                        }
                    }
                }
            }
            finally
            {
                MyConn.Close();
            }
        }

        /// <summary>
        /// Перечитывает реестр переменных со временем их последних показаний; накопленное
        /// сначала сохраняется
        /// </summary>
        public void PreData()
        {
            EndSave();
            CItemsTA.Fill(CDSBase.Items);
            bItemsLoaded = true;
        }

        /// <summary>
        /// Начало работы с реестром переменных: реестр читается, если еще не прочитан
        /// </summary>
        public void BegUpdate()
        {
            if (!bItemsLoaded)
            {
                PreData();
            }
        }

        /// <summary>
        /// Записывает в базу изменения реестра переменных
        /// </summary>
        public void EndUpdate()
        {
            CItemsTA.Update(CDSBase.Items);
        }

        /// <summary>
        /// Начало записи показаний: соединения записи остаются открытыми, пока идет чтение
        /// </summary>
        public void BegWrUpdate()
        {
            foreach (OleDbConnection MyConn in WrConnections)
            {
                if (MyConn.State == ConnectionState.Closed)
                {
                    MyConn.Open();
                }
            }
        }

        /// <summary>
        /// Дает код переменной по имени тега; новая переменная заносится в реестр
        /// (в базу - в EndUpdate)
        /// </summary>
        public void UpdateItem(string pName, out int pID)
        {
            BegUpdate();
            DataRow[] SelRows = CDSBase.Items.Select("Name = '" + pName.Replace("'", "''") + "'");
            if (SelRows.Length > 0)
            {
                pID = (int)SelRows[0]["ID"];
                return;
            }
            object oMax = CDSBase.Items.Compute("MAX(ID)", "");
            pID = Convert.IsDBNull(oMax) ? 1 : (int)oMax + 1;
            DataRow NRow = CDSBase.Items.NewRow();
            NRow["ID"] = pID;
            NRow["Name"] = pName;
            CDSBase.Items.Rows.Add(NRow);
        }

        /// <summary>
        /// Удаляет все показания переменной; код переменной остается в реестре, время последнего
        /// показания сбрасывается
        /// </summary>
        public void DeleteItem(TreeData pData, int pItemID)
        {
            EndSave();
            CQueriesTA.QDeleteItemData(pItemID);
            BegUpdate();
            DataSetBase.ItemsRow IRow = CDSBase.Items.FindByID(pItemID);
            if (IRow != null)
            {
                IRow["Time"] = DBNull.Value;
                IRow["LocalTime"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Числовое показание (Data)
        /// </summary>
        public void AddValue(int pFlags, int pItemID, DateTime pTime, DateTime pLocalTime, int pQuality, double? pValue)
        {
            AddReading(CDSBase.Data, pFlags, pItemID, pTime, pLocalTime, pQuality, pValue);
        }

        /// <summary>
        /// Показание - дата (DData)
        /// </summary>
        public void AddDateValue(int pFlags, int pItemID, DateTime pTime, DateTime pLocalTime, int pQuality, DateTime? pValue)
        {
            AddReading(CDSBase.DData, pFlags, pItemID, pTime, pLocalTime, pQuality, pValue);
        }

        /// <summary>
        /// Строковое показание (TextData)
        /// </summary>
        public void AddTextValue(int pFlags, int pItemID, DateTime pTime, DateTime pLocalTime, int pQuality, string pValue)
        {
            AddReading(CDSBase.TextData, pFlags, pItemID, pTime, pLocalTime, pQuality, pValue);
        }

        private void AddReading(DataTable pTable, int pFlags, int pItemID, DateTime pTime, DateTime pLocalTime, int pQuality, object pValue)
        {
            // Показание на время последнего показания переменной уже записано: чтение архива
            // начинается с этого времени включительно (оно может быть еще в буфере). Показание,
            // которое уже есть в базе (дочитывание пропусков и хвоста архива), тоже не пишется.
            DateTime? LastTime, LastLocalTime;
            GetLastItemValue(pItemID, out LastTime, out LastLocalTime);
            if (LastTime == pTime || CQueriesTA.QCountItemTime(pTable.TableName, pItemID, pTime) > 0) return;
            DataRow NRow = pTable.NewRow();
            NRow["ItemID"] = pItemID;
            NRow["Time"] = pTime;
            NRow["LocalTime"] = pLocalTime;
            NRow["Value"] = pValue ?? DBNull.Value;
            NRow["Quality"] = pQuality;
            NRow["Flags"] = pFlags;
            pTable.Rows.Add(NRow);
        }

        /// <summary>
        /// Запоминает время последнего показания переменной (Time - время показания,
        /// LocalTime - время записи)
        /// </summary>
        public void EndAdd(int pFlags, int pItemID, DateTime pTime, DateTime pLocalTime)
        {
            BegUpdate();
            DataSetBase.ItemsRow IRow = CDSBase.Items.FindByID(pItemID);
            if (IRow != null)
            {
                IRow["Time"] = pTime;
                IRow["LocalTime"] = pLocalTime;
            }
        }

        /// <summary>
        /// Время последнего показания переменной; null - показаний нет
        /// </summary>
        public void GetLastItemValue(int pItemID, out DateTime? pTime, out DateTime? pLocalTime)
        {
            BegUpdate();
            pTime = null;
            pLocalTime = null;
            DataSetBase.ItemsRow IRow = CDSBase.Items.FindByID(pItemID);
            if (IRow != null)
            {
                if (!IRow.IsNull("Time")) pTime = (DateTime)IRow["Time"];
                if (!IRow.IsNull("LocalTime")) pLocalTime = (DateTime)IRow["LocalTime"];
            }
        }

        /// <summary>
        /// Пишет в базу накопленные показания и время последних показаний переменных. При ошибке
        /// показания остаются в буфере до следующего сохранения.
        /// </summary>
        public void EndSave()
        {
            try
            {
                CDataTA.Update(CDSBase.Data);
                CDDataTA.Update(CDSBase.DData);
                CTextDataTA.Update(CDSBase.TextData);
                CItemsTA.Update(CDSBase.Items);
                CDSBase.Data.Clear();
                CDSBase.DData.Clear();
                CDSBase.TextData.Clear();
            }
            catch (Exception e)
            {
                if (CWr != null) CWr.WriteLine(DateTime.Now.ToString() + " - Ошибка записи показаний в базу: " + e.Message);
            }
        }

        /// <summary>
        /// Новый элемент дерева записывается в TTree, новая связь с родителем - в refLink
        /// </summary>
        public override void SaveTreeData(TreeData pData)
        {
            if (pData.bAdd == 1)
            {
                DataRow NRow = CDSBase.TTree.NewRow();
                NRow["ElemCode"] = pData.ElemCode;
                NRow["ElemName"] = (object)pData.OrigName ?? DBNull.Value;
                NRow["ElemType"] = pData.Type;
                NRow["ParentCode"] = (pData.PParent != null) ? pData.PParent.ElemCode : 0;
                NRow["NodesCount"] = (pData.TechType == 1 && pData.pNode != null) ? pData.pNode.Nodes.Count : pData.TechNodes.Count;
                NRow["ReqType"] = pData.TypeReq;
                NRow["ArhType"] = pData.TypeArh;
                CDSBase.TTree.Rows.Add(NRow);
                CTTreeTA.Update(CDSBase.TTree);
            }
            if (pData.bAddLink == 1 && pData.PParent != null)
            {
                DataRow NLink = CDSBase.refLink.NewRow();
                NLink["ObjectMainCode"] = pData.PParent.ElemCode;
                NLink["ObjectSubCode"] = pData.ElemCode;
                NLink["LinkType"] = 1;
                NLink["LinkDate"] = DateTime.Now;
                CDSBase.refLink.Rows.Add(NLink);
                CRefLinkTA.Update(CDSBase.refLink);
            }
        }

        /// <summary>
        /// Сохраняет накопленное и закрывает соединения
        /// </summary>
        public void Dispose()
        {
            EndSave();
            foreach (OleDbConnection MyConn in WrConnections)
            {
                MyConn.Close();
            }
        }
    }
}
