/*
 * RecTag holds one tag's codes and names, its latest value, times and status, four float alarm
 * thresholds and four matching bool flags. RecPribor groups an array of such tags under a code, a
 * name and a current message.
 */
using System;

namespace OPCClient.LibUtil 
{
    public class RecTag
    {
        public int TagCode, PriborCode;
        public string TagName;
        public int StatTagCode, ValTagCode;
        public int TagType;
        public int ParamShortCode;

        public string StatTagName, ValTagName;
        public string ShortName;

        public float ItemValue;
        public float UpError, UpWarning, DownError, DownWarning;

        public DateTime DValue;
        public DateTime ItemTime;
        public DateTime LocalTime;
        public int ItemStatus, ItemKStatus;

        public RecUsel pUsel;
        public bool BUpError, BUpWarning, BDownError, BDownWarning;

        /// <summary>
        /// Thresholds start at 0 and flags at false, which are the field defaults, so a new tag has
        /// no flag raised.
        /// </summary>
        public RecTag()
        {
            UpError = 0;
            UpWarning = 0;
            DownError = 0;
            DownWarning = 0;

            BUpError = false;
            BUpWarning = false;
            BDownError = false;
            BDownWarning = false;
        }
    }

     public class RecPribor 
    {
         public int PriborCode;
         public string PriborName;

         public ResMessage CurMessage;

         public RecTag[] DAItems;

         public RecPribor() 
         { }
     }
}
