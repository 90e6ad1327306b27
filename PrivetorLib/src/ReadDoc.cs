//读取 Word 97-2003 文档（.doc）的正文文字
using System;
using System.IO;
using System.Text;
using OpenMcdf;

namespace Privetor
{
	/// <summary>
	/// Word 97-2003 文档读取（复合文档由 OpenMcdf 打开）。
	/// </summary>
	public static class ReadDoc
	{
		/// <summary>
		/// 按 FIB 找到表流中的 Clx，依片段表拼出文字；段落标记换成换行，其余控制字符去掉。
		/// </summary>
		public static string GetTxt(string path)
		{
			byte[] word;
			byte[] table;
			using(RootStorage root=RootStorage.OpenRead(path))
			{
				word=ReadAll(root,"WordDocument");
				//FIB：fWhichTblStm 决定表流是 1Table 还是 0Table
				bool one=(BitConverter.ToUInt16(word,0x000A)&0x0200)!=0;
				table=ReadAll(root,one?"1Table":"0Table");
			}
			int p=BitConverter.ToInt32(word,0x01A2);//fcClx
			int end=p+(int)BitConverter.ToUInt32(word,0x01A6);//lcbClx
			//跳过 Prc（0x01，短整型 cb，cb 个字节）
			while(p<end&&table[p]==0x01)
				p+=3+BitConverter.ToUInt16(table,p+1);
			if(p>=end||table[p]!=0x02)
				return "";
			//Pcdt：0x02，lcb，PlcPcd（n+1 个 CP 加 n 个 8 字节 PCD）
			int n=(BitConverter.ToInt32(table,p+1)-4)/12;
			p+=5;
			Encoding ansi=Encoding.GetEncoding(1252);
			StringBuilder sb=new StringBuilder();
			for(int i=0;i<n;i++)
			{
				int len=BitConverter.ToInt32(table,p+4*i+4)-BitConverter.ToInt32(table,p+4*i);
				uint fc=BitConverter.ToUInt32(table,p+4*(n+1)+8*i+2);
				string s;
				if((fc&0x40000000)!=0)
					s=ansi.GetString(word,(int)((fc&~0x40000000u)/2),len);//压缩：单字节
				else
					s=Encoding.Unicode.GetString(word,(int)fc,len*2);
				foreach(char c in s)
				{
					if(c=='\r'||c=='\v'||c=='\f')
						sb.Append("\r\n");
					else if(c=='\t'||c>=' ')
						sb.Append(c);
				}
			}
			return sb.ToString();
		}
		//读出整个流
		private static byte[] ReadAll(Storage st,string name)
		{
			using(CfbStream s=st.OpenStream(name))
			using(MemoryStream m=new MemoryStream())
			{
				s.CopyTo(m);
				return m.ToArray();
			}
		}
	}
}
