using System;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;

namespace OPCClient.DataSets {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DataSetPribor")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DataSetPribor : DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class refParamTagsRow : DataRow {
            
            private refParamTagsDataTable tablerefParamTags;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PriborCode {
                get {
                    try {
                        return ((int)(this[this.tablerefParamTags.PriborCodeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PriborCode\' in table \'refParamTags\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefParamTags.PriborCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ArhiveType {
                get {
                    try {
                        return ((int)(this[this.tablerefParamTags.ArhiveTypeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ArhiveType\' in table \'refParamTags\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefParamTags.ArhiveTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FullName {
                get {
                    try {
                        return ((string)(this[this.tablerefParamTags.FullNameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'FullName\' in table \'refParamTags\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefParamTags.FullNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParamShortCode {
                get {
                    try {
                        return ((int)(this[this.tablerefParamTags.ParamShortCodeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ParamShortCode\' in table \'refParamTags\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefParamTags.ParamShortCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TagType {
                get {
                    try {
                        return ((int)(this[this.tablerefParamTags.TagTypeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'TagType\' in table \'refParamTags\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefParamTags.TagTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablerefParamTags.LastTimeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'LastTime\' in table \'refParamTags\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefParamTags.LastTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LastValue {
                get {
                    try {
                        return ((double)(this[this.tablerefParamTags.LastValueColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'LastValue\' in table \'refParamTags\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefParamTags.LastValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LastOPCStatus {
                get {
                    try {
                        return ((int)(this[this.tablerefParamTags.LastOPCStatusColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'LastOPCStatus\' in table \'refParamTags\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefParamTags.LastOPCStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LastStatus {
                get {
                    try {
                        return ((int)(this[this.tablerefParamTags.LastStatusColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'LastStatus\' in table \'refParamTags\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefParamTags.LastStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastDateValue {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablerefParamTags.LastDateValueColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'LastDateValue\' in table \'refParamTags\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefParamTags.LastDateValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public refPriborRow refPriborRow {
                get {
                    return ((refPriborRow)(this.GetParentRow(this.Table.ParentRelations["FK_refParamTags_refPribor"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_refParamTags_refPribor"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParamNameNull() {
                return this.IsNull(this.tablerefParamTags.ParamNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParamNameNull() {
                this[this.tablerefParamTags.ParamNameColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPriborCodeNull() {
                return this.IsNull(this.tablerefParamTags.PriborCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPriborCodeNull() {
                this[this.tablerefParamTags.PriborCodeColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsArhiveTypeNull() {
                return this.IsNull(this.tablerefParamTags.ArhiveTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetArhiveTypeNull() {
                this[this.tablerefParamTags.ArhiveTypeColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFullNameNull() {
                return this.IsNull(this.tablerefParamTags.FullNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFullNameNull() {
                this[this.tablerefParamTags.FullNameColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParamShortCodeNull() {
                return this.IsNull(this.tablerefParamTags.ParamShortCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParamShortCodeNull() {
                this[this.tablerefParamTags.ParamShortCodeColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTagTypeNull() {
                return this.IsNull(this.tablerefParamTags.TagTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTagTypeNull() {
                this[this.tablerefParamTags.TagTypeColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastTimeNull() {
                return this.IsNull(this.tablerefParamTags.LastTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastTimeNull() {
                this[this.tablerefParamTags.LastTimeColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastValueNull() {
                return this.IsNull(this.tablerefParamTags.LastValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastValueNull() {
                this[this.tablerefParamTags.LastValueColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastOPCStatusNull() {
                return this.IsNull(this.tablerefParamTags.LastOPCStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastOPCStatusNull() {
                this[this.tablerefParamTags.LastOPCStatusColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastStatusNull() {
                return this.IsNull(this.tablerefParamTags.LastStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastStatusNull() {
                this[this.tablerefParamTags.LastStatusColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastDateValueNull() {
                return this.IsNull(this.tablerefParamTags.LastDateValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastDateValueNull() {
                this[this.tablerefParamTags.LastDateValueColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TConfigHistoryRow : DataRow {
            
            private TConfigHistoryDataTable tableTConfigHistory;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TConfigHistoryRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableTConfigHistory = ((TConfigHistoryDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PriborCode {
                get {
                    return ((int)(this[this.tableTConfigHistory.PriborCodeColumn]));
                }
                set {
                    this[this.tableTConfigHistory.PriborCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ConfigDate {
                get {
                    return ((global::System.DateTime)(this[this.tableTConfigHistory.ConfigDateColumn]));
                }
                set {
                    this[this.tableTConfigHistory.ConfigDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ConfigAccept {
                get {
                    try {
                        return ((int)(this[this.tableTConfigHistory.ConfigAcceptColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ConfigAccept\' in table \'TConfigHistory\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTConfigHistory.ConfigAcceptColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public refPriborRow refPriborRow {
                get {
                    return ((refPriborRow)(this.GetParentRow(this.Table.ParentRelations["FK_TConfigHistory_refPribor"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_TConfigHistory_refPribor"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConfigAcceptNull() {
                return this.IsNull(this.tableTConfigHistory.ConfigAcceptColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConfigAcceptNull() {
                this[this.tableTConfigHistory.ConfigAcceptColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class refPropertyTypeRow : DataRow {
            
            private refPropertyTypeDataTable tablerefPropertyType;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal refPropertyTypeRow(DataRowBuilder rb) : 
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
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PropTypeName\' in table \'refPropertyType\' is DBNull.", e);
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
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ShortName\' in table \'refPropertyType\' is DBNull.", e);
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
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ObjectType\' in table \'refPropertyType\' is DBNull.", e);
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
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'VarType\' in table \'refPropertyType\' is DBNull.", e);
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
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Summ\' in table \'refPropertyType\' is DBNull.", e);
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
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Report\' in table \'refPropertyType\' is DBNull.", e);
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
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Combo\' in table \'refPropertyType\' is DBNull.", e);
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
                this[this.tablerefPropertyType.PropTypeNameColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShortNameNull() {
                return this.IsNull(this.tablerefPropertyType.ShortNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShortNameNull() {
                this[this.tablerefPropertyType.ShortNameColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsObjectTypeNull() {
                return this.IsNull(this.tablerefPropertyType.ObjectTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetObjectTypeNull() {
                this[this.tablerefPropertyType.ObjectTypeColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVarTypeNull() {
                return this.IsNull(this.tablerefPropertyType.VarTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVarTypeNull() {
                this[this.tablerefPropertyType.VarTypeColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSummNull() {
                return this.IsNull(this.tablerefPropertyType.SummColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSummNull() {
                this[this.tablerefPropertyType.SummColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReportNull() {
                return this.IsNull(this.tablerefPropertyType.ReportColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReportNull() {
                this[this.tablerefPropertyType.ReportColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComboNull() {
                return this.IsNull(this.tablerefPropertyType.ComboColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComboNull() {
                this[this.tablerefPropertyType.ComboColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class refPropertyTypeComboRow : DataRow {
            
            private refPropertyTypeComboDataTable tablerefPropertyTypeCombo;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal refPropertyTypeComboRow(DataRowBuilder rb) : 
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
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PropName\' in table \'refPropertyTypeCombo\' is DBNull.", e);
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
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ComboName\' in table \'refPropertyTypeCombo\' is DBNull.", e);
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
                this[this.tablerefPropertyTypeCombo.PropNameColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComboNameNull() {
                return this.IsNull(this.tablerefPropertyTypeCombo.ComboNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComboNameNull() {
                this[this.tablerefPropertyTypeCombo.ComboNameColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class refPropertyRow : DataRow {
            
            private refPropertyDataTable tablerefProperty;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal refPropertyRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tablerefProperty = ((refPropertyDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateChange {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablerefProperty.DateChangeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DateChange\' in table \'refProperty\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefProperty.DateChangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PropName {
                get {
                    try {
                        return ((string)(this[this.tablerefProperty.PropNameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PropName\' in table \'refProperty\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefProperty.PropNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PropTypeCode {
                get {
                    try {
                        return ((int)(this[this.tablerefProperty.PropTypeCodeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PropTypeCode\' in table \'refProperty\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefProperty.PropTypeCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ObjectCode {
                get {
                    try {
                        return ((int)(this[this.tablerefProperty.ObjectCodeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ObjectCode\' in table \'refProperty\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefProperty.ObjectCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ObjectType {
                get {
                    try {
                        return ((int)(this[this.tablerefProperty.ObjectTypeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ObjectType\' in table \'refProperty\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefProperty.ObjectTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PropValueS {
                get {
                    try {
                        return ((string)(this[this.tablerefProperty.PropValueSColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PropValueS\' in table \'refProperty\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefProperty.PropValueSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PropValueI {
                get {
                    try {
                        return ((int)(this[this.tablerefProperty.PropValueIColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PropValueI\' in table \'refProperty\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefProperty.PropValueIColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double PropValueF {
                get {
                    try {
                        return ((double)(this[this.tablerefProperty.PropValueFColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PropValueF\' in table \'refProperty\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefProperty.PropValueFColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime PropValueD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablerefProperty.PropValueDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PropValueD\' in table \'refProperty\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablerefProperty.PropValueDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PropCode {
                get {
                    return ((int)(this[this.tablerefProperty.PropCodeColumn]));
                }
                set {
                    this[this.tablerefProperty.PropCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateChangeNull() {
                return this.IsNull(this.tablerefProperty.DateChangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateChangeNull() {
                this[this.tablerefProperty.DateChangeColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPropNameNull() {
                return this.IsNull(this.tablerefProperty.PropNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPropNameNull() {
                this[this.tablerefProperty.PropNameColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPropTypeCodeNull() {
                return this.IsNull(this.tablerefProperty.PropTypeCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPropTypeCodeNull() {
                this[this.tablerefProperty.PropTypeCodeColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsObjectCodeNull() {
                return this.IsNull(this.tablerefProperty.ObjectCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetObjectCodeNull() {
                this[this.tablerefProperty.ObjectCodeColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsObjectTypeNull() {
                return this.IsNull(this.tablerefProperty.ObjectTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetObjectTypeNull() {
                this[this.tablerefProperty.ObjectTypeColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPropValueSNull() {
                return this.IsNull(this.tablerefProperty.PropValueSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPropValueSNull() {
                this[this.tablerefProperty.PropValueSColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPropValueINull() {
                return this.IsNull(this.tablerefProperty.PropValueIColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPropValueINull() {
                this[this.tablerefProperty.PropValueIColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPropValueFNull() {
                return this.IsNull(this.tablerefProperty.PropValueFColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPropValueFNull() {
                this[this.tablerefProperty.PropValueFColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPropValueDNull() {
                return this.IsNull(this.tablerefProperty.PropValueDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPropValueDNull() {
                this[this.tablerefProperty.PropValueDColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TPriborRaspRow : DataRow {
            
            private TPriborRaspDataTable tableTPriborRasp;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TPriborRaspRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableTPriborRasp = ((TPriborRaspDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PriborCode {
                get {
                    return ((int)(this[this.tableTPriborRasp.PriborCodeColumn]));
                }
                set {
                    this[this.tableTPriborRasp.PriborCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RaspNum {
                get {
                    return ((int)(this[this.tableTPriborRasp.RaspNumColumn]));
                }
                set {
                    this[this.tableTPriborRasp.RaspNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime BeginTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTPriborRasp.BeginTimeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'BeginTime\' in table \'TPriborRasp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTPriborRasp.BeginTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EndTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTPriborRasp.EndTimeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'EndTime\' in table \'TPriborRasp\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTPriborRasp.EndTimeColumn] = value;
                }
            }
        }
    }
}
