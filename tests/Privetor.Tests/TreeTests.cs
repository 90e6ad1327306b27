//文档树：分类、今天、日期视图与存档光盘
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Privetor.Tests
{
	public class TreeTests
	{
		internal static Form1 Open()
		{
			Form1 f=new Form1();
			f.Show();
			Ui.Pump(() => !Ui.Open().Exists(o => o is shour));
			return f;
		}

		/// <summary>
		/// 按下或弹起工具条按钮，如用户点击
		/// </summary>
		internal static void Press(Form1 f,string button,bool pushed)
		{
			ToolBarButton b=Ui.Get<ToolBarButton>(f,button);
			b.Pushed=pushed;
			Ui.Call(f,"toolBar1_ButtonClick",Ui.Get<ToolBar>(f,"toolBar1"),new ToolBarButtonClickEventArgs(b));
		}

		internal static List<string> Texts(TreeNodeCollection nodes)
		{
			List<string> texts=new List<string>();
			foreach(TreeNode n in nodes)
			{
				texts.Add(n.Text+"="+n.Tag);
			}
			texts.Sort();
			return texts;
		}

		[Fact]
		public void GroupsByFileTypeThenAuthorAndRegroups()
		{
			Lib.Ready(0);
			Lib.Volume("Data/DataXml1.xml",
				Lib.Entry("a","doc","张三",new DateTime(2025,3,1)),
				Lib.Entry("b","doc","李四",new DateTime(2025,3,2)),
				Lib.Entry("c","txt","张三",new DateTime(2025,3,3)));
			Ui.Run(() =>
			{
				Form1 f=Open();
				TreeView tree=Ui.Get<TreeView>(f,"tree_list");
				Press(f,"btn_file",true);
				Press(f,"btn_auther",true);
				Assert.Equal(new[]{"doc (2)=P/FILdoc","txt (1)=P/FILtxt"},Texts(tree.Nodes));
				TreeNode doc=tree.Nodes[0].Text.StartsWith("doc")?tree.Nodes[0]:tree.Nodes[1];
				Assert.Equal(new[]{"张三 (1)=P/AUHM张三","李四 (1)=P/AUHM李四"},Texts(doc.Nodes));
				Assert.Equal("> 文件类型> 作者",Ui.Get<StatusBarPanel>(f,"statusBarPanel1").Text);
				// 选中的节点在重建后仍然选中
				tree.SelectedNode=doc;
				Press(f,"btn_auther",false);
				Assert.Equal(new[]{"doc (2)=P/FILdoc","txt (1)=P/FILtxt"},Texts(tree.Nodes));
				Assert.Empty(tree.Nodes[0].Nodes);
				Assert.Equal("P/FILdoc",tree.SelectedNode.Tag);
			});
		}

		[Fact]
		public void TagOfficeAndContentSplitIntoLevels()
		{
			Lib.Ready(0,"OFFICE","TAG");
			Lib.Volume("Data/DataXml1.xml",
				Lib.Entry("a","doc","张三",DateTime.Now,"工作/报告","公司/办公室/文书科"),
				Lib.Entry("b","doc","张三",DateTime.Now,"工作","公司/办公室"));
			Ui.Run(() =>
			{
				TreeView tree=Ui.Get<TreeView>(Open(),"tree_list");
				Assert.Equal(new[]{"办公室 (2)=P/OFI办公室"},Texts(tree.Nodes));
				Assert.Equal(new[]{"工作 (1)=P/TAG工作","文书科 (1)=P/OFI文书科"},Texts(tree.Nodes[0].Nodes));
			});
		}

		[Fact]
		public void TodayGroupingLabelsTodaysEntry()
		{
			Lib.Ready(0,"TODAY");
			Lib.Volume("Data/DataXml1.xml",Lib.Entry("a","doc","张三",DateTime.Now));
			Ui.Run(() =>
			{
				TreeView tree=Ui.Get<TreeView>(Open(),"tree_list");
				Assert.Equal(new[]{"今天 (1)=P/112"+DateTime.Now.Day},Texts(tree.Nodes));
			});
		}

		[Fact]
		public void YearViewFromTheDateMenuGroupsByYear()
		{
			Lib.Ready(0,"TIME");
			Lib.Volume("Data/DataXml1.xml",
				Lib.Entry("a","doc","张三",new DateTime(2024,5,1)),
				Lib.Entry("b","doc","张三",new DateTime(2025,5,1)),
				Lib.Entry("c","doc","张三",new DateTime(2025,6,1)));
			Ui.Run(() =>
			{
				Form1 f=Open();
				TreeView tree=Ui.Get<TreeView>(f,"tree_list");
				Assert.Equal(new[]{"5月 (2)=P/MON5","6月 (1)=P/MON6"},Texts(tree.Nodes));
				Ui.Call(f,"menuItem4_Click",null,null);
				Assert.Equal(new[]{"2024年 (1)=P/YEA2024","2025年 (2)=P/YEA2025"},Texts(tree.Nodes));
				Assert.True(Ui.Get<MenuItem>(f,"menuItem4").Checked);
				Assert.False(Ui.Get<MenuItem>(f,"menuItem7").Checked);
				Assert.Equal("> 年度",Ui.Get<StatusBarPanel>(f,"statusBarPanel1").Text);
				// 日期按钮弹起再按下，仍是年度
				Press(f,"btn_time",false);
				Assert.Empty(tree.Nodes);
				Press(f,"btn_time",true);
				Assert.Equal(2,tree.Nodes.Count);
			});
		}

		/// <summary>
		/// 在文件夹对话框中选定 path 并按"确定"
		/// </summary>
		internal static void ChooseFolder(Form1 f,string path)
		{
			Ui.Get<FolderBrowserDialog>(f,"folderBrowserDialog_Search").SelectedPath=path;
			Ui.When("DialogForm",d => d.DialogResult=DialogResult.OK);
		}

		[Fact]
		public void ArchiveDiscShowsItsOwnEntriesUntilTheReturn()
		{
			Lib.Ready(0,"FILE");
			Lib.Volume("Data/DataXml1.xml",Lib.Entry("local","doc","张三",DateTime.Now));
			Lib.Write("Disc/Data/NorFils.xml",Lib.Glob+"2</Glob>");
			Lib.Volume("Disc/Data/DataXml1.xml",Lib.Entry("x","pdf","王五",DateTime.Now),Lib.Entry("y","pdf","王五",DateTime.Now));
			Ui.Run(() =>
			{
				Form1 f=Open();
				TreeView tree=Ui.Get<TreeView>(f,"tree_list");
				Assert.Equal(new[]{"doc (1)=P/FILdoc"},Texts(tree.Nodes));
				ChooseFolder(f,Path.Combine(Ui.Dir,"Disc"));
				Ui.Call(f,"menuItem2_Click",null,null);
				Assert.Equal(new[]{"pdf (2)=P/FILpdf"},Texts(tree.Nodes));
				Assert.True(Ui.Get<MenuItem>(f,"menuItem68").Enabled);
				// 返回本地文档库：树、列表的链接与分卷号都是本地的
				Ui.Call(f,"menuItem6_Click",null,null);
				Assert.Equal(new[]{"doc (1)=P/FILdoc"},Texts(tree.Nodes));
				ListTests.ClickNode(f,tree.Nodes[0]);
				Assert.Equal(new[]{"local=/docs/local.doc"},ListTests.Titles(f));
				Assert.Equal(1,Ui.Get<int>(f,"NowFile"));
				Assert.False(Ui.Get<MenuItem>(f,"menuItem68").Enabled);
			});
		}

		[Fact]
		public void PrivateLibrarySwitchesTheTree()
		{
			Lib.Ready(0,"FILE");
			Lib.Volume("Data/DataXml1.xml",Lib.Entry("local","doc","张三",DateTime.Now));
			Lib.Volume("SearDat/DataXml1.xml",Lib.Entry("own","xls","张三",DateTime.Now));
			Ui.Run(() =>
			{
				Form1 f=Open();
				TreeView tree=Ui.Get<TreeView>(f,"tree_list");
				Ui.Call(f,"label5_Click",null,null);
				Assert.Equal(new[]{"xls (1)=P/FILxls"},Texts(tree.Nodes));
				Ui.Call(f,"label4_Click",null,null);
				Assert.Equal(new[]{"doc (1)=P/FILdoc"},Texts(tree.Nodes));
			});
		}
	}
}
