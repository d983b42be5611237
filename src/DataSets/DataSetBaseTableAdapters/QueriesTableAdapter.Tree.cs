/*
 * Deletes, inserts, updates and counts rows in the tree tables and the item reading tables through
 * eleven parameterized OleDb commands. The commands are built once, on first use, from two
 * parallel arrays of SQL text and parameter names, and are kept so that later calls only refill
 * parameter values. Every public method forwards to ExecuteTreeQuery with a fixed index into that
 * array, so a method's index and the position of its SQL text must stay in step. Each command owns
 * its own connection, which is opened for the call and closed afterwards unless it was already
 * open.
 */
#pragma warning disable 1591

namespace OPCClient.DataSets.DataSetBaseTableAdapters {
    
    
    /// <summary>
    /// Queries on the project tree (TTree, TTreeProp, refLink) and on the readings of an item,
    /// run on the project file from WorkConnectionString.
    /// </summary>
    public partial class QueriesTableAdapter {
        
        /// <summary>
        /// Cache of the eleven commands, null until the first ExecuteTreeQuery call and reused
        /// after that. Parameter values set by one call stay on a command until the next call
        /// overwrites them.
        /// </summary>
        private global::System.Data.OleDb.OleDbCommand[] _treeCommandCollection;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitTreeCommandCollection() {
            // SQL texts in index order: 0–2 delete tree rows, 3–4 write a property row, 5–7 delete
            // an item's readings and 8–10 count readings at one time. The public methods hard-code
            // these positions.
            string[] texts = new string[] {
                    "DELETE FROM TTree WHERE (ElemCode = ?)",
                    "DELETE FROM TTreeProp WHERE (ElemCode = ?)",
                    "DELETE FROM refLink WHERE (ObjectSubCode = ?)",
                    "INSERT INTO TTreeProp (ElemCode, ElemPropType, ElemPropValueS, ElemPropValueI, ElemPropValueF) VALUES (?, ?, ?, ?, ?)",
                    "UPDATE TTreeProp SET ElemPropValueS = ?, ElemPropValueI = ?, ElemPropValueF = ? WHERE (ElemCode = ?) AND (ElemPropType = ?)",
                    "DELETE FROM Data WHERE (ItemID = ?)",
                    "DELETE FROM DData WHERE (ItemID = ?)",
                    "DELETE FROM TextData WHERE (ItemID = ?)",
                    "SELECT COUNT(*) FROM Data WHERE (ItemID = ?) AND ([Time] = ?)",
                    "SELECT COUNT(*) FROM DData WHERE (ItemID = ?) AND ([Time] = ?)",
                    "SELECT COUNT(*) FROM TextData WHERE (ItemID = ?) AND ([Time] = ?)"};
            // Parameter names for each text, in the order of its ? placeholders, because OleDb
            // binds parameters by position and not by name. names[i] must have exactly as many
            // entries as texts[i] has placeholders.
            string[][] names = new string[][] {
                    new string[] {"ElemCode"},
                    new string[] {"ElemCode"},
                    new string[] {"ObjectSubCode"},
                    new string[] {"ElemCode", "ElemPropType", "ElemPropValueS", "ElemPropValueI", "ElemPropValueF"},
                    new string[] {"ElemPropValueS", "ElemPropValueI", "ElemPropValueF", "Original_ElemCode", "Original_ElemPropType"},
                    new string[] {"ItemID"},
                    new string[] {"ItemID"},
                    new string[] {"ItemID"},
                    new string[] {"ItemID", "Time"},
                    new string[] {"ItemID", "Time"},
                    new string[] {"ItemID", "Time"}};
            // One slot per SQL text, so adding a query means adding both a text and its name list
            // at the same position.
            this._treeCommandCollection = new global::System.Data.OleDb.OleDbCommand[texts.Length];
            for (int i = 0; (i < texts.Length); i = (i + 1)) {
                global::System.Data.OleDb.OleDbCommand command = new global::System.Data.OleDb.OleDbCommand();
                // Each command gets its own connection built from WorkConnectionString, so no two
                // commands share an open connection.
                command.Connection = new global::System.Data.OleDb.OleDbConnection(global::OPCClient.Properties.Settings.Default.WorkConnectionString);
                command.CommandText = texts[i];
                command.CommandType = global::System.Data.CommandType.Text;
                for (int j = 0; (j < names[i].Length); j = (j + 1)) {
                    // The OleDb type comes from the parameter name. It is Integer unless the name
                    // is ElemPropValueS (VarWChar), ElemPropValueF (Double) or Time (Date), so
                    // index 4 gets VarWChar, Integer, Double, Integer, Integer.
                    global::System.Data.OleDb.OleDbType type = global::System.Data.OleDb.OleDbType.Integer;
                    if ((names[i][j] == "ElemPropValueS")) {
                        type = global::System.Data.OleDb.OleDbType.VarWChar;
                    }
                    else if ((names[i][j] == "ElemPropValueF")) {
                        type = global::System.Data.OleDb.OleDbType.Double;
                    }
                    else if ((names[i][j] == "Time")) {
                        type = global::System.Data.OleDb.OleDbType.Date;
                    }
                    // Input parameter with size, precision and scale 0 and a source column of the
                    // same name; its value starts as null and is set only in ExecuteTreeQuery.
                    command.Parameters.Add(new global::System.Data.OleDb.OleDbParameter(names[i][j], type, 0, global::System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), names[i][j], global::System.Data.DataRowVersion.Current, false, null));
                }
                this._treeCommandCollection[i] = command;
            }
        }
        
