using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace OPCClient
{
    /// <summary>
    /// Ячейка со значением свойства (UTProperty). Значение показывается через UTPropertyConverter,
    /// целое без списка выбора - числом. Введенное значение пишется в UTProperty и в поле
    /// PropValueI, PropValueF или PropValueS (по VarType) строки, к которой привязана строка таблицы.
    /// </summary>
    public class DataGridViewUTPropertyCell : DataGridViewTextBoxCell
    {
        public override Type ValueType
        {
            get { return typeof(UTProperty); }
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            UTProperty prop = value as UTProperty;
            if (prop == null)
            {
                return "";
            }
            if (prop.VarType == (int)ManualTypeUnion.VeInteger && !prop.BCombo)
            {
                return prop._PropValueI.ToString();
            }
            return TypeDescriptor.GetConverter(prop).ConvertTo(prop, typeof(string));
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            UTProperty prop = (UTProperty)GetValue(RowIndex);
            string s = Convert.ToString(formattedValue);
            string field;
            object val;
            float f;
            // Под Mono разбор идет до CellValidating: неправильное число не разбирается, его отвергает
            // проверка таблицы (DGVProp_CellValidating) с сообщением программы
            if (prop.VarType != (int)ManualTypeUnion.VeChar && !float.TryParse(s, out f))
            {
                return prop;
            }
            if (prop.VarType == (int)ManualTypeUnion.VeInteger)
            {
                // Для списка выбора можно ввести имя из списка, иначе вводится число.
                int MyIndex = -1;
                if (prop.BCombo && prop.ListValue != null)
                {
                    for (int i = 0; i < prop.ListValue.Count; i++)
                    {
                        if (((CBMyItem)prop.ListValue[i]).Name == s) MyIndex = i;
                    }
                }
                if (MyIndex >= 0) prop._PropValueI = ((CBMyItem)prop.ListValue[MyIndex]).Code;
                else prop._PropValueI = Convert.ToInt32(Convert.ToSingle(s));
                field = "PropValueI";
                val = prop._PropValueI;
            }
            else if (prop.VarType == (int)ManualTypeUnion.VeDouble)
            {
                prop._PropValueF = Convert.ToDouble(s);
                field = "PropValueF";
                val = prop._PropValueF;
            }
            else
            {
                prop._PropValueS = s;
                field = "PropValueS";
                val = s;
            }
            DataRowView drv = DataGridView.Rows[RowIndex].DataBoundItem as DataRowView;
            if (drv != null)
            {
                drv[field] = val;
            }
            return prop;
        }
    }
}
