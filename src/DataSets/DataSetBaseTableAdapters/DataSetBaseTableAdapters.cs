#pragma warning disable 1591

namespace OPCClient.DataSets.DataSetBaseTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DataTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Built on the first read of Adapter. It holds the Data insert command, plus whichever
        /// SELECT the most recent Fill method installed as SelectCommand.
        /// </summary>
        private global::System.Data.OleDb.OleDbDataAdapter _adapter;
        
        /// <summary>
        /// Created once per adapter instance and shared by the insert command and all three
        /// SELECTs. Nothing in this class opens it, so the data adapter opens and closes it around
        /// each Fill or Update.
        /// </summary>
        private global::System.Data.OleDb.OleDbConnection _connection;
        
        /// <summary>
        /// Fixed positions the Fill methods rely on: 0 filters by item and Time range, 1 by item
        /// only, 2 by item and LocalTime range. Inserting a command in the middle would shift every
        /// index used below.
        /// </summary>
        private global::System.Data.OleDb.OleDbCommand[] _commandCollection;
        
        /// <summary>
        /// Backing store for ClearBeforeFill; read by every Fill method just before the query runs.
        /// </summary>
        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DataTableAdapter() {
            // Defaults to true, so each Fill replaces the table's contents rather than adding to
            // them.
            this.ClearBeforeFill = true;
        }
        
        /// <summary>
        /// Builds the adapter and its insert command on the first access and returns that same
        /// object afterwards. A SelectCommand installed by one Fill therefore stays on the adapter
        /// until the next Fill replaces it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Data.OleDb.OleDbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        /// <summary>
        /// The connection string is read from settings only once, on the first access. Changing the
        /// setting afterwards does not affect an adapter that already has its connection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.OleDb.OleDbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this._connection = new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default.WorkConnectionString);
                }
                return this._connection;
            }
        }
        
        /// <summary>
        /// Built once and then reused, parameters included, so every Fill must overwrite each
        /// parameter value before running. A value left from an earlier call would otherwise be
        /// sent again.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Data.OleDb.OleDbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        /// <summary>
        /// When false, Fill adds the fetched rows to what the table already holds. If the typed
        /// table has a primary key, the adapter refreshes rows whose key matches; without one,
        /// repeated fills leave duplicate rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        /// <summary>
        /// Only an InsertCommand is configured, so Update can write new rows. A modified or deleted
        /// row makes the data adapter throw, because no UpdateCommand or DeleteCommand exists.
        /// DataID is left out of the column list, so its value comes from the database, and this
        /// command does not read it back into the row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new global::System.Data.OleDb.OleDbDataAdapter();
            // Time and Value are bracketed so the provider reads them as column names. The six ?
            // markers are filled strictly by position.
            this._adapter.InsertCommand = new global::System.Data.OleDb.OleDbCommand("INSERT INTO Data (ItemID, [Time], LocalTime, [Value], Quality, Flags) VALUES (?, ?, ?, ?, ?, ?)", this.Connection);
            // OLE DB binds ? placeholders by position, not by name, so these Add calls must stay
            // in the same order as the VALUES list. Each parameter's SourceColumn names the
            // DataTable column whose Current value the adapter copies in, row by row, during
            // Update.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ItemID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ItemID", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Time", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Time", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LocalTime", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LocalTime", global::System.Data.DataRowVersion.Current, false, null));
            // Bound as OleDbType.Double, so the row's Value is sent as a double-precision number.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Value", global::System.Data.OleDb.OleDbType.Double, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Value", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Quality", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Quality", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Flags", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Flags", global::System.Data.DataRowVersion.Current, false, null));
        }
        
        /// <summary>
        /// All three SELECTs return the same seven columns in the same order, so any of them can
        /// fill the same DataDataTable; only the WHERE and ORDER BY differ.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.OleDb.OleDbCommand[3];
            // BETWEEN includes both ends, so rows stamped exactly at the start or the end are
            // returned. If the start bound is later than the end bound, no row matches. Rows come
            // back sorted by Time, oldest first.
            this._commandCollection[0] = new global::System.Data.OleDb.OleDbCommand("SELECT DataID, ItemID, [Time], LocalTime, [Value], Quality, Flags FROM Data WHERE (ItemID = ?) AND ([Time] BETWEEN ? AND ?) ORDER BY [Time]", this.Connection);
            this._commandCollection[0].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ItemID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ItemID", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[0].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Time", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Time", global::System.Data.DataRowVersion.Current, false, null));
            // Named Time1 only to differ from the previous parameter; binding by position makes it
            // the upper bound of BETWEEN. Its SourceColumn is unused for a SELECT.
            this._commandCollection[0].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Time1", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Time", global::System.Data.DataRowVersion.Current, false, null));
            // Filters only on ItemID, so every stored row of the item is returned, sorted by Time.
            this._commandCollection[1] = new global::System.Data.OleDb.OleDbCommand("SELECT DataID, ItemID, [Time], LocalTime, [Value], Quality, Flags FROM Data WHERE (ItemID = ?) ORDER BY [Time]", this.Connection);
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ItemID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ItemID", global::System.Data.DataRowVersion.Current, false, null));
            // Same shape as command 0, but the filter and the sort both use LocalTime. The bounds
            // passed in must therefore be on the same clock as the stored LocalTime values, not
            // the Time values.
            this._commandCollection[2] = new global::System.Data.OleDb.OleDbCommand("SELECT DataID, ItemID, [Time], LocalTime, [Value], Quality, Flags FROM Data WHERE (ItemID = ?) AND (LocalTime BETWEEN ? AND ?) ORDER BY LocalTime", this.Connection);
            this._commandCollection[2].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ItemID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ItemID", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[2].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LocalTime", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LocalTime", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[2].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LocalTime1", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LocalTime", global::System.Data.DataRowVersion.Current, false, null));
        }
        
        /// <summary>
        /// Loads one item's Data rows whose Time lies between Time and Time1 inclusive, and returns
        /// the count of rows the adapter added or refreshed. Example: ItemID 5, Time 10:00 and
        /// Time1 11:00 load item 5's rows stamped 10:00 through 11:00, oldest first; if there are
        /// none, the result is 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByItamTime(DataSetBase.DataDataTable dataTable, global::System.Nullable<int> ItemID, global::System.Nullable<System.DateTime> Time, global::System.Nullable<System.DateTime> Time1) {
            // The command is installed first because the next lines reach the parameters through
            // SelectCommand. Setting them before this swap would change whichever command was
            // installed before.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // A null argument becomes DBNull. In SQL a comparison with NULL is never true, so a
            // null ItemID or a null bound yields zero rows, not all rows.
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(ItemID)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand.Parameters[1].Value = ((object)(Time)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand.Parameters[2].Value = ((object)(Time1)) ?? global::System.DBNull.Value;
            // The table is cleared before the query runs. If the query then fails, the cleared
            // rows are not restored.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // The data adapter opens the connection if it is closed and closes it again
            // afterwards; a connection the caller already opened is left open.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Loads every Data row of one item, sorted by Time, with no time limit, and returns the
        /// adapter's row count. A null ItemID loads nothing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByItem(DataSetBase.DataDataTable dataTable, global::System.Nullable<int> ItemID) {
            // Command 1 has a single parameter, so only index 0 is set. Touching index 1 or 2 here
            // would throw.
            this.Adapter.SelectCommand = this.CommandCollection[1];
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(ItemID)) ?? global::System.DBNull.Value;
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Works like FillByItamTime, except that the inclusive range compares against LocalTime
        /// and the rows are ordered by LocalTime. A null bound again yields zero rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByItemLocalTime(DataSetBase.DataDataTable dataTable, global::System.Nullable<int> ItemID, global::System.Nullable<System.DateTime> LocalTime, global::System.Nullable<System.DateTime> LocalTime1) {
            // Uses command 2; its three parameters are ItemID, then the lower and upper LocalTime
            // bounds.
            this.Adapter.SelectCommand = this.CommandCollection[2];
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(ItemID)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand.Parameters[1].Value = ((object)(LocalTime)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand.Parameters[2].Value = ((object)(LocalTime1)) ?? global::System.DBNull.Value;
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Writes the table's pending changes to Data and returns the number of rows affected.
        /// Added rows run through the insert command, and after each successful insert the adapter
        /// accepts the row's changes, so a second Update does not insert it again. Because only an
        /// insert command exists, the table should hold only added rows when this is called.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataSetBase.DataDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DDataTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Follows the same lazy pattern as DataTableAdapter, but every command here targets the
        /// DData table.
        /// </summary>
        private global::System.Data.OleDb.OleDbDataAdapter _adapter;
        
        /// <summary>
        /// Each adapter instance has its own connection object, even though all adapters use the
        /// same connection string.
        /// </summary>
        private global::System.Data.OleDb.OleDbConnection _connection;
        
        /// <summary>
        /// Holds three SELECTs at the same positions as in DataTableAdapter: 0 filters by item and
        /// Time range, 1 by item only, 2 by item and LocalTime range.
        /// </summary>
        private global::System.Data.OleDb.OleDbCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DDataTableAdapter() {
            // Defaults to clearing, as every adapter in this namespace does.
            this.ClearBeforeFill = true;
        }
        
        /// <summary>
        /// Created on the first Fill or Update and kept for the life of the instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Data.OleDb.OleDbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        /// <summary>
        /// Reads WorkConnectionString on the first access only.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.OleDb.OleDbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this._connection = new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default.WorkConnectionString);
                }
                return this._connection;
            }
        }
        
        /// <summary>
        /// Built on the first Fill. The array and its parameter objects are reused afterwards.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Data.OleDb.OleDbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        /// <summary>
        /// When false, the Fill methods below append rows instead of replacing them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        /// <summary>
        /// Configures only an insert into DData, so Update can only write added rows. DataID is not
        /// sent, and this command does not read it back.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new global::System.Data.OleDb.OleDbDataAdapter();
            // The parameters below are matched to the ? markers by position, in the order ItemID,
            // Time, LocalTime, Value, Quality, Flags.
            this._adapter.InsertCommand = new global::System.Data.OleDb.OleDbCommand("INSERT INTO DData (ItemID, [Time], LocalTime, [Value], Quality, Flags) VALUES (?, ?, ?, ?, ?, ?)", this.Connection);
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ItemID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ItemID", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Time", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Time", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LocalTime", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LocalTime", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Value", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Value", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Quality", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Quality", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Flags", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Flags", global::System.Data.DataRowVersion.Current, false, null));
        }
        
        /// <summary>
        /// Builds three SELECTs that return the same seven columns, so each can fill the same
        /// DDataDataTable.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.OleDb.OleDbCommand[3];
            // BETWEEN is inclusive at both ends, and rows are ordered by Time.
            this._commandCollection[0] = new global::System.Data.OleDb.OleDbCommand("SELECT DataID, ItemID, [Time], LocalTime, [Value], Quality, Flags FROM DData WHERE (ItemID = ?) AND ([Time] BETWEEN ? AND ?) ORDER BY [Time]", this.Connection);
            this._commandCollection[0].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ItemID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ItemID", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[0].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Time", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Time", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[0].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Time1", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Time", global::System.Data.DataRowVersion.Current, false, null));
            // Filters only by ItemID, so it returns the item's full history sorted by Time.
            this._commandCollection[1] = new global::System.Data.OleDb.OleDbCommand("SELECT DataID, ItemID, [Time], LocalTime, [Value], Quality, Flags FROM DData WHERE (ItemID = ?) ORDER BY [Time]", this.Connection);
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ItemID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ItemID", global::System.Data.DataRowVersion.Current, false, null));
            // Filters and sorts on LocalTime instead of Time.
            this._commandCollection[2] = new global::System.Data.OleDb.OleDbCommand("SELECT DataID, ItemID, [Time], LocalTime, [Value], Quality, Flags FROM DData WHERE (ItemID = ?) AND (LocalTime BETWEEN ? AND ?) ORDER BY LocalTime", this.Connection);
            this._commandCollection[2].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ItemID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ItemID", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[2].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LocalTime", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LocalTime", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[2].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LocalTime1", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LocalTime", global::System.Data.DataRowVersion.Current, false, null));
        }
        
        /// <summary>
        /// Loads one item's DData rows whose Time falls within [Time, Time1], oldest first, and
        /// returns the number of rows loaded or refreshed. A null in any argument matches no row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByItemTime(DataSetBase.DDataDataTable dataTable, global::System.Nullable<int> ItemID, global::System.Nullable<System.DateTime> Time, global::System.Nullable<System.DateTime> Time1) {
            // Installs command 0 before its parameters are filled, because they are reached
            // through SelectCommand.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(ItemID)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand.Parameters[1].Value = ((object)(Time)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand.Parameters[2].Value = ((object)(Time1)) ?? global::System.DBNull.Value;
            // Runs only after the parameters are set, so a failure while setting them leaves the
            // table untouched.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Loads every DData row of one item, ordered by Time. A null ItemID becomes DBNull and
        /// loads nothing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByItemID(DataSetBase.DDataDataTable dataTable, global::System.Nullable<int> ItemID) {
            // Command 1 has only the ItemID parameter.
            this.Adapter.SelectCommand = this.CommandCollection[1];
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(ItemID)) ?? global::System.DBNull.Value;
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Loads one item's DData rows whose LocalTime lies in the inclusive range, ordered by
        /// LocalTime, and returns the row count.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByItemLocalTime(DataSetBase.DDataDataTable dataTable, global::System.Nullable<int> ItemID, global::System.Nullable<System.DateTime> LocalTime, global::System.Nullable<System.DateTime> LocalTime1) {
            // Installs command 2, whose parameters are ItemID, then the lower and upper LocalTime
            // bounds.
            this.Adapter.SelectCommand = this.CommandCollection[2];
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(ItemID)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand.Parameters[1].Value = ((object)(LocalTime)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand.Parameters[2].Value = ((object)(LocalTime1)) ?? global::System.DBNull.Value;
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Sends added rows through the DData insert and returns the affected-row count. A modified
        /// or deleted row makes the data adapter throw, because no command for it is set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataSetBase.DDataDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class TextDataTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Same lazy pattern as the other adapters; here every command targets TextData.
        /// </summary>
        private global::System.Data.OleDb.OleDbDataAdapter _adapter;
        
        /// <summary>
        /// Lazily created from WorkConnectionString, separately from the other adapters'
        /// connections.
        /// </summary>
        private global::System.Data.OleDb.OleDbConnection _connection;
        
        /// <summary>
        /// Holds a single SELECT, which FillByItemTime uses.
        /// </summary>
        private global::System.Data.OleDb.OleDbCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TextDataTableAdapter() {
            // Defaults to replacing the table's contents on each fill.
            this.ClearBeforeFill = true;
        }
        
        /// <summary>
        /// The insert command is built together with the adapter on first access.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Data.OleDb.OleDbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        /// <summary>
        /// Opened and closed by the data adapter around each operation.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.OleDb.OleDbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this._connection = new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default.WorkConnectionString);
                }
                return this._connection;
            }
        }
        
        /// <summary>
        /// Built once; the one command's three parameters are overwritten on every call.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Data.OleDb.OleDbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        /// <summary>
        /// Setting this to false makes FillByItemTime append rows to the existing contents.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        /// <summary>
        /// Configures an insert into TextData only. Its column list matches Data and DData, but
        /// Value is bound as text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new global::System.Data.OleDb.OleDbDataAdapter();
            this._adapter.InsertCommand = new global::System.Data.OleDb.OleDbCommand("INSERT INTO TextData (ItemID, [Time], LocalTime, [Value], Quality, Flags) VALUES (?, ?, ?, ?, ?, ?)", this.Connection);
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ItemID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ItemID", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Time", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Time", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LocalTime", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LocalTime", global::System.Data.DataRowVersion.Current, false, null));
            // Bound as a Unicode string. A size of 0 lets the provider take the length from each
            // value.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Value", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Value", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Quality", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Quality", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Flags", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Flags", global::System.Data.DataRowVersion.Current, false, null));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // An array of one; any index other than 0 would throw.
            this._commandCollection = new global::System.Data.OleDb.OleDbCommand[1];
            // Same filter as the other time-range queries: one ItemID, with Time inclusive at both
            // ends, sorted by Time.
            this._commandCollection[0] = new global::System.Data.OleDb.OleDbCommand("SELECT DataID, ItemID, [Time], LocalTime, [Value], Quality, Flags FROM TextData WHERE (ItemID = ?) AND ([Time] BETWEEN ? AND ?) ORDER BY [Time]", this.Connection);
            this._commandCollection[0].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ItemID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ItemID", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[0].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Time", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Time", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[0].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Time1", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Time", global::System.Data.DataRowVersion.Current, false, null));
        }
        
        /// <summary>
        /// Loads one item's TextData rows whose Time lies between Time and Time1 inclusive, and
        /// returns the number of rows loaded. Example: with Time1 earlier than Time, BETWEEN
        /// matches nothing and the result is 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByItemTime(DataSetBase.TextDataDataTable dataTable, global::System.Nullable<int> ItemID, global::System.Nullable<System.DateTime> Time, global::System.Nullable<System.DateTime> Time1) {
            // Installs the single prepared SELECT before its parameters are filled.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(ItemID)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand.Parameters[1].Value = ((object)(Time)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand.Parameters[2].Value = ((object)(Time1)) ?? global::System.DBNull.Value;
            // Clears before querying, so a failed query leaves the table empty.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Writes added TextData rows through the insert command. The return value counts affected
        /// rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataSetBase.TextDataDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class TTreeTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Same lazy pattern; every command here targets TTree.
        /// </summary>
        private global::System.Data.OleDb.OleDbDataAdapter _adapter;
        
        /// <summary>
        /// Lazily created from WorkConnectionString on the first access.
        /// </summary>
        private global::System.Data.OleDb.OleDbConnection _connection;
        
        /// <summary>
        /// Holds one parameterless SELECT over the whole TTree table.
        /// </summary>
        private global::System.Data.OleDb.OleDbCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TTreeTableAdapter() {
            // Defaults to clearing, so each Fill reloads the whole tree.
            this.ClearBeforeFill = true;
        }
        
        /// <summary>
        /// The adapter and its insert command are created on the first access.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Data.OleDb.OleDbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        /// <summary>
        /// Reads the connection string only once per instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.OleDb.OleDbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this._connection = new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default.WorkConnectionString);
                }
                return this._connection;
            }
        }
        
        /// <summary>
        /// Built on the first Fill and reused afterwards.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Data.OleDb.OleDbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        /// <summary>
        /// With false, refilling appends rows; without a primary key on the typed table this
        /// duplicates the tree's rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        /// <summary>
        /// Configures only an insert into TTree, covering all seven columns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new global::System.Data.OleDb.OleDbDataAdapter();
            // ElemCode is part of the insert, so its value comes from the row; the caller sets it
            // before calling Update.
            this._adapter.InsertCommand = new global::System.Data.OleDb.OleDbCommand("INSERT INTO TTree (ElemCode, ElemName, ElemType, ParentCode, NodesCount, ReqType, ArhType) VALUES (?, ?, ?, ?, ?, ?, ?)", this.Connection);
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ElemCode", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ElemCode", global::System.Data.DataRowVersion.Current, false, null));
            // ElemName is bound as a Unicode string sized from each value. All other TTree columns
            // are bound as integers.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ElemName", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ElemName", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ElemType", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ElemType", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ParentCode", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ParentCode", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("NodesCount", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "NodesCount", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ReqType", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ReqType", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ArhType", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ArhType", global::System.Data.DataRowVersion.Current, false, null));
        }
        
        /// <summary>
        /// A single command with no parameters; Fill never sets any parameter values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.OleDb.OleDbCommand[1];
            // Returns every tree row sorted by ElemCode. That order does not guarantee a parent's
            // row, named by ParentCode, comes before its children, so code that builds the tree
            // cannot rely on it.
            this._commandCollection[0] = new global::System.Data.OleDb.OleDbCommand("SELECT ElemCode, ElemName, ElemType, ParentCode, NodesCount, ReqType, ArhType FROM TTree ORDER BY ElemCode", this.Connection);
        }
        
        /// <summary>
        /// Loads the whole TTree table and returns the number of rows loaded. The true flag in
        /// DataObjectMethodAttribute marks this as the default fill method for design-time data
        /// binding.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSetBase.TTreeDataTable dataTable) {
            // Installs the only SELECT; there are no parameters to set.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // Opens and closes the connection around the query if it is not already open.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Inserts the added TTree rows and returns the affected count. A modified or deleted row
        /// makes the data adapter throw, since only an insert command exists.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataSetBase.TTreeDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class TTreePropTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Same lazy pattern; every command here targets TTreeProp.
        /// </summary>
        private global::System.Data.OleDb.OleDbDataAdapter _adapter;
        
        /// <summary>
        /// Lazily created per instance from the shared connection string.
        /// </summary>
        private global::System.Data.OleDb.OleDbConnection _connection;
        
        /// <summary>
        /// Holds one parameterless SELECT.
        /// </summary>
        private global::System.Data.OleDb.OleDbCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TTreePropTableAdapter() {
            // Defaults to replacing the table's contents on each Fill.
            this.ClearBeforeFill = true;
        }
        
        /// <summary>
        /// Created on the first access, together with the insert command.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Data.OleDb.OleDbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        /// <summary>
        /// Opened and closed by the data adapter as needed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.OleDb.OleDbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this._connection = new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default.WorkConnectionString);
                }
                return this._connection;
            }
        }
        
        /// <summary>
        /// Built once on the first Fill.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Data.OleDb.OleDbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        /// <summary>
        /// With false, Fill adds to the rows already present.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        /// <summary>
        /// Configures only an insert into TTreeProp.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new global::System.Data.OleDb.OleDbDataAdapter();
            // Parameters follow the VALUES order: ElemCode, ElemPropType, then the three value
            // columns.
            this._adapter.InsertCommand = new global::System.Data.OleDb.OleDbCommand("INSERT INTO TTreeProp (ElemCode, ElemPropType, ElemPropValueS, ElemPropValueI, ElemPropValueF) VALUES (?, ?, ?, ?, ?)", this.Connection);
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ElemCode", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ElemCode", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ElemPropType", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ElemPropType", global::System.Data.DataRowVersion.Current, false, null));
            // ElemPropValueS, ElemPropValueI and ElemPropValueF are bound as a string, an integer
            // and a double respectively, so each row's value goes into the column whose type
            // matches.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ElemPropValueS", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ElemPropValueS", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ElemPropValueI", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ElemPropValueI", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ElemPropValueF", global::System.Data.OleDb.OleDbType.Double, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ElemPropValueF", global::System.Data.DataRowVersion.Current, false, null));
        }
        
        /// <summary>
        /// One SELECT with no filter and no parameters.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.OleDb.OleDbCommand[1];
            // No WHERE and no ORDER BY, so every property row loads in whatever order the database
            // returns.
            this._commandCollection[0] = new global::System.Data.OleDb.OleDbCommand("SELECT ElemCode, ElemPropType, ElemPropValueS, ElemPropValueI, ElemPropValueF FROM TTreeProp", this.Connection);
        }
        
        /// <summary>
        /// Loads all TTreeProp rows and returns the number loaded; this is the default fill method
        /// for data-binding designers.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSetBase.TTreePropDataTable dataTable) {
            // Installs the only SELECT; there are no parameters.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // Returns the count of rows added or refreshed in the table.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Inserts the added TTreeProp rows; this adapter has no update or delete command.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataSetBase.TTreePropDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class refLinkTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Same lazy pattern; every command here targets refLink.
        /// </summary>
        private global::System.Data.OleDb.OleDbDataAdapter _adapter;
        
        /// <summary>
        /// Lazily created per instance from WorkConnectionString.
        /// </summary>
        private global::System.Data.OleDb.OleDbConnection _connection;
        
        /// <summary>
        /// Holds one unfiltered SELECT.
        /// </summary>
        private global::System.Data.OleDb.OleDbCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public refLinkTableAdapter() {
            // Defaults to clearing the table before each Fill.
            this.ClearBeforeFill = true;
        }
        
        /// <summary>
        /// Created with its insert command on the first access.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Data.OleDb.OleDbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        /// <summary>
        /// Reads the connection string on the first access only.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.OleDb.OleDbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this._connection = new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default.WorkConnectionString);
                }
                return this._connection;
            }
        }
        
        /// <summary>
        /// Built once and reused.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Data.OleDb.OleDbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        /// <summary>
        /// With false, Fill appends to the existing rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        /// <summary>
        /// Configures only an insert into refLink, with four columns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new global::System.Data.OleDb.OleDbDataAdapter();
            // Parameter order must match the VALUES order: the two object codes, LinkType, then
            // LinkDate.
            this._adapter.InsertCommand = new global::System.Data.OleDb.OleDbCommand("INSERT INTO refLink (ObjectMainCode, ObjectSubCode, LinkType, LinkDate) VALUES (?, ?, ?, ?)", this.Connection);
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ObjectMainCode", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ObjectMainCode", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ObjectSubCode", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ObjectSubCode", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LinkType", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LinkType", global::System.Data.DataRowVersion.Current, false, null));
            // LinkDate is bound as an OLE DB date value.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LinkDate", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LinkDate", global::System.Data.DataRowVersion.Current, false, null));
        }
        
        /// <summary>
        /// One SELECT with no parameters.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.OleDb.OleDbCommand[1];
            // No ORDER BY, so the row order depends on the database.
            this._commandCollection[0] = new global::System.Data.OleDb.OleDbCommand("SELECT ObjectMainCode, ObjectSubCode, LinkType, LinkDate FROM refLink", this.Connection);
        }
        
        /// <summary>
        /// Loads every refLink row and returns the count; this is the default fill method for
        /// data-binding designers.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSetBase.refLinkDataTable dataTable) {
            // Installs the only SELECT; nothing else needs setting.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // The data adapter manages the connection state around this call.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Writes added refLink rows through the insert and returns the affected count.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataSetBase.refLinkDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ItemsTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Same lazy pattern. Items is the only table here whose adapter also has an UpdateCommand.
        /// </summary>
        private global::System.Data.OleDb.OleDbDataAdapter _adapter;
        
        /// <summary>
        /// Lazily created from the shared connection string.
        /// </summary>
        private global::System.Data.OleDb.OleDbConnection _connection;
        
        /// <summary>
        /// Holds one unfiltered SELECT.
        /// </summary>
        private global::System.Data.OleDb.OleDbCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ItemsTableAdapter() {
            // Defaults to replacing the table's contents on each Fill.
            this.ClearBeforeFill = true;
        }
        
        /// <summary>
        /// The insert and update commands are both built on the first access.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Data.OleDb.OleDbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        /// <summary>
        /// Opened and closed by the data adapter around Fill and Update.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.OleDb.OleDbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this._connection = new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default.WorkConnectionString);
                }
                return this._connection;
            }
        }
        
        /// <summary>
        /// Built on the first Fill.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Data.OleDb.OleDbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        /// <summary>
        /// With false, Fill appends rows, or refreshes them by key if the typed table has a primary
        /// key.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        /// <summary>
        /// Configures an insert and an update for Items. Update can therefore save added and
        /// modified rows; a deleted row makes it throw, because no DeleteCommand is set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new global::System.Data.OleDb.OleDbDataAdapter();
            // ID is inserted explicitly, so its value comes from the row, not from the database.
            this._adapter.InsertCommand = new global::System.Data.OleDb.OleDbCommand("INSERT INTO Items (ID, [Name], [Time], LocalTime) VALUES (?, ?, ?, ?)", this.Connection);
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Name", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Name", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Time", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Time", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LocalTime", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LocalTime", global::System.Data.DataRowVersion.Current, false, null));
            // ID is absent from the SET list, so changing a row's ID in memory is never written.
            // Only Name, Time and LocalTime are updated.
            this._adapter.UpdateCommand = new global::System.Data.OleDb.OleDbCommand("UPDATE Items SET [Name] = ?, [Time] = ?, LocalTime = ? WHERE (ID = ?)", this.Connection);
            // These three parameters take the row's Current values and fill the SET markers in
            // order; Original_ID fills the WHERE marker last.
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Name", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Name", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Time", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Time", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LocalTime", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "LocalTime", global::System.Data.DataRowVersion.Current, false, null));
            // Reads the ID the row had when it was loaded or last accepted
            // (DataRowVersion.Original), so the WHERE finds the stored record. If no record
            // matches, the adapter treats it as a concurrency violation and throws
            // DBConcurrencyException, unless ContinueUpdateOnError is set.
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Original_ID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ID", global::System.Data.DataRowVersion.Original, false, null));
        }
        
        /// <summary>
        /// One parameterless SELECT over Items.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.OleDb.OleDbCommand[1];
            // No ORDER BY, so the row order depends on the database.
            this._commandCollection[0] = new global::System.Data.OleDb.OleDbCommand("SELECT ID, [Name], [Time], LocalTime FROM Items", this.Connection);
        }
        
        /// <summary>
        /// Loads all Items rows and returns the number loaded; this is the default fill method for
        /// data-binding designers.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSetBase.ItemsDataTable dataTable) {
            // Installs the only SELECT before running it.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // Returns the count of rows added or refreshed.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Saves added Items rows with the insert and modified rows with the update, keyed by their
        /// original ID, and returns the total number of rows affected.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataSetBase.ItemsDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class TProjectPropsTableAdapter : global::System.ComponentModel.Component {
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class Data1TableAdapter : global::System.ComponentModel.Component {
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class refPropertyTypeComboTableAdapter : global::System.ComponentModel.Component {
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class refPropertyTypeTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Backing field for ClearBeforeFill, following the pattern of the other adapters.
        /// </summary>
        private bool _clearBeforeFill;
        
        /// <summary>
        /// Sets the same default as every other adapter here: clear before filling.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public refPropertyTypeTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        /// <summary>
        /// A plain flag property: get returns the field and set stores the value unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
    }
    
    /// <summary>
    ///TableAdapterManager is used to coordinate TableAdapters in the dataset to enable Hierarchical Update scenarios
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapterManager")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class TableAdapterManager : global::System.ComponentModel.Component {
        
        /// <summary>
        /// An auto-property of an enum type, so it starts at InsertUpdateDelete, value 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public UpdateOrderOption UpdateOrder { get; set; }
        
        /// <summary>
        /// Starts as false, the default for a bool auto-property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool BackupDataSetBeforeUpdate { get; set; }
        
        /// <summary>
        /// Every adapter property below starts as null; the manager creates no adapters itself, so
        /// each one must be assigned before anything uses it through the manager.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Data1TableAdapter Data1TableAdapter { get; set; }
        
        /// <summary>
        /// Plain auto-property: it stores whatever instance is assigned, including null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DataTableAdapter DataTableAdapter { get; set; }
        
        /// <summary>
        /// Holds a DDataTableAdapter assigned from outside the manager.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DDataTableAdapter DDataTableAdapter { get; set; }
        
        /// <summary>
        /// Holds the Items adapter, the only one here that can write modified rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ItemsTableAdapter ItemsTableAdapter { get; set; }
        
        /// <summary>
        /// Holds a refLinkTableAdapter assigned from outside the manager.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public refLinkTableAdapter refLinkTableAdapter { get; set; }
        
        /// <summary>
        /// Plain auto-property of the corresponding adapter type; starts as null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public refPropertyTypeComboTableAdapter refPropertyTypeComboTableAdapter { get; set; }
        
        /// <summary>
        /// Plain auto-property of the corresponding adapter type; starts as null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public refPropertyTypeTableAdapter refPropertyTypeTableAdapter { get; set; }
        
        /// <summary>
        /// Holds a TextDataTableAdapter assigned from outside the manager.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TextDataTableAdapter TextDataTableAdapter { get; set; }
        
        /// <summary>
        /// Plain auto-property of the corresponding adapter type; starts as null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TProjectPropsTableAdapter TProjectPropsTableAdapter { get; set; }
        
        /// <summary>
        /// Holds a TTreePropTableAdapter assigned from outside the manager.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TTreePropTableAdapter TTreePropTableAdapter { get; set; }
        
        /// <summary>
        /// Holds a TTreeTableAdapter assigned from outside the manager.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TTreeTableAdapter TTreeTableAdapter { get; set; }
        
        /// <summary>
        ///Update Order Option
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public enum UpdateOrderOption {
            
            /// <summary>
            /// The numeric values are fixed explicitly, so a stored or serialized setting keeps its
            /// meaning even if the members are reordered.
            /// </summary>
            InsertUpdateDelete = 0,
            
            /// <summary>
            /// The only other option; any integer other than 0 or 1 cast to this type matches
            /// neither member.
            /// </summary>
            UpdateInsertDelete = 1,
        }
    }
}

#pragma warning restore 1591
