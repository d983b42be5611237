/*
 * A plain record of a model's integer code, short name and full name.
 */
namespace OPCClient.LibUtil
{
    public class RecModel
    {
        public int ModelCode;
        public string ModelName;
        public string FullName;

        public RecModel()
        {
        }
    }
}
