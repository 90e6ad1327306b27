using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using AxShockwaveFlashObjects;

namespace Privetor
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		#region 变量
		//检索结果的显示控件，由 PopulateList 每次重建
		private System.Windows.Forms.LinkLabel[] P_Label_FileStyle;
		private System.Windows.Forms.LinkLabel[] P_LinkLabel_Title;
		private System.Windows.Forms.LinkLabel[] P_Label_Folder;
		private System.Windows.Forms.Label[] P_Label_ManImag;
		private System.Windows.Forms.Label[] P_TextBox_Content;
		private System.Windows.Forms.LinkLabel[] P_LinkLabel_ManName;
		private System.Windows.Forms.Label[] P_Label_Time_Larg;
		private System.Windows.Forms.LinkLabel[] P_LinkLabel_Folder;
		/// <summary>
		/// 下一条检索结果在 listInfoView 中的纵向位置
		/// </summary>
		private int POT_Y=0;
		private Searching SC;
		/// <summary>
		/// 当前分卷号（NorFils.xml）与该分卷中的节点数
		/// </summary>
		private int NowFile=1;
		private int NowNodes=0;
		/// <summary>
		/// 当前文档库的分卷路径，后接分卷号与 ".xml"
		/// </summary>
		private string ReadDataPath=Application.StartupPath+"\\Data\\DataXml";
		private string ExchangePath=Application.StartupPath;
		private string DiskPath="";
		private bool Disk=true;
		private bool ReadDisk=false;
		/// <summary>
		/// 注册码由开发商签发，本程序中没有。Form1_Load 比较的是 FindPath.xml 去掉首尾空白后的文字，
		/// 而这里的值只是一个空格，所以任何 FindPath.xml 都与之不符。
		/// </summary>
		private string KEY=" ";
		private bool BOOL_Key=false;
		/// <summary>
		/// 试用的天数
		/// </summary>
		private int LinceTime=0;
		private shour picd;
		//用户信息（SysInfo.xml）与新文档的缺省属性
		private string UserName="";
		private string Male="M";
		private string MyCompany="";
		private string Office="";
		private string Content="其他内容";
		private string Shared="anto";
		private string Language="Chinese";
		private string Address="anto";
		private string Tager="其他(标签)";
		private TreeNode ToggleNode;
		/// <summary>
		/// 检索线程送来的结果与每页的请求，由 Timer_Track 取出
		/// </summary>
		public static Queue TResult=Queue.Synchronized(new Queue());
		public static Queue PageRequests=Queue.Synchronized(new Queue());
		private bool Result_Can=true;
		private int RowsLeft=0;
		private string PageEnd="";
		private string NextPageTag="";
		private string MenuFilePath="";
		private string MIddleSRr="";
		#endregion

		public Form1()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// 图标的空白占位图
			for(int i=0;i<26;i++)
			{
				this.imageList_file.Images.Add(new System.Drawing.Bitmap(16,16));
			}
			for(int i=0;i<3;i++)
			{
				this.imageList1.Images.Add(new System.Drawing.Bitmap(16,16));
			}
		}

		/// <summary>
		/// Mono 在 Load 之后才把主菜单交给窗口：Form1_Load 已关闭窗口时先取下菜单，
		/// 免得已关闭的窗口再设菜单而出错。
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if(this.IsDisposed)
			{
				this.Menu=null;
			}
		}

		/// <summary>
		/// 检索线程与主窗体之间传递的一条消息
		/// </summary>
		public class ResultNode
		{
			/// <summary>
			/// 0 类型或下一页的起点，1 标题，2 摘要，6 作者，7 时间，8 路径，9 本页条数，
			/// 10 消息：START、BEGIN、NODE、ENDED、OVER
			/// </summary>
			public string[] RE=new string[11];
		}

		#region 文档树
		/// <summary>
		/// 按 pass_ 的次序重建当前文档库的树，每一种分类是一层
		/// </summary>
		private void RebuildTree()
		{
			string[] Codes={"AUH","YEA","MON","DAT","WEE","FOL","OFI","CON","TAG","TOD","FIL"};
			int[] Pass={pass_auth,pass_year,pass_month,pass_date,pass_weekday,pass_folder,pass_company,pass_content,pass_tag,pass_today,pass_file};
			ArrayList Levels=new ArrayList();
			for(int p=1;p<=Pass.Length;p++)
			{
				for(int i=0;i<Pass.Length;i++)
				{
					if(Pass[i]==p)
					{
						Levels.Add(Codes[i]);
					}
				}
			}
			Hashtable Count=new Hashtable();
			tree_list.BeginUpdate();
			tree_list.Nodes.Clear();
			XmlDocument xmlDoc=new XmlDocument();
			for(int n=1;File.Exists(ReadDataPath+n.ToString()+".xml");n++)
			{
				xmlDoc.Load(ReadDataPath+n.ToString()+".xml");
				foreach(XmlNode xn in xmlDoc.ChildNodes.Item(1).ChildNodes)
				{
					XmlElement xe=(XmlElement)xn;
					TreeNodeCollection Nodes=tree_list.Nodes;
					foreach(string Code in Levels)
					{
						// 标签、部门、内容按 "/" 分成上下几层
						foreach(string[] Part in Grouping(Code,xe))
						{
							TreeNode Node=null;
							foreach(TreeNode tn in Nodes)
							{
								if(tn.Tag.ToString()==Part[1])
								{
									Node=tn;
									break;
								}
							}
							if(Node==null)
							{
								Node=Nodes.Add(Part[0]);
								Node.Tag=Part[1];
								Count[Node]=0;
							}
							Count[Node]=(int)Count[Node]+1;
							Nodes=Node.Nodes;
						}
					}
				}
			}
			foreach(DictionaryEntry de in Count)
			{
				((TreeNode)de.Key).Text+=" ("+de.Value.ToString()+")";
			}
			// 回到工具条点击前选中的节点
			TreeNode Found=null;
			TreeNodeCollection Look=tree_list.Nodes;
			foreach(string Tag in NowLooking.Split('>'))
			{
				TreeNode Next=null;
				foreach(TreeNode tn in Look)
				{
					if(Tag!=""&&tn.Tag.ToString()==Tag)
					{
						Next=tn;
					}
				}
				if(Next==null)
				{
					break;
				}
				Found=Next;
				Look=Next.Nodes;
			}
			if(Found!=null)
			{
				tree_list.SelectedNode=Found;
				Found.Expand();
			}
			NowLooking="";
			tree_list.EndUpdate();
		}

		/// <summary>
		/// 一个文档在某种分类下的节点：每项为 {显示的名字, 节点的 Tag}
		/// </summary>
		private ArrayList Grouping(string Code,XmlElement xe)
		{
			ArrayList Parts=new ArrayList();
			string Value="";
			switch(Code)
			{
				case "AUH":
					Parts.Add(new string[]{xe.GetAttribute("UserName"),"P/AUH"+xe.GetAttribute("Male")+xe.GetAttribute("UserName")});
					return Parts;
				case "YEA":
					Parts.Add(new string[]{xe.GetAttribute("Year")+"年","P/YEA"+xe.GetAttribute("Year")});
					return Parts;
				case "MON":
					Parts.Add(new string[]{xe.GetAttribute("Month")+"月","P/MON"+xe.GetAttribute("Month")});
					return Parts;
				case "DAT":
					Parts.Add(new string[]{xe.GetAttribute("Day")+"日","P/DAT"+xe.GetAttribute("Day")});
					return Parts;
				case "WEE":
					DayOfWeek Week=(DayOfWeek)Enum.Parse(typeof(DayOfWeek),xe.GetAttribute("WeekDay"),true);
					Parts.Add(new string[]{"星期"+"日一二三四五六".Substring((int)Week,1),"P/WEE"+xe.GetAttribute("WeekDay")});
					return Parts;
				case "FOL":
					Parts.Add(new string[]{xe.GetAttribute("Folder"),"P/FOL"+xe.GetAttribute("Folder")});
					return Parts;
				case "FIL":
					Parts.Add(new string[]{xe.GetAttribute("Kind"),"P/FIL"+xe.GetAttribute("Kind")});
					return Parts;
				case "TOD":
					Parts.Add(new Today().Todays(int.Parse(xe.GetAttribute("Year")),int.Parse(xe.GetAttribute("Month")),int.Parse(xe.GetAttribute("Day"))));
					return Parts;
				case "OFI":
					// 部门去掉开头的单位名，tree_list_MouseUp 检索时再加上 MyCompany
					Value=xe.GetAttribute("Office");
					Value=Value.Substring(Value.IndexOf("/")+1);
					break;
				case "CON":
					Value=xe.GetAttribute("Conten");
					break;
				case "TAG":
					Value=xe.GetAttribute("Tag");
					break;
			}
			foreach(string Part in Value.Split('/'))
			{
				Parts.Add(new string[]{Part,"P/"+Code+Part});
			}
			return Parts;
		}
		#endregion

		#region 日期视图
		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			ChooseTime(menuItem4);
		}

		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			ChooseTime(menuItem7);
		}

		private void menuItem8_Click(object sender, System.EventArgs e)
		{
			ChooseTime(menuItem8);
		}

		private void menuItem9_Click(object sender, System.EventArgs e)
		{
			ChooseTime(menuItem9);
		}

		/// <summary>
		/// 选定"日期"按钮所用的日期视图：新视图接过旧视图的位置（日期按钮弹起时为负的停放值）
		/// </summary>
		private void ChooseTime(MenuItem Item)
		{
			int Place=pass_year+pass_month+pass_date+pass_weekday;
			if(Place==0)
			{
				Place=-1;
			}
			pass_year=0;
			pass_month=0;
			pass_date=0;
			pass_weekday=0;
			if(Item==menuItem4)
			{
				pass_year=Place;
			}
			else if(Item==menuItem7)
			{
				pass_month=Place;
			}
			else if(Item==menuItem8)
			{
				pass_date=Place;
			}
			else
			{
				pass_weekday=Place;
			}
			menuItem4.Checked=Item==menuItem4;
			menuItem7.Checked=Item==menuItem7;
			menuItem8.Checked=Item==menuItem8;
			menuItem9.Checked=Item==menuItem9;
			if(btn_time.Pushed)
			{
				strBotton=strBotton.Replace(strTime,"> "+Item.Text);
			}
			strTime="> "+Item.Text;
			statusBarPanel1.Text=strBotton;
			if(btn_time.Pushed)
			{
				RebuildTree();
			}
		}
		#endregion

		#region 翻页
		private void Next_Link_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ListPage(int.Parse(Next_Link.Tag.ToString()));
		}

		private void pre_Link_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ListPage(int.Parse(pre_Link.Tag.ToString()));
		}

		/// <summary>
		/// 用上一次检索的条件，从第 Begin 个结果起列出一页；Begin 为 -1 时没有这一页
		/// </summary>
		private void ListPage(int Begin)
		{
			if(Begin<0||SC==null)
			{
				return;
			}
			listInfoView.Controls.Clear();
			POT_Y=0;
			// 上一页的起点；第一页由 START 消息标为 "-1"
			pre_Link.Tag=Math.Max(Begin-Searching.PageRows,0).ToString();
			SC.BeginNode=Begin;
			Thread sT=new Thread(new ThreadStart(SC.Print_List));
			sT.Start();
		}
		#endregion

		#region 试用期
		/// <summary>
		/// Sorting.xml 中的试用起始日：每个字符的编码以 "," 分隔（FirstDoing 写入）
		/// </summary>
		private string CodingToCharacter(string Coding)
		{
			string Character="";
			foreach(string Code in Coding.Split(','))
			{
				Character+=(char)int.Parse(Code);
			}
			return Character;
		}
		#endregion

		#region 广告与更新
		/// <summary>
		/// 从设置 FlashServer 所指的地址下载 flash1.swf … flash8.swf 到程序旁的 Flash 文件夹，
		/// 并在各 flash_P 面板中播放。没有地址或下载失败时该面板留空。
		/// </summary>
		private void Downloadflash()
		{
			string Address=ConfigurationManager.AppSettings["FlashServer"];
			if(Address==null||Address.Trim()=="")
			{
				return;
			}
			Panel[] Panels={flash_P1,flash_P2,flash_P3,flash_P4,flash_P5,flash_P6,flash_P7,flash_P8};
			Uri Server=new Uri(new Uri(Application.StartupPath+"/"),Address);
			Directory.CreateDirectory(Application.StartupPath+"\\Flash");
			WebClient Client=new WebClient();
			for(int i=0;i<Panels.Length;i++)
			{
				try
				{
					string Movie=Application.StartupPath+"\\Flash\\flash"+(i+1).ToString()+".swf";
					Client.DownloadFile(new Uri(Server,"flash"+(i+1).ToString()+".swf"),Movie);
					this.Invoke(new AddingFlash(AddFlash),new object[]{Panels[i],Movie});
				}
				catch
				{
				}
			}
		}

		private delegate void AddingFlash(Panel Place,string Movie);

		/// <summary>
		/// 在界面线程上把播放影片 Movie 的控件放进 Place
		/// </summary>
		private void AddFlash(Panel Place,string Movie)
		{
			AxShockwaveFlash Player=new AxShockwaveFlash();
			Player.Dock=DockStyle.Fill;
			Player.Movie=Movie;
			Place.Controls.Add(Player);
		}

		/// <summary>
		/// 从设置 RenewServer 所指的地址取得更新说明，显示在状态栏
		/// </summary>
		private void DownloadRenew()
		{
			string Address=ConfigurationManager.AppSettings["RenewServer"];
			if(Address==null||Address.Trim()=="")
			{
				return;
			}
			try
			{
				WebClient Client=new WebClient();
				Client.Encoding=System.Text.Encoding.UTF8;
				string Note=Client.DownloadString(new Uri(new Uri(Application.StartupPath+"/"),Address)).Trim();
				this.Invoke(new ShowingRenew(ShowRenew),new object[]{Note});
			}
			catch
			{
			}
		}

		private delegate void ShowingRenew(string Note);

		/// <summary>
		/// 在界面线程上把更新说明显示在状态栏
		/// </summary>
		private void ShowRenew(string Note)
		{
			statusBarPanel2.Text=Note;
		}
		#endregion
	}
}
