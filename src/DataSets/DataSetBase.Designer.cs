namespace OPCClient.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DataSetBase : global::System.Data.DataSet {
        
        private TTreeDataTable tableTTree;
        
        private TTreePropDataTable tableTTreeProp;
        
        private refLinkDataTable tablerefLink;
        
        private ItemsDataTable tableItems;
        
        private DataDataTable tableData;
        
        private DDataDataTable tableDData;
        
        private TextDataDataTable tableTextData;
        
        private TProjectPropsDataTable tableTProjectProps;
        
        private DTPriborDataDataTable tableDTPriborData;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DataSetBase() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TTreeDataTable TTree {
            get {
                return this.tableTTree;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TTreePropDataTable TTreeProp {
            get {
                return this.tableTTreeProp;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public refLinkDataTable refLink {
            get {
                return this.tablerefLink;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ItemsDataTable Items {
            get {
                return this.tableItems;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DataDataTable Data {
            get {
                return this.tableData;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DDataDataTable DData {
            get {
                return this.tableDData;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TextDataDataTable TextData {
            get {
                return this.tableTextData;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TProjectPropsDataTable TProjectProps {
            get {
                return this.tableTProjectProps;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DTPriborDataDataTable DTPriborData {
            get {
                return this.tableDTPriborData;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DataSetBase";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSetBase.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableTTree = new TTreeDataTable();
            base.Tables.Add(this.tableTTree);
            this.tableTTreeProp = new TTreePropDataTable();
            base.Tables.Add(this.tableTTreeProp);
            this.tablerefLink = new refLinkDataTable();
            base.Tables.Add(this.tablerefLink);
            this.tableItems = new ItemsDataTable();
            base.Tables.Add(this.tableItems);
            this.tableData = new DataDataTable();
            base.Tables.Add(this.tableData);
            this.tableDData = new DDataDataTable();
            base.Tables.Add(this.tableDData);
            this.tableTextData = new TextDataDataTable();
            base.Tables.Add(this.tableTextData);
            this.tableTProjectProps = new TProjectPropsDataTable();
            base.Tables.Add(this.tableTProjectProps);
            this.tableDTPriborData = new DTPriborDataDataTable();
            base.Tables.Add(this.tableDTPriborData);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TTreeDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnElemCode;
            
            private global::System.Data.DataColumn columnElemName;
            
            private global::System.Data.DataColumn columnElemType;
            
            private global::System.Data.DataColumn columnParentCode;
            
            private global::System.Data.DataColumn columnNodesCount;
            
            private global::System.Data.DataColumn columnReqType;
            
            private global::System.Data.DataColumn columnArhType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TTreeDataTable() {
                this.TableName = "TTree";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElemNameColumn {
                get {
                    return this.columnElemName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElemTypeColumn {
                get {
                    return this.columnElemType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentCodeColumn {
                get {
                    return this.columnParentCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NodesCountColumn {
                get {
                    return this.columnNodesCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReqTypeColumn {
                get {
                    return this.columnReqType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ArhTypeColumn {
                get {
                    return this.columnArhType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TTreeRow FindByElemCode(int ElemCode) {
                return ((TTreeRow)(this.Rows.Find(new object[] {
                            ElemCode})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnElemCode = new global::System.Data.DataColumn("ElemCode", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElemCode);
                this.columnElemName = new global::System.Data.DataColumn("ElemName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElemName);
                this.columnElemType = new global::System.Data.DataColumn("ElemType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElemType);
                this.columnParentCode = new global::System.Data.DataColumn("ParentCode", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentCode);
                this.columnNodesCount = new global::System.Data.DataColumn("NodesCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNodesCount);
                this.columnReqType = new global::System.Data.DataColumn("ReqType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReqType);
                this.columnArhType = new global::System.Data.DataColumn("ArhType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArhType);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnElemCode}, true));
                this.columnElemCode.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TTreeRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TTreeRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TTreePropDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnElemCode;
            
            private global::System.Data.DataColumn columnElemPropType;
            
            private global::System.Data.DataColumn columnElemPropValueS;
            
            private global::System.Data.DataColumn columnElemPropValueI;
            
            private global::System.Data.DataColumn columnElemPropValueF;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TTreePropDataTable() {
                this.TableName = "TTreeProp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElemCodeColumn {
                get {
                    return this.columnElemCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElemPropTypeColumn {
                get {
                    return this.columnElemPropType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElemPropValueSColumn {
                get {
                    return this.columnElemPropValueS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElemPropValueIColumn {
                get {
                    return this.columnElemPropValueI;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElemPropValueFColumn {
                get {
                    return this.columnElemPropValueF;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TTreePropRow FindByElemCodeElemPropType(int ElemCode, int ElemPropType) {
                return ((TTreePropRow)(this.Rows.Find(new object[] {
                            ElemCode,
                            ElemPropType})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnElemCode = new global::System.Data.DataColumn("ElemCode", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElemCode);
                this.columnElemPropType = new global::System.Data.DataColumn("ElemPropType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElemPropType);
                this.columnElemPropValueS = new global::System.Data.DataColumn("ElemPropValueS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElemPropValueS);
                this.columnElemPropValueI = new global::System.Data.DataColumn("ElemPropValueI", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElemPropValueI);
                this.columnElemPropValueF = new global::System.Data.DataColumn("ElemPropValueF", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElemPropValueF);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnElemCode,
                                this.columnElemPropType}, true));
                this.columnElemCode.AllowDBNull = false;
                this.columnElemPropType.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TTreePropRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TTreePropRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class refLinkDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnObjectMainCode;
            
            private global::System.Data.DataColumn columnObjectSubCode;
            
            private global::System.Data.DataColumn columnLinkType;
            
            private global::System.Data.DataColumn columnLinkDate;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public refLinkDataTable() {
                this.TableName = "refLink";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ObjectMainCodeColumn {
                get {
                    return this.columnObjectMainCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ObjectSubCodeColumn {
                get {
                    return this.columnObjectSubCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LinkTypeColumn {
                get {
                    return this.columnLinkType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LinkDateColumn {
                get {
                    return this.columnLinkDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnObjectMainCode = new global::System.Data.DataColumn("ObjectMainCode", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnObjectMainCode);
                this.columnObjectSubCode = new global::System.Data.DataColumn("ObjectSubCode", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnObjectSubCode);
                this.columnLinkType = new global::System.Data.DataColumn("LinkType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLinkType);
                this.columnLinkDate = new global::System.Data.DataColumn("LinkDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLinkDate);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnObjectMainCode,
                                this.columnObjectSubCode}, true));
                this.columnObjectMainCode.AllowDBNull = false;
                this.columnObjectSubCode.AllowDBNull = false;
                this.columnLinkType.AllowDBNull = false;
                this.columnLinkDate.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new refLinkRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(refLinkRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ItemsDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnTime;
            
            private global::System.Data.DataColumn columnLocalTime;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemsDataTable() {
                this.TableName = "Items";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemsRow FindByID(int ID) {
                return ((ItemsRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnTime = new global::System.Data.DataColumn("Time", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTime);
                this.columnLocalTime = new global::System.Data.DataColumn("LocalTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocalTime);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnName.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ItemsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ItemsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DataDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnDataID;
            
            private global::System.Data.DataColumn columnItemID;
            
            private global::System.Data.DataColumn columnTime;
            
            private global::System.Data.DataColumn columnLocalTime;
            
            private global::System.Data.DataColumn columnValue;
            
            private global::System.Data.DataColumn columnQuality;
            
            private global::System.Data.DataColumn columnFlags;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataDataTable() {
                this.TableName = "Data";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDataID = new global::System.Data.DataColumn("DataID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataID);
                this.columnItemID = new global::System.Data.DataColumn("ItemID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemID);
                this.columnTime = new global::System.Data.DataColumn("Time", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTime);
                this.columnLocalTime = new global::System.Data.DataColumn("LocalTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocalTime);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnQuality = new global::System.Data.DataColumn("Quality", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuality);
                this.columnFlags = new global::System.Data.DataColumn("Flags", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFlags);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDataID}, true));
                this.columnDataID.AutoIncrement = true;
                this.columnDataID.AutoIncrementSeed = -1;
                this.columnDataID.AutoIncrementStep = -1;
                this.columnDataID.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DataRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DataRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DDataDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnDataID;
            
            private global::System.Data.DataColumn columnItemID;
            
            private global::System.Data.DataColumn columnTime;
            
            private global::System.Data.DataColumn columnLocalTime;
            
            private global::System.Data.DataColumn columnValue;
            
            private global::System.Data.DataColumn columnQuality;
            
            private global::System.Data.DataColumn columnFlags;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DDataDataTable() {
                this.TableName = "DData";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataIDColumn {
                get {
                    return this.columnDataID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemIDColumn {
                get {
                    return this.columnItemID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeColumn {
                get {
                    return this.columnTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocalTimeColumn {
                get {
                    return this.columnLocalTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueColumn {
                get {
                    return this.columnValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QualityColumn {
                get {
                    return this.columnQuality;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FlagsColumn {
                get {
                    return this.columnFlags;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDataID = new global::System.Data.DataColumn("DataID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataID);
                this.columnItemID = new global::System.Data.DataColumn("ItemID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemID);
                this.columnTime = new global::System.Data.DataColumn("Time", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTime);
                this.columnLocalTime = new global::System.Data.DataColumn("LocalTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocalTime);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnQuality = new global::System.Data.DataColumn("Quality", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuality);
                this.columnFlags = new global::System.Data.DataColumn("Flags", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFlags);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDataID}, true));
                this.columnDataID.AutoIncrement = true;
                this.columnDataID.AutoIncrementSeed = -1;
                this.columnDataID.AutoIncrementStep = -1;
                this.columnDataID.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DDataRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DDataRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TextDataDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnDataID;
            
            private global::System.Data.DataColumn columnItemID;
            
            private global::System.Data.DataColumn columnTime;
            
            private global::System.Data.DataColumn columnLocalTime;
            
            private global::System.Data.DataColumn columnValue;
            
            private global::System.Data.DataColumn columnQuality;
            
            private global::System.Data.DataColumn columnFlags;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TextDataDataTable() {
                this.TableName = "TextData";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataIDColumn {
                get {
                    return this.columnDataID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemIDColumn {
                get {
                    return this.columnItemID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeColumn {
                get {
                    return this.columnTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocalTimeColumn {
                get {
                    return this.columnLocalTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueColumn {
                get {
                    return this.columnValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QualityColumn {
                get {
                    return this.columnQuality;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FlagsColumn {
                get {
                    return this.columnFlags;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDataID = new global::System.Data.DataColumn("DataID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataID);
                this.columnItemID = new global::System.Data.DataColumn("ItemID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemID);
                this.columnTime = new global::System.Data.DataColumn("Time", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTime);
                this.columnLocalTime = new global::System.Data.DataColumn("LocalTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocalTime);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnQuality = new global::System.Data.DataColumn("Quality", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuality);
                this.columnFlags = new global::System.Data.DataColumn("Flags", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFlags);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDataID}, true));
                this.columnDataID.AutoIncrement = true;
                this.columnDataID.AutoIncrementSeed = -1;
                this.columnDataID.AutoIncrementStep = -1;
                this.columnDataID.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TextDataRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TextDataRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class refPropertyTypeDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnPropTypeCode;
            
            private global::System.Data.DataColumn columnPropTypeName;
            
            private global::System.Data.DataColumn columnShortName;
            
            private global::System.Data.DataColumn columnObjectType;
            
            private global::System.Data.DataColumn columnVarType;
            
            private global::System.Data.DataColumn columnSumm;
            
            private global::System.Data.DataColumn columnReport;
            
            private global::System.Data.DataColumn columnCombo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public refPropertyTypeDataTable() {
                this.TableName = "refPropertyType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PropTypeCodeColumn {
                get {
                    return this.columnPropTypeCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PropTypeNameColumn {
                get {
                    return this.columnPropTypeName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShortNameColumn {
                get {
                    return this.columnShortName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ObjectTypeColumn {
                get {
                    return this.columnObjectType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarTypeColumn {
                get {
                    return this.columnVarType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SummColumn {
                get {
                    return this.columnSumm;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReportColumn {
                get {
                    return this.columnReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ComboColumn {
                get {
                    return this.columnCombo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPropTypeCode = new global::System.Data.DataColumn("PropTypeCode", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPropTypeCode);
                this.columnPropTypeName = new global::System.Data.DataColumn("PropTypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPropTypeName);
                this.columnShortName = new global::System.Data.DataColumn("ShortName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShortName);
                this.columnObjectType = new global::System.Data.DataColumn("ObjectType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnObjectType);
                this.columnVarType = new global::System.Data.DataColumn("VarType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarType);
                this.columnSumm = new global::System.Data.DataColumn("Summ", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSumm);
                this.columnReport = new global::System.Data.DataColumn("Report", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReport);
                this.columnCombo = new global::System.Data.DataColumn("Combo", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCombo);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPropTypeCode}, true));
                this.columnPropTypeCode.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new refPropertyTypeRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(refPropertyTypeRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class refPropertyTypeComboDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnPropTypeCode;
            
            private global::System.Data.DataColumn columnPropName;
            
            private global::System.Data.DataColumn columnComboValue;
            
            private global::System.Data.DataColumn columnComboName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public refPropertyTypeComboDataTable() {
                this.TableName = "refPropertyTypeCombo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PropTypeCodeColumn {
                get {
                    return this.columnPropTypeCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PropNameColumn {
                get {
                    return this.columnPropName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ComboValueColumn {
                get {
                    return this.columnComboValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ComboNameColumn {
                get {
                    return this.columnComboName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPropTypeCode = new global::System.Data.DataColumn("PropTypeCode", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPropTypeCode);
                this.columnPropName = new global::System.Data.DataColumn("PropName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPropName);
                this.columnComboValue = new global::System.Data.DataColumn("ComboValue", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComboValue);
                this.columnComboName = new global::System.Data.DataColumn("ComboName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComboName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPropTypeCode,
                                this.columnComboValue}, true));
                this.columnPropTypeCode.AllowDBNull = false;
                this.columnComboValue.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new refPropertyTypeComboRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(refPropertyTypeComboRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TProjectPropsDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TProjectPropsDataTable() {
                this.TableName = "TProjectProps";
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DTPriborDataDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DTPriborDataDataTable() {
                this.TableName = "DTPriborData";
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DTPriborDataRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DTPriborDataRow);
            }
        }
        
        public partial class TTreeRow : global::System.Data.DataRow {
            
            private TTreeDataTable tableTTree;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TTreeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTTree = ((TTreeDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DataRow : global::System.Data.DataRow {
            
            private DataDataTable tableData;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableData = ((DataDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ItemsRow : global::System.Data.DataRow {
            
            private ItemsDataTable tableItems;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ItemsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableItems = ((ItemsDataTable)(this.Table));
            }
        }
    }
}
