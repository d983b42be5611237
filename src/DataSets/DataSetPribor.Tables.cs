/*
 * Builds the schema of the DataSetPribor typed data set in memory: eight tables with their
 * columns, keys, null rules and string limits, and two relations on PriborCode. The data set
 * constructor runs InitClass, which creates each table in a fixed order. Each table constructor
 * runs its own InitClass between BeginInit and EndInit to add columns and constraints. Tables that
 * override NewRowFromBuilder produce typed rows, and those rows keep a typed reference to their
 * table. Nothing here reads or writes a database.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace OPCClient.DataSets {
    
    // Вторая половина DataSetPribor: тело набора, таблицы и недостающие строки
    // (DataSetPribor.Designer.cs содержит только классы строк).
    public partial class DataSetPribor : DataSet {
        
        /// <summary>
        /// Set once in InitClass and exposed read-only through the refParamTags property. Every
        /// table field below follows the same rule, so none of them is null after construction.
        /// </summary>
        private refParamTagsDataTable tablerefParamTags;
        
        /// <summary>
        /// Parent table of both relations added in InitClass.
        /// </summary>
        private refPriborDataTable tablerefPribor;
        
        /// <summary>
        /// Child table of FK_TConfigHistory_refPribor.
        /// </summary>
        private TConfigHistoryDataTable tableTConfigHistory;
        
        private refPropertyTypeDataTable tablerefPropertyType;
        
        /// <summary>
        /// Holds the listed values per property type, keyed by PropTypeCode and ComboValue.
        /// </summary>
        private refPropertyTypeComboDataTable tablerefPropertyTypeCombo;
        
        private refPropertyDataTable tablerefProperty;
        
        private TPriborRaspDataTable tableTPriborRasp;
        
        /// <summary>
        /// The only table here with no typed row class of its own.
        /// </summary>
        private DBProjectListDataTable tableDBProjectList;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DataSetPribor() {
            // BeginInit and EndInit bracket InitClass, so the tables, constraints and relations
            // are set up as one initialization step before the data set is used.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Hidden from the property grid, while the designer serializes the table's contents rather
        /// than the reference. The same pair of attributes is on every table property below.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public refParamTagsDataTable refParamTags {
            get {
                return this.tablerefParamTags;
            }
        }
        
        /// <summary>
        /// The rows of this table are the parents that refParamTags and TConfigHistory rows reach
        /// through GetParentRow.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public refPriborDataTable refPribor {
            get {
                return this.tablerefPribor;
            }
        }
        
        /// <summary>
        /// Its composite key lets one PriborCode appear at many ConfigDate values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TConfigHistoryDataTable TConfigHistory {
            get {
                return this.tableTConfigHistory;
            }
        }
        
        /// <summary>
        /// Callers can look rows up with FindByPropTypeCode on the returned table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public refPropertyTypeDataTable refPropertyType {
            get {
                return this.tablerefPropertyType;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public refPropertyTypeComboDataTable refPropertyTypeCombo {
            get {
                return this.tablerefPropertyTypeCombo;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public refPropertyDataTable refProperty {
            get {
                return this.tablerefProperty;
            }
        }
        
        /// <summary>
        /// Its seven day columns have no property of their own and are reached by name.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TPriborRaspDataTable TPriborRasp {
            get {
                return this.tableTPriborRasp;
            }
        }
        
        /// <summary>
        /// Holds a single DBName column with no key.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DBProjectListDataTable DBProjectList {
            get {
                return this.tableDBProjectList;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DataSetPribor";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSetPribor.xsd";
            // With EnforceConstraints true, each table's unique constraints are checked on every
            // change, so adding a duplicate key throws ConstraintException at once rather than at
            // a later EndLoadData or merge.
            this.EnforceConstraints = true;
            // IncludeSchema makes serialization of the data set carry its full schema along with
            // the data.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Tables are added in this order, so Tables[0] is refParamTags and Tables[7] is
            // DBProjectList; reading tables by index depends on this order.
            this.tablerefParamTags = new refParamTagsDataTable();
            base.Tables.Add(this.tablerefParamTags);
            this.tablerefPribor = new refPriborDataTable();
            base.Tables.Add(this.tablerefPribor);
            this.tableTConfigHistory = new TConfigHistoryDataTable();
            base.Tables.Add(this.tableTConfigHistory);
            this.tablerefPropertyType = new refPropertyTypeDataTable();
            base.Tables.Add(this.tablerefPropertyType);
            this.tablerefPropertyTypeCombo = new refPropertyTypeComboDataTable();
            base.Tables.Add(this.tablerefPropertyTypeCombo);
            this.tablerefProperty = new refPropertyDataTable();
            base.Tables.Add(this.tablerefProperty);
            this.tableTPriborRasp = new TPriborRaspDataTable();
            base.Tables.Add(this.tableTPriborRasp);
            this.tableDBProjectList = new DBProjectListDataTable();
            base.Tables.Add(this.tableDBProjectList);
            // Связи без ограничений: строки refPribor не обязаны быть загружены.
            this.Relations.Add(new global::System.Data.DataRelation("FK_refParamTags_refPribor", new global::System.Data.DataColumn[] {
                            this.tablerefPribor.PriborCodeColumn}, new global::System.Data.DataColumn[] {
                            this.tablerefParamTags.PriborCodeColumn}, false));
            // Both relations use refPribor.PriborCode as parent and an int PriborCode column as
            // child, so the column types match. GetParentRow on a child returns null when the
            // matching refPribor row is not in the table.
            this.Relations.Add(new global::System.Data.DataRelation("FK_TConfigHistory_refPribor", new global::System.Data.DataColumn[] {
                            this.tablerefPribor.PriborCodeColumn}, new global::System.Data.DataColumn[] {
                            this.tableTConfigHistory.PriborCodeColumn}, false));
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class refParamTagsDataTable : DataTable {
            
            /// <summary>
            /// Column fields are filled in InitClass and exposed through the matching Column
            /// properties. This table declares no key, so identical rows are accepted.
            /// </summary>
            private DataColumn columnParamName;
            
            private DataColumn columnPriborCode;
            
            private DataColumn columnArhiveType;
            
            private DataColumn columnFullName;
            
            private DataColumn columnParamShortCode;
            
            private DataColumn columnTagType;
            
            private DataColumn columnLastTime;
            
            private DataColumn columnLastValue;
            
            private DataColumn columnLastOPCStatus;
            
            private DataColumn columnLastStatus;
            
            private DataColumn columnLastDateValue;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public refParamTagsDataTable() {
                // TableName is set before InitClass, so the table already carries its name when
                // columns are added.
                this.TableName = "refParamTags";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public DataColumn ParamNameColumn { get { return this.columnParamName; } }
            
            /// <summary>
            /// Child column of FK_refParamTags_refPribor, matched against refPribor.PriborCode.
            /// </summary>
            public DataColumn PriborCodeColumn { get { return this.columnPriborCode; } }
            
            public DataColumn ArhiveTypeColumn { get { return this.columnArhiveType; } }
            
            public DataColumn FullNameColumn { get { return this.columnFullName; } }
            
            public DataColumn ParamShortCodeColumn { get { return this.columnParamShortCode; } }
            
            public DataColumn TagTypeColumn { get { return this.columnTagType; } }
            
            public DataColumn LastTimeColumn { get { return this.columnLastTime; } }
            
            public DataColumn LastValueColumn { get { return this.columnLastValue; } }
            
            public DataColumn LastOPCStatusColumn { get { return this.columnLastOPCStatus; } }
            
            public DataColumn LastStatusColumn { get { return this.columnLastStatus; } }
            
            public DataColumn LastDateValueColumn { get { return this.columnLastDateValue; } }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new refParamTagsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                // Tells DataTable which row type this table creates; it must match the type that
                // NewRowFromBuilder returns.
                return typeof(refParamTagsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Columns are added in this order, so ParamName has ordinal 0 and LastDateValue
                // ordinal 10. None is marked AllowDBNull false, so every column accepts DBNull.
                this.columnParamName = new DataColumn("ParamName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnParamName);
                this.columnPriborCode = new DataColumn("PriborCode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPriborCode);
                this.columnArhiveType = new DataColumn("ArhiveType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnArhiveType);
                this.columnFullName = new DataColumn("FullName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFullName);
                this.columnParamShortCode = new DataColumn("ParamShortCode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnParamShortCode);
                this.columnTagType = new DataColumn("TagType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnTagType);
                // LastTime and LastDateValue hold DateTime values and LastValue a double. A value
                // of another type must be convertible to the column type, or setting it throws.
                this.columnLastTime = new DataColumn("LastTime", typeof(global::System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnLastTime);
                this.columnLastValue = new DataColumn("LastValue", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnLastValue);
                this.columnLastOPCStatus = new DataColumn("LastOPCStatus", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLastOPCStatus);
                this.columnLastStatus = new DataColumn("LastStatus", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLastStatus);
                this.columnLastDateValue = new DataColumn("LastDateValue", typeof(global::System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnLastDateValue);
                // Setting a string longer than 255 characters in ParamName or FullName throws
                // ArgumentException.
                this.columnParamName.MaxLength = 255;
                this.columnFullName.MaxLength = 255;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class refPriborDataTable : DataTable {
            
            /// <summary>
            /// The only column of the table. Its values are the parent keys for both relations in
            /// the data set.
            /// </summary>
            private DataColumn columnPriborCode;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public refPriborDataTable() {
                // Same construction pattern as the other tables: name first, then columns and the
                // key inside BeginInit and EndInit.
                this.TableName = "refPribor";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public DataColumn PriborCodeColumn { get { return this.columnPriborCode; } }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // Makes every row of this table a refPriborRow.
                return new refPriborRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(refPriborRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPriborCode = new DataColumn("PriborCode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPriborCode);
                // The true flag makes this constraint the primary key, which Rows.Find needs. A
                // second row with the same PriborCode throws ConstraintException while
                // EnforceConstraints is on.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnPriborCode}, true));
                // A key column may not hold DBNull, and Unique states the same rule that the
                // constraint above already enforces.
                this.columnPriborCode.AllowDBNull = false;
                this.columnPriborCode.Unique = true;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TConfigHistoryDataTable : DataTable {
            
            private DataColumn columnPriborCode;
            
            private DataColumn columnConfigDate;
            
            private DataColumn columnConfigAccept;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TConfigHistoryDataTable() {
                this.TableName = "TConfigHistory";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public DataColumn PriborCodeColumn { get { return this.columnPriborCode; } }
            
            public DataColumn ConfigDateColumn { get { return this.columnConfigDate; } }
            
            public DataColumn ConfigAcceptColumn { get { return this.columnConfigAccept; } }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // Rows of this table are created as TConfigHistoryRow.
                return new TConfigHistoryRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TConfigHistoryRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPriborCode = new DataColumn("PriborCode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPriborCode);
                this.columnConfigDate = new DataColumn("ConfigDate", typeof(global::System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnConfigDate);
                // ConfigAccept is an int with no null rule, so it may stay DBNull.
                this.columnConfigAccept = new DataColumn("ConfigAccept", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnConfigAccept);
                // Composite primary key: one row per PriborCode and ConfigDate. PriborCode 5 may
                // appear at many dates, but two rows with PriborCode 5 and the same ConfigDate
                // throw ConstraintException.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnPriborCode,
                                this.columnConfigDate}, true));
                // Both key columns must have a value before the row can be added.
                this.columnPriborCode.AllowDBNull = false;
                this.columnConfigDate.AllowDBNull = false;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class refPropertyTypeDataTable : DataTable {
            
            private DataColumn columnPropTypeCode;
            
            private DataColumn columnPropTypeName;
            
            private DataColumn columnShortName;
            
            private DataColumn columnObjectType;
            
            private DataColumn columnVarType;
            
            private DataColumn columnSumm;
            
            private DataColumn columnReport;
            
            private DataColumn columnCombo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public refPropertyTypeDataTable() {
                this.TableName = "refPropertyType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public DataColumn PropTypeCodeColumn { get { return this.columnPropTypeCode; } }
            
            public DataColumn PropTypeNameColumn { get { return this.columnPropTypeName; } }
            
            public DataColumn ShortNameColumn { get { return this.columnShortName; } }
            
            public DataColumn ObjectTypeColumn { get { return this.columnObjectType; } }
            
            public DataColumn VarTypeColumn { get { return this.columnVarType; } }
            
            public DataColumn SummColumn { get { return this.columnSumm; } }
            
            public DataColumn ReportColumn { get { return this.columnReport; } }
            
            public DataColumn ComboColumn { get { return this.columnCombo; } }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public refPropertyTypeRow FindByPropTypeCode(int PropTypeCode) {
                return ((refPropertyTypeRow)(this.Rows.Find(new object[] {
                            PropTypeCode})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // Rows of this table are created as refPropertyTypeRow.
                return new refPropertyTypeRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(refPropertyTypeRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPropTypeCode = new DataColumn("PropTypeCode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPropTypeCode);
                this.columnPropTypeName = new DataColumn("PropTypeName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPropTypeName);
                this.columnShortName = new DataColumn("ShortName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnShortName);
                // ObjectType and VarType are plain int columns with no null rule.
                this.columnObjectType = new DataColumn("ObjectType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnObjectType);
                this.columnVarType = new DataColumn("VarType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnVarType);
                // Summ, Report and Combo are bool columns with no null rule, so each may be true,
                // false or DBNull.
                this.columnSumm = new DataColumn("Summ", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSumm);
                this.columnReport = new DataColumn("Report", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnReport);
                this.columnCombo = new DataColumn("Combo", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnCombo);
                // Primary key on PropTypeCode, which FindByPropTypeCode depends on. The
                // AllowDBNull and Unique settings below match it.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnPropTypeCode}, true));
                this.columnPropTypeCode.AllowDBNull = false;
                this.columnPropTypeCode.Unique = true;
                // PropTypeName and ShortName reject strings longer than 255 characters when set.
                this.columnPropTypeName.MaxLength = 255;
                this.columnShortName.MaxLength = 255;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class refPropertyTypeComboDataTable : DataTable {
            
            private DataColumn columnPropTypeCode;
            
            private DataColumn columnPropName;
            
            private DataColumn columnComboValue;
            
            private DataColumn columnComboName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public refPropertyTypeComboDataTable() {
                this.TableName = "refPropertyTypeCombo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public DataColumn PropTypeCodeColumn { get { return this.columnPropTypeCode; } }
            
            public DataColumn PropNameColumn { get { return this.columnPropName; } }
            
            public DataColumn ComboValueColumn { get { return this.columnComboValue; } }
            
            public DataColumn ComboNameColumn { get { return this.columnComboName; } }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // Rows of this table are created as refPropertyTypeComboRow.
                return new refPropertyTypeComboRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(refPropertyTypeComboRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPropTypeCode = new DataColumn("PropTypeCode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPropTypeCode);
                this.columnPropName = new DataColumn("PropName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPropName);
                // ComboValue is an int and, being part of the key, must not be DBNull.
                this.columnComboValue = new DataColumn("ComboValue", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnComboValue);
                this.columnComboName = new DataColumn("ComboName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnComboName);
                // Composite key on PropTypeCode and ComboValue, so a value appears at most once
                // per property type. For example, (3, 1) and (4, 1) can both exist, but a second
                // (3, 1) throws ConstraintException.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnPropTypeCode,
                                this.columnComboValue}, true));
                this.columnPropTypeCode.AllowDBNull = false;
                this.columnComboValue.AllowDBNull = false;
                // PropName and ComboName are limited to 255 characters.
                this.columnPropName.MaxLength = 255;
                this.columnComboName.MaxLength = 255;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class refPropertyDataTable : DataTable {
            
            private DataColumn columnPropCode;
            
            private DataColumn columnPropName;
            
            private DataColumn columnPropTypeCode;
            
            private DataColumn columnObjectCode;
            
            private DataColumn columnObjectType;
            
            /// <summary>
            /// Four value columns of different types, string, int, double and DateTime. None of
            /// them is required, so any of them may be DBNull.
            /// </summary>
            private DataColumn columnPropValueS;
            
            private DataColumn columnPropValueI;
            
            private DataColumn columnPropValueF;
            
            private DataColumn columnPropValueD;
            
            private DataColumn columnDateChange;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public refPropertyDataTable() {
                this.TableName = "refProperty";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public DataColumn PropCodeColumn { get { return this.columnPropCode; } }
            
            public DataColumn PropNameColumn { get { return this.columnPropName; } }
            
            public DataColumn PropTypeCodeColumn { get { return this.columnPropTypeCode; } }
            
            public DataColumn ObjectCodeColumn { get { return this.columnObjectCode; } }
            
            public DataColumn ObjectTypeColumn { get { return this.columnObjectType; } }
            
            public DataColumn PropValueSColumn { get { return this.columnPropValueS; } }
            
            public DataColumn PropValueIColumn { get { return this.columnPropValueI; } }
            
            public DataColumn PropValueFColumn { get { return this.columnPropValueF; } }
            
            public DataColumn PropValueDColumn { get { return this.columnPropValueD; } }
            
            public DataColumn DateChangeColumn { get { return this.columnDateChange; } }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public refPropertyRow NewrefPropertyRow() {
                return ((refPropertyRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // Rows of this table are created as refPropertyRow, which NewrefPropertyRow relies
                // on for its cast.
                return new refPropertyRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(refPropertyRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPropCode = new DataColumn("PropCode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPropCode);
                this.columnPropName = new DataColumn("PropName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPropName);
                this.columnPropTypeCode = new DataColumn("PropTypeCode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPropTypeCode);
                this.columnObjectCode = new DataColumn("ObjectCode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnObjectCode);
                this.columnObjectType = new DataColumn("ObjectType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnObjectType);
                this.columnPropValueS = new DataColumn("PropValueS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPropValueS);
                this.columnPropValueI = new DataColumn("PropValueI", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPropValueI);
                this.columnPropValueF = new DataColumn("PropValueF", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnPropValueF);
                this.columnPropValueD = new DataColumn("PropValueD", typeof(global::System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnPropValueD);
                // DateChange is a nullable DateTime column like PropValueD.
                this.columnDateChange = new DataColumn("DateChange", typeof(global::System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnDateChange);
                // Primary key on PropCode: each row needs a distinct, non-null code, and a
                // duplicate throws ConstraintException.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnPropCode}, true));
                this.columnPropCode.AllowDBNull = false;
                this.columnPropCode.Unique = true;
                this.columnPropName.MaxLength = 255;
                // PropValueS shares the 255-character limit with PropName.
                this.columnPropValueS.MaxLength = 255;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TPriborRaspDataTable : DataTable {
            
            private DataColumn columnPriborCode;
            
            private DataColumn columnRaspNum;
            
            private DataColumn columnBeginTime;
            
            private DataColumn columnEndTime;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TPriborRaspDataTable() {
                this.TableName = "TPriborRasp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public DataColumn PriborCodeColumn { get { return this.columnPriborCode; } }
            
            public DataColumn RaspNumColumn { get { return this.columnRaspNum; } }
            
            public DataColumn BeginTimeColumn { get { return this.columnBeginTime; } }
            
            public DataColumn EndTimeColumn { get { return this.columnEndTime; } }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // Rows of this table are created as TPriborRaspRow.
                return new TPriborRaspRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TPriborRaspRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPriborCode = new DataColumn("PriborCode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPriborCode);
                this.columnRaspNum = new DataColumn("RaspNum", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnRaspNum);
                // BeginTime and EndTime are nullable DateTime columns outside the key.
                this.columnBeginTime = new DataColumn("BeginTime", typeof(global::System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnBeginTime);
                this.columnEndTime = new DataColumn("EndTime", typeof(global::System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnEndTime);
                // Дни недели Day1 (понедельник) .. Day7 (воскресенье); читаются по имени столбца.
                for (int i = 1; i <= 7; i++) {
                    // The loop builds the names Day1 through Day7 and adds them after EndTime, at
                    // ordinals 4 to 10. Each is a nullable bool with no field of its own.
                    base.Columns.Add(new DataColumn("Day" + i.ToString(), typeof(bool), null, MappingType.Element));
                }
                // Composite key on PriborCode and RaspNum: one row per RaspNum under each
                // PriborCode. BeginTime, EndTime and the day flags are not part of the key.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnPriborCode,
                                this.columnRaspNum}, true));
                // Both key columns must have a value; the day flags and times may stay DBNull.
                this.columnPriborCode.AllowDBNull = false;
                this.columnRaspNum.AllowDBNull = false;
            }
        }
        
        /// <summary>
        ///Список последних проектов (отдельная база, ParamDBConnectionString1).
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DBProjectListDataTable : DataTable {
            
            private DataColumn columnDBName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DBProjectListDataTable() {
                // Name is set before the single column is added in InitClass.
                this.TableName = "DBProjectList";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public DataColumn DBNameColumn { get { return this.columnDBName; } }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // With no NewRowFromBuilder override, NewRow returns plain DataRow objects. No key
                // is declared, so the same DBName may be stored more than once.
                this.columnDBName = new DataColumn("DBName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDBName);
                // Setting a DBName longer than 255 characters throws ArgumentException.
                this.columnDBName.MaxLength = 255;
            }
        }
        
        public partial class refParamTagsRow : DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal refParamTagsRow(DataRowBuilder rb) : 
                    base(rb) {
                // Caches the owning table cast to refParamTagsDataTable. The cast holds for rows
                // created by refParamTagsDataTable.NewRowFromBuilder, while a builder from any
                // other table would make it throw InvalidCastException.
                this.tablerefParamTags = ((refParamTagsDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class refPriborRow : DataRow {
            
            /// <summary>
            /// Typed reference to the owning table, set once in the constructor and never changed.
            /// </summary>
            private refPriborDataTable tablerefPribor;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal refPriborRow(DataRowBuilder rb) : 
                    base(rb) {
                // Same typed cache as in refParamTagsRow; the cast holds because
                // refPriborDataTable.NewRowFromBuilder passes its own builder here.
                this.tablerefPribor = ((refPriborDataTable)(this.Table));
            }
        }
    }
}
