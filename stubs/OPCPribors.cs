// Stands in for the OPCDAHDA server program's device side: its list of meters (changed through the
// configuration server), their current values and the archives they keep, as the DA and HDA
// server stand-ins serve them. Values are worked out from the item and the time. Also the COM
// plumbing the servers share: string enumerators, connection points, callbacks sent later from
// another thread (as a server's callbacks arrive), FILETIME and VARIANT helpers.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using OpcRcw.Comn;

namespace OPCDAHDA
{
    public static class Pribors
    {
        // Список приборов сервера; меняется сервером конфигурации
        public static readonly List<string> Names = new List<string> { "КАРАТ-307 №1", "КАРАТ-М №2", "Эльф №3", "КМ-5 №4" };
        public static readonly string[] Kinds = { "КАРАТ-307", "КАРАТ-М", "КАРАТ-2001", "Эльф", "КМ-5" };
        public const string CurBranch = "Текущие данные";
        // Прибор, у которого на DA-сервере есть и ветвь пользовательских данных - часть его текущих параметров
        public const string UserPribor = "КМ-5 №4";
        public const string UserBranch = "Пользовательские данные";
        static readonly string[] UserParams = { "T1", "T2", "Q" };
        // Сервер опрашивает прибор циклами: новый опрос не раньше чем через ReadCycle секунд после прежнего
        const int ReadCycle = 2;
        static readonly Dictionary<string, DateTime> ReadTimes = new Dictionary<string, DateTime>();
        public static readonly string[] Archives = { "Почасовой архив", "Посуточный архив", "Помесячный архив", "Журнал сообщений" };
        static readonly string[] Messages = { "Включение питания", "Отключение питания", "Коррекция часов", "Нештатная ситуация", "Открытие крышки" };

        public static string KindOf(string pName)
        {
            foreach (string k in Kinds)
                if (pName.StartsWith(k)) return k;
            return "";
        }

        static string[] ParamsOf(string pName)
        {
            switch (KindOf(pName))
            {
                case "КАРАТ-307": return new[] { "T1", "T2", "P1", "P2", "V1", "V2", "M1", "M2", "Q", "Наработка", "Причина ненаработки" };
                case "Эльф": return new[] { "T1", "T2", "V1", "Q", "Наработка", "Причина ненаработки" };
                case "КМ-5": return new[] { "T1", "T2", "P1", "V1", "V2", "Q", "Наработка", "Код ошибки" };
                default: return new[] { "T1", "T2", "P1", "P2", "V1", "V2", "Q", "Наработка", "Код ошибки", "Состояние прибора" };
            }
        }

        // Тип значения (VARTYPE): 4 - число, 3 - целое, 19 - коды, 7 - дата, 8 - строка
        public static short TypeOf(string pParam)
        {
            if (pParam == "Наработка") return 3;
            if (pParam == "Причина ненаработки" || pParam == "Код ошибки" || pParam == "Состояние прибора") return 19;
            if (pParam == "Время прибора") return 7;
            if (pParam == "Сообщение") return 8;
            return 4;
        }

        // Ветви и листья на месте просмотра pPath (от корня): прибор / ветвь / параметр
        public static void Browse(bool pHDA, IList<string> pPath, out string[] pBranches, out string[] pLeaves)
        {
            pBranches = new string[0];
            pLeaves = new string[0];
            lock (Names)
            {
                if (pPath.Count == 0)
                    pBranches = Names.ToArray();
                else if (Names.Contains(pPath[0]))
                {
                    if (pPath.Count == 1)
                        pBranches = pHDA ? Archives : pPath[0] == UserPribor ? new[] { CurBranch, UserBranch } : new[] { CurBranch };
                    else if (pPath.Count == 2 && !pHDA && pPath[0] == UserPribor && pPath[1] == UserBranch)
                        pLeaves = UserParams;
                    else if (pPath.Count == 2 && pHDA && pPath[1] == Archives[3])
                        pLeaves = new[] { "Сообщение" };
                    else if (pPath.Count == 2 && (pHDA ? Array.IndexOf(Archives, pPath[1]) >= 0 : pPath[1] == CurBranch))
                    {
                        List<string> l = new List<string>(ParamsOf(pPath[0]));
                        if (!pHDA) l.Add("Время прибора");
                        pLeaves = l.ToArray();
                    }
                }
            }
        }

