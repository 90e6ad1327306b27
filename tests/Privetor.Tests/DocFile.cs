//测试用：生成只含一个压缩文字片段的最小 Word 97-2003 文档
using System;
using System.IO;
using System.Text;
using OpenMcdf;

namespace Privetor.Tests
{
	internal static class DocFile
	{
		/// <summary>
		/// 写出 .doc：WordDocument 流为 0x200 字节的 FIB 加正文（ASCII），1Table 流为 Clx。
		/// </summary>
		internal static void Write(string path,string text)
		{
			byte[] t=Encoding.ASCII.GetBytes(text);
			using(RootStorage root=RootStorage.Create(path))
			{
				using(BinaryWriter w=new BinaryWriter(root.CreateStream("WordDocument")))
				{
					w.Write((ushort)0xA5EC);//wIdent
					w.Write((ushort)0x00C1);//nFib
					w.Write(new byte[0x200-4]);
					w.Write(t);//正文从 0x200 起
					w.Seek(0x000A,SeekOrigin.Begin);
					w.Write((ushort)0x0200);//fWhichTblStm=1
					w.Seek(0x01A2,SeekOrigin.Begin);
					w.Write(0);//fcClx
					w.Write(21);//lcbClx
				}
				using(BinaryWriter w=new BinaryWriter(root.CreateStream("1Table")))
				{
					w.Write((byte)0x02);//Pcdt
					w.Write(16);//lcb：两个 CP 加一个 PCD
					w.Write(0);
					w.Write(t.Length);
					w.Write((ushort)0);
					w.Write(0x40000000|(0x200*2));//压缩片段，fc=偏移×2
					w.Write((ushort)0);
				}
			}
		}
	}
}
