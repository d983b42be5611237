using System;
using System.IO;
using System.Windows.Forms;
using System.Text;

namespace OPCClient
{
    /// <summary>
    /// Класс для работы с файлами Луч
    /// </summary>
    class FileLusch
    {
        //Информация о архиве из файла***********************************************************************
        public int tCount;             //Всего записей в файле
        public int iCount;             //кол-во записей основного архив
        public int Speed;              //Скорость
        public int cCount;             //Кол-во учитываемых в архиве параметров
        public int ErrCount;           //Кол-во записей аварийного архива
        public int intlCount;          //Кол-во записей интегратора
        public int McCount;            //Всего загружено параметров в Архив
        public int LIndex;             //Индекс первого параметра загружаемого в Архив
        public int ParIndex;           //Индекс обрабатываемого параметра
        public int LTypePrb;           //Дополнительный признак типа прибора 0-устройство связи
        //                                                                  1-Луч-6д
        //                                                                  2-луч-10
        //                                                                  3-интегратор
        //                                                                  4-Если файл .csv
        public byte Port;              //Метод опроса 0 - No, 1 - горизонт, 2- Луч-6д, 3 - Луч-10, 
        //                                         4 - Суператом, 5 - Миртек, 9 - Интегратор
        public byte Arch;              //Тип архива 0 - мгновенное, 1 - Основной, 2 - Аварийный
        public byte Addr;              //Адрес в сети Луч-6д
        public byte Syst;              //Система измерения 0-ИР, 5 - Метран, 133-Луч-10
        public bool Crush;             //Признак записи аварий при переходе в режим опроса
        public bool TypeAdapt;         //Признак преобразования данных
        public bool TypePrb;           //false - Локальный источник, true- Прибор Луч-6д
        public bool TypeLine;          //true - Telecom, false - локальное
        public byte[] AParam;          //Информация о параметрах (17 байт)
        public byte[] Temper;          //Температурные пределы прибора (12 байт)
        public string[] ParamName;     //Массив имен параметров     
        public LuchParam[] MParam;    //Структура параметров всех загруженных Архивов     
        public string SNamePrb;        //Имя прибора под которым опрашивали 
        public string Caption;         //Надпись под которой опрашивали Архив
        public string SerNum;          //Заводской номер прибора
        public string RFileName;
        public DateTime DateBeg;       //Дата начала архива
        public DateTime DateEnd;       //Дата конца архива
        //Чтение из файла
        private int NHour;       //Час
        private int NMin;        //Минута
        private int NSek;        //Секунда
        //************************************************************************************
        public bool ReadFromFileLuchCSV(string pFileName, int Mode, int SystCode)
        {
            // The file is opened for writing on every call and closed at the end; nothing else is
            // written to it after the heading. It goes to the user's temporary folder, where the
            // user may write.
            StreamWriter sw = new StreamWriter(Path.Combine(Path.GetTempPath(), "param.txt"));
            sw.WriteLine("Почасовой архив");

            string stemp;
            //Ф-я читает файл созданный при экспорте из архива с типом csv********
            FileStream lfs = new FileStream(pFileName, FileMode.Open);
            StreamReader lsr = new StreamReader(lfs, Encoding.Default);
            stemp = lsr.ReadLine();
            //Определяем тип источника
            LTypePrb = 4;
            string[] Str = stemp.Split(';');
            SNamePrb = Str[0];
            SerNum = Str[1];

            //Читаем надпись под которой сделан архив
            stemp = lsr.ReadLine();
            Str = stemp.Split(';');
            Caption = Str[0] + "." + SNamePrb;
            // An export whose caption contains "Интегратор" is marked with archive type 9.
            if (Caption.IndexOf("Интегратор") >= 0)
            {
                Arch = 9;
            }
            stemp = lsr.ReadLine();
            Str = stemp.Split(';');

            //Формируем структуру параметров
            int i, j;
            i = 0;
            j = 0;
            MParam = new LuchParam[100];
            while (i < Str.Length && j < MParam.Length)
            {
                // An empty cell ends the header, which also stops columns after a gap from being
                // read.
                if (Str[i] == "") break;
                MParam[j].ParamName = Str[i];
                MParam[j].ParamDisplay = MParam[j].ParamName;
                MParam[j].iCol = i;
                MParam[j].MValue = new double[100];
                MParam[j].DValue = new DateTime[100];
                i++;
                // Every column except "Дата" takes two cells, so the next name is two cells
                // further on.
                if (MParam[j].ParamName != "Дата") i++;
                j++;
            }
            cCount = j;
            McCount = cCount;


            while (!lsr.EndOfStream)
            {
                stemp = lsr.ReadLine();
                Str = stemp.Split(';');
                //Заполняем структуру данными
                iCount++;
                // All series double together when the first one fills up, so they keep the same
                // length.
                if (cCount > 0 && iCount > MParam[0].DValue.Length)
                {
                    for (i = 0; i < cCount; i++)
                    {
                        Array.Resize(ref MParam[i].MValue, MParam[i].MValue.Length * 2);
                        Array.Resize(ref MParam[i].DValue, MParam[i].DValue.Length * 2);
                    }
                }

                j = 0;
                // Column 0 is always read as a date.
                for (i = 0; i < cCount; i++)
                {
                    if (i > 0)
                    {
                        // Values are parsed as float with the current culture before being stored
                        // as double, so precision is lost.
                        MParam[i].MValue[iCount - 1] = Convert.ToSingle(Str[MParam[i].iCol]);
                    }
                    else
                    {
                        MParam[i].DValue[iCount - 1] = Convert.ToDateTime(Str[MParam[i].iCol]);
                    }
                }
            }
            lsr.Close();
            lsr = null;
            lfs.Close();
            lfs = null;
            sw.Close();
            sw = null;
            return true;
        }