        // Путь элемента по его имени ("\\Устройства.Прибор.Ветвь.Параметр" или без головы); null - нет такого
        public static string[] Find(bool pHDA, string pItemID)
        {
            string s = pItemID.TrimStart('\\');
            if (s.StartsWith("Устройства.")) s = s.Substring(11);
            string[] p = s.Split('.');
            if (p.Length != 3) return null;
            string[] b, l;
            Browse(pHDA, new[] { p[0], p[1] }, out b, out l);
            return Array.IndexOf(l, p[2]) >= 0 ? p : null;
        }

        static int Hash(string[] pItem)
        {
            int h = 0;
            foreach (char c in string.Join(".", pItem)) h = (h * 31 + c) & 0xFFFF;
            return h;
        }

        static double Wave(string[] pItem, DateTime pTime)
        {
            // Суточный ход и медленный месячный
            return 0.7 * Math.Sin(2 * Math.PI * (Hours(pTime) + Hash(pItem) % 24) / 24) + 0.3 * Math.Sin(2 * Math.PI * Hours(pTime) / 730);
        }

        static double Hours(DateTime pTime)
        {
            return (pTime - new DateTime(2020, 1, 1)).TotalHours;
        }

        // Время опроса прибора pName, которым помечены его текущие значения: целая секунда начала
        // цикла опроса, идущего в момент pNow (местное время)
        public static DateTime ReadTime(string pName, DateTime pNow)
        {
            lock (ReadTimes)
            {
                DateTime t;
                if (!ReadTimes.TryGetValue(pName, out t) || (pNow - t).TotalSeconds >= ReadCycle)
                    ReadTimes[pName] = t = pNow.AddTicks(-(pNow.Ticks % TimeSpan.TicksPerSecond));
                return t;
            }
        }

        // Текущее значение параметра прибора в момент pTime (местное время), в любой ветви DA-сервера одно
        public static object Current(string[] pItem, DateTime pTime)
        {
            return Value(new[] { pItem[0], CurBranch, pItem[2] }, pTime, 0);
        }

        // Значение записи архива с меткой pTime (местное время) за pHours часов; 0 - текущее
        static object Value(string[] pItem, DateTime pTime, double pHours)
        {
            string n = pItem[2];
            int h = Hash(pItem);
            double w = Wave(pItem, pTime);
            long idx = (long)Hours(pTime);
            if (n == "Время прибора") return pTime;
            if (n == "Сообщение") return Messages[(idx / 8 + h) % Messages.Length];
            uint err = (idx + h) % 53 == 0 ? (uint)(1 << (h % 8)) : 0u;
            if (TypeOf(n) == 19) return err;
            if (n == "Наработка") return pHours == 0 ? (int)Hours(pTime) : (int)pHours - (err != 0 ? 1 : 0);
            if (n.StartsWith("T")) return Math.Round((n == "T2" ? 45 : 70) + 8 * w + h % 10 / 10.0, 2);
            if (n.StartsWith("P")) return Math.Round((n == "P2" ? 4 : 6) + 0.3 * w, 3);
            double rate = n == "Q" ? 0.1 * (1 + h % 3) : 2 + h % 3;
            if (pHours == 0) return Math.Round(rate * Hours(pTime), 3);
            return Math.Round(rate * (1 + 0.2 * w) * pHours, 3);
        }

        // Записи архива pItem[1] с метками от pFrom до pTo (местное время), не более pMax (0 - все)
        public static List<KeyValuePair<DateTime, object>> Records(string[] pItem, DateTime pFrom, DateTime pTo, int pMax)
        {
            List<KeyValuePair<DateTime, object>> res = new List<KeyValuePair<DateTime, object>>();
            // Метка записи - конец её интервала: час, сутки, месяц; журнал - каждые 8 часов
            int a = Array.IndexOf(Archives, pItem[1]);
            int step = a == 0 ? 1 : a == 3 ? 8 : 24;
            DateTime t = a == 2 ? new DateTime(pFrom.Year, pFrom.Month, 1) : pFrom.Date.AddHours(pFrom.Hour / step * step);
            for (; t <= pTo && (pMax <= 0 || res.Count < pMax); t = a == 2 ? t.AddMonths(1) : t.AddHours(step))
                if (t >= pFrom)
                    res.Add(new KeyValuePair<DateTime, object>(t, Value(pItem, t, a == 2 ? (t - t.AddMonths(-1)).TotalHours : step)));
            return res;
        }

