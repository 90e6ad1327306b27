//点击树节点列出文档，分页
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Privetor.Tests
{
	public class ListTests
	{
		/// <summary>
		/// 用鼠标点击节点，等列表显示出来
		/// </summary>
		internal static void ClickNode(Form1 f,TreeNode node)
		{
			Point p=new Point(node.Bounds.X+5,node.Bounds.Y+node.Bounds.Height/2);
			MouseEventArgs e=new MouseEventArgs(MouseButtons.Left,1,p.X,p.Y,0);
			Ui.Call(f,"tree_list_MouseDown",null,e);
			Ui.Call(f,"tree_list_MouseUp",null,e);
			Shown(f);
		}

		private static void Shown(Form1 f)
		{
			Panel list=Ui.Get<Panel>(f,"listInfoView");
			Assert.True(Ui.Pump(() => list.Controls.Contains(Ui.Get<LinkLabel>(f,"Next_Link"))&&Form1.TResult.Count<=1&&Form1.PageRequests.Count==0));
		}

		/// <summary>
		/// 列表中各行的标题与其链接
		/// </summary>
		internal static List<string> Titles(Form1 f)
		{
			List<string> titles=new List<string>();
			foreach(Control c in Ui.Get<Panel>(f,"listInfoView").Controls)
			{
				if(c is LinkLabel&&"2".Equals(c.Tag))
				{
					titles.Add(c.Text+"="+((LinkLabel)c).Links[0].LinkData);
				}
			}
			titles.Sort();
			return titles;
		}

		private static TreeNode Node(TreeNodeCollection nodes,string text)
		{
			foreach(TreeNode n in nodes)
			{
				if(n.Text.StartsWith(text))
				{
					return n;
				}
			}
			throw new Exception("没有节点 "+text);
		}

		[Fact]
		public void ClickingANodeListsOnlyItsEntries()
		{
			Lib.Ready(0,"FILE","AUTH");
			Lib.Volume("Data/DataXml1.xml",
				Lib.Entry("a","doc","张三",DateTime.Now),
				Lib.Entry("b","doc","李四",DateTime.Now),
				Lib.Entry("c","txt","张三",DateTime.Now));
			Lib.Volume("Data/DataXml2.xml",Lib.Entry("d","doc","张三",DateTime.Now));
			Ui.Run(() =>
			{
				Form1 f=TreeTests.Open();
				TreeView tree=Ui.Get<TreeView>(f,"tree_list");
				TreeNode doc=Node(tree.Nodes,"doc");
				doc.Expand();
				ClickNode(f,Node(doc.Nodes,"张三"));
				Assert.Equal(new[]{"a=/docs/a.doc","d=/docs/d.doc"},Titles(f));
				Assert.Equal("共有2个文档",Ui.Get<Label>(f,"NUM_LAB").Text);
				Assert.False(Ui.Get<LinkLabel>(f,"Next_Link").Visible);
				// 文件夹图标链接到文档所在的文件夹
				foreach(Control c in Ui.Get<Panel>(f,"listInfoView").Controls)
				{
					if("3".Equals(c.Tag))
					{
						Assert.Equal("/docs",((LinkLabel)c).Links[0].LinkData);
					}
				}
			});
		}

		[Fact]
		public void MoreThanAPageMovesWithTheLinks()
		{
			Lib.Ready(0,"FILE");
			string[] entries=new string[12];
			for(int i=0;i<12;i++)
			{
				entries[i]=Lib.Entry("n"+i.ToString("00"),"doc","张三",DateTime.Now);
			}
			Lib.Volume("Data/DataXml1.xml",entries);
			Ui.Run(() =>
			{
				Form1 f=TreeTests.Open();
				ClickNode(f,Ui.Get<TreeView>(f,"tree_list").Nodes[0]);
				LinkLabel next=Ui.Get<LinkLabel>(f,"Next_Link");
				Assert.Equal(10,Titles(f).Count);
				Assert.True(next.Visible);
				Assert.Equal("10",next.Tag);
				Ui.Call(f,"Next_Link_LinkClicked",null,null);
				Shown(f);
				Assert.Equal(new[]{"n10=/docs/n10.doc","n11=/docs/n11.doc"},Titles(f));
				Assert.False(next.Visible);
				Ui.Call(f,"pre_Link_LinkClicked",null,null);
				Shown(f);
				Assert.Equal(10,Titles(f).Count);
				Assert.Contains("n00=/docs/n00.doc",Titles(f));
			});
		}
	}
}
