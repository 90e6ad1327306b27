//加入文档：扫描文件夹、添加单个文件、文档属性对话框与文本读取
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Privetor.Tests
{
	public class AddTests
	{
		private static string Docs(string name)
		{
			string path=Path.Combine(Ui.Dir,"Docs",name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			return path;
		}

		/// <summary>
		/// 分卷中的条目：路径 → 条目
		/// </summary>
		private static Dictionary<string,XmlElement> Entries(string volume="Data/DataXml1.xml")
		{
			XmlDocument doc=new XmlDocument();
			doc.Load(Path.Combine(Ui.Dir,volume));
			Dictionary<string,XmlElement> entries=new Dictionary<string,XmlElement>();
			foreach(XmlElement e in doc.DocumentElement.ChildNodes)
			{
				entries.Add(e.GetAttribute("Path"),e);
			}
			return entries;
		}

		/// <summary>
		/// DataXml2.xml 中该路径条目的正文；分卷正在写入或条目尚未加入时为 null
		/// </summary>
		private static string Added(string path)
		{
			try
			{
				return Entries("Data/DataXml2.xml")[path].GetAttribute("Txt");
			}
			catch(Exception e) when(e is XmlException||e is KeyNotFoundException)
			{
				return null;
			}
		}

		/// <summary>
		/// 在主窗口中扫描 Docs 文件夹
		/// </summary>
		private static void ScanDocs()
		{
			Ui.Run(() =>
			{
				Form1 f=TreeTests.Open();
				// 土耳其语的区域设置下，星期五照样写入
				Thread.CurrentThread.CurrentCulture=new CultureInfo("tr-TR");
				TreeTests.ChooseFolder(f,Path.Combine(Ui.Dir,"Docs"));
				Ui.Call(f,"menuItem10_Click",null,null);
			});
		}

		[Fact]
		public void ScanningAFolderAddsItsDocumentsWithTheirText()
		{
			Lib.Ready(0,"FILE");
			File.WriteAllText(Docs("a.txt"),"文本内容");
			File.SetLastWriteTime(Docs("a.txt"),new DateTime(2025,7,11,10,0,0));
			DocFile.Write(Docs("sub/b.doc"),"Word text");
			File.WriteAllText(Docs("tools/c.txt"),"不收");
			File.WriteAllText(Docs("tools/setup.exe"),"");
			ScanDocs();
			Dictionary<string,XmlElement> entries=Entries();
			List<string> paths=new List<string>(entries.Keys);
			paths.Sort();
			Assert.Equal(new[]{Docs("a.txt"),Docs("sub/b.doc")},paths);
			XmlElement txt=entries[Docs("a.txt")];
			Assert.Equal("文本内容",txt.GetAttribute("Txt"));
			Assert.Equal("txt",txt.GetAttribute("Kind"));
			Assert.Equal("Docs",txt.GetAttribute("Folder"));
			Assert.Equal("张三",txt.GetAttribute("UserName"));
			Assert.Equal("公司/办公室",txt.GetAttribute("Office"));
			Assert.EndsWith(" 星期五",txt.GetAttribute("Time"));
			Assert.Contains("Word text",entries[Docs("sub/b.doc")].GetAttribute("Txt"));
			Assert.Equal("sub",entries[Docs("sub/b.doc")].GetAttribute("Folder"));
		}

		[Fact]
		public void ScanningPastAFullVolumeStartsTheNextOne()
		{
			Lib.Ready(0,"FILE");
			string[] entries=new string[279];
			for(int i=0;i<entries.Length;i++)
			{
				entries[i]=Lib.Entry("e"+i,"txt","张三",DateTime.Now);
			}
			Lib.Volume("Data/DataXml1.xml",entries);
			File.WriteAllText(Docs("a.txt"),"甲");
			File.WriteAllText(Docs("b.txt"),"乙");
			ScanDocs();
			Assert.Equal(280,Entries().Count);
			Assert.Single(Entries("Data/DataXml2.xml"));
			Assert.Contains(">2</Glob>",File.ReadAllText(Path.Combine(Ui.Dir,"NorFils.xml")));
		}

		[Fact]
		public void AddingAFileTwiceLeavesOneEntry()
		{
			Lib.Ready(0,"FILE");
			string path=Docs("note.txt");
			File.WriteAllText(path,"第一版");
			Lib.Volume("Data/DataXml1.xml",Lib.Entry("note","txt","张三",DateTime.Now,path:path));
			Lib.Volume("Data/DataXml2.xml",Lib.Entry("other","txt","张三",DateTime.Now));
			Lib.Write("NorFils.xml",Lib.Glob+"2</Glob>");
			Ui.Run(() =>
			{
				Form1 f=TreeTests.Open();
				Ui.Call(f,"ADD_FileInfo",new FileInfo(path),"ReADD");
				Assert.True(Ui.Pump(() => Added(path)=="第一版"));
				File.WriteAllText(path,"第二版，更长");
				Ui.Call(f,"ADD_FileInfo",new FileInfo(path),"ReADD");
				Assert.True(Ui.Pump(() => Added(path)=="第二版，更长"));
			});
			Assert.Empty(Entries());
			Assert.Equal(2,Entries("Data/DataXml2.xml").Count);
		}

		private static void Main(string path)
		{
			typeof(Form1).GetMethod("Main",BindingFlags.NonPublic|BindingFlags.Static).Invoke(null,new object[]{new[]{path}});
		}

		[Fact]
		public void BelongRegistersANewFileAndSavesAnEditOfAKnownOne()
		{
			Lib.Ready(0,"FILE");
			string path=Docs("工作总结.txt");
			File.WriteAllText(path,"总结的正文");
			List<string> said=new List<string>();
			Ui.Run(() =>
			{
				Ui.Answer(said,DialogResult.OK);
				Ui.When("Belong",b => Ui.Click(b,"button1"));
				Main(path);
			});
			Assert.Contains("尚未注册",said[0]);
			XmlElement entry=Entries()[path];
			Assert.Equal("工作总结",entry.GetAttribute("Name"));
			Assert.Equal("总结",entry.GetAttribute("Conten"));
			Assert.Equal("总结的正文",entry.GetAttribute("Txt"));
			Assert.Equal("张三",entry.GetAttribute("UserName"));

			Ui.Run(() =>
			{
				Ui.When("Belong",b =>
				{
					// 土耳其语的区域设置下，星期五照样写入
					Thread.CurrentThread.CurrentCulture=new CultureInfo("tr-TR");
					Ui.Get<DateTimePicker>(b,"text_date").Value=new DateTime(2025,7,11);
					Ui.Get<TextBox>(b,"text_Title").Text="年度总结";
					Ui.Get<ComboBox>(b,"text_AUTH").Text="王五";
					Ui.Click(b,"button1");
				});
				Main(path);
			});
			entry=Entries()[path];
			Assert.Equal("年度总结",entry.GetAttribute("Name"));
			Assert.Equal("王五",entry.GetAttribute("UserName"));
			Assert.Equal("2025-7-11 星期五",entry.GetAttribute("Time"));
			XmlDocument aust=new XmlDocument();
			aust.Load(Path.Combine(Ui.Dir,"Aust.xml"));
			Assert.Equal("张三|王五",aust.DocumentElement.ChildNodes[0].InnerText+"|"+aust.DocumentElement.ChildNodes[1].InnerText);
		}

		[Fact]
		public void ReadersGiveTheTextOfSmallFiles()
		{
			Lib.Reset();
			File.WriteAllBytes(Docs("gbk.txt"),Encoding.GetEncoding(936).GetBytes("国标文字"));
			Assert.Equal("国标文字",Readtxt.GetTxt(Docs("gbk.txt")));
			File.WriteAllText(Docs("a.xml"),"<?xml version='1.0'?><r><t>标题</t><b>正文 &amp; 内容</b></r>");
			Assert.Equal("标题正文 & 内容",ReadXML.GetTxt(Docs("a.xml")));
			File.WriteAllText(Docs("a.htm"),"<html><head><style>p{}</style><script>x()</script></head><body><p>网页&lt;文字&gt;</p></body></html>");
			Assert.Equal("网页<文字>",ReadHTML.GetTxt(Docs("a.htm")));
			DocFile.Write(Docs("a.doc"),"Hello Word\rSecond");
			Assert.Equal("Hello Word\r\nSecond",ReadDoc.GetTxt(Docs("a.doc")));
		}
	}
}
