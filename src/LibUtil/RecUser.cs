/*
 * Holds a user name, salt and password byte arrays, and an integer role.
 */
namespace OPCClient.LibUtil 
{
    public class RecUser
    {
        public string UserName;
        public byte[] Salt, Password;
        public int Role;
    }
}
