//备份、导出与统计（Inport）
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Privetor.Tests
{
	public class InportTests
	{
		[Fact]
		public void MenusOpenInportInTheirModes()
		{
			Lib.Ready(0,"FILE");
			List<string> captions=new List<string>();
			Ui.Run(() =>
			{
				Form1 f=TreeTests.Open();
				Ui.When("Inport",d =>
				{
					captions.Add(d.Text);
					d.Close();
				});
				Ui.Call(f,"menuItem64_Click",null,null);
				Ui.Call(f,"menuItem11_Click",null,null);
				Ui.Call(f,"menuItem12_Click",null,null);
			});
			Assert.Equal(new[]{"文档备份至光盘 G:","导出文档","导入文档"},captions);
		}

		/// <summary>
		/// Out 下的导出文件夹
		/// </summary>
		private static string Out(string folder,bool create=true)
		{
			string target=Path.Combine(Ui.Dir,"Out",folder);
			if(create)
			{
				Directory.CreateDirectory(target);
			}
			return target;
		}

		/// <summary>
		/// 导出对话框：count 不小于 0 时先统计，再导出 from 到 to 之间的文档到 target，最后的消息是 end；返回导出的各文件内容
		/// </summary>
		private static List<string> Export(DateTime from,DateTime to,string target,int count,string end="文件导出成功")
		{
			List<string> said=new List<string>();
			Inport d=null;
			Ui.Run(() =>
			{
				Ui.Answer(said,DialogResult.OK);
				d=new Inport();
				d.SetMode(1);
				d.Show();
				Ui.Get<DateTimePicker>(d,"dateTimePicker1").Value=from;
				Ui.Get<DateTimePicker>(d,"dateTimePicker2").Value=to;
				if(count>=0)
				{
					Ui.Call(d,"button3_Click",null,null);
					Assert.True(Ui.Pump(() => said.Count>0));
					Assert.Equal(count.ToString(),Ui.Get<TextBox>(d,"textBox1").Text);
					Assert.Equal((count*80).ToString(),Ui.Get<TextBox>(d,"textBox2").Text);
					Assert.Equal(new[]{"统计完成"},said);
					said.Clear();
				}
				Ui.Get<TextBox>(d,"textBox3").Text=target;
				Ui.Call(d,"button2_Click",null,null);
				Assert.True(Ui.Pump(() => said.Count>0));
			});
			Assert.Equal(new[]{end},said);
			Assert.True(d.IsDisposed);
			List<string> copied=new List<string>();
			foreach(string file in Directory.Exists(target)?Directory.GetFiles(target):new string[0])
			{
				copied.Add(File.ReadAllText(file));
			}
			copied.Sort();
			return copied;
		}

		/// <summary>
		/// 每天一个文档，名称与内容都是其日期，依次写入 Docs 与 DataXml1.xml；返回排好序的各文档名
		/// </summary>
		private static List<string> Documents(IEnumerable<DateTime> days)
		{
			Directory.CreateDirectory(Path.Combine(Ui.Dir,"Docs"));
			List<string> entries=new List<string>();
			List<string> names=new List<string>();
			foreach(DateTime day in days)
			{
				string name=day.ToString("yyyyMMdd");
				File.WriteAllText(Path.Combine(Ui.Dir,"Docs",name+".txt"),name);
				entries.Add(Lib.Entry(name,"txt","张三",day,path:Path.Combine(Ui.Dir,"Docs",name+".txt")));
				names.Add(name);
			}
			Lib.Volume("Data/DataXml1.xml",entries.ToArray());
			names.Sort();
			return names;
		}

		[Fact]
		public void CountAndExportTakeTheDocumentsOfTheRange()
		{
			Lib.Ready(0,"FILE");
			Documents(new[]{new DateTime(2024,3,5),new DateTime(2024,9,20),new DateTime(2025,2,10),new DateTime(2025,7,12),new DateTime(2025,7,20),new DateTime(2025,9,12)});
			Lib.Volume("Data/DataXml2.xml",Lib.Entry("20231231","txt","张三",new DateTime(2023,12,31)));
			// 同一年：结束月之后的文档不在其中
			Assert.Equal(new[]{"20250210"},Export(new DateTime(2025,2,1),new DateTime(2025,5,31),Out("one"),1));
			// 跨年：开始月在开始日之后、结束月在结束日之前的文档在其中，结束日之后的不在
			Assert.Equal(new[]{"20240920","20250210","20250712"},Export(new DateTime(2024,9,10),new DateTime(2025,7,15),Out("two"),3));
		}

		[Fact]
		public void ExportWithoutACountCopiesEveryDocumentOrSaysWhatFailed()
		{
			Lib.Ready(0,"FILE");
			// 第 1 个（第 2 号）与第 11 个（第 12 号）的日期与编号连起来都是 2024111 2
			List<DateTime> days=new List<DateTime>{new DateTime(2024,11,1)};
			for(int i=1;i<10;i++)
			{
				days.Add(new DateTime(2024,3,i));
			}
			days.Add(new DateTime(2024,1,1));
			Assert.Equal(Documents(days),Export(new DateTime(2024,1,1),new DateTime(2024,12,31),Out("all"),-1));
			// 目标文件夹不存在：不报成功
			Assert.Empty(Export(new DateTime(2024,1,1),new DateTime(2024,12,31),Out("none",false),-1,"11 个文件未能复制"));
		}
	}
}
