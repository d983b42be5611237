/*
 * Checks ALGlob.FindValueList on the connection-type list of a new ALGlob: code 2 gives 1 and
 * index 1 (the modem entry), and code 7 gives 0 and index -1.
 */
using System.Collections;
using Xunit;

namespace OPCClient.Tests
{
    public class ConnectionTypesTests
    {
        [Fact]
        public void FindValueList_FindsTheConnectionTypeByCode()
        {
            ArrayList types = new ALGlob().ALTYpeConnected;
            int index = 0;

            Assert.Equal(1, ALGlob.FindValueList(types, 2, ref index));
            Assert.Equal(1, index);
            Assert.Equal("Подключение по модему - 2", types[index].ToString());

            Assert.Equal(0, ALGlob.FindValueList(types, 7, ref index));
            Assert.Equal(-1, index);
        }
    }
}
