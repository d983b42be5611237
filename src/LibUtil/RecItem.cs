/*
 * Internal record of one item reading: code, time, float value, status, messages and its RecUsel.
 */
using System;

namespace OPCClient.LibUtil
{
    class RecItem
    {
        public int ItemCode;
        public DateTime ItemTime;
        public float ItemValue;
        public int ItemStatus;
        public ResMessage[] MAMess;
        public ResMessage CurMessage;
        public RecUsel pUsel;
    }
}
