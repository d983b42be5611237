using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Reflection;

namespace OPCClient.DataSets
{
    /// <summary>
    /// Создает пустую базу по схеме из DataSets/Schema (Project, ProjectList, Report),
    /// зашитой в программу.
    /// </summary>
    public static class DBSchema
    {
        /// <summary>
        /// Создает файл базы pFile (существующий файл перезаписывается) и выполняет в нем команды
        /// схемы pSchemaName.
        /// </summary>
        public static void CreateDatabase(string pFile, string pSchemaName)
        {
            File.Create(pFile).Close();
            OleDbConnection MyConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + pFile);
            MyConn.Open();
            try
            {
                foreach (string SCmd in GetCommands(pSchemaName))
                {
                    new OleDbCommand(SCmd, MyConn).ExecuteNonQuery();
                }
            }
            finally
            {
                MyConn.Close();
            }
        }

        /// <summary>
        /// Команды схемы pSchemaName: строки "--" - комментарии, команды разделены ";".
        /// </summary>
        public static List<string> GetCommands(string pSchemaName)
        {
            string SSchema;
            using (Stream S = Assembly.GetExecutingAssembly().GetManifestResourceStream("OPCClient.DataSets.Schema." + pSchemaName + ".sql"))
            using (StreamReader SR = new StreamReader(S))
            {
                SSchema = SR.ReadToEnd();
            }
            string SText = "";
            foreach (string SLine in SSchema.Split('\n'))
            {
                if (!SLine.TrimStart().StartsWith("--"))
                    SText += SLine + "\n";
            }
            List<string> MCommands = new List<string>();
            foreach (string SCmd in SText.Split(';'))
            {
                if (SCmd.Trim() != "")
                    MCommands.Add(SCmd.Trim());
            }
            return MCommands;
        }
    }
}
