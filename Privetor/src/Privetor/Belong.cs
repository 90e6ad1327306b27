using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
namespace Privetor
{
	/// <summary>
	/// Dialog for one file's catalogue entry. SEEFile or FindFile fill it from DataXml*.xml.
	/// Confirm either rewrites the entry found (canEdit true) or appends a new one (canEdit false,
	/// set when the user agrees to register).
	/// </summary>
	public class Belong : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox text_Company;
		private System.Windows.Forms.TextBox text_Office;
		private System.Windows.Forms.TextBox text_Tag;
		private System.Windows.Forms.ComboBox text_Content;
		private System.Windows.Forms.TextBox text_Title;
		private System.Windows.Forms.TextBox text_KeyWords;
		private System.Windows.Forms.TextBox text_NUM;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.ComboBox text_Male;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		public int DataFileCount;
		private System.Windows.Forms.DateTimePicker text_date;
		/// <summary>
		/// unregistered stays true until SEEFile finds an entry. canEdit turns false only when a new
		/// file is accepted for registration. IsUnregistered and CanEdit report them.
		/// </summary>
		private bool unregistered,canEdit;
		private System.Windows.Forms.Timer timer1;
		private string loadedDate;
		private System.Windows.Forms.TextBox text_AUTHE;
		private string filePath;
		private System.Windows.Forms.ComboBox text_AUTH;
		/// <summary>
		/// File number and child index of the entry last found. The update branch of button1_Click
		/// reopens exactly this node.
		/// </summary>
		private int entryVolume, entryIndex;
		string loadedAuthor="";
		public bool Authbool=false;
		private System.ComponentModel.IContainer components;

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
				if (components != null) 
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
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Belong";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "文档状态";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.Belong_Load);
			this.ResumeLayout(false);

		}
		#endregion
		//捕获属性
		public void FindFile(string ath)
		{
			// Matches the path exactly and case-sensitively. Unlike SEEFile, it leaves unregistered
			// unchanged.
			XmlDocument xmlDoc=new XmlDocument();
			filePath=ath;
			try
			{
				for(int i=1;i<=DataFileCount;i++)
				{
					xmlDoc.Load(System.Windows.Forms.Application.StartupPath+"\\Data\\DataXml"+i.ToString().Trim()+".xml");
					// Index 1 assumes the file starts with an XML declaration, as the files
					// created in button1_Click do, so the Glob root is the second child.
					XmlNode allFolderNode=xmlDoc.ChildNodes.Item(1);
					for (int y=0;y<allFolderNode.ChildNodes.Count;y++) 
					{
						XmlElement Foldernode =(XmlElement)allFolderNode.ChildNodes[y];
						if(ath==Foldernode.GetAttribute("Path"))
						{
							string gft="";

							text_AUTH.Text=Foldernode.GetAttribute("UserName");
							loadedAuthor=text_AUTH.Text.Trim();
							text_Title.Text=Foldernode.GetAttribute("Name");
							text_KeyWords.Text=Foldernode.GetAttribute("Txt");
							gft=Foldernode.GetAttribute("Time");
							// Time is stored as a date, a space and a weekday. Only the date part
							// is kept, and it is compared with the picker in button1_Click. A Time
							// without a space throws and ends the scan.
							loadedDate=gft.Substring(0,gft.IndexOf(" "));
							text_Content.Text=Foldernode.GetAttribute("Conten");
							// Any value other than "M", including a missing attribute, shows 女士.
							if(Foldernode.GetAttribute("Male")=="M")
							{
								text_Male.Text="男士";
							}
							else
							{
								text_Male.Text="女士";
							}
							text_Tag.Text=Foldernode.GetAttribute("Tag");
							gft=Foldernode.GetAttribute("Office");
							// Office is stored as "company/office" and split at the first "/". The
							// company part therefore cannot hold a "/", while the office part can.
							// A value without "/" throws.
							text_Company.Text=gft.Substring(0,gft.IndexOf("/"));
							text_Office.Text=gft.Substring(gft.IndexOf("/")+1);
							text_NUM.Text=Foldernode.GetAttribute("CodeNu");
							entryVolume=i;
							entryIndex=y;
							return;
						}
						
					}
				}
			}
			catch
			{
				
			}
		}

		public bool IsUnregistered()
		{
			if(unregistered)
				return true;
			else
				return false;
		}
		public bool CanEdit()
		{
			if(canEdit)
				return true;
			else
				return false;
		}

		public void SEEFile(string ppath)
		{
			ppath=ppath.Trim();

			XmlDocument xmlDoc=new XmlDocument();
			filePath=ppath;
			try
			{
				// Scans DataXml1, DataXml2, … and stops at the first missing number, so data files
				// must be numbered without gaps.
				for(int i=1;i>0;i++)
				{
					xmlDoc=new XmlDocument();
					if(!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath+"\\Data\\DataXml"+i.ToString().Trim()+".xml"))
						break;
					xmlDoc.Load(System.Windows.Forms.Application.StartupPath+"\\Data\\DataXml"+i.ToString().Trim()+".xml");
					XmlNode allFolderNode=xmlDoc.ChildNodes.Item(1);
					for (int y=0;y<allFolderNode.ChildNodes.Count;y++) 
					{
						XmlElement Foldernode =(XmlElement)allFolderNode.ChildNodes[y];
						if(ppath.ToUpper()==Foldernode.GetAttribute("Path").ToUpper())
						{
							unregistered=false;
							string gft="";
							text_AUTH.Text=Foldernode.GetAttribute("UserName");
							loadedAuthor=text_AUTH.Text.Trim();
							text_Title.Text=Foldernode.GetAttribute("Name");
							text_KeyWords.Text=Foldernode.GetAttribute("Txt");
							gft=Foldernode.GetAttribute("Time");
							loadedDate=gft.Substring(0,gft.IndexOf(" "));
							text_Content.Text=Foldernode.GetAttribute("Conten");
							if(Foldernode.GetAttribute("Male")=="M")
							{
								text_Male.Text="男士";
							}
							else
							{
								text_Male.Text="女士";
							}
							text_Tag.Text=Foldernode.GetAttribute("Tag");
							gft=Foldernode.GetAttribute("Office");
							text_Company.Text=gft.Substring(0,gft.IndexOf("/"));
							text_Office.Text=gft.Substring(gft.IndexOf("/")+1);
							text_NUM.Text=Foldernode.GetAttribute("CodeNu");
							entryVolume=i;
							entryIndex=y;
							return;
						}
					}
				}
			}
			catch
			{
				
			}
			if(unregistered) // 新文件，提示注册
			{
				switch(MessageBox.Show("该文件尚未注册，是否现在注册？   ","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Information))
				{
					case DialogResult.OK:
					{
						canEdit=false;
						System.IO.FileInfo fs=new System.IO.FileInfo(ppath);
						if(fs.Name.LastIndexOf(".")==-1)
							text_Title.Text=fs.Name;
						else
							text_Title.Text=fs.Name.Substring(0,fs.Name.LastIndexOf("."));

						text_KeyWords.Text=ReadText(fs);
						// Drops everything after the last space of the local time string, leaving
						// the date part, as the Time format does.
						loadedDate=fs.LastWriteTime.ToString().Substring(0,fs.LastWriteTime.ToString().LastIndexOf(" "));
						text_Content.Text=Find_Content(fs.Name);
						text_Tag.Text="其他(标签)";
						text_NUM.Text="0001";

						xmlDoc=new XmlDocument();
						// Defaults for a new entry come from SysInfo.xml, children 0 to 3: author,
						// gender code, company, office.
						xmlDoc.Load(Application.StartupPath+"\\SysInfo.xml");

						XmlNode allFolder=xmlDoc.ChildNodes[1];
						text_Company.Text=allFolder.ChildNodes[2].InnerText;
						text_Office.Text=allFolder.ChildNodes[3].InnerText;
						text_AUTH.Text=allFolder.ChildNodes[0].InnerText;
						loadedAuthor=text_AUTH.Text.Trim();
						if(allFolder.ChildNodes[1].InnerText=="M")
						{
							text_Male.Text="男士";
						}
						else
						{
							text_Male.Text="女士";
						}
						
						break;
					}
					// On Cancel both flags stay true, so confirming later takes the update path
					// with the current entryVolume and entryIndex.
					case DialogResult.Cancel:
					{
						break;
					}
				}
			}

			
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#region ShowAccess
		private string Find_Content(string FileName)
		{
			int AA=-1;
			string BB="其他内容";
			// The keyword whose last occurrence lies furthest right wins. Because the test is
			// strict, a later check at the same index does not replace an earlier one. In "通知报告",
			// 通知 is at 0 and 报告 at 2, so 报告 is returned. Names that match nothing give 其他内容.
			if(FileName.LastIndexOf("令")>AA)
			{
				BB="命令";
				AA=FileName.LastIndexOf("令");
			}
			if(FileName.LastIndexOf("命令")>AA)
			{
				AA=FileName.LastIndexOf("命令");
				BB="命令";
			}
			if(FileName.LastIndexOf("决定")>AA)
			{
				AA=FileName.LastIndexOf("决定");
				BB="决定";
			}
			if(FileName.LastIndexOf("公告")>AA)
			{
				AA=FileName.LastIndexOf("公告");
				BB="公告";
			}
			if(FileName.LastIndexOf("通告")>AA)
			{
				AA=FileName.LastIndexOf("通告");
				BB="通告";
			}
			if(FileName.LastIndexOf("通知")>AA)
			{
				AA=FileName.LastIndexOf("通知");
				BB="通知";
			}
			if(FileName.LastIndexOf("通报")>AA)
			{
				AA=FileName.LastIndexOf("通报");
				BB="通报";
			}
			if(FileName.LastIndexOf("议案")>AA)
			{
				AA=FileName.LastIndexOf("议案");
				BB="议案";
			}
			if(FileName.LastIndexOf("报告")>AA)
			{
				AA=FileName.LastIndexOf("报告");
				BB="报告";
			}
			if(FileName.LastIndexOf("请示")>AA)
			{
				AA=FileName.LastIndexOf("请示");
				BB="请示";
			}
			if(FileName.LastIndexOf("批复")>AA)
			{
				AA=FileName.LastIndexOf("批复");
				BB="批复";
			}
			if(FileName.LastIndexOf("意见")>AA)
			{
				AA=FileName.LastIndexOf("意见");
				BB="意见";
			}
			if(FileName.LastIndexOf("函")>AA)
			{
				AA=FileName.LastIndexOf("函");
				BB="函";
			}

			if(FileName.LastIndexOf("会议纪要")>AA)
			{
				AA=FileName.LastIndexOf("会议纪要");
				BB="会议纪要";
			}
			if(FileName.LastIndexOf("计划")>AA)
			{
				AA=FileName.LastIndexOf("计划");
				BB="计划";
			}
			if(FileName.LastIndexOf("安排")>AA)
			{
				AA=FileName.LastIndexOf("安排");
				BB="计划";
			}
			if(FileName.LastIndexOf("规划")>AA)
			{
				AA=FileName.LastIndexOf("规划");
				BB="计划";
			}
			if(FileName.LastIndexOf("纲要")>AA)
			{
				AA=FileName.LastIndexOf("纲要");
				BB="计划";
			}
			if(FileName.LastIndexOf("方案")>AA)
			{
				AA=FileName.LastIndexOf("方案");
				BB="计划";
			}
			if(FileName.LastIndexOf("工作要点")>AA)
			{
				AA=FileName.LastIndexOf("工作要点");
				BB="计划";
			}
			if(FileName.LastIndexOf("打算")>AA)
			{
				AA=FileName.LastIndexOf("打算");
				BB="计划";
			}
			if(FileName.LastIndexOf("设想")>AA)
			{
				AA=FileName.LastIndexOf("设想");
				BB="计划";
			}
			if(FileName.LastIndexOf("总结")>AA)
			{
				AA=FileName.LastIndexOf("总结");
				BB="总结";
			}

			if(FileName.LastIndexOf("简报")>AA)
			{
				AA=FileName.LastIndexOf("简报");
				BB="简报";
			}
			if(FileName.LastIndexOf("情况")>AA)
			{
				AA=FileName.LastIndexOf("情况");
				BB="简报";
			}
			if(FileName.LastIndexOf("动态")>AA)
			{
				AA=FileName.LastIndexOf("动态");
				BB="简报";
			}
			if(FileName.LastIndexOf("简讯")>AA)
			{
				AA=FileName.LastIndexOf("简讯");
				BB="简报";
			}
			if(FileName.LastIndexOf("信息")>AA)
			{
				AA=FileName.LastIndexOf("信息");
				BB="简报";
			}
			if(FileName.LastIndexOf("送阅材料")>AA)
			{
				AA=FileName.LastIndexOf("送阅材料");
				BB="简报";
			}
			if(FileName.LastIndexOf("内部参考")>AA)
			{
				AA=FileName.LastIndexOf("内部参考");
				BB="简报";
			}
			if(FileName.LastIndexOf("情况交流")>AA)
			{
				AA=FileName.LastIndexOf("情况交流");
				BB="简报";
			}
			// In a name ending in 调查报告, 报告 (checked above) sits two characters further right than
			// 调查, so neither check here replaces it.
			if(FileName.LastIndexOf("调查")>AA)
			{
				AA=FileName.LastIndexOf("调查");
				BB="调查报告";
			}
			if(FileName.LastIndexOf("调查报告")>AA)
			{
				AA=FileName.LastIndexOf("调查报告");
				BB="调查报告";
			}
			if(FileName.LastIndexOf("论文")>AA)
			{
				AA=FileName.LastIndexOf("论文");
				BB="论文";
			}
			if(FileName.LastIndexOf("演讲稿")>AA)
			{
				AA=FileName.LastIndexOf("演讲稿");
				BB="演讲稿";
			}

			if(FileName.LastIndexOf("求职")>AA)
			{
				AA=FileName.LastIndexOf("求职");
				BB="求职书";
			}
			if(FileName.LastIndexOf("自荐")>AA)
			{
				AA=FileName.LastIndexOf("自荐");
				BB="求职书";
			}
			if(FileName.LastIndexOf("简历")>AA)
			{
				AA=FileName.LastIndexOf("简历");
				BB="求职书";
			}

			if(FileName.LastIndexOf("合同")>AA)
			{
				AA=FileName.LastIndexOf("合同");
				BB="合同";
			}
			if(FileName.LastIndexOf("广告")>AA)
			{
				AA=FileName.LastIndexOf("广告");
				BB="广告";
			}
			if(FileName.LastIndexOf("报道")>AA)
			{
				AA=FileName.LastIndexOf("报道");
				BB="新闻";
			}
			if(FileName.LastIndexOf("申请")>AA)
			{
				AA=FileName.LastIndexOf("申请");
				BB="申请书";
			}
			if(FileName.LastIndexOf("说明")>AA)
			{
				AA=FileName.LastIndexOf("说明");
				BB="说明";
			}
			if(FileName.LastIndexOf("证明")>AA)
			{
				AA=FileName.LastIndexOf("证明");
				BB="证明";
			}
			return BB;
		}


		private XmlDocument AddEntry(XmlDocument xmlDoc,System.IO.FileInfo fs)
		{	
			// Needs a root element named Glob. Otherwise root is null and AppendChild throws.
			XmlNode root = xmlDoc.SelectSingleNode("Glob"); // 得到根节点
			string folderPath=fs.FullName.Substring(0,fs.FullName.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
			string folderName="";
			// CTD key: the last-write time as yyyyMMddHHmmss with each part zero-padded, then the
			// byte length, then the upper-cased extension. A file written at 09:05:07 with 2048
			// bytes and extension .doc ends in "0905072048.DOC".
			string TIM=fs.LastWriteTime.Year.ToString();
			if(fs.LastWriteTime.Month<10)
			{
				TIM=TIM+"0"+fs.LastWriteTime.Month.ToString();
			}
			else
			{
				TIM=TIM+fs.LastWriteTime.Month.ToString();
			}
			if(fs.LastWriteTime.Day<10)
			{
				TIM=TIM+"0"+fs.LastWriteTime.Day.ToString();
			}
			else
			{
				TIM=TIM+fs.LastWriteTime.Day.ToString();
			}
			if(fs.LastWriteTime.Hour<10)
			{
				TIM=TIM+"0"+fs.LastWriteTime.Hour.ToString();
			}
			else
			{
				TIM=TIM+fs.LastWriteTime.Hour.ToString();
			}
			if(fs.LastWriteTime.Minute<10)
			{
				TIM=TIM+"0"+fs.LastWriteTime.Minute.ToString();
			}
			else
			{
				TIM=TIM+fs.LastWriteTime.Minute.ToString();
			}
			if(fs.LastWriteTime.Second<10)
			{
				TIM=TIM+"0"+fs.LastWriteTime.Second.ToString();
			}
			else
			{
				TIM=TIM+fs.LastWriteTime.Second.ToString();
			}
			TIM=TIM+fs.Length.ToString()+fs.Extension.ToUpper();

			// Folder is the name of the parent directory. For a file in a drive root it is the
			// drive itself, such as "C:".
			if(folderPath.IndexOf(System.IO.Path.DirectorySeparatorChar)==-1)
				folderName=folderPath;
			else
				folderName=folderPath.Substring(folderPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1);
			XmlElement Xdata=xmlDoc.CreateElement("File");
			Xdata.SetAttribute("Kind",fs.Name.Substring(fs.Name.LastIndexOf(".")+1));
			Xdata.SetAttribute("Name",text_Title.Text);
			Xdata.SetAttribute("Ip","ip");
			Xdata.SetAttribute("Path",fs.FullName);
			Xdata.SetAttribute("Folder",folderName);
			Xdata.SetAttribute("UserName",text_AUTH.Text);
			Xdata.SetAttribute("Year",text_date.Value.Year.ToString());
			Xdata.SetAttribute("Month",text_date.Value.Month.ToString());
			Xdata.SetAttribute("Day",text_date.Value.Day.ToString());
			Xdata.SetAttribute("WeekDay",System.Convert.ToString(text_date.Value.DayOfWeek,null));
			Xdata.SetAttribute("Hour",fs.LastWriteTime.Hour.ToString());
			string timeText=text_date.Value.ToShortDateString();
			string weekday=Convert.ToString(text_date.Value.DayOfWeek).ToUpperInvariant();
			// Week number for weeks running Sunday to Saturday. The day of the year is moved
			// forward to the Saturday ending its week, then divided by 7 and rounded up. Day 1 on
			// a Saturday gives 1, so week 1. Day 2, a Sunday, gives 2+6=8, so week 2. Day 1 on a
			// Sunday gives 7, so week 1.
			int week=(text_date.Value.DayOfYear); //得到年中日n
			if(weekday=="SATURDAY")
			{
				timeText=timeText+" 星期六";
			}
			if(weekday=="SUNDAY")
			{
				week=week+6;
				timeText=timeText+" 星期日";
			}
			if(weekday=="MONDAY")
			{
				week=week+5;
				timeText=timeText+" 星期一";
			}
			if(weekday=="TUESDAY")
			{
				week=week+4;
				timeText=timeText+" 星期二";
			}
			if(weekday=="WEDNESDAY")
			{
				week=week+3;
				timeText=timeText+" 星期三";
			}
			if(weekday=="THURSDAY")
			{
				week=week+2;
				timeText=timeText+" 星期四";
			}
			if(weekday=="FRIDAY")
			{
				week=week+1;
				timeText=timeText+" 星期五";
			}
			if((week%7)==0)
			{ 
				week=(week-(week%7))/7;
			}
			else
			{
				week=(week-(week%7))/7+1;
			}
			
			// The readers cut this value at its first space, so the short-date format must contain
			// no space.
			Xdata.SetAttribute("Time",timeText);
			Xdata.SetAttribute("WeekOfYear",week.ToString());
			Xdata.SetAttribute("Size",fs.Length.ToString());
			Xdata.SetAttribute("Office",text_Company.Text+"/"+text_Office.Text);
			Xdata.SetAttribute("Conten",Find_Content(fs.Name));
			if(text_Male.Text=="男士")
			{
				Xdata.SetAttribute("Male","M");
			}
			else
			{
				Xdata.SetAttribute("Male","F");
			}
			Xdata.SetAttribute("CTD",TIM);
			Xdata.SetAttribute("Usame","anto");
			Xdata.SetAttribute("Shared","anto");
			Xdata.SetAttribute("Language","Chinese");
			Xdata.SetAttribute("Address","anto");
			Xdata.SetAttribute("Tag",text_Tag.Text);
			Xdata.SetAttribute("CodeNu","anto");
			Xdata.SetAttribute("Edit","True");
		
			Xdata.SetAttribute("Txt",ReadText(fs));
			
			root.AppendChild(Xdata);
			return xmlDoc;		
		}

		/// <summary>
		/// Only .TXT, .DOC, .XML and .HTM yield text. Every other extension, and any exception
		/// while reading, gives an empty summary.
		/// </summary>
		private string ReadText(System.IO.FileInfo fs)
		{
			try
			{
				switch(fs.Extension.ToUpper())
				{
					case ".TXT":
						return Readtxt.GetTxt(fs.FullName);

					case ".DOC":
						return ReadDoc.GetTxt(fs.FullName);
					case ".XLS":
						return "";
					case ".PPT":
						return "";
					case ".EML":
						return "";
					case ".WPS":
						return "";
					case ".XML":
						return ReadXML.GetTxt(fs.FullName);
					case ".HTM":
						return ReadHTML.GetTxt(fs.FullName);
					case ".PDF":
						return"";
					case ".CHAT":
						return"";
					default:
						return "";
				}
			}
			catch
			{
				return "";
			}
		}
		#endregion

		private void button1_Click(object sender, System.EventArgs e)
		{
			XmlDocument xmlDoc=new XmlDocument();
			try
			{
				
				if(canEdit)
				{
					
					xmlDoc.Load(System.Windows.Forms.Application.StartupPath+"\\Data\\DataXml"+entryVolume.ToString().Trim()+".xml");
					XmlNode allFolderNode=xmlDoc.ChildNodes.Item(1);
					XmlElement Foldernode =(XmlElement)allFolderNode.ChildNodes[entryIndex];
					// The entry is saved only if node entryIndex still holds this path, compared
					// case-insensitively. Otherwise nothing is written and the dialog stays open.
					if(filePath.ToUpper()==Foldernode.GetAttribute("Path").ToUpper())
					{
						string timeText=text_date.Value.Year.ToString()+"-"+
							text_date.Value.Month.ToString()+"-"+
							text_date.Value.Day.ToString();
						if(Convert.ToString(text_date.Value.DayOfWeek,null).ToUpper()=="SATURDAY")
						{
							timeText=timeText+" 星期六";
						}
						if(Convert.ToString(text_date.Value.DayOfWeek,null).ToUpper()=="SUNDAY")
						{
							timeText=timeText+" 星期日";
						}
						if(Convert.ToString(text_date.Value.DayOfWeek,null).ToUpper()=="MONDAY")
						{
							timeText=timeText+" 星期一";
						}
						if(Convert.ToString(text_date.Value.DayOfWeek,null).ToUpper()=="TUESDAY")
						{
							timeText=timeText+" 星期二";
						}
						if(Convert.ToString(text_date.Value.DayOfWeek,null).ToUpper()=="WEDNESDAY")
						{
							timeText=timeText+" 星期三";
						}
						if(Convert.ToString(text_date.Value.DayOfWeek,null).ToUpper()=="THURSDAY")
						{
							timeText=timeText+" 星期四";
						}
						if(Convert.ToString(text_date.Value.DayOfWeek,null).ToUpperInvariant()=="FRIDAY")
						{
							timeText=timeText+" 星期五";
						}
						Foldernode.SetAttribute("UserName",text_AUTH.Text.Trim());
						// Aust.xml, the source of the author list in Belong_Load, is only touched
						// when the author text differs from the name loaded into loadedAuthor, and the new name is added
						// only when it is not in the list yet. It is
						// saved before the data file, so a later failure leaves it changed.
						if(loadedAuthor!=text_AUTH.Text.Trim()) // 用户名改变
						{
							XmlDocument xmlAust=new XmlDocument();
							xmlAust.Load(System.Windows.Forms.Application.StartupPath+"\\Aust.xml");
							XmlNode allFolder=xmlAust.ChildNodes.Item(1);
							bool isNewAuthor=true;
							for(int kh=0;kh<allFolder.ChildNodes.Count;kh++)
							{
								if(text_AUTH.Text.Trim()==allFolder.ChildNodes[kh].InnerText.Trim())
								{
									isNewAuthor=false;
									break;
								}
							}
							if(isNewAuthor)
							{
								XmlNode Xdata;
								Xdata=xmlAust.CreateNode(XmlNodeType.Element,"Name","");
								Xdata.InnerText=text_AUTH.Text.Trim();
								XmlElement Xroot=xmlAust.DocumentElement;
								Xroot.AppendChild(Xdata);
								xmlAust.Save(System.Windows.Forms.Application.StartupPath+"\\Aust.xml");
							}
						}
						
						Foldernode.SetAttribute("Name",text_Title.Text.Trim());
						Foldernode.SetAttribute("Txt",text_KeyWords.Text.Trim());
						Foldernode.SetAttribute("Time",timeText);
						Foldernode.SetAttribute("Year",text_date.Value.Year.ToString());
						Foldernode.SetAttribute("Month",text_date.Value.Month.ToString());
						Foldernode.SetAttribute("Day",text_date.Value.Day.ToString());
						Foldernode.SetAttribute("Conten",text_Content.Text);
						if(text_Male.Text=="男士")
						{
							Foldernode.SetAttribute("Male","M");
						}
						else
						{
							Foldernode.SetAttribute("Male","F");
						}
						Foldernode.SetAttribute("Tag",text_Tag.Text);
						Foldernode.SetAttribute("Office",text_Company.Text+"/"+text_Office.Text);
						timeText=text_date.Value.Year.ToString()+"-"+
							text_date.Value.Month.ToString()+"-"+
							text_date.Value.Day.ToString();
						// Once the chosen date differs from the loaded one, Edit becomes False.
						// This branch never sets it back to True.
						if(loadedDate!=timeText)
						{
							Foldernode.SetAttribute("Edit","False");
						}

						Foldernode.SetAttribute("CodeNu",text_NUM.Text);
						xmlDoc.Save(System.Windows.Forms.Application.StartupPath+"\\Data\\DataXml"+entryVolume.ToString().Trim()+".xml");
						
						this.Close();
					}
				}
				else
				{
					// NorFils.xml holds the number of the data file that new entries are appended
					// to.
					xmlDoc.Load(System.Windows.Forms.Application.StartupPath+"\\NorFils.xml");
					string volume=xmlDoc.ChildNodes[1].InnerText.Trim();

					xmlDoc=new XmlDocument();
					xmlDoc.Load(System.Windows.Forms.Application.StartupPath+"\\Data\\DataXml"+volume+".xml");
					XmlNode allFolderNode=xmlDoc.ChildNodes[1];
					int entryCount=xmlDoc.ChildNodes[1].ChildNodes.Count;
					System.IO.FileInfo fs=new System.IO.FileInfo(filePath);
					xmlDoc=AddEntry(xmlDoc,fs);
					xmlDoc.Save(System.Windows.Forms.Application.StartupPath+"\\Data\\DataXml"+volume+".xml");
					// entryCount now counts the new entry too. At the 100th entry an empty file with a
					// Glob root is created under the next number. volume "3" creates DataXml4.xml.
					entryCount++;
					if(entryCount>99)
					{
						int nextVolume=int.Parse(volume)+1;
						xmlDoc=new XmlDocument();
						xmlDoc.LoadXml("<?xml version='1.0'\tencoding='utf-8'?><Glob sy='root' value='简体中文,0.86版'></Glob>");
						xmlDoc.Save(System.Windows.Forms.Application.StartupPath+"\\Data\\DataXml"+
							nextVolume.ToString()+".xml");
					}	
					this.Close();

				}
			
			}
			catch
			{

			}
		}

		private void text_Content_DropDown(object sender, System.EventArgs e)
		{
		
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
		
			// Runs on the Timer's default 100 ms interval from the time the form loads, so the
			// form closes soon after it is hidden.
			if(!this.Visible)
			{
				this.Close();
			}
		}

		private void text_date_ValueChanged(object sender, System.EventArgs e)
		{
			
		}

		private void Belong_Load(object sender, System.EventArgs e)
		{
			// loadedDate must be set by SEEFile or FindFile before the form loads, because this line
			// sits outside the try. Mono's picker parses Text only in its own format, so the date
			// is parsed here; an empty loadedDate gives today, as an empty Text does.
			text_date.Value=loadedDate==""?DateTime.Now:DateTime.Parse(loadedDate);
			// 对话框载入后才开始看它是否已隐藏；之前（如询问是否注册时）它尚未显示
			timer1.Enabled=true;
			try
			{
				XmlDocument xmlDoc=new XmlDocument();
				xmlDoc.Load(Application.StartupPath+"\\Aust.xml");
				XmlNode allFolder=xmlDoc.ChildNodes.Item(1);
				for(int kh=0;kh<allFolder.ChildNodes.Count;kh++)
				{
					text_AUTH.Items.AddRange(new object[] 
											 {allFolder.ChildNodes[kh].InnerText});
				}
			}
			catch
			{
			}
		}

		private void text_AUTH_TextChanged(object sender, System.EventArgs e)
		{
			// Set by every change, including those made while FindFile or SEEFile load an entry.
			Authbool=true;
		}

	}
}