        public bool ReadFromFileLuch(string pFileName, int Mode, int SystCode)
        {

            double DateValue;
            byte[] bImenaPrb;    //Временный массив Имен параметров
            byte ByteCount;      //Длина имени параметра
            int PCode, BitCount;
            int CIndex;
            int ar = 0;
            FileStream lfs = new FileStream(pFileName, FileMode.Open, FileAccess.Read);
            BinaryReader lReader = new BinaryReader(lfs);
            //=================================================================================================
            //Анализируем первый рекорд файла, сколько всего в файле рекордов
            //=================================================================================================
            tCount = lReader.ReadInt16();//Всего записей в файле = l16
            // The first word holds the parameter count plus 100, so 105 means 5 parameters.
            cCount = tCount - 100;       //Определяю кол-во учитываемых параметров
            //=================================================================================================
            //Читаю второй рекорд файла количество записей в архиве
            //=================================================================================================
            iCount = lReader.ReadInt16(); //кол-во записей = l16
            // A negative count means the 16-bit field held a value above 32767 or the file is
            // damaged.
            if (iCount < 0)
            {
                lReader.Close();
                MessageBox.Show("Ошибка при чтении файла " + pFileName, "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //=================================================================================================
            //Читаем третий рекорд файла III 
            //=================================================================================================
            Port = lReader.ReadByte();      //Метод опроса
            Speed = lReader.ReadInt16();    //Скорость
            Arch = lReader.ReadByte();      //Тип архива
            Addr = lReader.ReadByte();      //Адрес прибора
            Syst = lReader.ReadByte();      //Код системы измерения
            Crush = lReader.ReadBoolean();  //Признак записи аварий при переходе в режим опроса
            TypeAdapt = lReader.ReadBoolean();  //Признак преобразований включен
            TypePrb = lReader.ReadBoolean();    //Признак прибора  балнс=false, Луч=true
            TypeLine = lReader.ReadBoolean();     //Линия связи - радио true
            // A device flag of true gives type 2; otherwise the system code decides, and an
            // unknown code leaves the previous type.
            if (TypePrb)
            {
                LTypePrb = 2;
            }
            else
            {
                if (Syst == 5) LTypePrb = 0; else
                    if (Syst == 133) LTypePrb = 1;
                    else
                        if (Syst == 0) LTypePrb = 3;//источник интегратор
            }
            // Mode 1 starts a new set of parameters; any other mode appends after the ones already
            // loaded.
            if (Mode == 1)
            {
                //Если Читаем архив 1 то не чистим массив параметров и не делаем запись в таблицу параметров
                MParam = new LuchParam[100];
                McCount = cCount;             //Кол-во параметров в архиве
                LIndex = 0;
            }
            else
            {
                //Если Читаем архив 2, 3 то дописываем параметры в список
                LIndex = McCount;
                // Later archives add one fewer slot because their first column is the time column
                // and reuses the slot already filled.
                McCount = McCount + cCount - 1;
            }
            // The header carries at most 31 parameter codes, and the slots they fill must fit
            // inside MParam.
            if (cCount < 0 || cCount > 31 || McCount > MParam.Length)
            {
                lReader.Close();
                MessageBox.Show("Ошибка при чтении файла " + pFileName, "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            ParIndex = LIndex;
            CIndex = LIndex;

            //=================================================================================================
            //Данные об архиве из записей с 5го по 32 (всего 30 слов) IV 
            //=================================================================================================
            //Читаем информацию о параметрах из Архива с 5го по 35й параметр 1 байт код Луч, 1 word код прибора
            for (int i = 0; i < cCount; i++)
            {
                MParam[ParIndex].ParamCodeLuch = lReader.ReadByte();
                PCode = MParam[ParIndex].ParamCodeLuch;
                if (LTypePrb == 1)
                {
                    if ((PCode & 0xf) == 11)
                    { ar = ar + 1; }
                }
                else
                {
                    if (LTypePrb == 0)
                    {
                        if ((PCode >> 6) < 0x3)
                        {
                            //Ар<2 б200р5а6,7=00 и3-(х<5) ИР200
                            ar = (PCode >> 5) & 0x2;//и 3-(х<5)
                        }
                        else
                        {
                            //Ат=2б200р5а6,7=11
                            BitCount = (PCode >> 4) & 0x3;//    ,1      читаем 5,4
                            if ((BitCount == 0) || (BitCount == 1))
                            {
                                //00    ИРВИС 100
                                ar = 2;
                            }
                            else
                            {
                                if (BitCount == 2)
                                {//010    ВТД
                                    ar = 4;
                                }
                                else
                                {//011    СПТ
                                    if (BitCount == 3)
                                        ar = 5;
                                }
                            }
                        }
                    }
                }
                // A nonzero SystCode argument overrides the code derived from the file.
                if (SystCode == 0)
                    MParam[ParIndex].SystCode = (byte)ar;//Преобразуем в код основного ПО  
                else
                    MParam[ParIndex].SystCode = (byte)SystCode;//Преобразуем в код основного ПО  

                //Если в файле 2 архива и больше, то после OpenFile, где анал. 200 записей, 
                //что бы избежать создания 2-х записей, проверим не являются ли Мы вторым 
                //(и больше) файлами 
                if (ParIndex != CIndex || Mode == 1) ParIndex = ParIndex + 1;
                else CIndex = -1;

            }
            //Добавляем служебный параметр абсолютного времени
            MParam[0].ParamCodeLuch = 0xFF;

            //=================================================================================================
            //Данные об архиве из записей с 33-32-cCount (всего 32-cCount слов) 
            //=================================================================================================
            AParam = lReader.ReadBytes(32 - cCount - 1);
            //=================================================================================================
            //Читаем данные о температурных пределах с 33 по 44 (всего 12 слов)
            //=================================================================================================
            Temper = lReader.ReadBytes(12);
            //=================================================================================================
            //Читаем данные об имени параметра с 45 по (cCount...)
            //=================================================================================================
            ParIndex = LIndex;
            CIndex = LIndex;
            for (int i = 0; i < cCount; i++)
            {
                ByteCount = lReader.ReadByte();
                bImenaPrb = lReader.ReadBytes(ByteCount);
                // Names are stored as a length byte followed by that many bytes in Windows-1251.
                MParam[ParIndex].ParamName = Encoding.GetEncoding(1251).GetString(bImenaPrb);
                //Если в файле 2 архива и больше, то после OpenFile, где анал. 200 записей, 
                //что бы избежать создания 2-х записей, проверим не являются ли Мы вторым 
                //(и больше) файлами 
                if (Mode > 1) MParam[ParIndex].ParamName = MParam[ParIndex].ParamName + "_" + Mode.ToString();
                if (ParIndex != CIndex || Mode == 1) ParIndex = ParIndex + 1;
                else CIndex = -1;
            }
            //=================================================================================================
            //Читаем архив начиная с записи 45+cCount
            //=================================================================================================
            MParam[0].DValue = new DateTime[iCount];
            // Starting from the extreme values means the first timestamp sets both bounds; with no
            // records DateBeg stays MaxValue and DateEnd stays MinValue.
            DateBeg = DateTime.MaxValue;
            DateEnd = DateTime.MinValue;
            for (int i = 0; i < iCount; i++)
            {
                DateValue = lReader.ReadDouble();

                // The integer part counts days from 30 Dec 1899 and the fraction is the time of
                // day, so 45000.5 gives day 45000 plus 12 hours.
                int Days = (int)Math.Truncate(DateValue);
                double DayPart = DateValue - Days;
                NHour = (int)Math.Truncate(DayPart * 24);
                double Hours=DayPart * 24;
                // Rounding replaces the truncated value above, so only whole hours are kept;
                // minutes and seconds are dropped, and 0.999 of a day rounds to hour 24 and moves
                // into the next day.
                NHour = (int)Math.Round(Hours);
                MParam[0].DValue[i] = new DateTime(1899, 12, 30).AddDays(Days);
                MParam[0].DValue[i] = MParam[0].DValue[i].AddHours(NHour);
                if (MParam[0].DValue[i] < DateBeg)
                {
                    DateBeg = MParam[0].DValue[i];
                }
                if (MParam[0].DValue[i] > DateEnd)
                {
                    DateEnd = MParam[0].DValue[i];
                }
            }
            if (Mode == 1)
            {
                // For the first archive slot 0 is the time column, so values start at the next
                // slot; later archives start at LIndex.
                ParIndex = LIndex + 1;
                CIndex = LIndex;
            }
            else
            {
                ParIndex = LIndex;
                CIndex = LIndex;
            }
            //********************************************************************************
            for (int j = 1; j < cCount; j++)
            {
                MParam[ParIndex].ParamCode = null;
                MParam[ParIndex].MValue = new double[iCount];
                for (int i = 0; i < iCount; i++)
                {
                    // This path is taken only for device type 1 and only for names containing
                    // "Er"; every other value is read as a plain double.
                    if ((MParam[ParIndex].ParamName.IndexOf("Er") >= 0) && (LTypePrb == 1))
                    {
                        double RawValue;
                        uint Bits = 0;
                        float FValue;
                        RawValue = lReader.ReadDouble();
                        try
                        {
                            FValue = Convert.ToSingle(RawValue);
                            byte[] MBytes = BitConverter.GetBytes(FValue);
                            byte[] MRevBytes = new byte[4];

                            // The four bytes are reversed before being read back as an unsigned
                            // integer, so the stored value is the float's bit pattern in reversed
                            // byte order, not its numeric value.
                            for (int i1 = 0; i1 < 4; i1++)
                            {
                                MRevBytes[3-i1] = MBytes[i1];
                            }
                            Bits = BitConverter.ToUInt32(MRevBytes, 0);
                        }
                        catch
                        {
                            // On a failed conversion the value stored is the 0 set above, not this
                            // 100.
                            FValue = 100;
                        }
                        MParam[ParIndex].MValue[i]= Bits;
                    }
                        else
                       MParam[ParIndex].MValue[i] = lReader.ReadDouble();
                }
                ParIndex++;
            }

            //Если файл основного архива переходим к следующему (если есть)
            if (Arch == 26 || Arch == 27)
            {
                //=================================================================================================
                //Читаем аварийный архив
                //=================================================================================================
                ErrCount = lReader.ReadInt16();
                // A count of -1 returns false after closing the reader.
                if (ErrCount == -1)
                {
                    lReader.Close();
                    return false;
                }
                ParIndex = LIndex;
                CIndex = LIndex;
                if (ErrCount >= 0)
                {
                    for (int j = 0; j < cCount; j++)
                    {
                        try
                        {
                            // An allocation failure is ignored, and the following reads then run
                            // on the previous array.
                            MParam[ParIndex].CrData = new double[ErrCount];
                        }
                        catch
                        {
                        }
                        for (int i = 0; i < ErrCount; i++)
                        {
                            MParam[ParIndex].CrData[i] = lReader.ReadDouble();
                        }
                        // As with the names, the time column of a later archive shares its slot
                        // with the next column; the first archive gives each column its own slot.
                        if (ParIndex != CIndex || Mode == 1)
                        {
                            ParIndex++;
                            CIndex = -1;
                        }
                        else CIndex = -1;

                    }
                }
                ParIndex = LIndex;
                CIndex = LIndex;
                if (ErrCount >= 0)
                {
                    for (int j = 0; j < cCount; j++)
                    {
                        MParam[ParIndex].CrushType = new byte[ErrCount];

                        for (int i = 0; i < ErrCount; i++)
                        {
                            MParam[ParIndex].CrushType[i] = lReader.ReadByte();
                        }
                        if (ParIndex != CIndex || Mode == 1)
                        {
                            ParIndex++;
                            CIndex = -1;
                        }
                        else CIndex = -1;
                    }
                }
                //Читаем интегратор
                intlCount = lReader.ReadInt16();
                // A negative integrator count returns false after closing the reader.
                if (intlCount < 0)
                {
                    lReader.Close();
                    return false;
                }
                ParIndex = LIndex;
                CIndex = LIndex;
                for (int j = 0; j < cCount; j++)
                {
                    MParam[ParIndex].ltgData = new double[intlCount];
                    for (int i = 0; i < intlCount; i++)
                    {
                        MParam[ParIndex].ltgData[i] = lReader.ReadDouble();
                    }
                    if (ParIndex != CIndex || Mode == 1)
                    {
                        ParIndex++;
                        CIndex = -1;
                    }
                    else CIndex = -1;
                }
            }
            else
            {
                ////=================================================================================================
                ////Читаем тип записей в архиве
                ////=================================================================================================
                ParIndex = LIndex;
                CIndex = LIndex;
                for (int j = 0; j < cCount; j++)
                {
                    MParam[ParIndex].CrushType = new byte[iCount];
                    for (int i = 0; i < iCount; i++)
                    {
                        MParam[ParIndex].CrushType[i] = lReader.ReadByte();
                    }
                    if (ParIndex != CIndex || Mode == 1)
                    {
                        ParIndex++;
                        CIndex = -1;
                    }
                    else CIndex = -1;

                }
            }
            //*****************************************************************************************
            //Читаем последние записи в файле
            for (int j = 0; j < 31; j++)
            {
                lReader.ReadInt32();
            }
            //Читаем имя прибора опрашиваемого в линии при создании архива чтение может привести
            //к ошибке в случае несоответствия заголовка
            try
            {
                ByteCount = lReader.ReadByte();
                bImenaPrb = lReader.ReadBytes(ByteCount);
                // Двойная проверка явно, что каких-то то параметров нет
                if ((bImenaPrb[0] == 255) && (bImenaPrb[1] == 255))
                {
                    return false;
                }
                SNamePrb = Encoding.GetEncoding(1251).GetString(bImenaPrb);
                ByteCount = lReader.ReadByte();
                bImenaPrb = lReader.ReadBytes(ByteCount);
                // Archives after the second keep the caption from earlier reads.
                if (Mode <= 2) Caption = Encoding.GetEncoding(1251).GetString(bImenaPrb);
                if (Mode == 2)
                {
                    // For the second archive the text up to and including the first dot plus one
                    // more character is removed.
                    Caption = Caption.Remove(0, Caption.IndexOf(".") + 2);
                }
                ByteCount = lReader.ReadByte();
                bImenaPrb = lReader.ReadBytes(ByteCount);
                SerNum = Encoding.GetEncoding(1251).GetString(bImenaPrb);

            }
            catch
            {; }
            lReader.Close();
            lReader = null;
            lfs.Close();
            lfs = null;
            return true;
        }




        public void SaveFileLuch(string pFileName)
        {
            //Метод записывает архив в формат Луча
            int iBinWr;
            // CreateNew fails if the file exists, so an existing archive is never overwritten.
            FileStream lfs = new FileStream(pFileName, FileMode.CreateNew);
            BinaryWriter lWr = new BinaryWriter(lfs);
            //Записываем первую запись

            lWr.Write((short)tCount);

            //Записываем вторую запись длина архива
            lWr.Write((short)iCount);
            // The field order and widths match the header that ReadFromFileLuch reads.
            lWr.Write(Port);
            lWr.Write((short)Speed);
            lWr.Write(Arch);
            lWr.Write(Addr);
            lWr.Write(Syst);
            lWr.Write(Crush);
            lWr.Write(TypeAdapt);
            lWr.Write(TypePrb);
            lWr.Write(TypeLine);
            // Only the header and the parameter codes are written.
            for (iBinWr = 0; iBinWr < cCount; iBinWr++)
            {
                lWr.Write(MParam[iBinWr].ParamCodeLuch);
            }
            lWr.Close();
        }
    }
}
