//首次运行与试用期检查
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Privetor.Tests
{
	public class TrialTests
	{
		private static void Main(params string[] args)
		{
			typeof(Form1).GetMethod("Main",BindingFlags.NonPublic|BindingFlags.Static).Invoke(null,new object[]{args});
		}

		private static XmlNode Root(string name)
		{
			XmlDocument doc=new XmlDocument();
			doc.Load(Path.Combine(Ui.Dir,name));
			return doc.DocumentElement;
		}

		[Fact]
		public void FirstRunCreatesTheLibraryAndOpensTheMainWindow()
		{
			Lib.Reset();
			string status=null;
			Ui.Run(() =>
			{
				Ui.When("MakerOne",f =>
				{
					Ui.Get<TextBox>(f,"text_Name").Text="李四";
					Ui.Get<ComboBox>(f,"text_Male").SelectedItem="女士";
					Ui.Get<TextBox>(f,"text_Company").Text="某公司";
					Ui.Get<TextBox>(f,"text_Office").Text="办公室";
					Ui.Click(f,"button1");
				});
				Ui.When("zhishi",f => f.Close());
				Ui.When("Form1",f =>
				{
					status=Ui.Get<StatusBarPanel>(f,"statusBarPanel1").Text;
					f.Close();
				});
				Main();
			});
			XmlNode sys=Root("SysInfo.xml");
			string[] names={"NAME","MALE","COMPANY","OFFICE","EX","SORTIME","SORT1","SORT2","SORT3"};
			for(int i=0;i<names.Length;i++)
			{
				Assert.Equal(names[i],sys.ChildNodes[i].Name);
			}
			Assert.Equal("李四",sys.ChildNodes[0].InnerText);
			Assert.Equal("F",sys.ChildNodes[1].InnerText);
			Assert.Equal("李四",Root("Aust.xml").ChildNodes[0].InnerText);
			Assert.Equal("1",Root("NorFils.xml").InnerText);
			Assert.Equal(0,Root("Data/DataXml1.xml").ChildNodes.Count);
			Assert.Equal(0,Root("SearDat/DataXml1.xml").ChildNodes.Count);
			Assert.True(File.Exists(Path.Combine(Ui.Dir,"Sorting.xml")));
			// 第 0 天：主窗口按 SysInfo 的分类载入
			Assert.Equal("> 文件类型> 作者> 月度",status);
		}

		[Fact]
		public void ReminderBetween30And90DaysKeepsTheWindow()
		{
			Lib.Ready(40,"FILE");
			Ui.Run(() =>
			{
				Form1 f=new Form1();
				f.Show();
				Assert.True(Ui.Pump(() => Ui.Open().Exists(o => o is SayReg)));
				Assert.False(f.IsDisposed);
				Assert.True(f.Visible);
			});
		}

		[Fact]
		public void RegisterPast90DaysRefusesANumberAndTheWindowCloses()
		{
			Lib.Ready(100,"FILE");
			// 一个 FindPath.xml（内容是 &#0;）也不能越过试用期
			Lib.Write("FindPath.xml","<?xml version=\"1.0\" encoding=\"utf-8\"?><Glob>&#0;</Glob>");
			List<string> said=new List<string>();
			Form1 f=null;
			Ui.Run(() =>
			{
				Ui.Answer(said,DialogResult.OK);
				Ui.When("Register",r =>
				{
					Ui.Get<TextBox>(r,"text_Number").Text="1234-5678-9ABC";
					Ui.Click(r,"button1");
					Ui.Pump(() => said.Count>0,3000);
					Assert.False(((Register)r).Registed);
					r.Close();
				});
				f=new Form1();
				f.Show();
				Ui.Pump(300);
			});
			Assert.Single(said);
			Assert.Contains("注册号无效",said[0]);
			Assert.True(f.IsDisposed);
		}

		[Fact]
		public void NoTrialFileClosesTheWindow()
		{
			Lib.Ready(0,"FILE");
			File.Delete(Path.Combine(Ui.Dir,"Sorting.xml"));
			Form1 f=null;
			Ui.Run(() =>
			{
				f=new Form1();
				f.Show();
				Ui.Pump(300);
				Assert.False(Ui.Open().Exists(o => o is shour));
			});
			Assert.True(f.IsDisposed);
		}
	}
}
