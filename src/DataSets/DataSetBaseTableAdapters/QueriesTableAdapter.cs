/*
 * Wraps nine database commands, six stored procedure calls on the work connection and three plain
 * text statements on the UTRempBase connection, as typed methods; each method runs one command and
 * returns its affected row count. The command array is built on the first read of
 * CommandCollection and then reused by every later call, so parameter objects keep their values
 * between calls until a method overwrites them. Each method copies its nullable arguments into the
 * command's parameters by position, sending missing values as DBNull, and opens that command's own
 * connection only if it is not already open. It then runs ExecuteNonQuery and closes the
 * connection again only when it had been closed before. Methods with ref or out arguments read the
 * matching InputOutput or Output parameters back after execution, turning null or DBNull into an
 * empty nullable.
 */
#pragma warning disable 1591

namespace OPCClient.DataSets.DataSetBaseTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class QueriesTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Holds the nine commands at indexes 0 to 8 and stays null until the first read of
        /// CommandCollection. Each public method reads a fixed index, so reordering the entries in
        /// InitCommandCollection changes which procedure or statement each method runs.
        /// </summary>
        private global::System.Data.IDbCommand[] _commandCollection;

        /// <summary>
        /// Builds the commands lazily: the first get calls InitCommandCollection, and each later
        /// get returns the same array, so commands, parameters and connections are reused across
        /// calls rather than recreated. Being protected, it also lets a derived class reach the
        /// commands, for example to change a connection or a timeout.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Data.IDbCommand[] CommandCollection {
            get {
                // Once built, the array is never replaced, so every method sees the same command
                // objects for the life of this component.
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // Size 9 matches the highest index used, 8; adding a command means growing this array
            // and adding a method that reads the new index.
            this._commandCollection = new global::System.Data.IDbCommand[9];
            // Command 0 calls UpdateItem through the short name form; @ID is InputOutput so the
            // procedure can hand a value back, and @Name is VarChar with size 2000. Each
            // OleDbParameter is built with name, type, size, direction, precision, scale, no
            // source column, the Current row version, no null mapping and no initial value.
            this._commandCollection[0] = new global::System.Data.OleDb.OleDbCommand();
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[0])).Connection = new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default.WorkConnectionString);
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[0])).CommandText = "UpdateItem;1";
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[0])).CommandType = global::System.Data.CommandType.StoredProcedure;
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[0])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@RETURN_VALUE", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.ReturnValue, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[0])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@ID", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.InputOutput, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[0])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@Name", global::System.Data.OleDb.OleDbType.VarChar, 2000, global::System.Data.ParameterDirection.Input, 255, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[0])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@VarType", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.Input, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[0])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@IntervalID", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.Input, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            // Command 1 calls the same UpdateItem procedure through the schema-qualified,
            // bracketed name dbo.[UpdateItem;1] and sends @Name as fixed-length Char rather than
            // VarChar. Its other parameters mirror command 0, so UpdateItem_1 fills them at
            // identical indexes.
            this._commandCollection[1] = new global::System.Data.OleDb.OleDbCommand();
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[1])).Connection = new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default.WorkConnectionString);
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[1])).CommandText = "dbo.[UpdateItem;1]";
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[1])).CommandType = global::System.Data.CommandType.StoredProcedure;
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[1])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@RETURN_VALUE", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.ReturnValue, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[1])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@ID", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.InputOutput, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[1])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@Name", global::System.Data.OleDb.OleDbType.Char, 2000, global::System.Data.ParameterDirection.Input, 255, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[1])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@VarType", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.Input, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[1])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@IntervalID", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.Input, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            // Command 2 calls AddValue with the item ID, two DBTimeStamp times, a Double @Value,
            // and integer @Quality and @Flags; all six follow the return slot and are inputs only.
            this._commandCollection[2] = new global::System.Data.OleDb.OleDbCommand();
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Connection = new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default.WorkConnectionString);
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).CommandText = "AddValue;1";
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).CommandType = global::System.Data.CommandType.StoredProcedure;
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@RETURN_VALUE", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.ReturnValue, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@ItemID", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.Input, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@Time", global::System.Data.OleDb.OleDbType.DBTimeStamp, 2147483647, global::System.Data.ParameterDirection.Input, 255, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@LocalTime", global::System.Data.OleDb.OleDbType.DBTimeStamp, 2147483647, global::System.Data.ParameterDirection.Input, 255, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@Value", global::System.Data.OleDb.OleDbType.Double, 2147483647, global::System.Data.ParameterDirection.Input, 15, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@Quality", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.Input, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@Flags", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.Input, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            // Command 3 has the same shape as command 2 except that @Value is a DBTimeStamp, so
            // AddDateValue sends a date and time where AddValue sends a number.
            this._commandCollection[3] = new global::System.Data.OleDb.OleDbCommand();
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[3])).Connection = new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default.WorkConnectionString);
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[3])).CommandText = "AddDateValue;1";
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[3])).CommandType = global::System.Data.CommandType.StoredProcedure;
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[3])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@RETURN_VALUE", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.ReturnValue, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[3])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@ItemID", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.Input, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[3])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@Time", global::System.Data.OleDb.OleDbType.DBTimeStamp, 2147483647, global::System.Data.ParameterDirection.Input, 255, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[3])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@LocalTime", global::System.Data.OleDb.OleDbType.DBTimeStamp, 2147483647, global::System.Data.ParameterDirection.Input, 255, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[3])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@Value", global::System.Data.OleDb.OleDbType.DBTimeStamp, 2147483647, global::System.Data.ParameterDirection.Input, 255, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[3])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@Quality", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.Input, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[3])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@Flags", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.Input, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            // Command 4 calls OnMasterSCADAExport with a Char @ProjectName of size 1000, integer
            // @Stage and @Data, and an InputOutput @Result that the wrapper method reads back.
            this._commandCollection[4] = new global::System.Data.OleDb.OleDbCommand();
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[4])).Connection = new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default.WorkConnectionString);
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[4])).CommandText = "OnMasterSCADAExport;1";
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[4])).CommandType = global::System.Data.CommandType.StoredProcedure;
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[4])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@RETURN_VALUE", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.ReturnValue, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[4])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@ProjectName", global::System.Data.OleDb.OleDbType.Char, 1000, global::System.Data.ParameterDirection.Input, 255, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[4])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@Stage", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.Input, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[4])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@Data", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.Input, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[4])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@Result", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.InputOutput, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            // Command 5 calls GetLastItemValue with one input, @ItemID, and two Output DBTimeStamp
            // parameters, @Time and @LocalTime, which carry its answer back instead of a result
            // set.
            this._commandCollection[5] = new global::System.Data.OleDb.OleDbCommand();
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[5])).Connection = new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default.WorkConnectionString);
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[5])).CommandText = "GetLastItemValue;1";
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[5])).CommandType = global::System.Data.CommandType.StoredProcedure;
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[5])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@RETURN_VALUE", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.ReturnValue, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[5])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@ItemID", global::System.Data.OleDb.OleDbType.Integer, 2147483647, global::System.Data.ParameterDirection.Input, 10, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[5])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@Time", global::System.Data.OleDb.OleDbType.DBTimeStamp, 2147483647, global::System.Data.ParameterDirection.Output, 255, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[5])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("@LocalTime", global::System.Data.OleDb.OleDbType.DBTimeStamp, 2147483647, global::System.Data.ParameterDirection.Output, 255, 255, null, global::System.Data.DataRowVersion.Current, false, null));
            // Commands 6 to 8 switch to the UTRempBaseConnectionString setting and are plain Text
            // commands with no parameters, so they run their command text exactly as stored here.
            this._commandCollection[6] = new global::System.Data.OleDb.OleDbCommand();
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[6])).Connection = new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default.UTRempBaseConnectionString);
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[6])).CommandText = "INSERT";
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[6])).CommandType = global::System.Data.CommandType.Text;
            // Command 7 removes every row from TTree; with no WHERE clause, the count ClearTTree
            // returns is the number of rows the table held.
            this._commandCollection[7] = new global::System.Data.OleDb.OleDbCommand();
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[7])).Connection = new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default.UTRempBaseConnectionString);
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[7])).CommandText = "DELETE * FROM TTree;";
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[7])).CommandType = global::System.Data.CommandType.Text;
            // Command 8 does the same for TTreeProp, on yet another connection instance of its
            // own.
            this._commandCollection[8] = new global::System.Data.OleDb.OleDbCommand();
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[8])).Connection = new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default.UTRempBaseConnectionString);
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[8])).CommandText = "DELETE * FROM TTreeProp;";
            ((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[8])).CommandType = global::System.Data.CommandType.Text;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int UpdateItem(ref System.Nullable<int> ID, string Name, System.Nullable<int> VarType, System.Nullable<int> IntervalID) {
            // The cast is needed because CommandCollection is typed as IDbCommand; index 0 must
            // stay the UpdateItem command whose @Name is VarChar.
            global::System.Data.OleDb.OleDbCommand command = ((global::System.Data.OleDb.OleDbCommand)(this.CommandCollection[0]));
            // Each nullable argument maps one to one onto a parameter: a present value is written
            // as is, and an empty nullable becomes DBNull.Value so the procedure sees NULL. Every
            // input is rewritten on every call, so no value from a previous call stays on the
            // shared command.
            if ((ID.HasValue == true)) {
                command.Parameters[1].Value = ((int)(ID.Value));
            }
            else {
                command.Parameters[1].Value = global::System.DBNull.Value;
            }
            // A null string becomes DBNull; an empty string is sent as an empty string, not as
            // NULL.
            if ((Name == null)) {
                command.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[2].Value = ((string)(Name));
            }
            if ((VarType.HasValue == true)) {
                command.Parameters[3].Value = ((int)(VarType.Value));
            }
            else {
                command.Parameters[3].Value = global::System.DBNull.Value;
            }
            if ((IntervalID.HasValue == true)) {
                command.Parameters[4].Value = ((int)(IntervalID.Value));
            }
            else {
                command.Parameters[4].Value = global::System.DBNull.Value;
            }
            // Remembering the state before opening lets the finally block restore it: a connection
            // this method opened is closed again, and one that was already open is left open.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            // State is tested as a bit flag, so any state that includes Open counts as open and
            // skips the Open call.
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                // If execution throws, the exception reaches the caller after the finally block
                // has run, and the caller's ID is left unchanged because the read-back below is
                // skipped.
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                // Example: on a normal call the connection starts Closed, so Open runs before
                // execution and Close runs here. If a derived class had opened the connection
                // beforehand, the previous state is Open and the connection stays open afterwards.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            // Output values stay on the parameter after execution, so they can be read even though
            // the connection may already be closed. The null test comes first so that GetType is
            // never called on null.
            if (((command.Parameters[1].Value == null) 
                        || (command.Parameters[1].Value.GetType() == typeof(global::System.DBNull)))) {
                ID = new System.Nullable<int>();
            }
            else {
                // Unboxing with (int) needs the provider to return a boxed Int32; a value of
                // another numeric type would throw InvalidCastException here.
                ID = new System.Nullable<int>(((int)(command.Parameters[1].Value)));
            }
            return returnValue;
        }
        
        /// <summary>
        /// Does the same as UpdateItem, with the same arguments, ref handling and return value, but
        /// runs command 1. That command names the procedure as dbo.[UpdateItem;1] and sends Name as
        /// Char instead of VarChar.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int UpdateItem_1(ref System.Nullable<int> ID, string Name, System.Nullable<int> VarType, System.Nullable<int> IntervalID) {
            // Index 1 selects the schema-qualified command; with index 0 this method would behave
            // exactly like UpdateItem.
            global::System.Data.OleDb.OleDbCommand command = ((global::System.Data.OleDb.OleDbCommand)(this.CommandCollection[1]));
            if ((ID.HasValue == true)) {
                command.Parameters[1].Value = ((int)(ID.Value));
            }
            else {
                command.Parameters[1].Value = global::System.DBNull.Value;
            }
            if ((Name == null)) {
                command.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[2].Value = ((string)(Name));
            }
            if ((VarType.HasValue == true)) {
                command.Parameters[3].Value = ((int)(VarType.Value));
            }
            else {
                command.Parameters[3].Value = global::System.DBNull.Value;
            }
            if ((IntervalID.HasValue == true)) {
                command.Parameters[4].Value = ((int)(IntervalID.Value));
            }
            else {
                command.Parameters[4].Value = global::System.DBNull.Value;
            }
            // Same open-run-restore handling as UpdateItem; command 1 owns a connection object
            // separate from command 0's.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            // As in UpdateItem, @ID is read back into the caller's variable, with NULL giving an
            // empty nullable.
            if (((command.Parameters[1].Value == null) 
                        || (command.Parameters[1].Value.GetType() == typeof(global::System.DBNull)))) {
                ID = new System.Nullable<int>();
            }
            else {
                ID = new System.Nullable<int>(((int)(command.Parameters[1].Value)));
            }
            return returnValue;
        }
        
        /// <summary>
        /// Runs command 2 to send one numeric sample to the AddValue procedure: the item ID, Time
        /// and LocalTime, the Double Value, Quality and Flags. Nothing is read back, so the result
        /// is only the ExecuteNonQuery count, and any empty nullable argument reaches the procedure
        /// as NULL.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int AddValue(System.Nullable<int> ItemID, System.Nullable<System.DateTime> Time, System.Nullable<System.DateTime> LocalTime, System.Nullable<double> Value, System.Nullable<int> Quality, System.Nullable<int> Flags) {
            global::System.Data.OleDb.OleDbCommand command = ((global::System.Data.OleDb.OleDbCommand)(this.CommandCollection[2]));
            if ((ItemID.HasValue == true)) {
                command.Parameters[1].Value = ((int)(ItemID.Value));
            }
            else {
                command.Parameters[1].Value = global::System.DBNull.Value;
            }
            // DateTime values go to DBTimeStamp parameters; Time and LocalTime are filled
            // independently, so the caller decides how the two relate.
            if ((Time.HasValue == true)) {
                command.Parameters[2].Value = ((System.DateTime)(Time.Value));
            }
            else {
                command.Parameters[2].Value = global::System.DBNull.Value;
            }
            if ((LocalTime.HasValue == true)) {
                command.Parameters[3].Value = ((System.DateTime)(LocalTime.Value));
            }
            else {
                command.Parameters[3].Value = global::System.DBNull.Value;
            }
            // Value is a double here; AddDateValue is the variant whose value is a DateTime.
            if ((Value.HasValue == true)) {
                command.Parameters[4].Value = ((double)(Value.Value));
            }
            else {
                command.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((Quality.HasValue == true)) {
                command.Parameters[5].Value = ((int)(Quality.Value));
            }
            else {
                command.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((Flags.HasValue == true)) {
                command.Parameters[6].Value = ((int)(Flags.Value));
            }
            else {
                command.Parameters[6].Value = global::System.DBNull.Value;
            }
            // Uses the same open-run-restore pattern as UpdateItem; with no output parameters, the
            // row count is the only result.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }
        
        /// <summary>
        /// Runs command 3, the AddDateValue procedure, with the same argument order as AddValue
        /// except that Value is a DateTime sent as DBTimeStamp. It reads nothing back and returns
        /// the ExecuteNonQuery count.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int AddDateValue(System.Nullable<int> ItemID, System.Nullable<System.DateTime> Time, System.Nullable<System.DateTime> LocalTime, System.Nullable<System.DateTime> Value, System.Nullable<int> Quality, System.Nullable<int> Flags) {
            global::System.Data.OleDb.OleDbCommand command = ((global::System.Data.OleDb.OleDbCommand)(this.CommandCollection[3]));
            if ((ItemID.HasValue == true)) {
                command.Parameters[1].Value = ((int)(ItemID.Value));
            }
            else {
                command.Parameters[1].Value = global::System.DBNull.Value;
            }
            if ((Time.HasValue == true)) {
                command.Parameters[2].Value = ((System.DateTime)(Time.Value));
            }
            else {
                command.Parameters[2].Value = global::System.DBNull.Value;
            }
            if ((LocalTime.HasValue == true)) {
                command.Parameters[3].Value = ((System.DateTime)(LocalTime.Value));
            }
            else {
                command.Parameters[3].Value = global::System.DBNull.Value;
            }
            // Parameters[4] is @Value; here it carries a DateTime, matching the DBTimeStamp type
            // set on command 3.
            if ((Value.HasValue == true)) {
                command.Parameters[4].Value = ((System.DateTime)(Value.Value));
            }
            else {
                command.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((Quality.HasValue == true)) {
                command.Parameters[5].Value = ((int)(Quality.Value));
            }
            else {
                command.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((Flags.HasValue == true)) {
                command.Parameters[6].Value = ((int)(Flags.Value));
            }
            else {
                command.Parameters[6].Value = global::System.DBNull.Value;
            }
            // Connection handling matches the other methods: open only if needed, and close
            // afterwards only if it was closed before.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int OnMasterSCADAExport(string ProjectName, System.Nullable<int> Stage, System.Nullable<int> Data, ref System.Nullable<int> Result) {
            global::System.Data.OleDb.OleDbCommand command = ((global::System.Data.OleDb.OleDbCommand)(this.CommandCollection[4]));
            // ProjectName goes into a Char parameter of size 1000; a null string becomes DBNull.
            if ((ProjectName == null)) {
                command.Parameters[1].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[1].Value = ((string)(ProjectName));
            }
            if ((Stage.HasValue == true)) {
                command.Parameters[2].Value = ((int)(Stage.Value));
            }
            else {
                command.Parameters[2].Value = global::System.DBNull.Value;
            }
            if ((Data.HasValue == true)) {
                command.Parameters[3].Value = ((int)(Data.Value));
            }
            else {
                command.Parameters[3].Value = global::System.DBNull.Value;
            }
            // Result is sent in as well, because the parameter is InputOutput and its incoming
            // value reaches the procedure.
            if ((Result.HasValue == true)) {
                command.Parameters[4].Value = ((int)(Result.Value));
            }
            else {
                command.Parameters[4].Value = global::System.DBNull.Value;
            }
            // Because the connection belongs to command 4 alone, its state here depends only on
            // earlier calls to this method.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            // Parameters[4] is @Result here, not @Value as in the add methods; each method's
            // indexes come from its own command's parameter list, where slot 0 is the return
            // value.
            if (((command.Parameters[4].Value == null) 
                        || (command.Parameters[4].Value.GetType() == typeof(global::System.DBNull)))) {
                Result = new System.Nullable<int>();
            }
            else {
                Result = new System.Nullable<int>(((int)(command.Parameters[4].Value)));
            }
            return returnValue;
        }
        
        /// <summary>
        /// Runs command 5, the GetLastItemValue procedure, sending only ItemID and returning Time
        /// and LocalTime through out arguments taken from the two Output parameters. Both out
        /// arguments are assigned whenever the method returns normally. A NULL output gives an
        /// empty nullable, so a caller tests HasValue to tell NULL apart from a real time.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int GetLastItemValue(System.Nullable<int> ItemID, out System.Nullable<System.DateTime> Time, out System.Nullable<System.DateTime> LocalTime) {
            global::System.Data.OleDb.OleDbCommand command = ((global::System.Data.OleDb.OleDbCommand)(this.CommandCollection[5]));
            // Only the input is written; the two Output parameters are not set here, since the
            // procedure supplies them.
            if ((ItemID.HasValue == true)) {
                command.Parameters[1].Value = ((int)(ItemID.Value));
            }
            else {
                command.Parameters[1].Value = global::System.DBNull.Value;
            }
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                // ExecuteNonQuery suffices because the answer travels in the output parameters,
                // not in rows.
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            // Example: if the procedure sets @Time to a value and leaves @LocalTime NULL, Time
            // gets that DateTime and LocalTime becomes an empty nullable.
            if (((command.Parameters[2].Value == null) 
                        || (command.Parameters[2].Value.GetType() == typeof(global::System.DBNull)))) {
                Time = new System.Nullable<System.DateTime>();
            }
            else {
                // The unboxing cast expects the provider to return a DateTime for a DBTimeStamp
                // output parameter.
                Time = new System.Nullable<System.DateTime>(((System.DateTime)(command.Parameters[2].Value)));
            }
            if (((command.Parameters[3].Value == null) 
                        || (command.Parameters[3].Value.GetType() == typeof(global::System.DBNull)))) {
                LocalTime = new System.Nullable<System.DateTime>();
            }
            else {
                LocalTime = new System.Nullable<System.DateTime>(((System.DateTime)(command.Parameters[3].Value)));
            }
            return returnValue;
        }
        
        /// <summary>
        /// Runs command 6 on the UTRempBase connection with no parameters and returns the
        /// ExecuteNonQuery count; the method takes no arguments, so whatever it runs comes entirely
        /// from the stored command text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, false)]
        public virtual int InsertQuery() {
            global::System.Data.OleDb.OleDbCommand command = ((global::System.Data.OleDb.OleDbCommand)(this.CommandCollection[6]));
            // Same connection handling as the procedure methods, applied to command 6's own
            // connection.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                // Errors from the statement reach the caller after the connection state has been
                // restored.
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }
        
        /// <summary>
        /// Runs command 7 on the UTRempBase connection, removing all rows from TTree, and returns
        /// the number of rows deleted; zero means the table was already empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, false)]
        public virtual int ClearTTree() {
            global::System.Data.OleDb.OleDbCommand command = ((global::System.Data.OleDb.OleDbCommand)(this.CommandCollection[7]));
            // Each text command owns its own connection object, so this state reflects only
            // command 7's connection.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }
        
        /// <summary>
        /// Runs command 8 the same way for TTreeProp and returns its deleted row count. The two
        /// clear methods use separate commands and separate connection instances, so each opens and
        /// closes its own connection and the two deletes share no transaction.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, false)]
        public virtual int ClearTTreeProp() {
            global::System.Data.OleDb.OleDbCommand command = ((global::System.Data.OleDb.OleDbCommand)(this.CommandCollection[8]));
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                // The returned count comes straight from ExecuteNonQuery; a caller clearing both
                // tables gets two independent counts.
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}

#pragma warning restore 1591
