//读取 XML 文档的文字内容
using System;
using System.Xml;

namespace Privetor
{
	/// <summary>
	/// XML 文档读取。
	/// </summary>
	public static class ReadXML
	{
		/// <summary>
		/// 返回根元素的 InnerText；不解析外部实体。
		/// </summary>
		public static string GetTxt(string path)
		{
			XmlDocument doc=new XmlDocument();
			doc.XmlResolver=null;
			doc.Load(path);
			return doc.DocumentElement==null?"":doc.DocumentElement.InnerText;
		}
	}
}