        public static DateTime FromFileTime(int pHigh, int pLow)
        {
            return DateTime.FromFileTime(((long)pHigh << 32) | (uint)pLow);
        }

        // Размер VARIANT в неуправляемой памяти: 16 байт в 32-разрядном процессе, 24 - в 64-разрядном
        public static readonly int VariantSize = 8 + 2 * IntPtr.Size;

        public static IntPtr AllocInts(int[] pVals)
        {
            IntPtr p = Marshal.AllocCoTaskMem(4 * Math.Max(pVals.Length, 1));
            Marshal.Copy(pVals, 0, p, pVals.Length);
            return p;
        }

        public static IntPtr AllocVariants(object[] pVals)
        {
            IntPtr p = Marshal.AllocCoTaskMem(VariantSize * Math.Max(pVals.Length, 1));
            for (int i = 0; i < VariantSize * pVals.Length; i++) Marshal.WriteByte(p, i, 0);
            for (int i = 0; i < pVals.Length; i++)
                Marshal.GetNativeVariantForObject(pVals[i], new IntPtr(p.ToInt64() + i * VariantSize));
            return p;
        }

        // Освобождение массива VARIANT (строки BSTR - отдельно)
        public static void FreeVariants(IntPtr p, int pCount)
        {
            for (int i = 0; i < pCount; i++)
            {
                IntPtr v = new IntPtr(p.ToInt64() + i * VariantSize);
                if (Marshal.ReadInt16(v) == 8) Marshal.FreeBSTR(Marshal.ReadIntPtr(v, 8));
            }
            Marshal.FreeCoTaskMem(p);
        }

        // Ответы сервера приходят из другого потока спустя pMs мс, по одному
        static readonly object CallLock = new object();
        static readonly List<Timer> Timers = new List<Timer>();
        public static void Later(int pMs, Action pCall)
        {
            Timer t = null;
            t = new Timer(delegate
            {
                lock (Timers) Timers.Remove(t);
                lock (CallLock)
                {
                    try { pCall(); }
                    catch { }
                }
            });
            lock (Timers) Timers.Add(t);
            t.Change(pMs, Timeout.Infinite);
        }
    }

    public class EnumStrings : OpcRcw.Da.IEnumString, OpcRcw.Hda.IEnumString
    {
        private readonly string[] Items;
        private int Pos;
        public EnumStrings(string[] pItems) { Items = pItems; }
        public void RemoteNext(int celt, string[] rgelt, out int pceltFetched)
        {
            pceltFetched = 0;
            while (pceltFetched < celt && Pos < Items.Length && pceltFetched < rgelt.Length)
                rgelt[pceltFetched++] = Items[Pos++];
        }
    }

    public class ConnectionPoint : IConnectionPoint
    {
        public readonly Type SinkType;
        private readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
        private int Cookie;
        public ConnectionPoint(Type pSinkType) { SinkType = pSinkType; }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            if (!SinkType.IsInstanceOfType(pUnkSink)) throw new InvalidCastException("CONNECT_E_CANNOTCONNECT");
            lock (Sinks) { pdwCookie = ++Cookie; Sinks.Add(pdwCookie, pUnkSink); }
        }

        public void Unadvise(int dwCookie)
        {
            lock (Sinks)
                if (!Sinks.Remove(dwCookie)) throw new ArgumentException("CONNECT_E_NOCONNECTION");
        }

        public object[] GetSinks()
        {
            lock (Sinks) return new List<object>(Sinks.Values).ToArray();
        }

        public void Find(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != SinkType.GUID) throw new ArgumentException("CONNECT_E_NOCONNECTION");
            ppCP = this;
        }
    }
}
