-- База параметров (настройка ParamDBConnectionString1): список последних проектов.
-- ID задает порядок добавления.
CREATE TABLE DBProjectList (ID COUNTER, DBName TEXT(255), CONSTRAINT PrimaryKey PRIMARY KEY (ID));