        /// <summary>
        /// Runs tree command index with the given values in parameter order (null goes as
        /// DBNull) and returns the number of rows affected (for a SELECT, the count it gives).
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private int ExecuteTreeQuery(int index, params object[] values) {
            // The first call builds all eleven commands. An index outside 0–10 then throws
            // IndexOutOfRangeException at the array access below.
            if ((this._treeCommandCollection == null)) {
                this.InitTreeCommandCollection();
            }
            global::System.Data.OleDb.OleDbCommand command = this._treeCommandCollection[index];
            for (int i = 0; (i < values.Length); i = (i + 1)) {
                // Values are assigned by position. A C# null, including a Nullable with no value
                // once boxed, is sent as DBNull so the column gets SQL NULL. Callers pass one
                // value per parameter, because a parameter left out keeps its value from the
                // previous call.
                if ((values[i] == null)) {
                    command.Parameters[i].Value = global::System.DBNull.Value;
                }
                else {
                    command.Parameters[i].Value = values[i];
                }
            }
            // The prior state is saved so that a connection that was already open stays open. Only
            // a connection that was Closed before the call is closed again in the finally block,
            // even when execution throws.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                // Commands that start with SELECT are the COUNT(*) queries, and their single
                // scalar is converted to int. All other commands return the number of rows
                // ExecuteNonQuery affected, for example 0 when no row matched.
                returnValue = command.CommandText.StartsWith("SELECT") ? global::System.Convert.ToInt32(command.ExecuteScalar()) : command.ExecuteNonQuery();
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
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, false)]
        public virtual int QDeleteTTree(global::System.Nullable<int> ElemCode) {
            // Returns how many TTree rows with that ElemCode were removed. The element's TTreeProp
            // and refLink rows are left in place.
            return this.ExecuteTreeQuery(0, ElemCode);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, false)]
        public virtual int QDeleteTTreeProp(global::System.Nullable<int> ElemCode) {
            // Removes every property row of the element, whatever its ElemPropType, and returns
            // how many were deleted.
            return this.ExecuteTreeQuery(1, ElemCode);
        }
        
        /// <summary>
        /// Deletes the link that hangs the element under its parent.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, false)]
        public virtual int QDeleteLink(global::System.Nullable<int> ObjectSubCode) {
            // Matches on ObjectSubCode only, so every refLink row with that value is removed and
            // counted.
            return this.ExecuteTreeQuery(2, ObjectSubCode);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, false)]
        public virtual int QAddTreeProp(global::System.Nullable<int> ElemCode, global::System.Nullable<int> ElemPropType, string ElemPropValueS, global::System.Nullable<int> ElemPropValueI, global::System.Nullable<double> ElemPropValueF) {
            // Values go in column order ElemCode, ElemPropType, S, I, F, and a null for any of
            // them stores NULL.
            return this.ExecuteTreeQuery(3, ElemCode, ElemPropType, ElemPropValueS, ElemPropValueI, ElemPropValueF);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, false)]
        public virtual int QUpdTreeProp(string ElemPropValueS, global::System.Nullable<int> ElemPropValueI, global::System.Nullable<decimal> ElemPropValueF, global::System.Nullable<int> Original_ElemCode, global::System.Nullable<int> Original_ElemPropType) {
            // The decimal is converted to double because the ElemPropValueF parameter is typed
            // Double, so 2.5m is sent as 2.5 and a missing value is sent as DBNull. The row is
            // found by ElemCode and ElemPropType; when no row has that pair, the result is 0 and
            // nothing is inserted.
            return this.ExecuteTreeQuery(4, ElemPropValueS, ElemPropValueI, ((global::System.Nullable<double>)(ElemPropValueF)), Original_ElemCode, Original_ElemPropType);
        }
        
        /// <summary>
        /// Deletes every stored reading of the item: numbers (Data), dates (DData) and texts
        /// (TextData).
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, false)]
        public virtual int QDeleteItemData(global::System.Nullable<int> ItemID) {
            // Runs three separate deletes, each opening and closing its own connection with no
            // shared transaction, and adds their counts, e.g. 3 + 0 + 2 = 5. If a later delete
            // throws, the earlier ones stay done.
            return this.ExecuteTreeQuery(5, ItemID) + this.ExecuteTreeQuery(6, ItemID) + this.ExecuteTreeQuery(7, ItemID);
        }
        
        /// <summary>
        /// Number of stored readings of the item at that time in table Data, DData or TextData.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual int QCountItemTime(string Table, global::System.Nullable<int> ItemID, global::System.Nullable<global::System.DateTime> Time) {
            // The table name picks the command by its place in the list: Data gives index 8, DData
            // 9 and TextData 10. The name is matched exactly, including case.
            return this.ExecuteTreeQuery(8 + global::System.Array.IndexOf(new string[] {"Data", "DData", "TextData"}, Table), ItemID, Time);
        }
    }
}

#pragma warning restore 1591
