using Microsoft.Win32;
using System;
using System.Collections;
using System.Data.OleDb;
using System.Windows.Forms;





namespace OPCClient.LibUtil
{
    /// <summary>
    /// Библиотека функций для работы с проектом
    /// </summary>
    public class ProjectLib
    {

        public ClProject CProject;
        public string InitPath;
        public string InitRepPath;
        public string MonthVedPath;
        public int MaxDataCode;
        public int ProjectExist;      // Редактирование проекта
        public int ClosingMode;        // Режим закрытия проекта - регулярный

        // Список серверов доступа к данным в реальном времени
        public string[] ServersDA;
        public string[] ServersDAGuid;

        // Список серверов доступа к данным в прошлом
        public string[] ServersHDA;
        public string[] ServersHDAGuid;

        // Параметры ветви дерева
        public SortedList PropBranch;          // Параметры ветви

        // Параметры листа дерева - тега
        public SortedList PropItem;

        // Параметры HDA сервера
        public SortedList PropHDA;

        // Параметры DA сервера
        public SortedList PropDA;

        public SortedList PropProject;
        public MainForm CMainForm;
        public ColWidth MColWidth;

        // *********************************************************************************************
        public void GetListDAServers()
        {
            // Получение списка OPC-серверов доступа к данным в реальном времени

            // Creates the OPC server-list COM object; the ProgID must be registered on this
            // machine or carried by a class of the program, or CreateObject fails.
            OpcRcw.Comn.IOPCServerList opc = (OpcRcw.Comn.IOPCServerList)Microsoft.VisualBasic.Interaction.CreateObject("OPC.ServerList.1", "");

            // Получение списка серверов
            Guid[] CategID = new Guid[1];
            Guid[] ClassIDs = new Guid[20];

            // Category ID passed to EnumClassesOfCategories; only servers registered under this
            // category are enumerated.
            CategID[0] = new Guid("{63D5F432-CFE4-11d1-B2C8-0060083BA1FB}");
            OpcRcw.Comn.IEnumGUID rpEnumIDs;
            int Cnt;
            opc.EnumClassesOfCategories(1, CategID, 0, null, out rpEnumIDs);
            // At most 20 class IDs are read in one call, so any servers beyond the first 20 are
            // not listed; Cnt receives the number actually returned.
            rpEnumIDs.Next(20, ClassIDs, out Cnt);

            // Получение параметров серверов
            ServersDA = new string[Cnt];
            ServersDAGuid = new string[Cnt];

            for (int i = 0; i < Cnt; i++)
            {
                string ProgID, UserType;
                opc.GetClassDetails(ref ClassIDs[i], out ProgID, out UserType);
                ServersDA[i] = ProgID;
                // ServersDAGuid[i] holds the class ID of the server whose ProgID is in
                // ServersDA[i]; callers rely on the two arrays staying parallel.
                ServersDAGuid[i] = ClassIDs[i].ToString();
            }
        }

        // *********************************************************************************************
        public void GetListHDAServers()
        {
            // Получение списка OPC-серверов доступа к данным в прошлом

            OpcRcw.Comn.IOPCServerList opc = (OpcRcw.Comn.IOPCServerList)Microsoft.VisualBasic.Interaction.CreateObject("OPC.ServerList.1", "");

            // Получение списка серверов
            Guid[] CategID = new Guid[1];
            Guid[] ClassIDs = new Guid[20];

            // Category ID for the historical-data servers; it differs from the one used in
            // GetListDAServers, so the two lists are enumerated separately.
            CategID[0] = new Guid("{7DE5B060-E089-11d2-A5E6-000086339399}");
            OpcRcw.Comn.IEnumGUID rpEnumIDs;
            int Cnt;
            opc.EnumClassesOfCategories(1, CategID, 0, null, out rpEnumIDs);
            rpEnumIDs.Next(20, ClassIDs, out Cnt);

            // Получение параметров серверов
            ServersHDA = new string[Cnt];
            ServersHDAGuid = new string[Cnt];

            for (int i = 0; i < Cnt; i++)
            {
                // A failure on one server is swallowed so the remaining ones are still listed; its
                // slots in ServersHDA and ServersHDAGuid stay null.
                try
                {
                    string ProgID, UserType;
                    opc.GetClassDetails(ref ClassIDs[i], out ProgID, out UserType);
                    ServersHDA[i] = ProgID;
                    ServersHDAGuid[i] = ClassIDs[i].ToString();
                }
                catch
                {
                }
            }
        }


        public void UpdateBase()
        {
        }
    }




    public class ParamValue
    {
        public DateTime cTime;
        public double cValue;
        public double cValue_Corr;
        public double cValAvg;
        public double cValAvg_Corr;
        public double cValueIn;
        public double cBalans;

    }

    public class RecParam
    {

        public string ParamName;
        public string ParamUserName;
        public string ParamTableName;
        public string FieldName;
        public string ParamOrigName;
        public string UnitName;
        public double ParamValue;
        public int ParamCode;
        public int ParamUserCode;
        public int ParamUserType;
        public int BProcess;
        public int SystemType;
        public int PriborCode;
        public int FieldType;

        public int cValCount;
        public DateTime DTBegin;
        public DateTime DTEnd;
        public DateTime DTEIntegral;
        public SortedList MValues;
        public double cValIntegral;
        public double cValDog;
        public double cValProject;
        public double cValRep;
        public double cValAvg;
        public double cValSumm;
        public double cValError;

        public TreeData pData;

        /// <summary>
        /// Starts with no accumulated values: the count, sum and average are zero and MValues is an
        /// empty list, ready for values to be added.
        /// </summary>
        public RecParam()
        {
            BProcess = 0;
            MValues = new SortedList();
            cValCount = 0; cValSumm = 0; cValAvg = 0;
        }
    }
}
