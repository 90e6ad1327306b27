using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Privetor
{
	/// <summary>
	/// 首次运行时在程序目录下建立文档库所需的文件，建完即关闭。
	/// </summary>
	public class FirstDoing : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// MakerOne.FInfo() 的结果：{姓名, "M" 或 "F", 单位, 部门/办公室}
		/// </summary>
		private string[] UserInfo;
		/// <summary>
		/// 所有 XML 文档共用的声明和根节点
		/// </summary>
		private const string strGlob="<?xml version='1.0'\tencoding='utf-8'?><Glob sy='root' value='简体中文,0.86版'></Glob>";
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FirstDoing(string[] info)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			UserInfo=info;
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
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.Location = new System.Drawing.Point(16, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(264, 24);
			this.label1.TabIndex = 0;
			this.label1.Text = "正在建立文档库，请稍候…";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FirstDoing
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(296, 72);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FirstDoing";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Privetor";
			this.Shown += new System.EventHandler(this.FirstDoing_Shown);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 把字符串逐字编码：每个字符写成它的字符码，以“,”相连。
		/// 例如 "2026347" 编为 "50,48,50,54,51,52,55"。Form1.CodingToCharacter 负责还原。
		/// </summary>
		public static string CharacterToCoding(string str)
		{
			string strCoding="";
			for(int i=0;i<str.Length;i++)
			{
				if(i>0)
				{
					strCoding+=",";
				}
				strCoding+=((int)str[i]).ToString();
			}
			return strCoding;
		}

		/// <summary>
		/// 在根节点下添加一个子元素，用 InnerText 写值以便转义。
		/// </summary>
		private static void AddNode(XmlDocument doc,string strName,string strValue)
		{
			XmlElement Xdata=doc.CreateElement(strName);
			Xdata.InnerText=strValue;
			doc.DocumentElement.AppendChild(Xdata);
		}

		private void FirstDoing_Shown(object sender, System.EventArgs e)
		{
			// 先把提示画出来，再建立文件
			this.Refresh();
			try
			{
				string strPath=Application.StartupPath;
				XmlDocument xmlDoc;

				// 系统设置
				xmlDoc=new XmlDocument();
				xmlDoc.LoadXml(strGlob);
				AddNode(xmlDoc,"NAME",UserInfo[0]);
				AddNode(xmlDoc,"MALE",UserInfo[1]);
				AddNode(xmlDoc,"COMPANY",UserInfo[2]);
				AddNode(xmlDoc,"OFFICE",UserInfo[3]);
				AddNode(xmlDoc,"EX","0");
				AddNode(xmlDoc,"SORTIME","月度");
				AddNode(xmlDoc,"SORT1","FILE");
				AddNode(xmlDoc,"SORT2","AUTH");
				AddNode(xmlDoc,"SORT3","TIME");
				xmlDoc.Save(strPath+"\\SysInfo.xml");

				// 作者列表
				xmlDoc=new XmlDocument();
				xmlDoc.LoadXml(strGlob);
				AddNode(xmlDoc,"Name",UserInfo[0]);
				xmlDoc.Save(strPath+"\\Aust.xml");

				// 当前数据文件的编号
				xmlDoc=new XmlDocument();
				xmlDoc.LoadXml(strGlob);
				xmlDoc.DocumentElement.InnerText="1";
				xmlDoc.Save(strPath+"\\NorFils.xml");

				// 空的数据文件和检索文件
				Directory.CreateDirectory(strPath+"\\Data");
				Directory.CreateDirectory(strPath+"\\SearDat");
				xmlDoc=new XmlDocument();
				xmlDoc.LoadXml(strGlob);
				xmlDoc.Save(strPath+"\\Data\\DataXml1.xml");
				xmlDoc.Save(strPath+"\\SearDat\\DataXml1.xml");

				// 试用期起点：年份加当年的第几天。已有的起点保留，重建文档库不重新计算试用期。
				if(!File.Exists(strPath+"\\Sorting.xml"))
				{
					xmlDoc=new XmlDocument();
					xmlDoc.LoadXml(strGlob);
					xmlDoc.DocumentElement.InnerText=CharacterToCoding(DateTime.Now.Year.ToString()+DateTime.Now.DayOfYear.ToString());
					xmlDoc.Save(strPath+"\\Sorting.xml");
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("建立文档库失败："+ex.Message,"Privetor",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			this.Close();
		}
	}
}
