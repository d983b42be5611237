using System;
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
        /// схемы pSchemaName. Строки "--" - комментарии, команды разделены ";".
        /// </summary>
        public static void CreateDatabase(string pFile, string pSchemaName)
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

            File.Create(pFile).Close();
            OleDbConnection MyConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + pFile);
            MyConn.Open();
            try
            {
                foreach (string SCmd in SText.Split(';'))
                {
                    if (SCmd.Trim() != "")
                        new OleDbCommand(SCmd.Trim(), MyConn).ExecuteNonQuery();
                }
            }
            finally
            {
                MyConn.Close();
            }
        }
    }
}
