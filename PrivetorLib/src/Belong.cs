using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;//数字转换成字符
using System.Text.RegularExpressions;//正则表达式用于数据验证

namespace Privetor
{
	/// <summary>
	/// Belong 的摘要说明。
	/// </summary>
	public class Belong : System.Windows.Forms.Form
	{
		#region 变量定义
			/// <summary>
			/// 必需的设计器变量。
			/// </summary>
			private System.Windows.Forms.Label label1;
			private System.Windows.Forms.Label label2;
			private System.Windows.Forms.Label label3;
			private System.Windows.Forms.Label label4;
			private System.Windows.Forms.Label label5;
			private System.Windows.Forms.Label label6;
			private System.Windows.Forms.Label label7;
			private System.Windows.Forms.Label label8;
			private System.Windows.Forms.Label label9;
			private System.Windows.Forms.Button button1;
			private System.Windows.Forms.Button button2;
			private System.Windows.Forms.Label label10;
		
			public int DataFileCount;
			private bool unregistered;
			private bool canEdit;
			private System.Windows.Forms.DateTimePicker dateTimePicker1;


			private System.Windows.Forms.TextBox text_Company;
			private System.Windows.Forms.TextBox text_Office;
			private System.Windows.Forms.TextBox text_Tag;
			private System.Windows.Forms.ComboBox text_Content;
			private System.Windows.Forms.TextBox text_Title;
			private System.Windows.Forms.TextBox text_KeyWords;
			private System.Windows.Forms.TextBox text_NUM;
			private System.Windows.Forms.ComboBox text_Male;
			private System.Windows.Forms.DateTimePicker text_date;
			private string loadedDate;


		#endregion
		#region 状态标记
			private string filePath;
			private int entryVolume;
			private int entryIndex;
		#endregion
		/// <summary>
		/// 初期化
		/// </summary>
		public Belong()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			DataFileCount=1;
			filePath="";
			entryVolume=1;
			entryIndex=0;
			unregistered=true;
			canEdit=true;

