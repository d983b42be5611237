/*
 * Sends SOAP requests over HTTP and provides XML and file helpers. Send posts the request
 * context's envelope with fixed addressing headers, reads up to 128 KB of the reply, parses it as
 * a SoapEnvelope and reports through its ref flag whether the server answered HTTP 200. GetTimeout
 * and GetMaxWaitTime turn text into bounded millisecond values with defaults. FormatXml
 * pretty-prints XML, and ReadFile and WriteFile move text between disk and strings with line
 * endings normalised to CRLF.
 */
using System.IO;
using System.Xml;
using System.Net;
using System.Text;
using System;
using System.Collections;
using Microsoft.Web.Services2;
using Microsoft.Web.Services2.Addressing;
using System.Data.OleDb;


namespace OPCClient.LibUtil
{

	/// <summary>
	/// Sends a SOAP envelope to the server and receives the response.
	/// </summary>
	public class SendEnvelope
	{
		//max for 128k
		public const int MAX_BUF_SIZE    = 128*1024;
		//180 sec
		public const int DEF_TIMEOUT    = 180000;
		//1 hours
		public const int MAX_TIMEOUT    = 3600000;
		public const int ASYNC_CHECK_TIME = 10;
		//24h
		public const int MAX_ASYNC_WAIT_TIME = 86400000; 
		//1h
		public const int DEF_ASYNC_WAIT_TIME = 3600000; 
		//max file to send or receive concuurently
		public const int MAX_CONC_FILES  = 200;
		
		//declare the carrige return and line feed
		public const string vbCrLf = "\r\n";
		public const string vbLf = "\n";
		public const string vbCr = "\r";	

		public const string ADDRESSING_TO = "soap://to";

		public SendEnvelope()
		{
		}

		//Get the timeout
		public static int GetTimeout(string Milis)
		{
			// Any parse failure (null, non-numeric or outside the int range) keeps the default,
			// and the result is then limited to 1 through MAX_TIMEOUT-1: "5000" gives 5000, while
			// "abc", "0" and "3600000" all give 180000.
			int timeout = DEF_TIMEOUT;
			
			try
			{
				timeout = Int32.Parse(Milis);
			}
			catch(Exception e)
			{
			}

			if ((timeout <= 0) ||
				(timeout >= MAX_TIMEOUT))
				timeout = DEF_TIMEOUT;
			return timeout;
		}

		//Get the max wait time
		public static int GetMaxWaitTime(string Milis)
		{
			int timeout = DEF_ASYNC_WAIT_TIME;
			
			try
			{
				timeout = Int32.Parse(Milis);
			}
			catch(Exception e)
			{
			}

			// Unlike GetTimeout, zero passes this check and is returned as is; negative values and
			// values of 24 hours or more fall back to one hour.
			if ((timeout < 0) ||
				(timeout >= MAX_ASYNC_WAIT_TIME))
				timeout = DEF_ASYNC_WAIT_TIME;
			return timeout;
		}

		/// <summary>
		/// Status starts false and becomes true only when an HTTP response with status 200 arrives;
		/// the returned envelope can be non-null while Status is false, for example when an error
		/// body comes with another status.
		/// </summary>
		public SoapEnvelope Send(string U, 
			string LastFile, 
			ref bool Status)
		{
			Status = false;
			//wait object
			SoapWebRequest SoapClient = null;			
			Stream sndStream = null;
			Stream rspStream = null;
			SoapEnvelope rspEnvelope = null;

			//set the URL
			SoapClient = new SoapWebRequest(U);

			HttpWebRequest SOAPRequest = (HttpWebRequest) SoapClient.Request; 
			HttpWebResponse rsp = null;

			// With an empty proxy, the request goes straight to U and ignores any system proxy
			// setting.
			SoapClient.Request.Proxy = GlobalProxySelection.GetEmptyWebProxy();
			SoapClient.Method = "POST";
			SoapClient.ContentType = "text/xml;charset=\"utf-8\""; 
			//set the destination endpoint
			SoapClient.SoapContext.Addressing.Destination = new EndpointReference(new Uri(ADDRESSING_TO));
			SoapClient.SoapContext.Addressing.Action = new Microsoft.Web.Services2.Addressing.Action("example.services.soap/ListDevices");
			SoapClient.SoapContext.Addressing.To = new To(new Uri(ADDRESSING_TO));		
							
			byte[] buf = null;			
			bool writereq = false;
			
			int l = 0;
			try
			{
				//send the request through SOAP service
				SoapClient.Timeout = 360000;

				sndStream = SoapClient.GetRequestStream();
				SoapClient.SoapContext.Envelope.Save(sndStream);			
				sndStream.Close();
				
				writereq = true;					
				
				//Receiving started
				WebHeaderCollection rstHeaders;
				rstHeaders = SoapClient.Headers;
				
				//have worked for 3.0.5403.0
				try
				{
					// A non-success status code raises WebException, but its Response still holds
					// the server's reply, so that body is read below; a timeout or connection
					// failure leaves rsp null.
					rsp = (HttpWebResponse) SoapClient.Request.GetResponse();
				}
				catch(WebException e)
				{
					rsp = (HttpWebResponse)e.Response;
				}
				
				if (rsp != null)
				{
					rspStream = rsp.GetResponseStream();							
					
					WebHeaderCollection rspheaders;
					rspheaders = rsp.Headers;
					rspEnvelope = new SoapEnvelope();												
					ArrayList bodyResp= new ArrayList();					
					int cb = rspStream.ReadByte(); 
				
					// Reading stops at the end of the stream or after MAX_BUF_SIZE bytes, so at
					// most 131072 bytes are taken from the reply.
					while ((cb != -1) && (l < MAX_BUF_SIZE))
					{
						bodyResp.Add((byte)cb);
						l++;
						cb = rspStream.ReadByte(); 
					}				
					rspStream.Close();							
					buf = (byte[])bodyResp.ToArray(typeof(Byte));
					
					// A reply that reached the limit is not parsed, so the returned envelope is
					// empty rather than null.
					if (l < MAX_BUF_SIZE)
						rspEnvelope.LoadXml(System.Text.Encoding.UTF8.GetString(buf,0,l));
				} //end if (rsp==null)

			}//end try
			catch(Exception e)
			{
				// If the failure happens after any bytes were read, such as malformed XML in
				// LoadXml, the caller gets null; an earlier failure returns whatever rspEnvelope
				// held.
				if (l > 0)
					rspEnvelope = null;
			}//end catch
			finally
			{			
			}
			if (rsp != null)
			{
				WebHeaderCollection rheaders;
				rheaders =  rsp.Headers;
				if (rsp.StatusCode == HttpStatusCode.OK)
					Status = true;
			}			

			return rspEnvelope;
		}

