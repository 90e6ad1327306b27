using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Privetor
{
	/// <summary>
	/// 在后台线程中把单个文件重新加入文档库：删去它的旧条目，再在当前分卷中添加新条目。
	/// 各属性由 Form1.ADD_FileInfo 复制进来。
	/// </summary>
	public class Rest_del_file
	{
		/// <summary>
		/// 动作："ReADD" 重新加入
		/// </summary>
		public string BE="";
		public string Office="";
		public string Content="";
		public string Male="";
		public string Shared="";
		public string Language="";
		public string Address="";
		public string Tager="";
		public string Name="";
		public string userName="";
		public string Path="";

		public void Run()
		{
			if(BE!="ReADD")
			{
				return;
			}
			string Data=Application.StartupPath+"\\Data\\DataXml";
			XmlDocument xmlDoc=new XmlDocument();
			// 删去所有分卷中同一路径的旧条目
			for(int n=1;File.Exists(Data+n.ToString()+".xml");n++)
			{
				xmlDoc.Load(Data+n.ToString()+".xml");
				XmlNode Glob=xmlDoc.ChildNodes.Item(1);
				bool Removed=false;
				for(int i=Glob.ChildNodes.Count-1;i>=0;i--)
				{
					if(((XmlElement)Glob.ChildNodes[i]).GetAttribute("Path").ToUpper()==Path.ToUpper())
					{
						Glob.RemoveChild(Glob.ChildNodes[i]);
						Removed=true;
					}
				}
				if(Removed)
				{
					xmlDoc.Save(Data+n.ToString()+".xml");
				}
			}
			// 新条目加到 NorFils.xml 所指的当前分卷
			xmlDoc.Load(Application.StartupPath+"\\NorFils.xml");
			string volume=xmlDoc.ChildNodes.Item(1).InnerText.Trim();
			xmlDoc.Load(Data+volume+".xml");
			FileInfo fs=new FileInfo(Path);
			DateTime Last=fs.LastWriteTime;
			int Week=(int)Last.DayOfWeek;
			XmlElement xe=xmlDoc.CreateElement("File");
			xe.SetAttribute("Kind",Name.Substring(Name.LastIndexOf(".")+1));
			xe.SetAttribute("Name",Name);
			xe.SetAttribute("Ip","ip");
			xe.SetAttribute("Path",fs.FullName);
			xe.SetAttribute("Folder",fs.Directory.Name);
			xe.SetAttribute("UserName",userName);
			xe.SetAttribute("Year",Last.Year.ToString());
			xe.SetAttribute("Month",Last.Month.ToString());
			xe.SetAttribute("Day",Last.Day.ToString());
			xe.SetAttribute("WeekDay",Last.DayOfWeek.ToString());
			xe.SetAttribute("Hour",Last.Hour.ToString());
			// 与 Form1.AddEntry 相同：时间去掉秒再加星期，周数以星期六为一周之末
			xe.SetAttribute("Time",Last.ToString().Substring(0,Last.ToString().LastIndexOf(":"))+" 星期"+"日一二三四五六".Substring(Week,1));
			xe.SetAttribute("WeekOfYear",((Last.DayOfYear+6-Week+6)/7).ToString());
			xe.SetAttribute("Size",fs.Length.ToString());
			xe.SetAttribute("Office",Office);
			xe.SetAttribute("Conten",Content);
			xe.SetAttribute("Male",Male);
			xe.SetAttribute("Shared",Shared);
			xe.SetAttribute("Language",Language);
			xe.SetAttribute("Address",Address);
			xe.SetAttribute("Tag",Tager);
			string Txt="";
			try
			{
				if(fs.Extension.ToUpper()==".TXT")
				{
					Txt=Readtxt.GetTxt(fs.FullName);
				}
				else if(fs.Extension.ToUpper()==".DOC")
				{
					Txt=ReadDoc.GetTxt(fs.FullName);
				}
			}
			catch
			{
			}
			xe.SetAttribute("Txt",Txt);
			xe.SetAttribute("CodeNu","0001");
			xe.SetAttribute("Edit","True");
			xmlDoc.ChildNodes.Item(1).AppendChild(xe);
			xmlDoc.Save(Data+volume+".xml");
		}
	}
}
