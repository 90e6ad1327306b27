//读取 HTML 文件去掉标记后的文字
using System;
using System.Net;
using System.Text.RegularExpressions;

namespace Privetor
{
	/// <summary>
	/// HTML 文件读取。
	/// </summary>
	public static class ReadHTML
	{
		/// <summary>
		/// 返回去掉注释、脚本、样式和标记并解码实体后的文字，连续空白合为一个空格。
		/// </summary>
		public static string GetTxt(string path)
		{
			//编码识别同文本文件
			string s=Readtxt.GetTxt(path);
			s=Regex.Replace(s,@"<!--.*?-->","",RegexOptions.Singleline);
			s=Regex.Replace(s,@"<(script|style)\b[^>]*>.*?</\1\s*>","",RegexOptions.Singleline|RegexOptions.IgnoreCase);
			s=Regex.Replace(s,@"<[^>]*>"," ");
			s=WebUtility.HtmlDecode(s);
			return Regex.Replace(s,@"\s+"," ").Trim();
		}
	}
}
