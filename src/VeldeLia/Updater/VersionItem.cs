#region Using Directives

using System;
using System.Xml;

#endregion

namespace VeldeLia.Updater
{
	public class VersionItem
	{
		#region Field
		private string _Version;

		private string _Text;
		#endregion

		#region Construct
		public VersionItem()
		{
		}
		#endregion

		#region Property

		public string Version
		{
			get
			{
				return _Version;
			}
			set
			{
				_Version = value;
			}
		}

		public string Text
		{
			get
			{
				return _Text;
			}
			set
			{
				_Text = value;
			}
		}
		#endregion

		#region Method

		#region - Parse(XmlNode xmlNode) -
		/// <summary>
		/// A missing Version or Text child leaves that value unchanged (null when new). A repeated
		/// child overwrites the earlier one. xmlNode must not be null.
		/// </summary>
		public void Parse(XmlNode xmlNode)
		{
			string name;
			foreach (XmlNode node in xmlNode.ChildNodes)
			{
				name = node.Name;
				switch (name)
				{
					case "Version":
						_Version = node.InnerText;
						break;
					case "Text":
						_Text = node.InnerText;
						break;
				}
			}
		}
		#endregion

		#endregion
	}
}
