/*
 * Runs a small TCP server for the open project, where each connection carries one command, gets
 * one answer and is then closed. Integers travel as four base-255 digits through SendInt and
 * ReadInt. Command 1 answers 2, and command 2 reads two length-prefixed blocks and answers 1.
 * Command 3 passes a tag number to CurProject.HandReadDA without a reply, and command 10 returns a
 * project-folder file as a length and its bytes, or -1. CurProject must be set before command 3 or
 * 10 arrives.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Data.OleDb;

using OPCClient.LibUtil;
using System.Threading;

namespace OPCClient
{
    public class UTNetServer
    {
        private TcpListener lst;
        private int CChResp = 17121979, CChSend = 1;
       

     
        /// <summary>
        /// This starts at the configured port and is raised on each failed start, so afterwards it
        /// holds the port actually in use.
        /// </summary>
        public int NumPort = Properties.Settings.Default.TCPPort;
        

        public ClProject CurProject;

        public UTNetServer()
        {
            int Started = 0; 
            do
            {
                try
                {
                    // A start that fails, for example on a taken port, moves on to the next port.
                    // The loop ends at the first success or after MaxPort has been tried.
                    lst = new TcpListener(NumPort);
                    lst.Start();
                    Started = 1;
                }
                catch
                {
                    Started = 0;
                    NumPort++;
                }            
            } while (Started==0 && NumPort<=System.Net.IPEndPoint.MaxPort);          

            // Свободного порта до последнего порта TCP нет (или заданный порт больше него, и lst
            // не создан) - сервер не слушает, проект открывается без него
            if (Started==1)
            {
                // Only one accept is pending at a time, and each callback arms the next one.
                lst.BeginAcceptTcpClient(new AsyncCallback(ClientReceivedCallback), null);
            }
        }

        ~UTNetServer() 
        {
            if (lst != null)
            {
                // The listener is stopped only here, when the garbage collector finalizes the
                // server.
                lst.Stop(); 
            }
        }

        public void FStop() { }

        
        private void ClientReceivedCallback(IAsyncResult asyncResult)
        {
            // Поток и команда - свои у каждого клиента: следующий клиент принимается, пока этот
            // обслуживается; соединение закрывается после ответа
            TcpClient clnt = null;
            try
            {
                // Any exception in this method, including one from a stopped listener, ends in a
                // message box shown from the callback thread, and the connection is still closed
                // in finally.
                clnt = lst.EndAcceptTcpClient(asyncResult);
                lst.BeginAcceptTcpClient(new AsyncCallback(ClientReceivedCallback), null);
               
                NetworkStream MyStream = clnt.GetStream();

                // Unknown commands match no case, so the connection is closed without a reply.
                int CCommand = ReadInt(MyStream);

                switch (CCommand)
                {
                    case 1:
                        this.SendInt(MyStream, 2);
                        break;
                   
                    case 2:
                        CheckLogin(MyStream);
                        break;
                    case 3:
                        ReadDA(MyStream);
                        break;
                    case 10:
                        int LenFileName = ReadInt(MyStream);
                        // A negative length makes this allocation throw outside the inner try. The
                        // outer handler then shows a message box, and the client gets no -1.
                        byte[] MGName = new byte[LenFileName];
                        try
                        {
                        MyStream.Read(MGName, 0, LenFileName);
                        // The name is UTF-16, so the length counts bytes, two per character;
                        // "a.txt" takes 10 bytes.
                        String FileName = System.Text.Encoding.Unicode.GetString(MGName);
                        // Отдаются только файлы из папки открытого проекта (путь полный или от нее)
                        String ProjectDir = Path.GetDirectoryName(Path.GetFullPath(CurProject.ProjectFileName)) + Path.DirectorySeparatorChar;
                        // Path.Combine returns a rooted name unchanged, and GetFullPath resolves
                        // "..", so the check below tests the real target. For example, "..\x.txt"
                        // points into the parent folder and is answered with -1.
                        FileName = Path.GetFullPath(Path.Combine(ProjectDir, FileName));

                        if (FileName.StartsWith(ProjectDir, StringComparison.OrdinalIgnoreCase) && File.Exists(FileName))
                        {
                            // The file is opened read-only with FileShare.Read, so a file another
                            // process holds open for writing fails here and is answered with -1.
                            // The whole file is read into memory.
                            FileStream MFStream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read, 64, false);
                            int LenDoc = (int)MFStream.Length;
                            MGName = new byte[LenDoc];
                            MFStream.Read(MGName, 0, LenDoc);
                            MFStream.Close();
                            // The reply is the length, then a 100 ms pause that blocks this
                            // callback thread, then the bytes.
                            this.SendInt(MyStream, LenDoc);
                            Thread.Sleep(100);                           
                            MyStream.Write(MGName, 0, LenDoc);
                        }
                        else
                        {
                            this.SendInt(MyStream, -1);                            
                        }
                        }
                        catch
                        {
                            this.SendInt(MyStream, -1);
                        }
                        break;
                }
            }
            catch (Exception E)
            { System.Windows.Forms.MessageBox.Show(E.Message); }
            finally
            {
                if (clnt != null)
                {
                    clnt.Close();
                }
            }
        }

        private void ReadDA(NetworkStream MyStream)
        {
            // The tag number goes to HandReadDA as received, and no reply is sent.
            int iTag= ReadInt(MyStream);

            CurProject.HandReadDA(iTag); 
        }

        private void CheckLogin(NetworkStream MyStream)
        {
            // Each block is a ReadInt length followed by that many bytes. After both are read, the
            // reply is 1.
            int Ln = ReadInt(MyStream);
            byte[] Bt = new byte[Ln];
            MyStream.Read(Bt, 0, Ln);

            int Lp = ReadInt(MyStream);
            byte[] Bp = new byte[Lp];
            MyStream.Read(Bp, 0, Lp);
           
            SendInt(MyStream, 1);
        }
        


        #region MyReadWrite



        private void SendInt(NetworkStream CStream, int nPar)
        {
            // Цифры по основанию 255, старшая первой. Отрицательное число (-1 - нет файла) - все
            // байты 255: такой цифры нет, и ReadInt дает из них отрицательное число.
            byte[] MBuf = new byte[] { 255, 255, 255, 255 };
            if (nPar >= 0)
            {
                // For example, 1000 gives the digits 0, 0, 3 and 235, since 3·255 + 235 = 1000.
                // The top digit never exceeds 129 for an int.
                MBuf[3] = System.Convert.ToByte(nPar % 255);
                MBuf[2] = System.Convert.ToByte(nPar / 255 % 255);
                MBuf[1] = System.Convert.ToByte(nPar / 65025 % 255);
                MBuf[0] = System.Convert.ToByte(nPar / 16581375);
            }
            CStream.Write(MBuf, 0, 4);
        }

        private int ReadInt(NetworkStream CStream)
        {
            int nPar = 0;
            byte[] MBuf = new byte[4];
            // If the peer closes without sending, the buffer stays zero and the value is 0.
            CStream.Read(MBuf, 0, 4);
            for (int i = 0; i < 4; i++)
            {
                // With four 255 bytes the sum exceeds int range and, under C#'s default unchecked
                // arithmetic, wraps to -50070016. That is why SendInt's -1 arrives as a negative
                // number rather than -1.
                nPar = nPar * 255 + System.Convert.ToInt32(MBuf[i]);
            }
            return (nPar);
        }
        #endregion

    }



}
