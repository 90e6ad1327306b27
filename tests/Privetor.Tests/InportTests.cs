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

		[Fact]
		public void CountAndExportTakeTheDocumentsOfTheRange()
		{
			Lib.Ready(0,"FILE");
			Directory.CreateDirectory(Path.Combine(Ui.Dir,"Docs"));
			Directory.CreateDirectory(Path.Combine(Ui.Dir,"Out"));
			string[] files={"a.doc","b.txt","c.doc","d.txt"};
			foreach(string name in files)
			{
				File.WriteAllText(Path.Combine(Ui.Dir,"Docs",name),"内容 "+name);
			}
			Func<string,string> docs=n => Path.Combine(Ui.Dir,"Docs",n);
			Lib.Volume("Data/DataXml1.xml",
				Lib.Entry("a","doc","张三",new DateTime(2024,3,5),path:docs("a.doc")),
				Lib.Entry("b","txt","张三",new DateTime(2025,2,10),path:docs("b.txt")),
				Lib.Entry("c","doc","张三",new DateTime(2025,7,20),path:docs("c.doc")));
			Lib.Volume("Data/DataXml2.xml",Lib.Entry("dd","txt","张三",new DateTime(2023,12,31),path:docs("d.txt")));
			List<string> said=new List<string>();
			Inport d=null;
			Ui.Run(() =>
			{
				Ui.Answer(said,DialogResult.OK);
				d=new Inport();
				d.ACT(1);
				d.Show();
				Ui.Get<DateTimePicker>(d,"dateTimePicker1").Value=new DateTime(2024,1,1);
				Ui.Get<DateTimePicker>(d,"dateTimePicker2").Value=new DateTime(2025,3,1);
				Ui.Call(d,"button3_Click",null,null);
				Assert.True(Ui.Pump(() => Ui.Get<TextBox>(d,"textBox1").Text=="2"));
				Ui.Pump(200);
				Assert.Equal("2",Ui.Get<TextBox>(d,"textBox1").Text);
				Assert.Equal((10+10).ToString(),Ui.Get<TextBox>(d,"textBox2").Text);
				Ui.Get<TextBox>(d,"textBox3").Text=Path.Combine(Ui.Dir,"Out");
				Ui.Call(d,"button2_Click",null,null);
				Assert.True(Ui.Pump(() => said.Count>0));
			});
			Assert.Equal(new[]{"文件导出成功"},said);
			Assert.True(d.IsDisposed);
			List<string> copied=new List<string>(Directory.GetFiles(Path.Combine(Ui.Dir,"Out")));
			copied.Sort();
			Assert.Equal(new[]{Path.Combine(Ui.Dir,"Out","2024352.doc"),Path.Combine(Ui.Dir,"Out","20252103.txt")},copied);
			Assert.Equal("内容 a.doc",File.ReadAllText(Path.Combine(Ui.Dir,"Out","2024352.doc")));
		}
	}
}
