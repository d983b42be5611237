/*
 * Checks a web site for newer versions of the program and of the OPC part and, if the user agrees,
 * downloads and starts the installer. CheckUpdate and CheckUpdateOPC both disable the main form
 * and run DownLoadCheckVer on a worker thread, which parses one XML file into the version and file
 * fields for both parts. They then wait on the UI thread until that thread ends, and each compares
 * only its own pair of versions. UpdateProgram downloads asynchronously: progress and completion
 * events drive FCheck, and completion runs the installer and asks the main form to close.
 * CurProject must be set before either check is called.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Xml;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;

namespace OPCClient.UpdateControl
{
    class ClassUpdate
    {
        /// <summary>
        /// The download path uses this form; the check methods show a separate local form of the
        /// same type.
        /// </summary>
        private FormCheckUpdate FCheck = new FormCheckUpdate();
        /// <summary>
        /// The worker thread sets this to 1 once the program version and file name are read, and to
        /// 0 on empty data or any failure. The UI thread reads it only after the thread ends.
        /// </summary>
        private int DwLoadRes;
        private string sVersion;
        private string SFileDistr;
        private string OPCVersion;
        private string dwOPCVersion;
        private string OPCFileDistr;
        private string sLocalPath; 
        private Thread CheckUpdThread;

        private MainForm pMainForm;

        public LibUtil.ClProject CurProject; 
        FormCheckUpdate CFUpdate; 
       
        public void CheckUpdate(MainForm pParent)
        {
            
            pParent.Enabled = false; 
            pMainForm = pParent;
            // Reads the configured OPC version into OPCVersion, although this method compares
            // against the running program's ProductVersion instead.
            CurProject.MyConfig.GetVer(out OPCVersion);
            
            FormCheckUpdate FCheck = new FormCheckUpdate();
            FCheck.Show();
            CheckUpdThread = new Thread(DownLoadCheckVer);
            CheckUpdThread.Priority = ThreadPriority.AboveNormal;
            CheckUpdThread.Start();
            Application.DoEvents();

            // Polls every 50 ms and pumps messages so the check form keeps painting while the
            // worker runs, and the main form stays disabled so the user cannot act meanwhile.
            do
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            while (CheckUpdThread.IsAlive);

            //закрытие формы с ожиданием
            FCheck.Close();
            // Only a successful read leads to a comparison; on failure nothing more is shown here.
            if(DwLoadRes == 1)
            {
                Version VerCurr = new Version(Application.ProductVersion);
                Version VerNew =  new Version(sVersion);

                // Version compares part by part, so 1.2.10 is newer than 1.2.9. An equal or older
                // site version gives the message instead.
                if (VerCurr.CompareTo(VerNew) < 0)
                {
                    FormUpdate Fupd = new FormUpdate();
                    Fupd.ShowDialog();

                    // bResMode 1 is the only answer that starts the download.
                    if (Fupd.bResMode == 1)
                    {
                        UpdateProgram(SFileDistr);
                    }
                }
                else
                {
                    MessageBox.Show("Более новой версии на сайте не обнаружено", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                }
            }

            pParent.Enabled = true; 
             
        }
        
        
        public void CheckUpdateOPC(MainForm pParent)
        {
            pParent.Enabled = false;
            pMainForm = pParent;
            CurProject.MyConfig.GetVer(out OPCVersion);

            FormCheckUpdate FCheck = new FormCheckUpdate();
            FCheck.Show();
            CheckUpdThread = new Thread(DownLoadCheckVer);
            CheckUpdThread.Priority = ThreadPriority.AboveNormal;
            CheckUpdThread.Start();
            Application.DoEvents();

            do
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            while (CheckUpdThread.IsAlive);

            //Закрытие формы с ожиданием
            FCheck.Close();

            if(DwLoadRes == 1)
            {
                // Here the comparison is between the configured OPC version and the OPC version
                // from the site, and the OPC file is the one downloaded.
                Version OPCVerCurr = new Version(OPCVersion);
                Version OPCVerNew = new Version(dwOPCVersion);

                if (OPCVerCurr.CompareTo(OPCVerNew) < 0)
                {
                    FormUpdate Fupd = new FormUpdate();
                    Fupd.ShowDialog();

                    if (Fupd.bResMode == 1)
                    {
                        UpdateProgram(OPCFileDistr);
                    }
                }
                else
                {
                    MessageBox.Show("Более новой версии на сайте не обнаружено", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }



            pParent.Enabled = true; 
        }

        
        private void DownLoadCheckVer()
        {
            WebClient AppWebClient = new WebClient();
                        
            try
            {
                // Any download or parse exception drops to the catch below.
                byte[] BMsg = AppWebClient.DownloadData(Properties.Settings.Default.UpdateSite + "UpdateIInfo.xml");

                if (BMsg.Length > 0)
                {   
                    
                    MemoryStream MsStream = new MemoryStream(BMsg);

                    XmlReader NxmlRead = XmlReader.Create(MsStream);
                                        
                    // The reader walks the file by fixed node order, not by search. Under
                    // Versions, the first element's Name attribute is the program version and the
                    // following element's Name is its installer file, and the OPC element then
                    // repeats that pattern for the OPC version and file.
                    NxmlRead.ReadStartElement("Versions");          
                    NxmlRead.Read();
                    NxmlRead.MoveToAttribute("Name");                    
                    string strVersion = NxmlRead.GetAttribute("Name");
                    NxmlRead.ReadStartElement();
                    NxmlRead.Read();
                    NxmlRead.MoveToAttribute("Name");
                    string strFileDistr = NxmlRead.GetAttribute("Name");
                    SFileDistr = strFileDistr;
                    sVersion = strVersion;
                    // DwLoadRes becomes 1 before the OPC section is parsed, while the OPC fields
                    // are assigned only at the very end, after all their reads succeed.
                    DwLoadRes = 1; 
                    NxmlRead.Read();
                    NxmlRead.ReadEndElement();
                    NxmlRead.ReadEndElement();
                    NxmlRead.ReadStartElement("OPC");      
                    NxmlRead.Read();
                    NxmlRead.MoveToAttribute("Name");                    
                    string OPCstrVersion = NxmlRead.GetAttribute("Name");
                    NxmlRead.ReadStartElement("Version");
                    NxmlRead.Read();
                    NxmlRead.MoveToAttribute("Name");
                    string OPCstrFileDistr = NxmlRead.GetAttribute("Name");
                    dwOPCVersion = OPCstrVersion;
                    OPCFileDistr = OPCstrFileDistr;
                }
                else
                {
                    DwLoadRes = 0; 
                }


            }
            catch
            {
                // Файл версий прочитан не весь (например, без раздела OPC) - версий нет
                DwLoadRes = 0;
                // This runs on the worker thread, so the message box blocks it and the UI loop
                // keeps polling until the user closes the box.
                MessageBox.Show("При попытке доступа к сайту производителя произошла ошбка. Попробуйте зайти позже или обратитесь к администратору ", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Hand); 
            }
        }

        private void UpdateProgram(string pDistrib)
        {
            
                        
            try
            {
                // This field form, not the one from the check methods, shows progress from here
                // until the download ends.
                FCheck.DownLoadUpdate();
                FCheck.Show();
              
                               
                string appPath = Application.ExecutablePath;
                appPath = Path.GetDirectoryName(appPath) + "\\Update";
                
                if(!Directory.Exists(appPath))
                {
					Directory.CreateDirectory(appPath);
				}

                WebClient Client = new WebClient();
                Client.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadFileCompleted);
                Client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgressChanged);
                
                
                
                // The file name from the site is appended to the configured base address, e.g.
                // UpdateSite plus dist\setup.exe, while locally only setup.exe is kept.
                string source = Properties.Settings.Default.UpdateSite + pDistrib;

                // Имя дистрибутива приходит с сайта: файл кладется в папку Update под одним своим именем
                sLocalPath = appPath + '\\' + Path.GetFileName(pDistrib.Replace('\\', '/')); 
                
                
                // Returns at once, and the result arrives through DownloadFileCompleted, so errors
                // in the transfer itself are reported there rather than caught below.
                Client.DownloadFileAsync(new Uri(source), sLocalPath);
            }

            catch (Exception ex)
            {
                // Only failures before the download starts land here, and they go to the console,
                // not to the user.
                Console.WriteLine("Не удалось получить файл: " + ex.Message);
            }
        }

        void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // ProgressPercentage runs from 0 to 100.
            FCheck.SetPos(e.ProgressPercentage); 
        }

        void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // On error the installer is not started and the application stays open.
            if (e.Error != null)
            {
                MessageBox.Show("Не удалось скачать файл с обновлением. Обратитесь к администратору.", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                FCheck.Close(); 
                return;
            }

            // Starts the downloaded file with the Open verb, then asks the main form to close.
            Process InstalProcess = new Process();
            InstalProcess.StartInfo.FileName = sLocalPath;
            InstalProcess.StartInfo.Verb = "Open";
            InstalProcess.Start();
            pMainForm.SetClose(); 

        }
    }
}
