using System.Net;
using System;

namespace SOLTADEX.Communication.Basic
{
	/// <summary>
	/// 自由IP节点对象啊
	/// </summary>
	[Serializable]
	public sealed class AgileIPEndPoint : IEquatable<AgileIPEndPoint>
	{
		/// <summary>
		/// Ip地址
		/// </summary>
		private string ipAddress;

		/// <summary>
		/// 端口号
		/// </summary>
		private Int32 port;

		/// <summary>
		/// 网络节点
		/// </summary>
		private IPEndPoint ipEndPoint;

		#region Public members

		/// <summary>
		/// 初始化一个默认的对象
		/// </summary>
		public AgileIPEndPoint()
		{
			ipEndPoint = null;
			Address    = "";
			Port       = 0;
		}

		/// <summary>
		/// 指定Ip地址和端口号进行初始化
		/// </summary>
		/// <param name="ip">Ip地址</param>
		/// <param name="thePort">端口号</param>
		public AgileIPEndPoint( string ip, int thePort )
		{
			ipEndPoint = null;
			Address    = ip;
			Port       = thePort;
		}

		/// <summary>
		/// 通过指定的节点来初始化对象
		/// </summary>
		/// <param name="ipe">网络节点</param>
		public AgileIPEndPoint( IPEndPoint ipe )
		{
			ipEndPoint = null;
			Address   = ipe.Address.ToString( );
			Port      = ipe.Port;
		}

		/// <summary>
		/// 通过类似于"127.0.0.1:2200"的表达形势来进行初始化对象
		/// </summary>
		/// <param name="addressAndPort">格式类似于"127.0.0.1:2200"</param>
		public AgileIPEndPoint( string addressAndPort )
		{
			var stringSplit = addressAndPort.Split(':');

			ipEndPoint = null;
			Address   = stringSplit[0];
			Port      = int.Parse( stringSplit[1] );
		}
		/// <summary>
		/// Ip地址
		/// </summary>
		public string Address
		{
			get => ipAddress;
			set
			{
				ipAddress = value;
				if(ipAddress != null)
				{
					ipAddress = ipAddress.Trim( );
				}
			}
		}

		/// <summary>
		/// 端口号
		/// </summary>
		public int Port
		{
			get => port;
			set => port = value;
		}

		/// <summary>
		/// 节点
		/// </summary>
		public IPEndPoint EndPoint
		{
			get
			{
				if(ipEndPoint == null)
				{
					// Built on first read only. IPAddress.Parse throws when the address is null or
					// not a valid IP.
					ipEndPoint = new IPEndPoint( IPAddress.Parse( ipAddress ), port );
				}
				return ipEndPoint;
			}
		}

		/// <summary>
		/// 返回这个表达对象的字符串
		/// </summary>
		/// <returns></returns>
		public override string ToString( )
		{
			return $"{ipAddress}:{port}";
		}

		/// <summary>
		/// 判断这个节点是否和当前的节点一致
		/// </summary>
		/// <param name="other">节点</param>
		/// <returns></returns>
		public bool Equals( AgileIPEndPoint other )
		{
			if (object.ReferenceEquals(other, null))
			{
				return false;
			}

			// Compares the trimmed address text with ordinal string equality, not parsed IP
			// values, so different spellings of one address are unequal.
			return ipAddress == other.ipAddress && port == other.port;
		}

		/// <summary>
		/// 判断这个节点是否和当前的节点一致
		/// </summary>
		/// <param name="obj">节点</param>
		/// <returns></returns>
		public override bool Equals( object obj )
		{
			return Equals( obj as AgileIPEndPoint );
		}

		/// <summary>
		/// 获取哈希值
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode( )
		{
			unchecked
			{
				return ((ipAddress == null ? 0 : ipAddress.GetHashCode( )) * 397) ^ port;
			}
		}

		/// <summary>
		/// 判断两个节点是否相等
		/// </summary>
		/// <param name="a">节点1</param>
		/// <param name="b">节点2</param>
		/// <returns></returns>
		public static bool operator == ( AgileIPEndPoint a, AgileIPEndPoint b )
		{
			// Two nulls are equal. One null against a non-null is unequal.
			if(object.ReferenceEquals(a, null) || object.ReferenceEquals( b, null ) )
			{
				return object.ReferenceEquals( a, null ) && object.ReferenceEquals( b, null );
			}
			return a.Equals(b);
		}

		/// <summary>
		/// 判断两个节点是否不相等
		/// </summary>
		/// <param name="a">节点1</param>
		/// <param name="b">节点2</param>
		/// <returns></returns>
		public static bool operator != ( AgileIPEndPoint a, AgileIPEndPoint b )
		{
		    return !(a == b);
		}

		#endregion
	}
}
