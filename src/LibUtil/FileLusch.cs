/*
 * Loads a binary archive file into the public fields in one pass, reading strictly in file order
 * with BinaryReader's little-endian layout. First comes a header of counts, port, speed, address
 * and flags. Then come the parameter names, a timestamp series stored in MParam[0], value series
 * in the other slots, status blocks that depend on Arch, and three trailing strings. The file is
 * opened with FileMode.Open, so it must already exist, and each call overwrites the fields it
 * reads.
 */
using System;
using System.Text;
using System.IO;

namespace OPCClient.LibUtil 
{
    class FileLusch
    {
        public int tCount, iCount, Speed, cCount, ErrCount, intlCount;
        public byte Port, Arch, Addr, Syst;
        public bool Crush, TypeAdapt, TypePrb, TypeLine;
        public byte[] AParam, Temper;
        public string[] ParamName;
        public DateTime[] MDate;
        public LuchParam[] MParam;
        public string SNamePrb, Caption, SerNum;
        public DateTime  DateBeg, DateEnd;


        public void ReadFromFileLuch(string pFileName)
        {
            using (FileStream FS = new FileStream(pFileName, FileMode.Open))
            using (BinaryReader BR = new BinaryReader(FS))
            {
            
                //Parameters
                tCount = BR.ReadInt16();
                // cCount is the stored count minus 100. A stored value below 100 makes cCount
                // negative, and the MParam allocation then throws OverflowException.
                cCount = tCount - 100;
                iCount = BR.ReadInt16();
                Port = BR.ReadByte();
                Speed = BR.ReadInt16();
                Arch = BR.ReadByte();
                Addr = BR.ReadByte();
                Crush = BR.ReadBoolean();
                TypeAdapt = BR.ReadBoolean();
                TypePrb = BR.ReadBoolean();
                TypeLine = BR.ReadBoolean();
                // Two raw blocks of 32 and 12 bytes follow the flags and are kept unparsed.
                AParam = BR.ReadBytes(32);
                Temper = BR.ReadBytes(12);
            
                MParam = new LuchParam[cCount];

                byte Bt;
                byte[] mString=null;

                for (int i = 0; i < cCount; i++)
                {
                    // Each name is one length byte (0 to 255) followed by that many bytes, decoded
                    // with code page 1251.
                    Bt = BR.ReadByte();
                    mString = BR.ReadBytes(Bt);
                    MParam[i].ParamName= System.Text.Encoding.GetEncoding(1251).GetString(mString);
                }

                //Data
                MParam[0].DValue = new DateTime[iCount];
                // Slot 0 of MParam holds timestamps instead of values. DateBeg and DateEnd start
                // at opposite extremes so the first sample sets both; when iCount is 0 they stay
                // at MaxValue and MinValue.
                DateBeg = DateTime.MaxValue;
                DateEnd = DateTime.MinValue;
                for (int i = 0; i < iCount; i++)
                {
                    double dd = BR.ReadDouble();
                    int di = (int)Math.Truncate(dd);
                    double dr = dd-di;
                    // The integer part of each double counts whole days from the base day, and the
                    // fraction is the part of a day, rounded to whole seconds. For example, dd 2.5
                    // gives di 2, dr 0.5 and ts 43200, which adds 2 days and 12 h 0 min 0 s. A
                    // value of ts 3725 would add 1 h 2 min 5 s, and a fraction that rounds to
                    // 86400 adds 24 h, which is the next day.
                    int ts = (int)Math.Round(dr * 86400);

                    MParam[0].DValue[i] = new DateTime(1899, 12, 30).AddDays(di);
                    MParam[0].DValue[i] = MParam[0].DValue[i].AddHours(ts / 3600);
                    MParam[0].DValue[i] = MParam[0].DValue[i].AddMinutes(ts / 60 % 60);
                    MParam[0].DValue[i] = MParam[0].DValue[i].AddSeconds(ts % 60);

                    if (MParam[0].DValue[i] < DateBeg) DateBeg = MParam[0].DValue[i];
                    if (MParam[0].DValue[i] > DateEnd) DateEnd = MParam[0].DValue[i];
                }

                // Parameters 1 onward each read all iCount doubles in a row, so the file stores
                // the samples one parameter after another.
                for (int i = 1; i < cCount; i++)
                {
                    MParam[i].ParamCode = null;
                    MParam[i].MValue = new double[iCount];
                    for (int j = 0; j < iCount; j++)
                    {
                        MParam[i].MValue[j] = BR.ReadDouble();
                    } 
                }
            
                // For Arch 26 and 27 every slot, including slot 0, gets an ErrCount-long CrData
                // block and CrushType block, followed by intlCount ltgData values. All other codes
                // instead carry one CrushType byte per sample for every parameter.
                if (Arch == 26 || Arch == 27)
                {
                    ErrCount = BR.ReadInt16();
                    for (int i = 0; i < cCount; i++)
                    {
                        MParam[i].CrData = new double[ErrCount];
                        for (int j = 0; j < ErrCount; j++)
                        {
                            MParam[i].CrData[j] = BR.ReadDouble();
                        }
                    }

                    for (int i = 0; i < cCount; i++)
                    {
                        MParam[i].CrushType = new byte[ErrCount];
                        for (int j = 0; j < ErrCount; j++)
                        {
                            MParam[i].CrushType[j] = BR.ReadByte();
                        }
                    }

                    // intlCount is read only after all CrData and CrushType blocks, so the file
                    // must keep this order.
                    intlCount = BR.ReadInt16();

                    for (int i = 0; i < cCount; i++)
                    {
                        MParam[i].ltgData = new double[intlCount];
                        for (int j = 0; j < intlCount; j++)
                        {
                            MParam[i].ltgData[j] = BR.ReadDouble();
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < cCount; i++)
                    {
                        MParam[i].CrushType = new byte[iCount];
                        for (int j = 0; j < iCount; j++)
                        {
                            MParam[i].CrushType[j] = BR.ReadByte();
                        }
                    }
                }

                // Thirty-one four-byte values (124 bytes) are read and discarded to reach the
                // trailing strings.
                for (int i = 0; i < 31; i++) { BR.ReadInt32(); }
          
                // The three trailing strings use the same one-byte length and code page 1251
                // format as the names. A file that ends early makes BinaryReader throw
                // EndOfStreamException, and the using blocks still close the file.
                Bt = BR.ReadByte(); 			
                mString = BR.ReadBytes(Bt);
                SNamePrb = System.Text.Encoding.GetEncoding(1251).GetString(mString);

                Bt = BR.ReadByte(); 			
                mString = BR.ReadBytes(Bt);
                Caption  = System.Text.Encoding.GetEncoding(1251).GetString(mString);

                Bt = BR.ReadByte(); 			
                mString = BR.ReadBytes(Bt);
                SerNum  = System.Text.Encoding.GetEncoding(1251).GetString(mString);
            }
        }
    }
}
