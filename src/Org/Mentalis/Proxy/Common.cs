using System;              // for Exception handling.
using System.Net;          // for IPAddress.
using System.Net.Sockets;  // for Socket, AddressFamily, SocketType, ProtocolType, SocketOption and SocketOptionName.

namespace Org.Mentalis.Proxy
{
	/// <summary>
	/// Provides utility methods and constants for this project.
	/// </summary>
	public class Common
	{
		/// <summary>
		/// Get random local ip address
		/// </summary>
		public static IPAddress GetRandLocalIP()
		{
			try{
				System.Net.IPHostEntry  IpEntry = System.Net.Dns.Resolve(System.Net.Dns.GetHostName());
				int nSel;
				// Random.Next excludes the upper bound, so nSel is 0 to Length-1. An empty address
				// list makes the indexing throw, and the catch returns IPAddress.Any.
				nSel=GetRandomNumber(0,IpEntry.AddressList.Length);
				return IpEntry.AddressList[nSel];
			}
			catch
			{
				// default IP
				return System.Net.IPAddress.Any;
			}
		}		

		/// <summary>
		/// Generates random number
		/// </summary>
		/// <param name="min">Minimum Range</param>
		/// <param name="max">Maximum Range</param>
		public static int GetRandomNumber(int min,int max)
		{
			Random Rnd=new Random();
			int N=Rnd.Next(min,max);

			return N;
		}

		/// <summary>
		/// Log Exception Messages to Log File.
		/// </summary>
		/// <param name="errMsg">Exception message</param>
		/// <param name="logFileName">log file name where message needs to be appended</param>
		public static void log(string errMsg,string logFileName)
		{
			string date=DateTime.Now.Date.ToShortDateString();
			string path=System.Configuration.ConfigurationSettings.AppSettings["LOG_PATH"];
			// The parts are joined with no separator, so LOG_PATH must end with a directory
			// separator. The date suffix gives one file per day.
			string fileName=path + logFileName + date +".txt";
			System.IO.StreamWriter objLog;
			try
			{
				// Both branches leave the writer positioned at the end of the file. Any failure,
				// including a missing LOG_PATH directory, is silently dropped.
				if(System.IO.File.Exists(fileName)==false)
				{
					objLog = new System.IO.StreamWriter(System.IO.File.Open(fileName,System.IO.FileMode.Create),System.Text.Encoding.GetEncoding(936));
				}
				else
				{
					objLog = new System.IO.StreamWriter(System.IO.File.Open(fileName,System.IO.FileMode.Append),System.Text.Encoding.GetEncoding(936));

				}
				objLog.Write(errMsg + "\n");
				objLog.Close();
			}
			catch
			{
			}

		}
	}
}
