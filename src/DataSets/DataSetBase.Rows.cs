namespace OPCClient.DataSets {
    
    
    public partial class DataSetBase : global::System.Data.DataSet {
        public partial class TTreeRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ElemType {
                get {
                    try {
                        return ((int)(this[this.tableTTree.ElemTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ElemType\' in table \'TTree\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTTree.ElemTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentCode {
                get {
                    try {
                        return ((int)(this[this.tableTTree.ParentCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentCode\' in table \'TTree\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTTree.ParentCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int NodesCount {
                get {
                    try {
                        return ((int)(this[this.tableTTree.NodesCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NodesCount\' in table \'TTree\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTTree.NodesCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ReqType {
                get {
                    try {
                        return ((int)(this[this.tableTTree.ReqTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReqType\' in table \'TTree\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTTree.ReqTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ArhType {
                get {
                    try {
                        return ((int)(this[this.tableTTree.ArhTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ArhType\' in table \'TTree\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTTree.ArhTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsElemNameNull() {
                return this.IsNull(this.tableTTree.ElemNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetElemNameNull() {
                this[this.tableTTree.ElemNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsElemTypeNull() {
                return this.IsNull(this.tableTTree.ElemTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetElemTypeNull() {
                this[this.tableTTree.ElemTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentCodeNull() {
                return this.IsNull(this.tableTTree.ParentCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentCodeNull() {
                this[this.tableTTree.ParentCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNodesCountNull() {
                return this.IsNull(this.tableTTree.NodesCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNodesCountNull() {
                this[this.tableTTree.NodesCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReqTypeNull() {
                return this.IsNull(this.tableTTree.ReqTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReqTypeNull() {
                this[this.tableTTree.ReqTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsArhTypeNull() {
                return this.IsNull(this.tableTTree.ArhTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetArhTypeNull() {
                this[this.tableTTree.ArhTypeColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TTreePropRow : global::System.Data.DataRow {
            private TTreePropDataTable tableTTreeProp;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TTreePropRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTTreeProp = ((TTreePropDataTable)(this.Table));
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElemPropValueS {
                get {
                    try {
                        return ((string)(this[this.tableTTreeProp.ElemPropValueSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ElemPropValueS\' in table \'TTreeProp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTTreeProp.ElemPropValueSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ElemPropValueI {
                get {
                    try {
                        return ((int)(this[this.tableTTreeProp.ElemPropValueIColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ElemPropValueI\' in table \'TTreeProp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTTreeProp.ElemPropValueIColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ElemPropValueF {
                get {
                    try {
                        return ((double)(this[this.tableTTreeProp.ElemPropValueFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ElemPropValueF\' in table \'TTreeProp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTTreeProp.ElemPropValueFColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ElemCode {
                get {
                    return ((int)(this[this.tableTTreeProp.ElemCodeColumn]));
                }
                set {
                    this[this.tableTTreeProp.ElemCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ElemPropType {
                get {
                    return ((int)(this[this.tableTTreeProp.ElemPropTypeColumn]));
                }
                set {
                    this[this.tableTTreeProp.ElemPropTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsElemPropValueSNull() {
                return this.IsNull(this.tableTTreeProp.ElemPropValueSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetElemPropValueSNull() {
                this[this.tableTTreeProp.ElemPropValueSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsElemPropValueINull() {
                return this.IsNull(this.tableTTreeProp.ElemPropValueIColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetElemPropValueINull() {
                this[this.tableTTreeProp.ElemPropValueIColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsElemPropValueFNull() {
                return this.IsNull(this.tableTTreeProp.ElemPropValueFColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetElemPropValueFNull() {
                this[this.tableTTreeProp.ElemPropValueFColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class refPropertyTypeRow : global::System.Data.DataRow {
            private refPropertyTypeDataTable tablerefPropertyType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal refPropertyTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablerefPropertyType = ((refPropertyTypeDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PropTypeCode {
                get {
                    return ((int)(this[this.tablerefPropertyType.PropTypeCodeColumn]));
                }
                set {
                    this[this.tablerefPropertyType.PropTypeCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PropTypeName {
                get {
                    try {
                        return ((string)(this[this.tablerefPropertyType.PropTypeNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PropTypeName\' in table \'refPropertyType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefPropertyType.PropTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ShortName {
                get {
                    try {
                        return ((string)(this[this.tablerefPropertyType.ShortNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShortName\' in table \'refPropertyType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefPropertyType.ShortNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ObjectType {
                get {
                    try {
                        return ((int)(this[this.tablerefPropertyType.ObjectTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ObjectType\' in table \'refPropertyType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefPropertyType.ObjectTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VarType {
                get {
                    try {
                        return ((int)(this[this.tablerefPropertyType.VarTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VarType\' in table \'refPropertyType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefPropertyType.VarTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Summ {
                get {
                    try {
                        return ((bool)(this[this.tablerefPropertyType.SummColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Summ\' in table \'refPropertyType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefPropertyType.SummColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Report {
                get {
                    try {
                        return ((bool)(this[this.tablerefPropertyType.ReportColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Report\' in table \'refPropertyType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefPropertyType.ReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Combo {
                get {
                    try {
                        return ((bool)(this[this.tablerefPropertyType.ComboColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Combo\' in table \'refPropertyType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefPropertyType.ComboColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPropTypeNameNull() {
                return this.IsNull(this.tablerefPropertyType.PropTypeNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPropTypeNameNull() {
                this[this.tablerefPropertyType.PropTypeNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShortNameNull() {
                return this.IsNull(this.tablerefPropertyType.ShortNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShortNameNull() {
                this[this.tablerefPropertyType.ShortNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsObjectTypeNull() {
                return this.IsNull(this.tablerefPropertyType.ObjectTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetObjectTypeNull() {
                this[this.tablerefPropertyType.ObjectTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVarTypeNull() {
                return this.IsNull(this.tablerefPropertyType.VarTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVarTypeNull() {
                this[this.tablerefPropertyType.VarTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSummNull() {
                return this.IsNull(this.tablerefPropertyType.SummColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSummNull() {
                this[this.tablerefPropertyType.SummColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReportNull() {
                return this.IsNull(this.tablerefPropertyType.ReportColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReportNull() {
                this[this.tablerefPropertyType.ReportColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComboNull() {
                return this.IsNull(this.tablerefPropertyType.ComboColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComboNull() {
                this[this.tablerefPropertyType.ComboColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class refPropertyTypeComboRow : global::System.Data.DataRow {
            private refPropertyTypeComboDataTable tablerefPropertyTypeCombo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal refPropertyTypeComboRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablerefPropertyTypeCombo = ((refPropertyTypeComboDataTable)(this.Table));
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PropTypeCode {
                get {
                    return ((int)(this[this.tablerefPropertyTypeCombo.PropTypeCodeColumn]));
                }
                set {
                    this[this.tablerefPropertyTypeCombo.PropTypeCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PropName {
                get {
                    try {
                        return ((string)(this[this.tablerefPropertyTypeCombo.PropNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PropName\' in table \'refPropertyTypeCombo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefPropertyTypeCombo.PropNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ComboValue {
                get {
                    return ((int)(this[this.tablerefPropertyTypeCombo.ComboValueColumn]));
                }
                set {
                    this[this.tablerefPropertyTypeCombo.ComboValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ComboName {
                get {
                    try {
                        return ((string)(this[this.tablerefPropertyTypeCombo.ComboNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ComboName\' in table \'refPropertyTypeCombo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefPropertyTypeCombo.ComboNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPropNameNull() {
                return this.IsNull(this.tablerefPropertyTypeCombo.PropNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPropNameNull() {
                this[this.tablerefPropertyTypeCombo.PropNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComboNameNull() {
                return this.IsNull(this.tablerefPropertyTypeCombo.ComboNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComboNameNull() {
                this[this.tablerefPropertyTypeCombo.ComboNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DDataRow : global::System.Data.DataRow {
            private DDataDataTable tableDData;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDData = ((DDataDataTable)(this.Table));
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataID {
                get {
                    return ((int)(this[this.tableDData.DataIDColumn]));
                }
                set {
                    this[this.tableDData.DataIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ItemID {
                get {
                    try {
                        return ((int)(this[this.tableDData.ItemIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemID\' in table \'DData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDData.ItemIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Time {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDData.TimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Time\' in table \'DData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDData.TimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LocalTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDData.LocalTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LocalTime\' in table \'DData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDData.LocalTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Value {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDData.ValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Value\' in table \'DData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDData.ValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Quality {
                get {
                    try {
                        return ((int)(this[this.tableDData.QualityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Quality\' in table \'DData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDData.QualityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Flags {
                get {
                    try {
                        return ((int)(this[this.tableDData.FlagsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Flags\' in table \'DData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDData.FlagsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemIDNull() {
                return this.IsNull(this.tableDData.ItemIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemIDNull() {
                this[this.tableDData.ItemIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTimeNull() {
                return this.IsNull(this.tableDData.TimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTimeNull() {
                this[this.tableDData.TimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocalTimeNull() {
                return this.IsNull(this.tableDData.LocalTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocalTimeNull() {
                this[this.tableDData.LocalTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueNull() {
                return this.IsNull(this.tableDData.ValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueNull() {
                this[this.tableDData.ValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualityNull() {
                return this.IsNull(this.tableDData.QualityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualityNull() {
                this[this.tableDData.QualityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFlagsNull() {
                return this.IsNull(this.tableDData.FlagsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFlagsNull() {
                this[this.tableDData.FlagsColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class refLinkRow : global::System.Data.DataRow {
            private refLinkDataTable tablerefLink;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal refLinkRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablerefLink = ((refLinkDataTable)(this.Table));
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ObjectMainCode {
                get {
                    return ((int)(this[this.tablerefLink.ObjectMainCodeColumn]));
                }
                set {
                    this[this.tablerefLink.ObjectMainCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ObjectSubCode {
                get {
                    return ((int)(this[this.tablerefLink.ObjectSubCodeColumn]));
                }
                set {
                    this[this.tablerefLink.ObjectSubCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LinkType {
                get {
                    return ((int)(this[this.tablerefLink.LinkTypeColumn]));
                }
                set {
                    this[this.tablerefLink.LinkTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LinkDate {
                get {
                    return ((global::System.DateTime)(this[this.tablerefLink.LinkDateColumn]));
                }
                set {
                    this[this.tablerefLink.LinkDateColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TextDataRow : global::System.Data.DataRow {
            private TextDataDataTable tableTextData;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TextDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTextData = ((TextDataDataTable)(this.Table));
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataID {
                get {
                    return ((int)(this[this.tableTextData.DataIDColumn]));
                }
                set {
                    this[this.tableTextData.DataIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ItemID {
                get {
                    try {
                        return ((int)(this[this.tableTextData.ItemIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemID\' in table \'TextData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTextData.ItemIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Time {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTextData.TimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Time\' in table \'TextData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTextData.TimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LocalTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTextData.LocalTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LocalTime\' in table \'TextData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTextData.LocalTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Quality {
                get {
                    try {
                        return ((int)(this[this.tableTextData.QualityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Quality\' in table \'TextData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTextData.QualityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Flags {
                get {
                    try {
                        return ((int)(this[this.tableTextData.FlagsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Flags\' in table \'TextData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTextData.FlagsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Value {
                get {
                    try {
                        return ((string)(this[this.tableTextData.ValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Value\' in table \'TextData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTextData.ValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemIDNull() {
                return this.IsNull(this.tableTextData.ItemIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemIDNull() {
                this[this.tableTextData.ItemIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTimeNull() {
                return this.IsNull(this.tableTextData.TimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTimeNull() {
                this[this.tableTextData.TimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocalTimeNull() {
                return this.IsNull(this.tableTextData.LocalTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocalTimeNull() {
                this[this.tableTextData.LocalTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualityNull() {
                return this.IsNull(this.tableTextData.QualityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualityNull() {
                this[this.tableTextData.QualityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFlagsNull() {
                return this.IsNull(this.tableTextData.FlagsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFlagsNull() {
                this[this.tableTextData.FlagsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueNull() {
                return this.IsNull(this.tableTextData.ValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueNull() {
                this[this.tableTextData.ValueColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DTPriborDataRow : global::System.Data.DataRow {
            private DTPriborDataDataTable tableDTPriborData;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DTPriborDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDTPriborData = ((DTPriborDataDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ItemsRowChangeEvent : global::System.EventArgs {
            
            private ItemsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemsRowChangeEvent(ItemsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DataRowChangeEvent : global::System.EventArgs {
            private DataRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowChangeEvent(DataRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
    }
}