		/// <summary>
		/// Any parse error returns the input text unchanged.
		/// </summary>
		public static string FormatXml(string xml)
		{
			string result = xml;
			try
			{
				SoapEnvelope doc = new SoapEnvelope();
				doc.LoadXml(xml);
				return FormatXml(doc);
			}
			catch(Exception e)
			{}
			return result;
		}
		/// <summary>
		/// Writes the node itself with three-space indentation. A null node gives an empty string,
		/// a writer failure falls back to the unindented InnerXml, and tabs in either result become
		/// three spaces.
		/// </summary>
		public static string FormatXml(XmlNode node)
		{
			MemoryStream ms = new MemoryStream();

			if (node == null || node.InnerXml == null)
				return "";
			
			string result = node.InnerXml;

			try
			{
				XmlTextWriter writer = new XmlTextWriter(new StreamWriter(ms));
				writer.Formatting = Formatting.Indented;
				writer.Indentation = 3;
				writer.IndentChar = ' ';
				node.WriteTo(writer);
				writer.Close();
				ms.Close();
				// MemoryStream.ToArray still returns the buffer after the stream is closed, so it
				// can be read once the writer has flushed on Close.
				result = Encoding.UTF8.GetString(ms.ToArray());
				
			}
			catch(Exception e)
			{}
			result = result.Replace("\t",
				"   ");
			return result;
		}

		public string[] GetFilesFromDir(string dir, int max)
		{
			string[] fls = Directory.GetFiles(dir);
			string[] flchk;

			// A max of 0 means no limit; otherwise only the first max paths, in the order
			// Directory.GetFiles returns them, are kept, so 500 files with max 200 give 200.
			if ((fls.Length > max) &&
				(max != 0))
			{
				flchk = new string[max];
				Array.Copy(fls, flchk, max);			
			}
			else
				flchk = fls;
			return flchk;
		}


		public static string ReadFile(string F)
		{
			string result;
			FileInfo info = new FileInfo(F);
			long size = info.Length;

			//read from file and save to string.
			Byte[] buffer = new Byte[size];					
			
			FileStream fstr = File.OpenRead(F);						
			fstr.Read(buffer, 0, (int)size);												
			fstr.Close();
			result = System.Text.Encoding.Default.GetString(buffer);
			//replace the new line to the new line				
			result = result.Replace(vbCrLf,vbLf);
			result = result.Replace(vbLf,vbCrLf);
			return result;
		}

		public static void WriteFile(string F, string Text)
		{
			FileStream fstr = File.Create(F);
			//convet the new lines 
			Text = Text.Replace(vbCrLf, vbLf);
			Text = Text.Replace(vbLf, vbCrLf);
			//convert from string to bytes
			Byte[] buffer = System.Text.Encoding.Default.GetBytes(Text);
			fstr.Write(buffer, 0, buffer.Length);
			fstr.Close();
		}


        public static CallState AsyncSend ( String U, String LastFile, ref bool Status)
		{
			Status = true;
			//wait object
			SoapWebRequest SoapClient = null;			
			
			//set the URL
			SoapClient = new SoapWebRequest(U);
			
			CallState state = null;

			return state;

		}


	} //end class
}
