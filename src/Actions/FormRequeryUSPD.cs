/*
 * Pulls the device list and archive data from a УСПД node, either over HTTP at the address typed
 * into TBAddress or over a GPRS socket taken from the project's TCP server. TypeLink picks the
 * channel: it starts at 1 (HTTP), and BGetGPRSClient_Click switches it to 2 and stores GPRSStream,
 * which every later request then uses. On the GPRS channel, requests are XML Message documents
 * packed by doc2mess, and answers are collected by GetInStream; both channels deliver base64 text.
 * BReqPribors_Click fills TWPribor through ParseStruct, then BReqData_Click fetches the selected
 * archive as a zip, checks its RSA signature and imports it into cProject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text ;
using System.Windows.Forms;
using System.IO ;
using System.Web;
using System.Resources;
using System.Xml.Linq;
using System.Xml  ;
using System.Net;
using System.Net.Sockets ;
using System.Security.Cryptography;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using UTLogic;
using UTLogic.UTCommunication;

namespace OPCClient.Actions
{
	public class FormRequeryUSPD : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox TBAddress;
        private System.Windows.Forms.Button BReqPribors;
		private System.Windows.Forms.TreeView TWPribor;
        private System.Windows.Forms.Button BReqData;
		private System.Windows.Forms.Button BClose;
       

        /// <summary>
        /// Project that receives imported data and whose CTCPServer supplies GPRS clients; it must
        /// be set before BGetGPRSClient_Click or a data import, since both dereference it.
        /// </summary>
        public ClProject cProject;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button BGetGPRSClient;

        private int TypeLink = 1;  // 1 - HTTP по адресу УСПД, 2 - полученное GPRS соединение
        private System.Windows.Forms.ListView LVClients;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panelModem;
        private System.Windows.Forms.Button BDoCall;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.TextBox TBModemInit;
        private System.Windows.Forms.TextBox TBTelNum;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox CBModemBaud;
        private System.Windows.Forms.ComboBox CBModemPort;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Client handed out by the project's TCP server; its NumTel is filled from TBAddress
        /// before the lookup.
        /// </summary>
        private UTLogic.UTCommunication.TMyClient GPRSClient;
        /// <summary>
        /// Network stream of the GPRS client, assigned only when GetClient succeeds; the request
        /// handlers write to it and GetInStream polls it while TypeLink is 2.
        /// </summary>
        private System.Net.Sockets.NetworkStream GPRSStream;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button BgetJournal;
      
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.TBAddress = new System.Windows.Forms.TextBox();
            this.BReqPribors = new System.Windows.Forms.Button();
            this.TWPribor = new System.Windows.Forms.TreeView();
            this.BReqData = new System.Windows.Forms.Button();
            this.BClose = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panelModem = new System.Windows.Forms.Panel();
            this.BDoCall = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.TBModemInit = new System.Windows.Forms.TextBox();
            this.TBTelNum = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.CBModemBaud = new System.Windows.Forms.ComboBox();
            this.CBModemPort = new System.Windows.Forms.ComboBox();
            this.LVClients = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.BgetJournal = new System.Windows.Forms.Button();
            this.BGetGPRSClient = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panelModem.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // TBAddress
            // 
            this.TBAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.TBAddress.Location = new System.Drawing.Point(0, 0);
            this.TBAddress.Margin = new System.Windows.Forms.Padding(5, 5, 5, 10);
            this.TBAddress.Name = "TBAddress";
            this.TBAddress.Size = new System.Drawing.Size(709, 20);
            this.TBAddress.TabIndex = 0;
            this.TBAddress.Text = "Адрес УСПД";
            this.TBAddress.Click += new System.EventHandler(this.TBAddress_Click);
            // 
            // BReqPribors
            // 
            this.BReqPribors.Location = new System.Drawing.Point(9, 4);
            this.BReqPribors.Name = "BReqPribors";
            this.BReqPribors.Size = new System.Drawing.Size(215, 26);
            this.BReqPribors.TabIndex = 1;
            this.BReqPribors.Text = "Запросить состав приборов";
            this.BReqPribors.UseVisualStyleBackColor = true;
            this.BReqPribors.Click += new System.EventHandler(this.BReqPribors_Click);
            // 
            // TWPribor
            // 
            this.TWPribor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TWPribor.Location = new System.Drawing.Point(0, 20);
            this.TWPribor.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.TWPribor.Name = "TWPribor";
            this.TWPribor.Size = new System.Drawing.Size(709, 561);
            this.TWPribor.TabIndex = 3;
            // 
            // BReqData
            // 
            this.BReqData.Location = new System.Drawing.Point(9, 36);
            this.BReqData.Name = "BReqData";
            this.BReqData.Size = new System.Drawing.Size(215, 26);
            this.BReqData.TabIndex = 4;
            this.BReqData.Text = "Запросить данные этого архива";
            this.BReqData.UseVisualStyleBackColor = true;
            this.BReqData.Click += new System.EventHandler(this.BReqData_Click);
            // 
            // BClose
            // 
            this.BClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BClose.Location = new System.Drawing.Point(9, 68);
            this.BClose.Name = "BClose";
            this.BClose.Size = new System.Drawing.Size(215, 23);
            this.BClose.TabIndex = 5;
            this.BClose.Text = "Закрыть соединение";
            this.BClose.UseVisualStyleBackColor = true;
            this.BClose.Click += new System.EventHandler(this.BClose_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.TWPribor);
            this.splitContainer1.Panel2.Controls.Add(this.TBAddress);
            this.splitContainer1.Size = new System.Drawing.Size(956, 583);
            this.splitContainer1.SplitterDistance = 239;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 6;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 166);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(5);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.panelModem);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.LVClients);
            this.splitContainer2.Panel2.Controls.Add(this.label1);
            this.splitContainer2.Size = new System.Drawing.Size(239, 417);
            this.splitContainer2.SplitterDistance = 198;
            this.splitContainer2.SplitterWidth = 6;
            this.splitContainer2.TabIndex = 12;
            // 
            // panelModem
            // 
            this.panelModem.Controls.Add(this.BDoCall);
            this.panelModem.Controls.Add(this.label9);
            this.panelModem.Controls.Add(this.radioButton8);
            this.panelModem.Controls.Add(this.radioButton7);
            this.panelModem.Controls.Add(this.TBModemInit);
            this.panelModem.Controls.Add(this.TBTelNum);
            this.panelModem.Controls.Add(this.label8);
            this.panelModem.Controls.Add(this.label6);
            this.panelModem.Controls.Add(this.label4);
            this.panelModem.Controls.Add(this.label5);
            this.panelModem.Controls.Add(this.CBModemBaud);
            this.panelModem.Controls.Add(this.CBModemPort);
            this.panelModem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelModem.Location = new System.Drawing.Point(0, 0);
            this.panelModem.Name = "panelModem";
            this.panelModem.Size = new System.Drawing.Size(237, 196);
            this.panelModem.TabIndex = 11;
            // 
            // BDoCall
            // 
            this.BDoCall.Location = new System.Drawing.Point(11, 157);
            this.BDoCall.Name = "BDoCall";
            this.BDoCall.Size = new System.Drawing.Size(220, 23);
            this.BDoCall.TabIndex = 16;
            this.BDoCall.Text = "Позвонить";
            this.BDoCall.UseVisualStyleBackColor = true;
            this.BDoCall.Click += new System.EventHandler(this.BDoCall_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(1, 124);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "Тип дозвона";
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new System.Drawing.Point(161, 124);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(70, 17);
            this.radioButton8.TabIndex = 14;
            this.radioButton8.TabStop = true;
            this.radioButton8.Text = "Тоновый";
            this.radioButton8.UseVisualStyleBackColor = true;
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(71, 124);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(90, 17);
            this.radioButton7.TabIndex = 13;
            this.radioButton7.TabStop = true;
            this.radioButton7.Text = "Импульсный";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // TBModemInit
            // 
            this.TBModemInit.Location = new System.Drawing.Point(104, 89);
            this.TBModemInit.Name = "TBModemInit";
            this.TBModemInit.Size = new System.Drawing.Size(121, 20);
            this.TBModemInit.TabIndex = 12;
            this.TBModemInit.Text = "ATE0Q0V0X4";
            // 
            // TBTelNum
            // 
            this.TBTelNum.Location = new System.Drawing.Point(104, 58);
            this.TBTelNum.Name = "TBTelNum";
            this.TBTelNum.Size = new System.Drawing.Size(121, 20);
            this.TBTelNum.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(5, 89);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 29);
            this.label8.TabIndex = 10;
            this.label8.Text = "Строка инициализации";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Тел номер";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Скорость";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Порт";
            // 
            // CBModemBaud
            // 
            this.CBModemBaud.FormattingEnabled = true;
            this.CBModemBaud.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "19200",
            "115200"});
            this.CBModemBaud.Location = new System.Drawing.Point(104, 34);
            this.CBModemBaud.Name = "CBModemBaud";
            this.CBModemBaud.Size = new System.Drawing.Size(121, 21);
            this.CBModemBaud.TabIndex = 6;
            // 
            // CBModemPort
            // 
            this.CBModemPort.FormattingEnabled = true;
            this.CBModemPort.Location = new System.Drawing.Point(104, 7);
            this.CBModemPort.Name = "CBModemPort";
            this.CBModemPort.Size = new System.Drawing.Size(121, 21);
            this.CBModemPort.TabIndex = 5;
            // 
            // LVClients
            // 
            this.LVClients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LVClients.Location = new System.Drawing.Point(0, 25);
            this.LVClients.Name = "LVClients";
            this.LVClients.Size = new System.Drawing.Size(237, 186);
            this.LVClients.TabIndex = 7;
            this.LVClients.UseCompatibleStateImageBehavior = false;
            this.LVClients.View = System.Windows.Forms.View.List;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(5);
            this.label1.Size = new System.Drawing.Size(237, 25);
            this.label1.TabIndex = 8;
            this.label1.Text = "Полученные  GPRS подключения";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.BgetJournal);
            this.panel2.Controls.Add(this.BReqData);
            this.panel2.Controls.Add(this.BClose);
            this.panel2.Controls.Add(this.BReqPribors);
            this.panel2.Controls.Add(this.BGetGPRSClient);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(239, 161);
            this.panel2.TabIndex = 13;
            // 
            // BGetGPRSClient
            // 
            this.BGetGPRSClient.Location = new System.Drawing.Point(10, 97);
            this.BGetGPRSClient.Name = "BGetGPRSClient";
            this.BGetGPRSClient.Size = new System.Drawing.Size(214, 23);
            this.BGetGPRSClient.TabIndex = 6;
            this.BGetGPRSClient.Text = "  Получить GPRS соединение";
            this.BGetGPRSClient.UseVisualStyleBackColor = true;
            this.BGetGPRSClient.Click += new System.EventHandler(this.BGetGPRSClient_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(709, 8);
            this.panel1.TabIndex = 4;
            // 
            // BgetJournal
            // 
            this.BgetJournal.Location = new System.Drawing.Point(10, 126);
            this.BgetJournal.Name = "BgetJournal";
            this.BgetJournal.Size = new System.Drawing.Size(214, 23);
            this.BgetJournal.TabIndex = 7;
            this.BgetJournal.Text = "  Получить журнал событий";
            this.BgetJournal.UseVisualStyleBackColor = true;
            // 
            // FormRequeryUSPD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(956, 583);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormRequeryUSPD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Запрос данных с УСПД";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panelModem.ResumeLayout(false);
            this.panelModem.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only builds the controls; cProject is not assigned here.
		/// </summary>
		public FormRequeryUSPD()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
         

		private void BClose_Click(object sender, System.EventArgs e)
		{
            Close();
		}

        private void TBAddress_Click(object sender, System.EventArgs e)
        {
            // Clears the initial "Адрес УСПД" text on click so an address or phone number can be
            // typed; text without that word is kept.
            if (TBAddress.Text.IndexOf("Адрес") >= 0)
            {
                TBAddress.Text = "";
            }
        }

        private void BReqPribors_Click(object sender, System.EventArgs e)
        {
            string xAnswXML;
            byte [] xByte =null ;

            // The tree is cleared before the request, so a failed query leaves it empty.
            TWPribor.Nodes.Clear();
            
            if (TypeLink == 1)
            {
                string URL = "http://" + TBAddress.Text + "/";
                HttpWebRequest r = (HttpWebRequest)WebRequest.Create(URL);

                // Timeout is in milliseconds, so 300000 allows five minutes for the answer.
                r.Timeout = 300000;
                r.Method = "GET";
                r.Accept = "text/html, application/xml;q=0.9, application/xhtml+xml, image/png, image/webp, image/jpeg, image/gif, image/x-xbitmap, */*;q=0.1";

                HttpWebResponse resp=null ;

                try
                {
                    resp = (HttpWebResponse)r.GetResponse();
                }
                catch
                {
                    MessageBox.Show(this, "Сервер УСПД недоступен. Проверьте настройки", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Stream S = resp.GetResponseStream();
                StreamReader Strm = new StreamReader(S);
                xAnswXML = Strm.ReadToEnd();

                // The body is base64 text; decoding it and reading the bytes as UTF-8 yields the
                // device-list XML.
                xByte = System.Convert.FromBase64String(xAnswXML);
                xAnswXML = System.Text.Encoding.UTF8.GetString(xByte);
            }
            else 
            {

                // Same request over GPRS as
                // <Message><Command>GetData</Command><DataCommand><URL/></DataCommand></Message>;
                // the empty URL mirrors the bare root path of the HTTP branch, just as
                // BReqData_Click's URL mirrors its HTTP path.
                XDocument xDoc = new XDocument();
                XElement xEl = new XElement("Message");
                xDoc.Add(xEl);

                XElement xEl2 = new XElement("Command");
                xEl2.Value = "GetData";
                xEl.Add(xEl2);

                XElement xEl3 = new XElement("DataCommand");
                xEl.Add(xEl3);

                XElement xEl4 = new XElement("URL");
                xEl4.Value = ""; 
                xEl3.Add(xEl4);

                byte[] bMess = doc2mess(xDoc);
                GPRSStream.Write(bMess, 0, bMess.Length);
                // GetInStream blocks the UI thread until the answer ends or times out; an empty
                // array decodes to an empty string and ends in the empty-packet warning below.
                xByte = GetInStream();
		MessageBox.Show(this,"Ответ принят. Длина пакета: "+xByte.Length,"Сообщение программы",MessageBoxButtons.OK,MessageBoxIcon.Information);
                // The GPRS answer has one more layer: raw bytes to UTF-8 base64 text, base64 to
                // bytes, bytes to UTF-8 XML.
                xAnswXML = System.Text.Encoding.UTF8.GetString(xByte);
                xByte = System.Convert.FromBase64String(xAnswXML);
                xAnswXML = System.Text.Encoding.UTF8.GetString(xByte);
              }
            // Each answer is appended (append mode true) after a blank line and a "New Answer"
            // marker, so the file grows across queries.
            StreamWriter w = new StreamWriter("c:\\answer.txt", true);
            w.WriteLine("");
            w.WriteLine("New Answer");
            w.Write(xAnswXML);
            w.Flush();
            w.Close();
   
       // Parse errors, such as a missing Usel root or Name attribute, are caught and reported, and
       // any nodes added before the error stay in the tree.
       if (xAnswXML.Length > 0)
            {
                try
                {
                    ParseStruct(xAnswXML);
                }
                catch
                {
                    MessageBox.Show(this, "Ошибка при разборе пакета.", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(this, "Пустой пакет не разбирается", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Expects &lt;Usel&gt; with &lt;Pribor Name=...&gt; children, each holding &lt;Arhive
        /// Name=...&gt; children. Device nodes are added at the tree's top level beside the "УСПД"
        /// node, and archives become their children. BReqData_Click relies on this layout: it
        /// treats a node with a parent as an archive and reads the device name from that parent.
        /// </summary>
        private void ParseStruct(string sMess)
        {
         
            XDocument xDoc = XDocument.Parse(sMess);
            XElement xEl = xDoc.Element("Usel");
            IEnumerable<XElement> xPribors = xEl.Elements("Pribor");


            TreeNode tn = new TreeNode("УСПД");
            TWPribor.Nodes.Add(tn);

            foreach (XElement xPr in xPribors)
            {
                string sNum = xPr.Attribute("Name").Value;
                TreeNode tnn = new TreeNode(sNum);
                TWPribor.Nodes.Add(tnn);

                IEnumerable<XElement> xArh = xPr.Elements("Arhive");
                foreach (XElement xA in xArh)
                {
                    string sArh = xA.Attribute("Name").Value;
                    TreeNode tna = new TreeNode(sArh);
                    tnn.Nodes.Add(tna);

                }
            }

            TreeNode tn2 = new TreeNode("Журнал событий");
        }

        private void Parsedata()
        {

        }
        
        private void BReqData_Click(object sender, System.EventArgs e)
        {
            string xSerNum;
            // Данные запрашиваются для архива прибора: выбранного узла второго уровня
            if (TWPribor.SelectedNode == null || TWPribor.SelectedNode.Parent == null)
            {
                MessageBox.Show(this, "Выберите архив прибора", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The archive name goes into the request path; the device name must hold the serial
            // number in parentheses.
            string cAddress = TWPribor.SelectedNode.Text;
            xSerNum = TWPribor.SelectedNode.Parent.Text;
            {
                // Takes the text between the first '(' and the next ')': for "Meter (12345)" iPos
                // is 6 and iPos2 is 12, so Substring(7, 5) gives 12345.
                int iPos = xSerNum.IndexOf("(");
                int iPos2 = xSerNum.IndexOf(")",iPos+1);
                xSerNum = xSerNum.Substring(iPos + 1, iPos2 - iPos - 1);
            } 
            string xAnswXML ;

            if (TypeLink == 1)
            {
                // The path is /serial/archive/zip, the same path the GPRS branch sends in its URL
                // element.
                string URL = "http://" + TBAddress.Text + "/" + xSerNum + "/" + cAddress ;
                URL += "/zip ?start = 25.09.2012 & finish = 25.10.2012";
                HttpWebRequest r = (HttpWebRequest)WebRequest.Create(URL);

                r.Timeout = 300000;
                r.Method = "GET";
                r.Accept = "text/html, application/xml;q=0.9, application/xhtml+xml, image/png, image/webp, image/jpeg, image/gif, image/x-xbitmap, */*;q=0.1";
                HttpWebResponse resp = (HttpWebResponse)r.GetResponse();
                Stream S = resp.GetResponseStream();
                StreamReader Strm = new StreamReader(S);
                xAnswXML = Strm.ReadToEnd();
            }
            else //GPRSLink
            {

                XDocument xDoc = new XDocument();
                XElement xEl = new XElement("Message");
                xDoc.Add(xEl);

                XElement xEl2 = new XElement("Command");
                xEl2.Value = "GetData";
                xEl.Add(xEl2);

                XElement xEl3 = new XElement("DataCommand");
                xEl.Add(xEl3);

                XElement xEl4 = new XElement("URL");
                // Same path as the HTTP URL, but without host or query.
                xEl4.Value = xSerNum + "/" + cAddress+"/zip";
                xEl3.Add(xEl4);

                byte[] bMess = doc2mess(xDoc);
                GPRSStream.Write(bMess, 0, bMess.Length);
                byte[] bInMess = GetInStream();
                xAnswXML = System.Text.Encoding.UTF8.GetString(bInMess);
                MessageBox.Show(this, "Ответ принят. Длина пакета: " + xAnswXML.Length);
            }

                // Both channels arrive here with base64 text whose decoded bytes are a zip
                // archive, held in memory for ZipInputStream.
                byte[] buffer = System.Convert.FromBase64String(xAnswXML);
                System.Text.Encoding.UTF8.GetString(buffer);
                MemoryStream ms = new MemoryStream();
                ms.Position = 0;
                ms.Write(buffer, 0, buffer.Length);
                ms.Position = 0;
                ZipInputStream gzi = new ZipInputStream(ms);

                // The first zip entry is the data XML; its declared Size sets the buffer, and
                // ReadFully fills the buffer completely.
                ZipEntry entry = gzi.GetNextEntry();

                //-- Выделение пакета данных

                byte[] bDataPak = new byte[entry.Size];
                ICSharpCode.SharpZipLib.Core.StreamUtils.ReadFully(gzi, bDataPak);
                // конец блока выделения пакета данных

                string xXMLdata = System.Text.Encoding.UTF8.GetString(bDataPak);
                StreamWriter w = new StreamWriter("c:\\answer.txt", true);
                w.WriteLine("");
                w.WriteLine("New Answer");
                w.Write(xXMLdata);
                w.Flush();
                w.Close();

                // The second entry carries the signature over the data bytes; an entry of size 0
                // leaves bKey null.
                ZipEntry entry2 = gzi.GetNextEntry();
                byte[] bKey = null;

                if (entry2.Size > 0)
                {
                    bKey = new byte[entry2.Size];
                    ICSharpCode.SharpZipLib.Core.StreamUtils.ReadFully(gzi, bKey);
                }

   // The public key comes from PublicKey.xml in the application's base directory, as RSA key XML.
   string s = System.AppDomain.CurrentDomain.BaseDirectory;
   StreamReader rsS = new StreamReader (s+"PublicKey.xml");
   RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024);
   rsa.FromXmlString(rsS.ReadToEnd());

  // VerifyData hashes bDataPak with SHA-1 and checks it against the signature with the public key;
  // only on success does the import below run.
  bool bSign = rsa.VerifyData(bDataPak, new SHA1CryptoServiceProvider(), bKey);
      if (bSign) {

        MessageBox.Show("Данные верны");
            }
            else
            {
           MessageBox.Show("Данные неверны");
           return;
        }

                // XMLProcessor merges the verified data document into cProject.
                XMLProcessor xProc = new XMLProcessor();
                xProc.cProject = cProject;

                XDocument xDat = XDocument.Parse(xXMLdata);
                xProc.AddXMLData(xDat);
                MessageBox.Show(this, "Данные импортированы", "Сообщение программы", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Uses the text in TBAddress as the phone number of the GPRS client to look up. GetClient
        /// fills GPRSClient by reference, and a result of 1 means a connection was found. After
        /// that, TypeLink stays 2 for the life of the form, so both request buttons use the socket
        /// instead of HTTP.
        /// </summary>
        void BGetGPRSClient_Click(object sender, System.EventArgs e)
        {

            string sNumTel = TBAddress.Text;
            
            GPRSClient = new TMyClient();
            GPRSClient.NumTel = sNumTel;

            int iRes = 0;
            iRes = cProject.CTCPServer.GetClient(ref GPRSClient);
            if (iRes == 1)
            {
                TypeLink = 2;
                GPRSStream = GPRSClient.cClient.GetStream();
                MessageBox.Show(this, "Получено подключение");
            }
            else
            {
                MessageBox.Show(this, "Подключение не получено");
            }

        }


        /// <summary>
        /// Reads an answer of unknown length by polling DataAvailable every 200 ms. Before the
        /// first byte arrives, it gives up after 200 empty polls (about 40 s) and returns an empty
        /// array. Each byte sets jj to 1 and each empty poll raises it, so the answer ends when jj
        /// passes 15: from 1 to 16 takes 15 consecutive empty polls, about 3 s. The 100000-byte
        /// buffer doubles whenever it fills, and the result is trimmed to the bytes actually read.
        /// </summary>
        private byte[] GetInStream()
        {
            byte[] xByte = new byte[100000];
            byte b =0 ;
            int iCount = 0;
            int iWait = 0;
	    int jj =0 ; //признак получения первого символа
            do
            {
			if (GPRSStream.DataAvailable)
                 {
                    b=(byte)GPRSStream.ReadByte();
                    // ответ длиннее буфера - буфер растет
                    if (iCount == xByte.Length)
                    {
                        Array.Resize(ref xByte, iCount * 2);
                    }
                    xByte[iCount] = b;
                    iCount++;
                    jj=1;
                 }
                 else
                 {
                      iWait++ ;
				Thread.Sleep(200);
					if (jj>0)
					{
						jj++;
					}
				if (jj> 15)
			  	{
			  		break;
			  	}
                 }
           // первый байт ждем до 200 раз, дальше ответ принимается, пока он идет (конец - 16 ожиданий без данных)
           } while (jj > 0 || iWait<200);
          byte[] xByte2 = new byte[iCount];
          for (int kk=0; kk<iCount ; kk++)
          {
            xByte2[kk] = xByte[kk];
            }
            return xByte2 ;
        }


        /// <summary>
        /// Packs a request for the GPRS channel. The document is written as UTF-8 XML, and the
        /// three-byte UTF-8 byte order mark that XmlWriter writes first by default is skipped. The
        /// rest is base64-encoded, and that text is returned as UTF-8 bytes.
        /// </summary>
        byte[] doc2mess(XDocument pDoc)
        {
            MemoryStream ms = new MemoryStream();
            ms.Position = 0;

            XmlWriter w = XmlWriter.Create(ms);
            pDoc.Save(w);
            w.Close();
            int iLen = (int)ms.Length - 3;
            byte[] xByte = new byte[iLen];
            ms.Position = 3;
            ms.Read(xByte, 0, (int)ms.Length - 3);
            string xAnsw = System.Convert.ToBase64String(xByte);
            byte[] xAnswByte = System.Text.Encoding.UTF8.GetBytes(xAnsw);

            return xAnswByte;

        }

        /// <summary>
        /// Reverse of doc2mess: bytes to UTF-8 base64 text, then to bytes, then parsed as UTF-8
        /// XML.
        /// </summary>
        private XDocument mess2doc(byte[] xBytes)
        {
            XDocument xRes;

            string xAnswXML = System.Text.Encoding.UTF8.GetString(xBytes);
            byte[] xAnswByte = System.Convert.FromBase64String(xAnswXML);
            string xAnsw = System.Text.Encoding.UTF8.GetString(xAnswByte);

            xRes = XDocument.Parse(xAnsw);
            return xRes;
        }

        /// <summary>
        /// Merges the server's client list into LVClients, keyed by phone number. Clients already
        /// listed get their item checked, and new ones are added with the TMyClient in Tag. Items
        /// are never removed here.
        /// </summary>
        private void UpdateList()
        {
            object[] LIST = cProject.CTCPServer.GetList();
            int iEq = 0;
            for (int i = 0; i < LIST.Length; i++)
            {
                iEq = 0;
                TMyClient xClient = (TMyClient)LIST[i];
                for (int j = 0; j < LVClients.Items.Count; j++)
                {
                    ListViewItem xcItem = LVClients.Items[j];
                    if (xcItem.Text == xClient.NumTel)
                    {
                        iEq = 1;
                        xcItem.Checked = true;
                    }
                }
                if (iEq == 0)
                {
                    ListViewItem xItem = new ListViewItem(xClient.NumTel);

                    xItem.Tag = xClient;
                    LVClients.Items.Add(xItem);
                }
            }
        }


        private void BDoCall_Click(object sender, EventArgs e)
        {
            Modem_Device cMod = new Modem_Device();
            ConnParam xCP = GetConnParam();
            // Не заданы порт, скорость или номер - GetConnParam уже сказал об этом
            if (xCP == null)
            {
                return;
            }
            // Opens the modem with the chosen port, speed, phone number and init string.
            cMod.SetConnection(xCP);
            cMod.OpenDevice();
        }



        /// <summary>
        /// Builds modem connection settings from the panel. It checks port, speed and number in
        /// that order, and at the first empty one it shows a message and returns null. The speed
        /// text must parse as an integer, as the listed values such as 9600 do. The init string is
        /// taken as is, even when empty.
        /// </summary>
        private UTLogic.UTCommunication.ConnParam GetConnParam()
        {
            UTLogic.UTCommunication.ConnParam cConParam = new UTLogic.UTCommunication.ConnParam();
            cConParam.tConn = UTLogic.UTCommunication.ConnType.Modem;

            if (CBModemPort.Text == "")
            {
                MessageBox.Show("Выберите COM порт", "Сообщение программы",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            
            cConParam.ComPort = CBModemPort.Text;

            if (CBModemBaud.Text == "")
            {
                MessageBox.Show("Выберите скорость обмена", "Сообщение программы",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        
            cConParam.BaudRate = Convert.ToInt32(CBModemBaud.Text);

            if (TBTelNum.Text == "")
            {
                MessageBox.Show("Введите тел номер", "Сообщение программы",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            
            cConParam.TelNum = TBTelNum.Text;

            cConParam.ModemInit = TBModemInit.Text;
            return cConParam;
        }


	}

}
