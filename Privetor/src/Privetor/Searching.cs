using System;
using System.Xml;

namespace Privetor
{
	/// <summary>
	/// 在检索线程中列出树节点下的文档，一页一页地送进 Form1 的 TResult 与 PageRequests 队列
	/// </summary>
	public class Searching
	{
		/// <summary>
		/// 每页的文档数
		/// </summary>
		public const int PageRows=10;
		/// <summary>
		/// 从第几个符合条件的文档开始列出
		/// </summary>
		public int BeginNode=0;
		public int NowFile=1;
		public int AllNode=0;
		public int MatchCount=0;
		public string Key_Folder="";
		public string Key_File="";
		public string Key_Author="";
		public string Key_Year="";
		public string Key_Month="";
		public string Key_WeekDay="";
		public string Key_Hour="";
		public string Key_Tag="";
		public string Key_Company="";
		public string Key_Content="";
		public string Key_Date="";
		public string Today="";
		public string Today_Val="";
		/// <summary>
		/// 文档库的分卷路径，后接分卷号与 ".xml"
		/// </summary>
		public string ReadDataPath="";

		public void Print_List()
		{
			int Rows=0;
			int Next=-1;
			MatchCount=0;
			Send(BeginNode==0?"START":"BEGIN","");
			XmlDocument xmlDoc=new XmlDocument();
			for(int n=1;Next==-1&&System.IO.File.Exists(ReadDataPath+n.ToString()+".xml");n++)
			{
				xmlDoc.Load(ReadDataPath+n.ToString()+".xml");
				foreach(XmlNode xn in xmlDoc.ChildNodes.Item(1).ChildNodes)
				{
					XmlElement xe=(XmlElement)xn;
					if(!Match(xe))
					{
						continue;
					}
					MatchCount++;
					if(MatchCount<=BeginNode)
					{
						continue;
					}
					if(Rows==PageRows)
					{
						// 还有下一页
						Next=BeginNode+PageRows;
						break;
					}
					Form1.ResultNode RN=new Form1.ResultNode();
					RN.RE[0]=xe.GetAttribute("Kind");
					RN.RE[1]=xe.GetAttribute("Name");
					RN.RE[2]=xe.GetAttribute("Txt");
					RN.RE[6]=xe.GetAttribute("UserName");
					RN.RE[7]=xe.GetAttribute("Time");
					RN.RE[8]=xe.GetAttribute("Path");
					RN.RE[10]="NODE";
					Form1.TResult.Enqueue(RN);
					Rows++;
				}
			}
			string End=Next==-1?"OVER":"ENDED";
			Send(End,Next.ToString());
			// 页的请求在结果之后送出，计时器取到它时结果已经齐了
			Form1.ResultNode Page=new Form1.ResultNode();
			Page.RE[0]=Next.ToString();
			Page.RE[9]=Rows.ToString();
			Page.RE[10]=End;
			Form1.PageRequests.Enqueue(Page);
		}

		private void Send(string Message,string Field0)
		{
			Form1.ResultNode RN=new Form1.ResultNode();
			RN.RE[0]=Field0;
			RN.RE[10]=Message;
			Form1.TResult.Enqueue(RN);
		}

		/// <summary>
		/// 文档是否符合所有非空的条件（不分大小写）
		/// </summary>
		private bool Match(XmlElement xe)
		{
			if(Today!=""&&new Today().Todays(int.Parse(xe.GetAttribute("Year")),int.Parse(xe.GetAttribute("Month")),int.Parse(xe.GetAttribute("Day")))[1].ToUpper()!="P/"+Today+Today_Val)
			{
				return false;
			}
			return Same(Key_Folder,xe.GetAttribute("Folder"))&&Same(Key_File,xe.GetAttribute("Kind"))
				&&Same(Key_Author,xe.GetAttribute("UserName"))&&Same(Key_Year,xe.GetAttribute("Year"))
				&&Same(Key_Month,xe.GetAttribute("Month"))&&Same(Key_WeekDay,xe.GetAttribute("WeekDay"))
				&&Same(Key_Hour,xe.GetAttribute("Hour"))&&Same(Key_Date,xe.GetAttribute("Day"))
				&&Below(Key_Tag,xe.GetAttribute("Tag"))&&Below(Key_Company,xe.GetAttribute("Office"))
				&&Below(Key_Content,xe.GetAttribute("Conten"));
		}

		private static bool Same(string Key,string Value)
		{
			return Key==""||Key.ToUpper()==Value.ToUpper();
		}

		/// <summary>
		/// 标签、部门、内容是 "/" 分隔的路径：该路径本身或其下的路径都符合
		/// </summary>
		private static bool Below(string Key,string Value)
		{
			return Same(Key,Value)||Value.ToUpper().StartsWith(Key.ToUpper()+"/");
		}
	}
}