			loadedDate="";
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Belong));
			this.label1 = new System.Windows.Forms.Label();
			this.text_AUTHE = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.text_Company = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.text_Office = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.text_Tag = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.text_Content = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.text_Title = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.text_KeyWords = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.text_NUM = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.text_Male = new System.Windows.Forms.ComboBox();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.text_date = new System.Windows.Forms.DateTimePicker();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.text_AUTH = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "作 者";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// text_AUTHE
			// 
			this.text_AUTHE.AccessibleDescription = "";
			this.text_AUTHE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.text_AUTHE.Location = new System.Drawing.Point(56, -116);
			this.text_AUTHE.Name = "text_AUTHE";
			this.text_AUTHE.Size = new System.Drawing.Size(112, 21);
			this.text_AUTHE.TabIndex = 1;
			this.text_AUTHE.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 82);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "单 位";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// text_Company
			// 
			this.text_Company.BackColor = System.Drawing.SystemColors.HighlightText;
			this.text_Company.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.text_Company.Location = new System.Drawing.Point(56, 78);
			this.text_Company.MaxLength = 50;
			this.text_Company.Name = "text_Company";
			this.text_Company.ReadOnly = true;
			this.text_Company.Size = new System.Drawing.Size(304, 21);
			this.text_Company.TabIndex = 3;
			this.text_Company.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 110);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 23);
			this.label3.TabIndex = 4;
			this.label3.Text = "办公室";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// text_Office
			// 
			this.text_Office.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.text_Office.Location = new System.Drawing.Point(56, 108);
			this.text_Office.Name = "text_Office";
			this.text_Office.Size = new System.Drawing.Size(304, 21);
			this.text_Office.TabIndex = 5;
			this.text_Office.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 142);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(40, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "标 签";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// text_Tag
			// 
			this.text_Tag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.text_Tag.Location = new System.Drawing.Point(56, 138);
			this.text_Tag.Name = "text_Tag";
			this.text_Tag.Size = new System.Drawing.Size(304, 21);
			this.text_Tag.TabIndex = 7;
			this.text_Tag.Text = "";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 203);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(40, 16);
			this.label5.TabIndex = 8;
			this.label5.Text = "标 题";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// text_Content
			// 
			this.text_Content.Items.AddRange(new object[] {
															  "会议纪要",
															  "通知",
															  "计划",
															  "报告",
															  "合同",
															  "命令",
															  "请示",
															  "批复",
															  "公告",
															  "通告",
															  "议案",
															  "函",
															  "意见",
															  "总结",
															  "申请",
															  "发言搞",
															  "决定"});
			this.text_Content.Location = new System.Drawing.Point(56, 168);
			this.text_Content.Name = "text_Content";
			this.text_Content.Size = new System.Drawing.Size(304, 20);
			this.text_Content.TabIndex = 9;
			this.text_Content.DropDown += new System.EventHandler(this.text_Content_DropDown);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(18, 280);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(40, 32);
			this.label6.TabIndex = 10;
			this.label6.Text = "摘 要";
			// 
			// text_Title
			// 
			this.text_Title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.text_Title.Location = new System.Drawing.Point(56, 198);
			this.text_Title.Name = "text_Title";
			this.text_Title.Size = new System.Drawing.Size(304, 21);
			this.text_Title.TabIndex = 11;
			this.text_Title.Text = "";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(18, 170);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(38, 23);
			this.label7.TabIndex = 12;
			this.label7.Text = "内 容";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// text_KeyWords
			// 
			this.text_KeyWords.AcceptsReturn = true;
			this.text_KeyWords.AutoSize = false;
			this.text_KeyWords.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.text_KeyWords.Location = new System.Drawing.Point(56, 228);
			this.text_KeyWords.Multiline = true;
			this.text_KeyWords.Name = "text_KeyWords";
			this.text_KeyWords.Size = new System.Drawing.Size(304, 124);
			this.text_KeyWords.TabIndex = 13;
			this.text_KeyWords.Text = "";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(180, 18);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(40, 23);
			this.label8.TabIndex = 14;
			this.label8.Text = "日 期";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(180, 52);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(36, 16);
			this.label9.TabIndex = 16;
			this.label9.Text = "编 号";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// text_NUM
			// 
			this.text_NUM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.text_NUM.Location = new System.Drawing.Point(220, 48);
			this.text_NUM.Name = "text_NUM";
			this.text_NUM.Size = new System.Drawing.Size(136, 21);
			this.text_NUM.TabIndex = 17;
			this.text_NUM.Text = "";
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.Location = new System.Drawing.Point(120, 366);
			this.button1.Name = "button1";
			this.button1.TabIndex = 18;
			this.button1.Text = "确认";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.SystemColors.Control;
			this.button2.Location = new System.Drawing.Point(208, 366);
			this.button2.Name = "button2";
			this.button2.TabIndex = 19;
			this.button2.Text = "取消";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(16, 50);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(40, 23);
			this.label10.TabIndex = 20;
			this.label10.Text = "性 别";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// text_Male
			// 
			this.text_Male.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.text_Male.Items.AddRange(new object[] {
														   "男士",
														   "女士"});
			this.text_Male.Location = new System.Drawing.Point(56, 48);
			this.text_Male.Name = "text_Male";
			this.text_Male.Size = new System.Drawing.Size(112, 20);
			this.text_Male.TabIndex = 21;
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Location = new System.Drawing.Point(220, 16);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(136, 21);
			this.dateTimePicker1.TabIndex = 22;
			// 
			// text_date
			// 
			this.text_date.Checked = false;
			this.text_date.Location = new System.Drawing.Point(220, 16);
			this.text_date.Name = "text_date";
			this.text_date.Size = new System.Drawing.Size(136, 21);
			this.text_date.TabIndex = 23;
			this.text_date.ValueChanged += new System.EventHandler(this.text_date_ValueChanged);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// text_AUTH
			// 
			this.text_AUTH.Location = new System.Drawing.Point(56, 16);
			this.text_AUTH.Name = "text_AUTH";
			this.text_AUTH.Size = new System.Drawing.Size(112, 20);
			this.text_AUTH.TabIndex = 24;
			this.text_AUTH.TextChanged += new System.EventHandler(this.text_AUTH_TextChanged);
			// 
			// Belong
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(386, 399);
			this.Controls.Add(this.text_AUTH);
			this.Controls.Add(this.text_date);
			this.Controls.Add(this.text_NUM);
			this.Controls.Add(this.text_KeyWords);
			this.Controls.Add(this.text_Title);
			this.Controls.Add(this.text_Tag);
			this.Controls.Add(this.text_Office);
			this.Controls.Add(this.text_Company);
			this.Controls.Add(this.text_AUTHE);
			this.Controls.Add(this.dateTimePicker1);
			this.Controls.Add(this.text_Male);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.text_Content);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Belong";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "文档状态";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.Belong_Load);
			this.ResumeLayout(false);

		}

		#endregion
		//文件更新
		public void FindFile(string ath)
		{
			XmlDocument xmlDoc=new XmlDocument();//根据文档名生成的名字
			filePath=ath;
			try
			{
				// Only files 1 to DataFileCount are searched, and the path must match exactly,
				// case included.
				for(int i=1;i<=DataFileCount;i++)
				{
				xmlDoc.Load(Application.StartupPath+"\\Data\\DataXml"+i.ToString().Trim()+".xml");
				XmlNode Fils;
				// ChildNodes[0] is the XML declaration, so the Glob root is at index 1.
				Fils=xmlDoc.ChildNodes.Item(1);//Glob
				
				for(int j=0;j<Fils.ChildNodes.Count;j++)
				{
					XmlElement Fs=(XmlElement)Fils.ChildNodes[j];
					if(ath==Fs.GetAttribute("Path"))
					{
						string tt="";
						
						text_AUTH.Text=Fs.GetAttribute("UserName");
						loadedAuthor=text_AUTH.Text.Trim();
						text_Title.Text=Fs.GetAttribute("Name");
						text_KeyWords.Text=Fs.GetAttribute("Txt");
						tt=Fs.GetAttribute("Time");
						// Time is stored as the date, a space, then the weekday. Without a space
						// Substring throws, the catch ends the lookup and the later fields and
						// entryVolume/entryIndex are left as they were.
						loadedDate=tt.Substring(0,tt.IndexOf(" "));
						text_Content.Text=Fs.GetAttribute("Conten");
						if(Fs.GetAttribute("Male")=="M")
							text_Male.Text="男士";
						else
							text_Male.Text="女士";
						text_Tag.Text=Fs.GetAttribute("Tag");
						tt=Fs.GetAttribute("Office");
						// Office is stored as "unit/office" and split at the first '/'. A value
						// with no '/' throws the same way.
						text_Company.Text=tt.Substring(0,tt.IndexOf("/"));
						text_Office.Text=tt.Substring(tt.IndexOf("/")+1);
						text_NUM.Text=Fs.GetAttribute("CodeNu");
						// entryVolume and entryIndex point button1_Click at this entry, so they must stay in step
						// with the file until it is saved.
						entryVolume=i;
						entryIndex=j;

						return ;
					}
				}
                }
				
			}
			catch
			{}
		}

		//信息
		public bool IsUnregistered()
		{
			if(unregistered)
				return true;
			else
				return false;
		}
		//优先
		public bool CanEdit()
		{
			if(canEdit)
				return true;
			else
				return false;
		}
		//查询
		public void SEEFile(string ppath)
		{
			// The path is stored upper-case and matched without regard to case, so filePath matches in
			// button1_Click as well.
			ppath=ppath.ToUpper().Trim();
			XmlDocument xmlDoc=new XmlDocument();//根据文档名生成的名字
			filePath=ppath;
			XmlNode Fils;
			try
			{
				// Reads DataXml1, DataXml2 and on until the first missing number, so a gap in the
				// numbering hides every later file.
				for(int i=1;i>0;i++)
				{
					xmlDoc=new XmlDocument();
					if(!File.Exists(Application.StartupPath+"\\Data\\DataXml"+i.ToString().Trim()+".xml"))
					{
						break;
					}
						xmlDoc.Load(Application.StartupPath+"\\Data\\DataXml"+i.ToString().Trim()+".xml");
					Fils=xmlDoc.ChildNodes.Item(1);//Glob
				
					for(int j=0;j<Fils.ChildNodes.Count;j++)
					{
						XmlElement Fs=(XmlElement)Fils.ChildNodes[j];
						if(ppath.ToUpper()==Fs.GetAttribute("Path").ToUpper())
						{
							unregistered=false;
							string tt="";
						
							text_AUTH.Text=Fs.GetAttribute("UserName");
							loadedAuthor=text_AUTH.Text.Trim();
							text_Title.Text=Fs.GetAttribute("Name");
							text_KeyWords.Text=Fs.GetAttribute("Txt");
							tt=Fs.GetAttribute("Time");
							loadedDate=tt.Substring(0,tt.IndexOf(" "));
							text_Content.Text=Fs.GetAttribute("Conten");
							if(Fs.GetAttribute("Male")=="M")
								text_Male.Text="男士";
							else
								text_Male.Text="女士";
							text_Tag.Text=Fs.GetAttribute("Tag");
							tt=Fs.GetAttribute("Office");
							text_Company.Text=tt.Substring(0,tt.IndexOf("/"));
							text_Office.Text=tt.Substring(tt.IndexOf("/")+1);
							text_NUM.Text=Fs.GetAttribute("CodeNu");
							entryVolume=i;
							entryIndex=j;

							return ;
						}
					}
				}
				
			}
			catch
			{}
			
			// unregistered stays true only when no entry matched or a read failed. Registering clears canEdit,
			// which sends button1_Click to the append branch.
			if(unregistered)//创建新文档数据
			{
				DialogResult result;
				result=MessageBox.Show("该文件尚未注册，是否现在注册？   ","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Information);
				if(result==DialogResult.OK)
				{
					canEdit=false;
					FileInfo fs=new FileInfo(ppath);
					if(fs.Name.LastIndexOf(".")==-1)
						text_Title.Text=fs.Name;
					else
						text_Title.Text=fs.Name.Substring(0,fs.Name.LastIndexOf("."));
					text_KeyWords.Text=ReadText(fs); 
					// Keeps the part of the last write time before its last space, i.e. the date
					// without the time.
					loadedDate=fs.LastWriteTime.ToString().Substring(0,fs.LastWriteTime.ToString().LastIndexOf(" "));
					text_Content.Text=Find_Content(fs.Name);
					text_Tag.Text="其他(标签)";
					text_NUM.Text="0001";
					xmlDoc=new XmlDocument();
					xmlDoc.Load(Application.StartupPath+"\\SysInfo.xml");
					XmlNode Sysbook;
					Sysbook=xmlDoc.ChildNodes[1];
					// SysInfo.xml children by position: 0 author, 1 sex flag, 2 unit, 3 office.
					text_Company.Text=Sysbook.ChildNodes[2].InnerText;
					text_Office.Text=Sysbook.ChildNodes[3].InnerText;
					text_AUTH.Text=Sysbook.ChildNodes[0].InnerText;
					loadedAuthor=text_AUTH.Text.Trim();
					// Any flag other than "M" shows as 女士, the same rule as for stored entries.
					if(Sysbook.ChildNodes[1].InnerText=="M")
							text_Male.Text="男士";
						else
							text_Male.Text="女士";
				}
			}
		}
		//退出
		private void button2_Click(object sender, System.EventArgs e)
		{
			Close();
		}//文章内容鉴定
		private string Find_Content(string FileName)
		{
			// The keyword whose last occurrence starts furthest right wins, and on a tie the
			// earlier check keeps it. "工作计划总结" gives 总结 (index 4 beats 计划 at 2). A name with no
			// keyword gives "其他内容".
			int l=-1;
			string nn="其他内容";
			if(FileName.LastIndexOf("令")>l) 
			{ 
				nn="命令";
				l=FileName.LastIndexOf("令");
			}
			if(FileName.LastIndexOf("命令")>l) 
			{ 
				l=FileName.LastIndexOf("命令");
				nn="命令";
			}
			if(FileName.LastIndexOf("决定")>l) 
			{ 
				l=FileName.LastIndexOf("决定");
				nn="决定";
			}
			if(FileName.LastIndexOf("公告")>l) 
			{
				l=FileName.LastIndexOf("公告");
				nn="公告";
			}
			if(FileName.LastIndexOf("通告")>l) 
			{
				l=FileName.LastIndexOf("通告");
				nn="通告";
			}
			if(FileName.LastIndexOf("通知")>l) 
			{
				l=FileName.LastIndexOf("通知");
				nn="通知";
			}
			if(FileName.LastIndexOf("通报")>l) 
			{ 
				l=FileName.LastIndexOf("通报");
				nn="通报";
			}
			if(FileName.LastIndexOf("议案")>l) 
			{ 
				l=FileName.LastIndexOf("议案");
				nn="议案";
			}
			if(FileName.LastIndexOf("报告")>l)
			{ 
				l=FileName.LastIndexOf("报告");
				nn="报告";
			}
			if(FileName.LastIndexOf("请示")>l)
			{ 
				l=FileName.LastIndexOf("请示");
				nn="请示";
			}
			if(FileName.LastIndexOf("批复")>l)
			{ 
				l=FileName.LastIndexOf("批复");
				nn="批复";
			}
			if(FileName.LastIndexOf("意见")>l)
			{ 
				l=FileName.LastIndexOf("意见");
				nn="意见";
			}
			if(FileName.LastIndexOf("函")>l)
			{ 
				l=FileName.LastIndexOf("函");
				nn="函";
			}
			if(FileName.LastIndexOf("会议纪要")>l)
			{ 
				l=FileName.LastIndexOf("会议纪要");
				nn="会议纪要";
			}
			if(FileName.LastIndexOf("计划")>l)
			{ 
				l=FileName.LastIndexOf("计划");
				nn="计划";
			}
			if(FileName.LastIndexOf("安排")>l)
			{ 
				l=FileName.LastIndexOf("安排");
				nn="计划";
			}
			if(FileName.LastIndexOf("规划")>l)
			{ 
				l=FileName.LastIndexOf("规划");
				nn="计划";
			}
			if(FileName.LastIndexOf("纲要")>l)
			{ 
				l=FileName.LastIndexOf("纲要");
				nn="计划";
			}
			if(FileName.LastIndexOf("方案")>l)
			{ 
				l=FileName.LastIndexOf("方案");
				nn="计划";
			}
			if(FileName.LastIndexOf("工作要点")>l)
			{ 
				l=FileName.LastIndexOf("工作要点");
				nn="计划";
			}
			if(FileName.LastIndexOf("打算")>l)
			{ 
				l=FileName.LastIndexOf("打算");
				nn="计划";
			}
			if(FileName.LastIndexOf("设想")>l)
			{ 
				l=FileName.LastIndexOf("设想");
				nn="计划";
			}
			if(FileName.LastIndexOf("总结")>l)
			{ 
				l=FileName.LastIndexOf("总结");
				nn="总结";
			}
			if(FileName.LastIndexOf("简报")>l)
			{ 
				l=FileName.LastIndexOf("简报");
				nn="简报";
			}
			if(FileName.LastIndexOf("情况")>l)
			{ 
				l=FileName.LastIndexOf("情况");
				nn="简报";
			}
			if(FileName.LastIndexOf("动态")>l)
			{ 
				l=FileName.LastIndexOf("动态");
				nn="简报";
			}
			if(FileName.LastIndexOf("简讯")>l)
			{ 
				l=FileName.LastIndexOf("简讯");
				nn="简报";
			}
			if(FileName.LastIndexOf("信息")>l)
			{ 
				l=FileName.LastIndexOf("信息");
				nn="简报";
			}
			if(FileName.LastIndexOf("送阅材料")>l)
			{ 
				l=FileName.LastIndexOf("送阅材料");
				nn="简报";
			}
			if(FileName.LastIndexOf("内部参考")>l)
			{ 
				l=FileName.LastIndexOf("内部参考");
				nn="简报";
			}
			if(FileName.LastIndexOf("情况交流")>l)
			{ 
				l=FileName.LastIndexOf("情况交流");
				nn="简报";
			}
			if(FileName.LastIndexOf("调查")>l)
			{ 
				l=FileName.LastIndexOf("调查");
				nn="调查报告";
			}
			if(FileName.LastIndexOf("调查报告")>l)
			{ 
				l=FileName.LastIndexOf("调查报告");
				nn="调查报告";
			}
			if(FileName.LastIndexOf("论文")>l)
			{ 
				l=FileName.LastIndexOf("论文");
				nn="论文";
			}
			if(FileName.LastIndexOf("演讲稿")>l)
			{ 
				l=FileName.LastIndexOf("演讲稿");
				nn="演讲稿";
			}
			if(FileName.LastIndexOf("求职")>l)
			{ 
				l=FileName.LastIndexOf("求职");
				nn="求职书";
			}
			if(FileName.LastIndexOf("自荐")>l)
			{ 
				l=FileName.LastIndexOf("自荐");
				nn="求职书";
			}
			if(FileName.LastIndexOf("简历")>l)
			{ 
				l=FileName.LastIndexOf("简历");
				nn="求职书";
			}
			if(FileName.LastIndexOf("合同")>l)
			{ 
				l=FileName.LastIndexOf("合同");
				nn="合同";
			}
			if(FileName.LastIndexOf("广告")>l)
			{ 
				l=FileName.LastIndexOf("广告");
				nn="广告";
			}
			if(FileName.LastIndexOf("报道")>l)
			{ 
				l=FileName.LastIndexOf("报道");
				nn="新闻";
			}
			if(FileName.LastIndexOf("申请")>l)
			{ 
				l=FileName.LastIndexOf("申请");
				nn="申请书";
			}
			if(FileName.LastIndexOf("说明")>l)
			{ 
				l=FileName.LastIndexOf("说明");
				nn="说明";
			}
			if(FileName.LastIndexOf("证明")>l)
			{ 
				l=FileName.LastIndexOf("证明");
				nn="证明";
			}
		
			return nn;
		}
		//读文档属性，存储备用 通用
		private	XmlDocument AddEntry(XmlDocument xmlDoc,FileInfo fs)
		{
			XmlNode Glob;
			Glob=xmlDoc.SelectSingleNode("Glob");//打开根节点 
			// Folder is the last part of the parent folderPath, e.g. C:\a\b.doc gives "a". A file in a
			// drive root gives "C:".
			string folderPath=fs.FullName.Substring(0,fs.FullName.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
			string folderName="";
			// CTD is the last write time as yyyyMMddHHmmss, with parts under 10 padded to two
			// digits, then the byte length, then the upper-case extension, e.g. month 3 becomes
			// "03" and a 1234-byte .doc ends in "1234.DOC".
			string nkVal=fs.LastWriteTime.Year.ToString();
			if(fs.LastWriteTime.Month<10) nkVal+="0"+fs.LastWriteTime.Month.ToString();else nkVal+=fs.LastWriteTime.Month.ToString();
			if(fs.LastWriteTime.Day<10) nkVal+="0"+fs.LastWriteTime.Day.ToString();else nkVal+=fs.LastWriteTime.Day.ToString();
			if(fs.LastWriteTime.Hour<10) nkVal+="0"+fs.LastWriteTime.Hour.ToString();else nkVal+=fs.LastWriteTime.Hour.ToString();
			if(fs.LastWriteTime.Minute<10) nkVal+="0"+fs.LastWriteTime.Minute.ToString();else nkVal+=fs.LastWriteTime.Minute.ToString();
			if(fs.LastWriteTime.Second<10) nkVal+="0"+fs.LastWriteTime.Second.ToString();else nkVal+=fs.LastWriteTime.Second.ToString();
			nkVal+=fs.Length.ToString()+fs.Extension.ToUpper();
			
			if(folderPath.IndexOf(System.IO.Path.DirectorySeparatorChar)==-1)
				folderName=folderPath;
			else
				folderName=folderPath.Substring(folderPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1);
			XmlElement root=xmlDoc.CreateElement("File");//创建节点元素
			// With no '.' in the name, LastIndexOf gives -1 and Kind becomes the whole name.
			root.SetAttribute("Kind",fs.Name.Substring(fs.Name.LastIndexOf(".")+1));
			root.SetAttribute("Name",text_Title.Text);
			root.SetAttribute("Ip","ip");			
			root.SetAttribute("Path",fs.FullName);
			root.SetAttribute("Folder",folderName);//文件属性
			root.SetAttribute("UserName",text_AUTH.Text);
			root.SetAttribute("Year",text_date.Value.Year.ToString());
			root.SetAttribute("Month",text_date.Value.Month.ToString());
			root.SetAttribute("Day",text_date.Value.Day.ToString());
			root.SetAttribute("WeekDay",text_date.Value.DayOfWeek.ToString());
			root.SetAttribute("Hour",fs.LastWriteTime.Hour.ToString());
			string timeText=text_date.Value.ToShortDateString();
			string weekday=text_date.Value.DayOfWeek.ToString().ToUpperInvariant();
			// Week of year: the day of the year is pushed forward to that week's Saturday, then
			// divided by 7 and rounded up. For example, day 10 on a Wednesday gives 10+3=13, which
			// is week 2.
			int   week=text_date.Value.DayOfYear;
			if(weekday=="SATURDAY")
			{
				timeText+=" 星期六";
			}
			if(weekday=="SUNDAY")
			{
				week=week+6;
				timeText+=" 星期日";
			}
			if(weekday=="MONDAY")
			{
				week=week+5;
				timeText+=" 星期一";
			}
			if(weekday=="TUESDAY")
			{
				week=week+4;
				timeText+=" 星期二";
			}
			if(weekday=="WEDNESDAY")
			{
				week=week+3;
				timeText+=" 星期三";
			}
			if(weekday=="THURSDAY")
			{
				week=week+2;
				timeText+=" 星期四";
			}
			if(weekday=="FRIDAY")
			{
				week=week+1;
				timeText+=" 星期五";
			}
			// Same as rounding week/7 up; week is at least 1, so the week is never 0.
			if(week%7==0)
				week=( week-week%7 )/7;
			else
				week=( week-week%7 )/7+1;
			
			root.SetAttribute("Time",timeText);
			root.SetAttribute("WeekOfYear",week.ToString());
			root.SetAttribute("Size",fs.Length.ToString());
			root.SetAttribute("Office",text_Company.Text+"/"+text_Office.Text);
			root.SetAttribute("Conten",Find_Content(fs.Name));
			if(text_Male.Text=="男士")
				root.SetAttribute("Male","M");
			else
				root.SetAttribute("Male","F");
			root.SetAttribute("CTD",nkVal);
			
			root.SetAttribute("Usame","anto");
			root.SetAttribute("Shared","anto");
			root.SetAttribute("Language","Chinese");
			root.SetAttribute("Address","anto");
			root.SetAttribute("Tag",text_Tag.Text);
			root.SetAttribute("CodeNu","anto");
			root.SetAttribute("Edit","True");
			
			root.SetAttribute("Txt",ReadText(fs));
			Glob.AppendChild(root);//启动节点更新
			return xmlDoc;
		}
		//读取文档摘要
		private string ReadText(FileInfo fs)
		{
			try
			{
				// Only TXT, DOC, XML and HTM give a summary. Any reader exception becomes an empty
				// summary, so registration still goes ahead.
				string ec=fs.Extension.ToUpper();
				switch(ec)//txt doc xls ppt eml wps xml htm pdf chat
				{
					case ".TXT":return Readtxt.GetTxt(fs.FullName);
					case ".DOC":return ReadDoc.GetTxt(fs.FullName);
					case ".XLS":return "";
					case ".PPT":return "";
					case ".EML":return "";
					case ".WPS":return "";
					case ".XML":return ReadXML.GetTxt(fs.FullName);
					case ".HTM":return ReadHTML.GetTxt(fs.FullName);
					case ".PDF":return "";
					case ".CHAT":return "";
					default:return "";
				}
			}
			catch
			{
				return "";
			}
		}//保存 信息修改
		private void button1_Click(object sender, System.EventArgs e)
		{
			XmlDocument xmlDots=new XmlDocument();//根据文档名生成的名字
			try
			{
				if(canEdit)
				{
					xmlDots.Load(Application.StartupPath+"\\Data\\DataXml"+entryVolume.ToString().Trim()+".xml");
					XmlNode Fils;
					Fils=xmlDots.ChildNodes.Item(1);// Glob
					XmlElement Fs=(XmlElement)Fils.ChildNodes[entryIndex];
					// The entry is updated only if it still holds the same path. Otherwise nothing
					// is saved and the dialog stays open.
					if(filePath.ToUpper()==Fs.GetAttribute("Path").ToUpper())
					{
						string tt;
						tt=text_date.Value.Year.ToString()+"-"+text_date.Value.Month.ToString()+"-"+text_date.Value.Day.ToString();
						if(text_date.Value.DayOfWeek.ToString().ToUpper()=="SATURDAY") tt+=" 星期六";
						if(text_date.Value.DayOfWeek.ToString().ToUpper()=="SUNDAY") tt+=" 星期日";
						if(text_date.Value.DayOfWeek.ToString().ToUpper()=="MONDAY") tt+=" 星期一";
						if(text_date.Value.DayOfWeek.ToString().ToUpper()=="TUESDAY") tt+=" 星期二";
						if(text_date.Value.DayOfWeek.ToString().ToUpper()=="WEDNESDAY") tt+=" 星期三";
						if(text_date.Value.DayOfWeek.ToString().ToUpper()=="THURSDAY") tt+=" 星期四";
						if(text_date.Value.DayOfWeek.ToString().ToUpperInvariant()=="FRIDAY") tt+=" 星期五";
						Fs.SetAttribute("UserName",text_AUTH.Text.Trim());
						if(loadedAuthor!=text_AUTH.Text.Trim())
						{
							XmlDocument xmlAust= new XmlDocument ();
							xmlAust.Load(Application.StartupPath+"\\Aust.xml");
							XmlNode Problem;
							Problem=xmlAust.ChildNodes.Item(1);
							bool isNewAuthor=true;
							for(int i=0;i<Problem.ChildNodes.Count;i++)
								if(loadedAuthor==Problem.ChildNodes[i].InnerText.Trim())
								{	isNewAuthor=false;	break;}
							if(isNewAuthor)
							{	XmlNode melt;
								melt=xmlAust.CreateNode(XmlNodeType.Element,"Name","");
								melt.InnerText=text_AUTH.Text.Trim();
								XmlElement elt=xmlAust.DocumentElement;
								elt.AppendChild(melt);
								xmlAust.Save(Application.StartupPath+"\\Aust.xml");//保存备选
							}
						}
						Fs.SetAttribute("Name",text_Title.Text.Trim());
						Fs.SetAttribute("Txt",text_KeyWords.Text.Trim());
						Fs.SetAttribute("Time",tt);
						Fs.SetAttribute("Year",text_date.Value.Year.ToString());
						Fs.SetAttribute("Month",text_date.Value.Month.ToString());
						Fs.SetAttribute("Day",text_date.Value.Day.ToString());
						Fs.SetAttribute("Conten",text_Content.Text);
						if(text_Male.Text=="男士")
							Fs.SetAttribute("Male","M");
						else
							Fs.SetAttribute("Male","F");
						Fs.SetAttribute("Tag",text_Tag.Text);
						Fs.SetAttribute("Office",text_Company.Text+"/"+text_Office.Text);
						// The date is built without zero padding, the same form as loadedDate, and any
						// change marks the entry Edit="False".
						string su=text_date.Value.Year.ToString()+"-"+text_date.Value.Month.ToString()+"-"+text_date.Value.Day.ToString();
						if(loadedDate!=su)//存储区时状态
							Fs.SetAttribute("Edit","False");
						Fs.SetAttribute("CodeNu",text_NUM.Text);
						xmlDots.Save(Application.StartupPath+"\\Data\\DataXml"+entryVolume.ToString().Trim()+".xml");
						Close();
						return;
					}
				}
				else
				{
					// The second child of NorFils.xml gives the number of the data file that takes
					// new entries.
					xmlDots.Load(Application.StartupPath+"\\NorFils.xml");
					string volume=xmlDots.ChildNodes[1].InnerText.Trim();
					xmlDots=new XmlDocument();
					xmlDots.Load(Application.StartupPath+"\\Data\\DataXml"+volume+".xml");//DataXml
					
					XmlNode Fils;
					Fils=xmlDots.ChildNodes[1];// Glob
					int entryCount=xmlDots.ChildNodes[1].ChildNodes.Count;
					// AddEntry takes the title, author, date and other values from the controls,
					// so they must be filled before this call.
					FileInfo fs=new FileInfo(filePath);
					xmlDots=AddEntry(xmlDots,fs);
					xmlDots.Save(Application.StartupPath+"\\Data\\DataXml"+volume+".xml");
					entryCount++;
					// entryCount counts the entries after the append, so a data file that reaches 100
					// entries causes the next numbered file to be created empty, e.g. DataXml3
					// full makes DataXml4.
					if(entryCount>99)
					{
						int nextVolume=int.Parse(volume)+1;
						xmlDots= new XmlDocument ();
						// New data files must keep the XML declaration first, because every reader
						// takes the Glob root as ChildNodes[1].
						xmlDots.LoadXml("<?xml version='1.0'\tencoding='utf-8'?><Glob sy='root' value='简体中文,0.86版'></Glob>");
						xmlDots.Save(Application.StartupPath+"\\Data\\DataXml"+nextVolume+".xml");
					}
					Close();
					return;
				}


			}
			catch
			{}
					
			
		}

		private void text_Content_DropDown(object sender, System.EventArgs e)
		{
		
		}
		string loadedAuthor="";
		public bool Authbool=false;
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Closes the dialog as soon as it is hidden, so a hidden instance is not kept.
			if(!this.Visible)
				Close();
		}

		private void text_date_ValueChanged(object sender, System.EventArgs e)
		{
			
		}
		private System.Windows.Forms.TextBox text_AUTHE;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ComboBox text_AUTH;
		private System.ComponentModel.IContainer components;
		//初始化
		private void Belong_Load(object sender, System.EventArgs e)
		{
			// Load runs before the first show, so FindFile or SEEFile has to be called before Show
			// for the date to appear.
			text_date.Text=loadedDate;//上次修改的时间 
			try
			{
				XmlDocument xmlDoc=new XmlDocument();//备用人员库生成 
				xmlDoc.Load(Application.StartupPath+"\\Aust.xml");
				XmlNode Fils;
				Fils=xmlDoc.ChildNodes.Item(1);//备用库
				for(int j=0;j<Fils.ChildNodes.Count;j++)
					text_AUTH.Items.AddRange(new object[]{Fils.ChildNodes[j].InnerText});
			
			}
			catch
			{}
		}

		private void text_AUTH_TextChanged(object sender, System.EventArgs e)
		{
			// This is also set when FindFile or SEEFile fills the author box, not only when the
			// user types.
			Authbool=true;
		}
	}
}
