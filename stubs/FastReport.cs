// Stands in for the FastReport Studio report engine (COM type library, namespace FastReport).
// A template is kept as the .fr3 XML file it is loaded from and saved to: nested elements, each
// report object an element with a Name attribute and its properties as attributes. Objects are
// found and created by name; instead of rendering, ShowReport, ShowPreparedReport and
// DesignReport open a plain (non-modal) window listing the template's objects and their texts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace FastReport
{
    public enum frxFrameStyle { fsSolid }
    public enum frxFormatKind { fkNumeric }
    public enum frxHAlign { }
    public enum frxVAlign { }

    public interface IfrxComponent
    {
        double Left { get; set; }
        double Top { get; set; }
        double Width { get; set; }
        double Height { get; set; }
    }

    public interface IfrxBand : IfrxComponent { }

    public interface IfrxDataBand : IfrxBand { }

    public interface IfrxFrame
    {
        int FrameType { get; set; }
        frxFrameStyle Style { get; set; }
    }

    public interface IfrxDisplayFormat
    {
        frxFormatKind Kind { get; set; }
        string FormatStr { get; set; }
    }

    public interface IfrxMemoView : IfrxComponent
    {
        string Memo { get; set; }
        string DataSetName { get; set; }
        string DataField { get; set; }
        IfrxFrame Frame { get; }
        IfrxDisplayFormat DisplayFormat { get; }
        frxHAlign HAlign { get; set; }
        frxVAlign VAlign { get; set; }
    }

    /// <summary>
    /// A report object: its element in the template. Properties are read from and written to the
    /// element's attributes. Every object other than a memo serves as a band.
    /// </summary>
    public class TfrxDispatchableComponent : IfrxDataBand
    {
        internal readonly XmlElement Element;

        internal TfrxDispatchableComponent(XmlElement pElement)
        {
            Element = pElement;
        }

        internal string Get(string pName)
        {
            return Element.GetAttribute(pName);
        }

        internal void Set(string pName, string pValue)
        {
            Element.SetAttribute(pName, pValue);
        }

        internal double GetDouble(string pName)
        {
            double d;
            return double.TryParse(Get(pName), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        internal void SetDouble(string pName, double pValue)
        {
            Set(pName, pValue.ToString(CultureInfo.InvariantCulture));
        }

        internal T GetEnum<T>(string pName) where T : struct
        {
            T v;
            return Enum.TryParse(Get(pName), out v) ? v : default(T);
        }

        public double Left { get { return GetDouble("Left"); } set { SetDouble("Left", value); } }
        public double Top { get { return GetDouble("Top"); } set { SetDouble("Top", value); } }
        public double Width { get { return GetDouble("Width"); } set { SetDouble("Width", value); } }
        public double Height { get { return GetDouble("Height"); } set { SetDouble("Height", value); } }
    }

    public class TfrxMemoView : TfrxDispatchableComponent, IfrxMemoView, IfrxFrame, IfrxDisplayFormat
    {
        internal TfrxMemoView(XmlElement pElement) : base(pElement) { }

        public string Memo { get { return Get("Memo"); } set { Set("Memo", value); } }
        public string DataSetName { get { return Get("DataSetName"); } set { Set("DataSetName", value); } }
        public string DataField { get { return Get("DataField"); } set { Set("DataField", value); } }
        public frxHAlign HAlign { get { return GetEnum<frxHAlign>("HAlign"); } set { Set("HAlign", value.ToString()); } }
        public frxVAlign VAlign { get { return GetEnum<frxVAlign>("VAlign"); } set { Set("VAlign", value.ToString()); } }

        // The frame and the display format are kept on the memo's own element.
        public IfrxFrame Frame { get { return this; } }
        public IfrxDisplayFormat DisplayFormat { get { return this; } }

        int IfrxFrame.FrameType
        {
            get { return (int)GetDouble("Frame.FrameType"); }
            set { SetDouble("Frame.FrameType", value); }
        }
        frxFrameStyle IfrxFrame.Style
        {
            get { return GetEnum<frxFrameStyle>("Frame.Style"); }
            set { Set("Frame.Style", value.ToString()); }
        }
        frxFormatKind IfrxDisplayFormat.Kind
        {
            get { return GetEnum<frxFormatKind>("DisplayFormat.Kind"); }
            set { Set("DisplayFormat.Kind", value.ToString()); }
        }
        string IfrxDisplayFormat.FormatStr
        {
            get { return Get("DisplayFormat.FormatStr"); }
            set { Set("DisplayFormat.FormatStr", value); }
        }
    }

    public class TfrxReportClass
    {
        private XmlDocument Doc;
        // Строки подготовленного отчета: объект, тип, текст
        private List<string[]> Prepared = new List<string[]>();

        public TfrxReportClass()
        {
            Doc = new XmlDocument();
            Doc.AppendChild(Doc.CreateElement("TfrxReport"));
        }

        public void LoadReportFromFile(string FileName)
        {
            Doc = new XmlDocument();
            Doc.Load(FileName);
        }

        public void SaveReportToFile(string FileName)
        {
            Doc.Save(FileName);
        }

        private static TfrxDispatchableComponent Wrap(XmlElement pElement)
        {
            if (pElement.Name == "TfrxMemoView")
                return new TfrxMemoView(pElement);
            return new TfrxDispatchableComponent(pElement);
        }

        /// <summary>
        /// Returns the object with this name, or null when the template has none.
        /// </summary>
        public object FindObject(string ObjName)
        {
            foreach (XmlElement el in Doc.GetElementsByTagName("*"))
            {
                if (el.GetAttribute("Name") == ObjName)
                    return Wrap(el);
            }
            return null;
        }

        /// <summary>
        /// Adds a new named object inside pParent: a memo for the IfrxMemoView GUID, otherwise a band.
        /// </summary>
        public object CreateReportObject(TfrxDispatchableComponent pParent, Guid ObjType, string ObjName)
        {
            XmlElement el = Doc.CreateElement(ObjType == typeof(IfrxMemoView).GUID ? "TfrxMemoView" : "TfrxBand");
            el.SetAttribute("Name", ObjName);
            pParent.Element.AppendChild(el);
            return Wrap(el);
        }

        /// <summary>
        /// Adds the template's objects to the prepared report; true clears what was prepared before.
        /// </summary>
        public void PrepareReport(bool ClearLastReport)
        {
            if (ClearLastReport)
                Prepared.Clear();
            Prepared.AddRange(ListObjects());
        }

        public void ShowReport()
        {
            PrepareReport(true);
            ShowPreparedReport();
        }

        public void ShowPreparedReport()
        {
            ShowList("Отчет", Prepared);
        }

        public void DesignReport()
        {
            ShowList("Шаблон отчета", ListObjects());
        }

        // Объекты шаблона по порядку; текст - содержимое Memo или поле данных
        private List<string[]> ListObjects()
        {
            List<string[]> rows = new List<string[]>();
            foreach (XmlElement el in Doc.GetElementsByTagName("*"))
            {
                string name = el.GetAttribute("Name");
                if (name == "")
                    continue;
                string text = el.GetAttribute("Memo");
                if (text == "" && el.GetAttribute("DataField") != "")
                    text = "[" + el.GetAttribute("DataSetName") + "." + el.GetAttribute("DataField") + "]";
                rows.Add(new string[] { name, el.Name, text });
            }
            return rows;
        }

        // Окно не модальное: программа идет дальше, окно закрывает пользователь
        private static void ShowList(string pTitle, List<string[]> pRows)
        {
            Form f = new Form();
            ListView lv = new ListView();
            lv.Dock = DockStyle.Fill;
            lv.View = View.Details;
            lv.FullRowSelect = true;
            lv.Columns.Add("Объект", 150);
            lv.Columns.Add("Тип", 120);
            lv.Columns.Add("Текст", 300);
            foreach (string[] row in pRows)
                lv.Items.Add(new ListViewItem(row));
            f.Text = pTitle;
            f.Width = 620;
            f.Height = 450;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.Controls.Add(lv);
            f.Show();
        }
    }
}
