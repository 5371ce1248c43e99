#region Using Directives

using System;
using System.Text;
using System.Web;
using System.Xml;

#endregion

namespace VeldeLia.Updater
{
	[Serializable]
	public class Response
	{
		#region Field
		private VersionList _VersionList;

		private string _PackageUrl;
		private string _PackageType;
		private UpdateHState _HState;
		#endregion

		#region Construct
		public Response()
		{
			_VersionList = new VersionList();
		}
		#endregion

		#region Property
		public string PackageUrl
		{
			get { return _PackageUrl; }
			set { _PackageUrl = value; }
		}

		public string PackageType
		{
			get { return _PackageType; }
			set { _PackageType = value; }
		}

		public UpdateHState HState
		{
			get { return _HState; }
			set { _HState = value; }
		}

		public VersionList VersionList
		{
			get
			{
				return _VersionList;
			}
			set
			{
				_VersionList = value;
			}
		}

		/// <summary>
		/// Assumes the server lists versions newest first, so item 0 is the newest; an empty list
		/// yields String.Empty.
		/// </summary>
		public string NewestVersion
		{
			get
			{
				if (_VersionList.Count > 0)
				{
					return _VersionList[0].Version;
				}
				else
				{
					return String.Empty;
				}
			}
		}


		public string WhatsNewHtml
		{
			get
			{
				StringBuilder newsBuffer = new StringBuilder();
				string blank = String.Empty;
				newsBuffer.Append("<html><head>");
				newsBuffer.AppendLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />");
				newsBuffer.Append("<link href=../Widser/DetailBox.css rel=stylesheet>");
				newsBuffer.AppendLine("</head>");
				newsBuffer.AppendLine(blank);
				newsBuffer.Append("<body>");
				foreach (VersionItem item in _VersionList)
				{
					// Each newline-separated line becomes one "- " entry, so "a\nb" gives two
					// entries and a trailing newline adds an empty one. Every item needs a
					// non-null Text for Split.
					string[] messages = item.Text.Split(new char[] { '\n' });
					string msg;
					newsBuffer.AppendLine(string.Format(" <div class='{0}'> {1}</div>", "title", HttpUtility.HtmlEncode(item.Version)));
					newsBuffer.AppendLine("<div id='auto-hide-container'>");
					for (int i = 0; i < messages.Length; i++)
					{
						msg = messages[i];
						newsBuffer.AppendLine(string.Format("- {0}<br />", HttpUtility.HtmlEncode(msg)));
					}
					newsBuffer.AppendLine("</div>");
				}
				newsBuffer.AppendLine("</body></html>");
				return newsBuffer.ToString();
			}
		}
		#endregion

		#region Method
		#region Parse(XmlNode xmlNode)
		public void Parse(XmlNode xmlNode)
		{
			XmlNode list;

			// Returns without touching any field, so earlier values stay.
			if (xmlNode == null)
			{
				return;
			}

			list = null;

			string name;
			foreach (XmlNode child in xmlNode.ChildNodes)
			{
				name = child.Name;
				switch (name)
				{
					case "PackageUrl":
						_PackageUrl = child.InnerText;
						break;
					case "PackageType":
						_PackageType = child.InnerText;
						break;
					case "HState":
						Int32 state;
						// Non-numeric text falls back to 1. The cast accepts any integer, even one
						// that is no defined UpdateHState member.
						if (!Int32.TryParse(child.InnerText, out state))
						{
							state = 1;
						}

						_HState = (UpdateHState)state;
						break;
					case "VersionList":
						// If VersionList appears more than once, only the last one is parsed.
						list = child;
						break;
				}
			}

			// Cleared even when no VersionList node came, so repeated Parse calls never accumulate
			// items. Absent scalar fields keep their earlier values.
			_VersionList.Clear();
			int versionActualCount = ParseVersionList(list);
		}

		#endregion

		#region - private int ParseVersionList(XmlNode xmlNode) -
		private int ParseVersionList(XmlNode xmlNode)
		{

			VersionItem versionItem;


			if (xmlNode == null)
			{
				return 0;
			}

			int index = 0;
			foreach (XmlNode itemNode in xmlNode.ChildNodes)
			{
				switch (itemNode.NodeType)
				{
					case XmlNodeType.Element:

						versionItem = new VersionItem();
						_VersionList.Add(versionItem);
						// index counts only element children, so it matches the list position
						// because the list was just cleared.
						_VersionList[index].Parse(itemNode);
						index++;
						break;
				}
			}

			return index;
		}
		#endregion

		#region Reset()
		public void Reset()
		{
			_HState = UpdateHState.LastVersion;
			_PackageType = String.Empty;
			_PackageUrl = String.Empty;
			_VersionList.Clear();
		}
		#endregion

		#endregion
	}
}
