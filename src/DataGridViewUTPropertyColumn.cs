using System.Windows.Forms;

namespace OPCClient
{
    /// <summary>
    /// Столбец значений свойств объекта (UTProperty) в таблице свойств.
    /// </summary>
    public class DataGridViewUTPropertyColumn : DataGridViewColumn
    {
        public object DS;

        public DataGridViewUTPropertyColumn()
            : base(new DataGridViewUTPropertyCell())
        {
        }
    }
}
