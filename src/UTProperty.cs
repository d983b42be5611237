/*
 * UTProperty keeps a named, coded value of one of three kinds: integer, double or text, as chosen
 * by VarType. The TypeConverter attribute makes a property grid display it through
 * UTPropertyConverter. The constructor stores the value in the field that matches VarType, and
 * ConvertTo later reads that same field, so the two must agree on VarType.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Globalization;
using System.Collections;

namespace OPCClient
{
	[TypeConverter(typeof(UTPropertyConverter))]
	public  class UTProperty
	{
		private string _PropName;
		public string _PropValueS;
		private string _number ;
		private int _PropCode;
        private int _PropType;
        public  int _PropValueI;
        public  double _PropValueF;
        public int VarType;
        public bool BCombo;
        public ArrayList ListValue;
        public DataTable ListTable;
        private System.DateTime _issueDate;
 

		public string PropName
		{
			get 
			{ 
				return _PropName; 
			}
			set
			{
				_PropName = value;
			}
		}

		public int PropCode
		{
			get 
			{ 
				return _PropCode; 
			}
			set
			{
				_PropCode = value;
			}
		}

        /// <summary>
        /// PropValue is unboxed by exact type, so the integer kind needs a boxed int and the double
        /// kind a boxed double. Passing, say, a boxed long or float throws InvalidCastException.
        /// For any VarType other than the three kinds, no value field is set.
        /// </summary>
        public UTProperty(int PropCode, string PropName, int PropType, int VarType, object PropValue, ArrayList ListValue, bool BCombo)
        {
            this.PropCode = PropCode;
            this.PropName = PropName;
            this.ListValue = ListValue;
            this.VarType = VarType;
            this.BCombo = BCombo;
            
            //В зависимости от типа определяем его 
            if (VarType == (int)ManualTypeUnion.VeInteger)
            {
                _PropValueI = (int)PropValue;
            }
            else
            {
                if (VarType == (int)ManualTypeUnion.VeDouble)
                {
                    _PropValueF = (double)PropValue;
                    // The double kind also fills the text field with fixed text, but ConvertTo
                    // shows the number, not this text.
                    _PropValueS = "Значение";
                }
                else
                {
                    if (VarType == (int)ManualTypeUnion.VeChar)
                    {
                        _PropValueS = (string)PropValue;
                    }
                }
            }

		}
        /// <summary>
        /// Defaults are code 1, name 000000, the integer kind with value 1, no list and BCombo
        /// false.
        /// </summary>
        public UTProperty()
            : this(1, "000000",1,(int)ManualTypeUnion.VeInteger,1,null, false)
        {
        }
    }
    public class UTPropertyConverter : TypeConverter
    {
        private const string DEFAULT_FORMAT_STRING = "Серия: {0}  №: {1}  Выдан: {2} ";

        /// <summary>
        /// Convert from a UTProperty to a string so that it can be displayed in the property list
        /// </summary>
        /// <param name="context">context</param>
        /// <param name="culture">culture</param>
        /// <param name="value">value</param>
        /// <param name="destinationType">destinationType</param>
        /// <returns>Converted value or null</returns>
        public override Object ConvertTo(ITypeDescriptorContext context,
            CultureInfo culture, Object value, Type destinationType)
        {
            // Only string output is handled here. The result depends on VarType and falls back to
            // PropName when nothing better fits.
            if (destinationType == typeof(string))
            {
                int MyIndex;
                UTProperty prop = value as UTProperty;
                // An integer with a list shows the list item whose Code equals the value; for
                // example, value 2 against ALGlob's list gives the second item's Name. An integer
                // with no list or no match shows PropName.
                if (prop.VarType == (int)ManualTypeUnion.VeInteger)
                {
                    if (prop.ListValue != null)
                    {
                        MyIndex = 0;
                        //Для вывода в строку
                        if (ALGlob.FindValueList(prop.ListValue, prop._PropValueI, ref MyIndex) == 1)
                        {
                            return ((CBMyItem)prop.ListValue[MyIndex]).Name;
                        }
                        else
                        {
                            return prop.PropName;
                        }

                    }
                    else
                    {
                        return prop.PropName;
                    }
                }
                else
                {
                    if (prop.VarType == (int)ManualTypeUnion.VeDouble)
                    {
                        // The format keeps up to four decimals and drops trailing zeros:
                        // 3.14159265 becomes 3.1416, 0.5 stays 0.5, and 12.0 becomes 12.
                        return prop._PropValueF.ToString("####0.####");
                    }
                    else
                    {
                        if (prop.VarType == (int)ManualTypeUnion.VeChar)
                        {
                            return prop._PropValueS;
                        }
                        else
                        {
                            return prop.PropName;
                        }
                    }

                }
            }

            // Pass unhandled cases to base class
            return base.ConvertTo(context, culture, value, destinationType);
        }
	}
}
