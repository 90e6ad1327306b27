//读取文本文件的文字（识别 UTF-8/UTF-16 的 BOM，无 BOM 时先试 UTF-8，不合法则按 GB2312/GBK）
using System;
using System.IO;
using System.Text;

namespace Privetor
{
	/// <summary>
	/// 文本文件读取。
	/// </summary>
	public static class Readtxt
	{
		/// <summary>
		/// 返回文本文件的全部文字。
		/// </summary>
		public static string GetTxt(string path)
		{
			byte[] b=File.ReadAllBytes(path);
			if(b.Length>=3&&b[0]==0xEF&&b[1]==0xBB&&b[2]==0xBF)
				return Encoding.UTF8.GetString(b,3,b.Length-3);
			if(b.Length>=2&&b[0]==0xFF&&b[1]==0xFE)
				return Encoding.Unicode.GetString(b,2,b.Length-2);
			if(b.Length>=2&&b[0]==0xFE&&b[1]==0xFF)
				return Encoding.BigEndianUnicode.GetString(b,2,b.Length-2);
			try
			{
				//严格 UTF-8，遇到非法字节即抛出
				return new UTF8Encoding(false,true).GetString(b);
			}
			catch(DecoderFallbackException)
			{
				//中文文本多为无 BOM 的 GB2312/GBK
				return Encoding.GetEncoding(936).GetString(b);
			}
		}
	}
}
