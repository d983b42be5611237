/*
 * Wraps one OleDbDataAdapter and its DataSet. The select command comes from the constructor's SQL
 * and connection. The insert and update commands share that connection but start with empty text.
 * Parameters are added by name with Add...Param and then given values by name with Set...Param.
 * OpenTable swaps in new select text and rebuilds the table, OpenCurTable re-runs the current
 * select, and TData points at the first table after each fill. Insert and update run directly with
 * ExecuteNonQuery rather than through the adapter.
 */
using System;
using System.Data.OleDb;
using System.Data;

namespace OPCClient.LibUtil 
{
    public class COleTable
    {
        public OleDbDataAdapter SQLDA;
        public DataSet DS;
        public DataTable TData;

        public COleTable(String SQLText, OleDbConnection SQLConn)
        {
            SQLDA = new OleDbDataAdapter(SQLText, SQLConn);
            // These commands stay empty until SetInsertCommand or SetUpdateCommand is called, so
            // ExecInsert and ExecUpdate need one of those first. Parameters added to any command
            // stay on it until it is cleared.
            SQLDA.InsertCommand = new OleDbCommand("", SQLConn);
            SQLDA.UpdateCommand = new OleDbCommand("", SQLConn);
            DS = new DataSet();
        }


        public void ClearParam()
        {
            SQLDA.SelectCommand.Parameters.Clear();
        }


        public void AddParam(String ParName, OleDbType pDBType, int Size)
        {
            SQLDA.SelectCommand.Parameters.Add(ParName, pDBType, Size);
        }

        /// <summary>
        /// The lookup is by name, so the parameter must already have been added with AddParam. An
        /// unknown name makes the collection indexer throw.
        /// </summary>
        public void SetParam(String ParName, Object pValue)
        {
            OleDbParameter TempPar = SQLDA.SelectCommand.Parameters[ParName];
            TempPar.Value = pValue;
        }

        public void OpenTable(String SQLText)
        {
            SQLDA.SelectCommand.CommandText = SQLText;
            // Another query may return other columns, so the old table goes with its rows.
            DS.Reset();
            SQLDA.Fill(DS);
            // Reset removed every table, so Fill creates a new one, and TData must be re-read from
            // Tables[0].
            TData = DS.Tables[0];
        }

        public void OpenCurTable()
        {
            // Clear drops the rows but keeps the columns. Without it, Fill would append the same
            // query's rows again.
            DS.Clear();
            SQLDA.Fill(DS);
            TData = DS.Tables[0];

        }

        public void SetUpdateCommand(String pCommand)
        {
            SQLDA.UpdateCommand.CommandText = pCommand;
        }


        public void AddUpdateParam(String ParName, OleDbType pDBType, int Size)
        {
            SQLDA.UpdateCommand.Parameters.Add(ParName, pDBType, Size);
        }

        public void SetUpdateParam(String ParName, Object pValue)
        {
            OleDbParameter TempPar = SQLDA.UpdateCommand.Parameters[ParName];
            TempPar.Value = pValue;
        }

        public void ExecUpdate()
        {
            // ExecuteNonQuery does not open the connection itself the way Fill does, so the
            // connection must already be open here and in ExecInsert.
            SQLDA.UpdateCommand.ExecuteNonQuery();
        }

        public void SetInsertCommand(String pCommand)
        {
            SQLDA.InsertCommand.CommandText = pCommand;
        }


        public void AddInsertParam(String ParName, OleDbType pDBType, int Size)
        {
            SQLDA.InsertCommand.Parameters.Add(ParName, pDBType, Size);
        }

        public void SetInsertParam(String ParName, Object pValue)
        {
            OleDbParameter TempPar = SQLDA.InsertCommand.Parameters[ParName];
            TempPar.Value = pValue;
        }

        public void ExecInsert()
        {
            SQLDA.InsertCommand.ExecuteNonQuery();
        }
    }
}
