// Stands in for the ADO library (namespace ADODB): a Connection that only carries its
// connection string, for the data-link dialog in MSDASC.cs.
namespace ADODB
{
    public class Connection
    {
        public string ConnectionString = "";
    }
}
