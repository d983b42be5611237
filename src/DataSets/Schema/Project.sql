-- База проекта: таблицы, которые читают и пишут DataSetBase, DataSetPribor, их адаптеры и AccessBase.
-- Применяет DBSchema.CreateDatabase(файл, "Project"); команды разделены ";".
CREATE TABLE TTree (ElemCode INTEGER NOT NULL, ElemName TEXT(255), ElemType INTEGER, ParentCode INTEGER, NodesCount INTEGER, ReqType INTEGER, ArhType INTEGER, CONSTRAINT PrimaryKey PRIMARY KEY (ElemCode));
CREATE TABLE TTreeProp (ElemCode INTEGER NOT NULL, ElemPropType INTEGER NOT NULL, ElemPropValueS TEXT(255), ElemPropValueI INTEGER, ElemPropValueF DOUBLE, CONSTRAINT PrimaryKey PRIMARY KEY (ElemCode, ElemPropType));
CREATE TABLE refLink (ObjectMainCode INTEGER NOT NULL, ObjectSubCode INTEGER NOT NULL, LinkType INTEGER NOT NULL, LinkDate DATE NOT NULL, CONSTRAINT PrimaryKey PRIMARY KEY (ObjectMainCode, ObjectSubCode));
CREATE TABLE Items (ID INTEGER NOT NULL, [Name] TEXT(255) NOT NULL, [Time] DATE, LocalTime DATE, CONSTRAINT PrimaryKey PRIMARY KEY (ID));
CREATE TABLE Data (DataID COUNTER, ItemID INTEGER, [Time] DATE, LocalTime DATE, [Value] DOUBLE, Quality INTEGER, Flags INTEGER, CONSTRAINT PrimaryKey PRIMARY KEY (DataID));
CREATE TABLE DData (DataID COUNTER, ItemID INTEGER, [Time] DATE, LocalTime DATE, [Value] DATE, Quality INTEGER, Flags INTEGER, CONSTRAINT PrimaryKey PRIMARY KEY (DataID));
CREATE TABLE TextData (DataID COUNTER, ItemID INTEGER, [Time] DATE, LocalTime DATE, [Value] TEXT(255), Quality INTEGER, Flags INTEGER, CONSTRAINT PrimaryKey PRIMARY KEY (DataID));
CREATE INDEX DataItemTime ON Data (ItemID, [Time]);
CREATE INDEX DDataItemTime ON DData (ItemID, [Time]);
CREATE INDEX TextDataItemTime ON TextData (ItemID, [Time]);
CREATE TABLE refPropertyType (PropTypeCode INTEGER NOT NULL, PropTypeName TEXT(255), ShortName TEXT(255), ObjectType INTEGER, VarType INTEGER, Summ BIT, Report BIT, Combo BIT, CONSTRAINT PrimaryKey PRIMARY KEY (PropTypeCode));
CREATE TABLE refPropertyTypeCombo (PropTypeCode INTEGER NOT NULL, PropName TEXT(255), ComboValue INTEGER NOT NULL, ComboName TEXT(255), CONSTRAINT PrimaryKey PRIMARY KEY (PropTypeCode, ComboValue));
CREATE TABLE refProperty (PropCode INTEGER NOT NULL, PropName TEXT(255), PropTypeCode INTEGER, ObjectCode INTEGER, ObjectType INTEGER, PropValueS TEXT(255), PropValueI INTEGER, PropValueF DOUBLE, PropValueD DATE, DateChange DATE, CONSTRAINT PrimaryKey PRIMARY KEY (PropCode));
CREATE TABLE TPriborRasp (PriborCode INTEGER NOT NULL, RaspNum INTEGER NOT NULL, BeginTime DATE, EndTime DATE, Day1 BIT, Day2 BIT, Day3 BIT, Day4 BIT, Day5 BIT, Day6 BIT, Day7 BIT, CONSTRAINT PrimaryKey PRIMARY KEY (PriborCode, RaspNum));
CREATE TABLE refPribor (PriborCode INTEGER NOT NULL, CONSTRAINT PrimaryKey PRIMARY KEY (PriborCode));
CREATE TABLE refParamTags (ParamName TEXT(255), PriborCode INTEGER, ArhiveType INTEGER, FullName TEXT(255), ParamShortCode INTEGER, TagType INTEGER, LastTime DATE, LastValue DOUBLE, LastOPCStatus INTEGER, LastStatus INTEGER, LastDateValue DATE);
CREATE TABLE TConfigHistory (PriborCode INTEGER NOT NULL, ConfigDate DATE NOT NULL, ConfigAccept INTEGER, CONSTRAINT PrimaryKey PRIMARY KEY (PriborCode, ConfigDate));
-- Тип свойства 1: строковое свойство прибора (ObjectType 10, VarType 5) - имя узла учета. Показывается
-- в скобках после имени прибора, идет в месячную ведомость (UselName) и в отчеты (поле PropRep по
-- ShortName: имя поля без пробелов, его пишет построитель команд без кавычек).
INSERT INTO refPropertyType (PropTypeCode, PropTypeName, ShortName, ObjectType, VarType, Report) VALUES (1, 'Узел учета', 'Узел', 10, 5, True);
