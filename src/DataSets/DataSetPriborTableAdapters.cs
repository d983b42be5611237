/*
 * Typed OleDb table adapters for the project database (WorkConnectionString) cover the
 * refProperty, refPropertyType and TPriborRasp tables, plus one adapter for the DBProjectList
 * table in a separate parameter database. Each adapter creates its connection, data adapter and
 * select commands lazily on first use. Fill and FillBy install a select command, optionally empty
 * the target table and load rows into it. Update sends row changes back through insert, update and
 * delete commands whose parameters are bound to row columns. OleDb binds "?" placeholders by
 * position, so parameters must be added in the same order as the placeholders appear in each SQL
 * text. TableAdapterHelper holds the shared steps: column binding, mapping null to DBNull, and
 * opening a connection only when it is closed and restoring that state afterwards.
 */
#pragma warning disable 1591

namespace OPCClient.DataSets.DataSetPriborTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///Свойства объектов (паспорт прибора): таблица refProperty базы проекта.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class refPropertyTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Built by InitAdapter on the first read of Adapter and then reused; its insert, update
        /// and delete commands stay fixed, while Fill and FillBy replace SelectCommand on every
        /// call.
        /// </summary>
        private global::System.Data.OleDb.OleDbDataAdapter _adapter;
        
        /// <summary>
        /// One connection shared by every command of this adapter instance; here it is opened only
        /// by the data adapter during Fill and Update, or by TableAdapterHelper.
        /// </summary>
        private global::System.Data.OleDb.OleDbConnection _connection;
        
        /// <summary>
        /// Indexes are fixed and referenced by number: 0 is the full select, 1 filters by
        /// ObjectCode, 2 is MAX(PropCode), and 3 is MAX(ObjectCode).
        /// </summary>
        private global::System.Data.OleDb.OleDbCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        /// <summary>
        /// The data adapter maps these columns into refPropertyDataTable by name. Command 1 appends
        /// a WHERE clause to this text, so the text must end right after the table name.
        /// </summary>
        private const string SelectList = "SELECT PropCode, PropName, PropTypeCode, ObjectCode, ObjectType, PropValueS, PropValueI, PropValueF, PropValueD, DateChange FROM refProperty";
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public refPropertyTableAdapter() {
            // With the default true, each fill replaces the table's contents; set to false, new
            // rows are added to the rows already loaded.
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Data.OleDb.OleDbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.OleDb.OleDbConnection Connection {
            get {
                if ((this._connection == null)) {
                    // The setting is read only once, when the connection is first created;
                    // changing it later does not affect an adapter that already has a connection.
                    this._connection = new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default.WorkConnectionString);
                }
                return this._connection;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Data.OleDb.OleDbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            // Update picks a command per row by its state: Added rows use InsertCommand, Modified
            // rows use UpdateCommand, Deleted rows use DeleteCommand.
            this._adapter = new global::System.Data.OleDb.OleDbDataAdapter();
            // Строка записывается и удаляется по ключу PropCode.
            this._adapter.DeleteCommand = new global::System.Data.OleDb.OleDbCommand("DELETE FROM refProperty WHERE PropCode = ?", this.Connection);
            // The Original version is used so that a row whose PropCode was edited in memory still
            // deletes the database row stored under its old key.
            TableAdapterHelper.AddSource(this._adapter.DeleteCommand, "Original_PropCode", global::System.Data.OleDb.OleDbType.Integer, "PropCode", global::System.Data.DataRowVersion.Original);
            // PropCode comes last in the column list because the nine value parameters are added
            // first and PropCode after them. PropCode is written explicitly, so the row must
            // already hold a PropCode value before Update runs.
            this._adapter.InsertCommand = new global::System.Data.OleDb.OleDbCommand("INSERT INTO refProperty (PropName, PropTypeCode, ObjectCode, ObjectType, PropValueS, PropValueI, PropValueF, PropValueD, DateChange, PropCode) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", this.Connection);
            this.AddValueParameters(this._adapter.InsertCommand);
            TableAdapterHelper.AddSource(this._adapter.InsertCommand, "PropCode", global::System.Data.OleDb.OleDbType.Integer, "PropCode", global::System.Data.DataRowVersion.Current);
            // This command takes eleven positional parameters: nine values, then the new PropCode
            // for SET, then the old PropCode for WHERE. For example, changing a row's PropCode
            // from 5 to 6 binds 6 in the tenth position and 5 in the eleventh.
            this._adapter.UpdateCommand = new global::System.Data.OleDb.OleDbCommand("UPDATE refProperty SET PropName = ?, PropTypeCode = ?, ObjectCode = ?, ObjectType = ?, PropValueS = ?, PropValueI = ?, PropValueF = ?, PropValueD = ?, DateChange = ?, PropCode = ? WHERE PropCode = ?", this.Connection);
            this.AddValueParameters(this._adapter.UpdateCommand);
            TableAdapterHelper.AddSource(this._adapter.UpdateCommand, "PropCode", global::System.Data.OleDb.OleDbType.Integer, "PropCode", global::System.Data.DataRowVersion.Current);
            // Added last so that it lands on the WHERE placeholder; it reads the key as it was
            // when the row was loaded.
            TableAdapterHelper.AddSource(this._adapter.UpdateCommand, "Original_PropCode", global::System.Data.OleDb.OleDbType.Integer, "PropCode", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void AddValueParameters(global::System.Data.OleDb.OleDbCommand command) {
            // The order of these calls must match the column order in both the INSERT and UPDATE
            // texts, from PropName through DateChange.
            TableAdapterHelper.AddSource(command, "PropName", global::System.Data.OleDb.OleDbType.VarWChar, "PropName", global::System.Data.DataRowVersion.Current);
            TableAdapterHelper.AddSource(command, "PropTypeCode", global::System.Data.OleDb.OleDbType.Integer, "PropTypeCode", global::System.Data.DataRowVersion.Current);
            TableAdapterHelper.AddSource(command, "ObjectCode", global::System.Data.OleDb.OleDbType.Integer, "ObjectCode", global::System.Data.DataRowVersion.Current);
            TableAdapterHelper.AddSource(command, "ObjectType", global::System.Data.OleDb.OleDbType.Integer, "ObjectType", global::System.Data.DataRowVersion.Current);
            TableAdapterHelper.AddSource(command, "PropValueS", global::System.Data.OleDb.OleDbType.VarWChar, "PropValueS", global::System.Data.DataRowVersion.Current);
            TableAdapterHelper.AddSource(command, "PropValueI", global::System.Data.OleDb.OleDbType.Integer, "PropValueI", global::System.Data.DataRowVersion.Current);
            TableAdapterHelper.AddSource(command, "PropValueF", global::System.Data.OleDb.OleDbType.Double, "PropValueF", global::System.Data.DataRowVersion.Current);
            TableAdapterHelper.AddSource(command, "PropValueD", global::System.Data.OleDb.OleDbType.Date, "PropValueD", global::System.Data.DataRowVersion.Current);
            TableAdapterHelper.AddSource(command, "DateChange", global::System.Data.OleDb.OleDbType.Date, "DateChange", global::System.Data.DataRowVersion.Current);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // A fixed size of four; any new query must take a new index, and that index must also
            // be used wherever the query is run.
            this._commandCollection = new global::System.Data.OleDb.OleDbCommand[4];
            this._commandCollection[0] = new global::System.Data.OleDb.OleDbCommand(SelectList, this.Connection);
            this._commandCollection[1] = new global::System.Data.OleDb.OleDbCommand(SelectList + " WHERE ObjectCode = ?", this.Connection);
            // Only the position of this parameter matters to OleDb; FillBy sets its value before
            // each fill.
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ObjectCode", global::System.Data.OleDb.OleDbType.Integer));
            // MAX over an empty table returns one row holding NULL, which ScalarInt turns into
            // null.
            this._commandCollection[2] = new global::System.Data.OleDb.OleDbCommand("SELECT MAX(PropCode) FROM refProperty", this.Connection);
            this._commandCollection[3] = new global::System.Data.OleDb.OleDbCommand("SELECT MAX(ObjectCode) FROM refProperty", this.Connection);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSetPribor.refPropertyDataTable dataTable) {
            // The select command is reassigned on every call because FillBy shares the same data
            // adapter and leaves its own select command installed.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                // Clear removes rows without marking them as deleted, so pending edits in the
                // table are lost and a later Update will not delete those rows in the database.
                dataTable.Clear();
            }
            // Returns the number of rows loaded; the data adapter opens the connection if it is
            // closed and closes it again afterwards.
            return this.Adapter.Fill(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillBy(DataSetPribor.refPropertyDataTable dataTable, global::System.Nullable<int> ObjectCode) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            // An int? with no value boxes to null and becomes DBNull here; "ObjectCode = NULL" is
            // never true in SQL, so the fill then loads no rows.
            this.Adapter.SelectCommand.Parameters[0].Value = TableAdapterHelper.ToParam(ObjectCode);
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            return this.Adapter.Fill(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(DataSetPribor.refPropertyDataTable dataTable) {
            // Runs the insert, update and delete commands for each changed row and returns how
            // many rows were processed; a command that affects no rows raises
            // DBConcurrencyException by default.
            return this.Adapter.Update(dataTable);
        }
        
        /// <summary>
        /// Наибольший код свойства (PropCode), null для пустой таблицы.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object QMAXCode() {
            // The result is boxed: an int when the table has rows, and null when it is empty.
            return TableAdapterHelper.ScalarInt(this.CommandCollection[2]);
        }
        
        /// <summary>
        /// Наибольший код объекта (ObjectCode = DataCode прибора), null для пустой таблицы.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object QMAXDataCode() {
            return TableAdapterHelper.ScalarInt(this.CommandCollection[3]);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///Типы свойств: таблица refPropertyType базы проекта.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class refPropertyTypeTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Created on the first Fill with a connection of its own that nothing else can reach; it
        /// has only a select command, so this adapter can read but not save.
        /// </summary>
        private global::System.Data.OleDb.OleDbDataAdapter _adapter;
        
        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public refPropertyTypeTableAdapter() {
            // As with the other adapters, true makes every Fill replace the table's rows.
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSetPribor.refPropertyTypeDataTable dataTable) {
            if ((this._adapter == null)) {
                // Creating the adapter once means the connection string is read only on the first
                // Fill.
                this._adapter = new global::System.Data.OleDb.OleDbDataAdapter("SELECT PropTypeCode, PropTypeName, ShortName, ObjectType, VarType, Summ, Report, Combo FROM refPropertyType", new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default.WorkConnectionString));
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // The data adapter opens and closes its private connection around this read.
            return this._adapter.Fill(dataTable);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///Расписание опроса приборов: таблица TPriborRasp базы проекта.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class TPriborRaspTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Created lazily by InitAdapter; only FillBy sets its select command.
        /// </summary>
        private global::System.Data.OleDb.OleDbDataAdapter _adapter;
        
        /// <summary>
        /// Shared by the data adapter's commands and by the MAX query, so all of them use the same
        /// database.
        /// </summary>
        private global::System.Data.OleDb.OleDbConnection _connection;
        
        /// <summary>
        /// Index 0 is the select filtered by PriborCode, and index 1 is MAX(PriborCode).
        /// </summary>
        private global::System.Data.OleDb.OleDbCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TPriborRaspTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Data.OleDb.OleDbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    // Lazy creation means the commands are built only when the adapter is first
                    // used.
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.OleDb.OleDbConnection Connection {
            get {
                if ((this._connection == null)) {
                    // The connection string is read once, on first use.
                    this._connection = new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default.WorkConnectionString);
                }
                return this._connection;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Data.OleDb.OleDbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            // A schedule row is identified by two columns, so every key parameter is added as a
            // pair.
            this._adapter = new global::System.Data.OleDb.OleDbDataAdapter();
            // Строка расписания определяется парой (PriborCode, RaspNum).
            this._adapter.DeleteCommand = new global::System.Data.OleDb.OleDbCommand("DELETE FROM TPriborRasp WHERE PriborCode = ? AND RaspNum = ?", this.Connection);
            // The Original values are used so that a row whose key was edited still deletes the
            // old database row.
            this.AddKeyParameters(this._adapter.DeleteCommand, global::System.Data.DataRowVersion.Original);
            // Eleven placeholders: nine values from AddValueParameters, then PriborCode and
            // RaspNum from the Current-version pair.
            this._adapter.InsertCommand = new global::System.Data.OleDb.OleDbCommand("INSERT INTO TPriborRasp (BeginTime, EndTime, Day1, Day2, Day3, Day4, Day5, Day6, Day7, PriborCode, RaspNum) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", this.Connection);
            this.AddValueParameters(this._adapter.InsertCommand);
            this.AddKeyParameters(this._adapter.InsertCommand, global::System.Data.DataRowVersion.Current);
            // Thirteen placeholders in order: nine values, the new PriborCode and RaspNum, then
            // the old PriborCode and RaspNum in WHERE.
            this._adapter.UpdateCommand = new global::System.Data.OleDb.OleDbCommand("UPDATE TPriborRasp SET BeginTime = ?, EndTime = ?, Day1 = ?, Day2 = ?, Day3 = ?, Day4 = ?, Day5 = ?, Day6 = ?, Day7 = ?, PriborCode = ?, RaspNum = ? WHERE PriborCode = ? AND RaspNum = ?", this.Connection);
            this.AddValueParameters(this._adapter.UpdateCommand);
            this.AddKeyParameters(this._adapter.UpdateCommand, global::System.Data.DataRowVersion.Current);
            // Added last so the Original key pair fills the two WHERE placeholders.
            this.AddKeyParameters(this._adapter.UpdateCommand, global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void AddValueParameters(global::System.Data.OleDb.OleDbCommand command) {
            TableAdapterHelper.AddSource(command, "BeginTime", global::System.Data.OleDb.OleDbType.Date, "BeginTime", global::System.Data.DataRowVersion.Current);
            TableAdapterHelper.AddSource(command, "EndTime", global::System.Data.OleDb.OleDbType.Date, "EndTime", global::System.Data.DataRowVersion.Current);
            // Adds Day1 through Day7 in ascending order, matching the order of Day1 through Day7
            // in the SQL texts right after BeginTime and EndTime.
            for (int i = 1; i <= 7; i++) {
                TableAdapterHelper.AddSource(command, "Day" + i.ToString(), global::System.Data.OleDb.OleDbType.Boolean, "Day" + i.ToString(), global::System.Data.DataRowVersion.Current);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void AddKeyParameters(global::System.Data.OleDb.OleDbCommand command, global::System.Data.DataRowVersion version) {
            // The name takes the enum's text as a prefix, such as "Original_PriborCode" or
            // "Current_PriborCode", which keeps names distinct when both pairs sit on one command;
            // binding itself is by position.
            TableAdapterHelper.AddSource(command, version + "_PriborCode", global::System.Data.OleDb.OleDbType.Integer, "PriborCode", version);
            TableAdapterHelper.AddSource(command, version + "_RaspNum", global::System.Data.OleDb.OleDbType.Integer, "RaspNum", version);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.OleDb.OleDbCommand[2];
            // This is the only select, so schedule rows are always loaded one device at a time.
            this._commandCollection[0] = new global::System.Data.OleDb.OleDbCommand("SELECT PriborCode, RaspNum, BeginTime, EndTime, Day1, Day2, Day3, Day4, Day5, Day6, Day7 FROM TPriborRasp WHERE PriborCode = ?", this.Connection);
            this._commandCollection[0].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("PriborCode", global::System.Data.OleDb.OleDbType.Integer));
            // Serves QMAXDataCode; NULL on an empty table becomes null.
            this._commandCollection[1] = new global::System.Data.OleDb.OleDbCommand("SELECT MAX(PriborCode) FROM TPriborRasp", this.Connection);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillBy(DataSetPribor.TPriborRaspDataTable dataTable, global::System.Nullable<int> PriborCode) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // A null PriborCode becomes DBNull, which matches no rows, so the fill loads nothing.
            this.Adapter.SelectCommand.Parameters[0].Value = TableAdapterHelper.ToParam(PriborCode);
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            return this.Adapter.Fill(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(DataSetPribor.TPriborRaspDataTable dataTable) {
            // Returns the number of rows processed; edits to key columns depend on the Original
            // pair in the UPDATE's WHERE clause.
            return this.Adapter.Update(dataTable);
        }
        
        /// <summary>
        /// Наибольший код прибора в расписании, null для пустой таблицы.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object QMAXDataCode() {
            // Opens the shared connection only if it is closed, and returns the maximum as an int,
            // or null.
            return TableAdapterHelper.ScalarInt(this.CommandCollection[1]);
        }
    }
    
    /// <summary>
    ///Список последних открытых проектов: таблица DBProjectList отдельной базы параметров
    ///(настройка ParamDBConnectionString1). Удаление строк делает FormAction.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DBProjectListTA : global::System.ComponentModel.Component {
        
        /// <summary>
        /// A connection to the parameter database, separate from the project database; the setting
        /// is looked up by name through the settings indexer.
        /// </summary>
        private global::System.Data.OleDb.OleDbConnection _connection;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.OleDb.OleDbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this._connection = new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default["ParamDBConnectionString1"].ToString());
                }
                return this._connection;
            }
        }
        
        /// <summary>
        /// Читает список в порядке добавления (последний добавленный - в конце).
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSetPribor.DBProjectListDataTable dataTable) {
            // A new data adapter is made on every call. Only DBName is selected, so the ID column
            // used for ordering never reaches the table.
            global::System.Data.OleDb.OleDbDataAdapter adapter = new global::System.Data.OleDb.OleDbDataAdapter("SELECT DBName FROM DBProjectList ORDER BY ID", this.Connection);
            // This adapter has no ClearBeforeFill switch; it always empties the table first.
            dataTable.Clear();
            // Returns the number of names loaded; the data adapter opens and closes the connection
            // itself.
            return adapter.Fill(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string DBName) {
            // A new command is built on every call, on the shared connection.
            global::System.Data.OleDb.OleDbCommand command = new global::System.Data.OleDb.OleDbCommand("INSERT INTO DBProjectList (DBName) VALUES (?)", this.Connection);
            // A null name is sent as DBNull, which inserts a row with an empty DBName.
            command.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("DBName", global::System.Data.OleDb.OleDbType.VarWChar)).Value = TableAdapterHelper.ToParam(DBName);
            // Opens the connection only if it is closed and returns the number of rows inserted.
            return TableAdapterHelper.Execute(command);
        }
    }
    
    // Адаптеры, которые TableAdapterManager только перечисляет: код их не вызывает.
    
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class refParamTagsTableAdapter : global::System.ComponentModel.Component {
    }
    
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class refParamTransTableAdapter : global::System.ComponentModel.Component {
    }
    
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class refPriborTableAdapter : global::System.ComponentModel.Component {
    }
    
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class refPropertyTypeComboTableAdapter : global::System.ComponentModel.Component {
    }
    
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TConfigHistoryTableAdapter : global::System.ComponentModel.Component {
    }
    
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TListReportTableAdapter : global::System.ComponentModel.Component {
    }
    
    /// <summary>
    ///TableAdapterManager is used to coordinate TableAdapters in the dataset to enable Hierarchical Update scenarios
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class TableAdapterManager : global::System.ComponentModel.Component {
        
        /// <summary>
        ///Update Order Option
        ///</summary>
        public enum UpdateOrderOption {
            
            /// <summary>
            /// The value 0 is the default for UpdateOrder.
            /// </summary>
            InsertUpdateDelete = 0,
            
            UpdateInsertDelete = 1,
        }
        
        /// <summary>
        /// An auto-property, so it starts at 0, which is InsertUpdateDelete.
        /// </summary>
        public UpdateOrderOption UpdateOrder { get; set; }
        
        /// <summary>
        /// A plain flag that starts false; nothing in this class reads it.
        /// </summary>
        public bool BackupDataSetBeforeUpdate { get; set; }
        
        /// <summary>
        /// These properties only hold references that the caller assigns; the manager does not
        /// create adapters itself.
        /// </summary>
        public DBProjectListTA DBProjectListTA { get; set; }
        
        public refParamTagsTableAdapter refParamTagsTableAdapter { get; set; }
        
        public refParamTransTableAdapter refParamTransTableAdapter { get; set; }
        
        public refPriborTableAdapter refPriborTableAdapter { get; set; }
        
        public refPropertyTableAdapter refPropertyTableAdapter { get; set; }
        
        public refPropertyTypeComboTableAdapter refPropertyTypeComboTableAdapter { get; set; }
        
        public refPropertyTypeTableAdapter refPropertyTypeTableAdapter { get; set; }
        
        public TConfigHistoryTableAdapter TConfigHistoryTableAdapter { get; set; }
        
        public TListReportTableAdapter TListReportTableAdapter { get; set; }
        
        public TPriborRaspTableAdapter TPriborRaspTableAdapter { get; set; }
    }
    
    // Общие действия адаптеров этого набора.
    internal static class TableAdapterHelper {
        
        // Параметр, берущий значение из столбца строки (для Update).
        internal static void AddSource(global::System.Data.OleDb.OleDbCommand command, string name, global::System.Data.OleDb.OleDbType type, string column, global::System.Data.DataRowVersion version) {
            // The parameter's name only has to be unique in the command; OleDb uses its position.
            global::System.Data.OleDb.OleDbParameter p = new global::System.Data.OleDb.OleDbParameter(name, type);
            // The data adapter uses SourceColumn and SourceVersion to copy each row's value into
            // the parameter as Update processes that row.
            p.SourceColumn = column;
            p.SourceVersion = version;
            // Parameters are appended, so the order of AddSource calls fixes which "?" each one
            // fills.
            command.Parameters.Add(p);
        }
        
        // Пустое значение передается как DBNull.
        internal static object ToParam(object value) {
            // A null reference, including an empty int? that was boxed, becomes DBNull.Value,
            // which the provider sends as SQL NULL.
            return (value == null) ? (object)global::System.DBNull.Value : value;
        }
        
        internal static int Execute(global::System.Data.OleDb.OleDbCommand command) {
            // The state is saved before opening so that the finally block closes only a connection
            // that this method opened.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            // Tests the Open flag with a bit mask rather than by equality, since ConnectionState
            // is a flags enum.
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                return command.ExecuteNonQuery();
            }
            finally {
                // If the caller had already opened the connection, it stays open for the caller's
                // further work.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }
        
        // Целое значение запроса (MAX), null если строк нет.
        internal static object ScalarInt(global::System.Data.OleDb.OleDbCommand command) {
            // Uses the same open and restore pattern as Execute, so the shared connection ends in
            // the state it started in.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            object returnValue;
            try {
                // Reads the first column of the first row, which for a MAX query is the single
                // result.
                returnValue = command.ExecuteScalar();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            // An empty table gives DBNull from MAX, and no result row gives null; both come back
            // as null so callers can test for a single case.
            if (((returnValue == null) || (returnValue.GetType() == typeof(global::System.DBNull)))) {
                return null;
            }
            // The provider may box the maximum as a type other than int, and Convert handles any
            // numeric type: for rows with PropCode 3 and 7, the result is the int 7. A value
            // beyond the int range throws OverflowException.
            return global::System.Convert.ToInt32(returnValue);
        }
    }
}
