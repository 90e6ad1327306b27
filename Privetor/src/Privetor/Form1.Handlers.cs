/*
 * Handles the main form's events and builds index entries for a document library kept in numbered
 * XML volume files. AddEntry turns a file into a File element under the Glob root, including a
 * derived week number and text taken by ReadText. A tree click resets a Searching object, and
 * FillKeys walks from the clicked node up to the root to fill its keys before Print_List runs on
 * its own thread. The library buttons and menu handlers change the shared ReadDataPath,
 * ExchangePath and NowFile, then call RebuildTree or scan, add or import files. The resize and
 * splitter handlers recompute the layout from the form width.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.DirectoryServices;
using System.Threading;
using AxShockwaveFlashObjects;

namespace Privetor
{
/// <summary>
	/// Form1 的摘要说明。
	/// </summary>
	/// 
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Appends one File element to the top-level Glob element and returns the same document it
		/// was given. The document must already have a Glob root; otherwise xn is null and
		/// AppendChild throws.
		/// </summary>
		private XmlDocument AddEntry(XmlDocument xmlDoc,System.IO.FileInfo fs)
		{
			XmlNode xn=xmlDoc.SelectSingleNode("Glob");

			//得到文件所在的目录

			String folderPath=fs.FullName.Substring(0,fs.FullName.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
			String folderName="";

			// folderPath is the full name cut before its last separator, so C:\Docs\a.txt gives
			// C:\Docs and folderName becomes Docs. For a file at a drive root, folderPath is "C:",
			// which has no separator and is used whole.
			if(folderPath.IndexOf(System.IO.Path.DirectorySeparatorChar)==-1)
			{
				folderName=folderPath;
			}
			else
			{
				folderName=folderPath.Substring(folderPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1);
			}
			//父目录的名字

			XmlElement xe=xmlDoc.CreateElement("File");
			// Kind is the text after the last dot, without the dot, so "report.final.doc" gives
			// "doc". A name with no dot gives the whole name, because LastIndexOf returns -1.
			xe.SetAttribute("Kind",fs.Name.Substring(fs.Name.LastIndexOf(".")+1));
			xe.SetAttribute("Name",fs.Name);
			xe.SetAttribute("Ip","ip");
			xe.SetAttribute("Path",fs.FullName);
			xe.SetAttribute("Folder",folderName);
			xe.SetAttribute("UserName",UserName);
			xe.SetAttribute("Year",fs.LastWriteTime.Year.ToString());
			xe.SetAttribute("Month",fs.LastWriteTime.Month.ToString());
			xe.SetAttribute("Day",fs.LastWriteTime.Day.ToString());
			xe.SetAttribute("WeekDay",fs.LastWriteTime.DayOfWeek.ToString());
			xe.SetAttribute("Hour",fs.LastWriteTime.Hour.ToString());
			// Cuts the culture-formatted write time at its last colon, which drops the ":ss"
			// seconds when the format ends in h:mm:ss.
			string time=fs.LastWriteTime.ToString().Substring(0,fs.LastWriteTime.ToString().LastIndexOf(":"));
            string weekday=fs.LastWriteTime.DayOfWeek.ToString().ToUpperInvariant();
			// Starts from the day of the year and adds the days left until Saturday, so weeks run
			// Sunday to Saturday. For example, a Wednesday on day 10 becomes 13, which gives week
			// 2.
			int week = fs.LastWriteTime.DayOfYear;
			// The day name is compared in upper case, which works because DayOfWeek.ToString()
			// always gives the English enum names, and the invariant upper-casing keeps "FRIDAY"
			// whole under a Turkish culture.
			if(weekday == "SATURDAY")
			{
				// Saturday already closes its week, so week is not shifted and only the day name
				// is appended.
				time = time +" 星期六";
			}
			if(weekday == "SUNDAY")
			{
				week = week +6;
				time = time +" 星期日";
			}
			if(weekday == "MONDAY")
			{
				week = week +5;
				time = time +" 星期一";
			}
			if(weekday == "TUESDAY")
			{
				week = week +4;
				time = time +" 星期二";
			}
			if(weekday == "WEDNESDAY")
			{
				week = week +3;
				time = time +" 星期三";
			}
			if(weekday == "THURSDAY")
			{
				week = week +2;
				time = time +" 星期四";
			}
			if(weekday == "FRIDAY")
			{
				week = week +1;
				time = time +" 星期五";
			}
			// Both branches compute week/7 rounded up. A Sunday on day 1 becomes 7, giving week 1;
			// 13 has remainder 6, so (13-6)/7+1 gives 2.
			if(week%7==0)
			{
				week = (week-week%7)/7;
			}
			else
			{
				week = (week-week%7)/7+1;
			}
			xe.SetAttribute("Time",time);	
			xe.SetAttribute("WeekOfYear",week.ToString());
			xe.SetAttribute("Size",fs.Length.ToString());
			// The classification attributes are copied from the form's current fields, so every
			// file added in one pass shares the same values.
			xe.SetAttribute("Office",Office);
			// This value is stored under the attribute name Conten, and readers of the entries
			// look it up by that name.
			xe.SetAttribute("Conten",Content);
			xe.SetAttribute("Male",Male);
			xe.SetAttribute("Shared",Shared);
			xe.SetAttribute("Language",Language);
			xe.SetAttribute("Address",Address);
			xe.SetAttribute("Tag",Tager);
			// Txt is empty for every extension except .TXT and .DOC, and also when reading fails.
			xe.SetAttribute("Txt",ReadText(fs));
			xe.SetAttribute("CodeNu","0001");
			xe.SetAttribute("Edit","True");
			xn.AppendChild(xe);
			
			// Returns the same instance that was passed in, changed in place.
			return xmlDoc;

		}
		//文档内的文字
		private String ReadText(System.IO.FileSystemInfo fs)
		{
			// text starts empty, so listed types without a reader, unlisted extensions and any
			// exception caught below all return "".
			string text="";
			try
			{
				// The extension includes its dot and is upper-cased, so ".Doc" and ".DOC" both
				// reach the .DOC case.
				switch(fs.Extension.ToUpper())
				{
					case ".TXT":
						text=Readtxt.GetTxt(fs.FullName);
						break;
					case ".DOC":
						text=ReadDoc.GetTxt(fs.FullName);
						break;
					case ".XLS":
						break;
					case ".PPT":
						break;
					case ".EML":
						break;
					case ".WPS":
						break;
					case ".XML":
					case ".HTM":
						break;
					case ".PDF":
						break;
					case ".CHAT":
						break;
				}
			}
			catch
			{}
			return text;
		}
		//在树状列表中查询
		private void tree_list_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{


			// Right presses return early, so ToggleNode keeps the node from the last left or
			// middle press.
			if(e.Button.ToString().ToUpper() == "RIGHT")
			{
				return;
			}
				// GetNodeAt returns null over empty space; MouseUp checks for that before calling
				// Toggle.
				ToggleNode = tree_list.GetNodeAt(e.X, e.Y);

		}

		private void tree_list_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			// Toggles the node captured at press time, then searches on the node under the release
			// point, which may be a different node.
			if(e.Button.ToString().ToUpper() == "LEFT")
			{
				if(ToggleNode!=null)
				{
					ToggleNode.Toggle();
				}
				TreeNode ns = tree_list.GetNodeAt(e.X,e.Y);
				if(ns==null)
				{
					return;
				}
				listInfoView.Controls.Clear();
				SC = new Searching();
				SC.BeginNode = 0;
				SC.NowFile = NowFile;
				// The count is the text between the last "(" and the last ")" of the label, so
				// "Reports(15)" gives 15. A label without that suffix makes Substring or int.Parse
				// throw.
				SC.AllNode = int.Parse(ns.Text.Substring(ns.Text.LastIndexOf("(")+1,ns.Text.LastIndexOf(")")-ns.Text.LastIndexOf("(")-1));

				MIddleSRr=NowFile.ToString()+"A0B0";
				NUM_LAB.Text = "共有"+SC.AllNode.ToString()+"个文档";
				// All keys are reset before FillKeys. FillKeys only fills the keys it finds on the path, so
				// values from an earlier search must not carry over.
				SC.MatchCount=0;
				SC.Key_Folder="";
				SC.Key_File="";
				SC.Key_Author="";
				SC.Key_Year="";
				SC.Key_Month="";
				SC.Key_WeekDay="";
				SC.Key_Hour="";
				SC.Key_Tag="";
				SC.Today="";
				SC.Today_Val="";
				SC.Key_Company="";
				SC.Key_Content="";
				SC.Key_Date="";
				SC.NowFile = NowFile;
				SC.ReadDataPath=ReadDataPath;

POT_Y=0;


				// FillKeys walks from the clicked node up to the root, filling one key per ancestor.
				FillKeys(ns,SC);
				// MyCompany is prefixed only when some ancestor was an OFI node; Key_Company
				// "SALES" becomes MyCompany+"/SALES".
				if(SC.Key_Company!="")
				{
					SC.Key_Company = MyCompany+"/"+SC.Key_Company;
				}
				
				// Print_List runs on a separate thread bound to this SC instance. A later click
				// assigns a new Searching to SC, but the running thread keeps the old one.
				Thread sT = new Thread(new ThreadStart(SC.Print_List));
				sT.Start();
            }
		}
		
		
	
		//关于查询的一些条件
		private void FillKeys(TreeNode TNK,Searching SC)
		{
			// The trimmed Tag is split by position: characters 2 to 4 pick the key, and everything
			// from index 5 is the value, upper-cased. A Tag shorter than five characters makes
			// Substring throw, and a null Tag throws on ToString.
			if(TNK.Tag.ToString().Trim().Substring(2,3).ToUpper() == "FOL")
			{
				// Single-valued keys are overwritten on the way up, so when several ancestors
				// carry the same kind, the one nearest the root wins.
				SC.Key_Folder = TNK.Tag.ToString().Trim().Substring(5).ToUpper();
			}
			else if(TNK.Tag.ToString().Trim().Substring(2,3).ToUpper() == "FIL")
			{
				SC.Key_File = TNK.Tag.ToString().Trim().Substring(5).ToUpper();
			}
			else if(TNK.Tag.ToString().Trim().Substring(2,3).ToUpper() == "YEA")
			{
				SC.Key_Year = TNK.Tag.ToString().Trim().Substring(5).ToUpper();
			}
			else if(TNK.Tag.ToString().Trim().Substring(2,3).ToUpper() == "MON")
			{
				SC.Key_Month = TNK.Tag.ToString().Trim().Substring(5).ToUpper();
			}
			else if(TNK.Tag.ToString().Trim().Substring(2,3).ToUpper() == "WEE")
			{
				SC.Key_WeekDay = TNK.Tag.ToString().Trim().Substring(5).ToUpper();
			}
			else if(TNK.Tag.ToString().Trim().Substring(2,3).ToUpper() == "AUH")
			{
				// The author value starts at index 6, one character later than the other keys.
				SC.Key_Author = TNK.Tag.ToString().Trim().Substring(6).ToUpper();
			}
			else if(TNK.Tag.ToString().Trim().Substring(2,3).ToUpper() == "TAG")
			{
				// Multi-valued keys put each ancestor's value in front, so the result reads from
				// root to leaf. A leaf "B" under "A" first gives "B", then "A/B".
				if(SC.Key_Tag!="")
				{
					SC.Key_Tag = TNK.Tag.ToString().Trim().Substring(5).ToUpper()+"/"+SC.Key_Tag;
				}
				else
				{
					SC.Key_Tag = TNK.Tag.ToString().Trim().Substring(5).ToUpper();
				}
				
			}
			else if(TNK.Tag.ToString().Trim().Substring(2,3).ToUpper() == "OFI")
			{
				// Company values are built root to leaf in the same way as tags.
				if(SC.Key_Company == "")
				{
					SC.Key_Company = TNK.Tag.ToString().Trim().Substring(5).ToUpper();
				}
				else
				{
					SC.Key_Company = TNK.Tag.ToString().Trim().Substring(5).ToUpper()+"/"+SC.Key_Company;
				}
				
			}
			else if(TNK.Tag.ToString().Trim().Substring(2,3).ToUpper() == "CON")
			{
				// Content values are built root to leaf in the same way as tags.
				if(SC.Key_Content != "")
				{
					SC.Key_Content = TNK.Tag.ToString().Trim().Substring(5).ToUpper()+"/"+SC.Key_Content;
				}
				else
				{
					SC.Key_Content = TNK.Tag.ToString().Trim().Substring(5).ToUpper();
				}
			}
			else if(TNK.Tag.ToString().Trim().Substring(2,3).ToUpper() == "DAT")
			{
				SC.Key_Date = TNK.Tag.ToString().Trim().Substring(5).ToUpper();
			}
			else
			{
				// Any unrecognised three-letter code is stored as the code itself in Today and its
				// value in Today_Val, and the ancestor nearest the root wins.
				SC.Today = TNK.Tag.ToString().Trim().Substring(2,3).ToUpper();
				SC.Today_Val = TNK.Tag.ToString().Trim().Substring(5).ToUpper();
			}


			// The recursion stops at a root node, so its depth equals the depth of the clicked
			// node.
			if(TNK.Parent==null)
			{
				return;
			}
			FillKeys(TNK.Parent,SC);
		}

		/// <summary>
		/// Flips label1 between images 0 and 1; any index other than 1 becomes 1.
		/// </summary>
		private void groupBox4_Enter(object sender, System.EventArgs e)
		{
			if(label1.ImageIndex==1)
			{
				label1.ImageIndex=0;
				return;
			}
			label1.ImageIndex=1;
		}
		//本地查询的按钮点击事件
		private void label4_Click(object sender, System.EventArgs e)
		{
			// label1 showing image 1 means the StartupPath\SearDat library is active, so this
			// branch switches to the ExchangePath library and stacks groupBox1 under groupBox4.
			// The negative offsets make the boxes overlap by 6 and 8 pixels.
			if(label1.ImageIndex==1)
			{
				label1.ImageIndex=0;
				label2.ImageIndex=1;
				groupBox1.Top=groupBox4.Bottom - 6;
				groupBox3.Top=groupBox1.Bottom - 8;
				groupBox3.SendToBack();
				// The local and archive libraries differ only in ReadDataPath and the Disk flag.
				// RebuildTree() rebuilds the tree from the new path.
				ReadDataPath = ExchangePath+"\\Data\\DataXml";
				Disk=true;
				RebuildTree();
			}
			else
			{
				groupBox3.Top=groupBox4.Bottom - 8;
				groupBox1.Top=groupBox3.Bottom - 6;
				groupBox1.SendToBack();
				label2.ImageIndex=0;
				label1.ImageIndex=1;
				ReadDataPath = System.Windows.Forms.Application.StartupPath+"\\SearDat\\DataXml";
				Disk=false;
				RebuildTree();
			}

		}
		//专有库的按钮点击事件
		private void label5_Click(object sender, System.EventArgs e)
		{
			// Mirrors label4_Click but tests label2. Both handlers always set label1 and label2 to
			// opposite images, so either click flips which library is shown.
			if(label2.ImageIndex==1)
			{
				groupBox3.Top=groupBox4.Bottom - 8;
				groupBox1.Top=groupBox3.Bottom - 6;
				groupBox1.SendToBack();
				label2.ImageIndex=0;
				label1.ImageIndex=1;
				ReadDataPath = System.Windows.Forms.Application.StartupPath+"\\SearDat\\DataXml";
				Disk=false;
				RebuildTree();
			}
			else
			{
				label1.ImageIndex=0;
				label2.ImageIndex=1;
				groupBox1.Top=groupBox4.Bottom - 6;
				groupBox3.Top=groupBox1.Bottom - 8;
				groupBox3.SendToBack();
				ReadDataPath = ExchangePath+"\\Data\\DataXml";
				Disk=true;
				RebuildTree();
			}
			
		}
		private void menuItem5_Click(object sender, System.EventArgs e)
		{

		}
		//检查是否文件
		bool Is_File(string IsFile)
		{
			// The argument must include the dot, for example ".TXT". It is upper-cased and matched
			// exactly against the fixed list, so "TXT" alone returns false.
			IsFile = IsFile.ToUpper();
			if(IsFile == ".TXT"||IsFile == ".DOC"||IsFile == ".XLS"||
				IsFile == ".PPT"||IsFile == ".WPS"||
				IsFile == ".HTM"||IsFile == ".EML"||
				IsFile == ".PDF"||IsFile == ".RTF"||IsFile == ".MSG"||
				IsFile == ".OFT"||IsFile == ".ZIP"||IsFile == ".EXE"||
				IsFile == ".JPG"||IsFile == ".BMP"||IsFile == ".GIF"||
				IsFile == ".RAR"||IsFile == ".CHM"||IsFile == ".MP3"||
				IsFile == ".MID"||IsFile == ".RM" ||IsFile == ".WMA"||IsFile == ".MPGA")
			{
				return true;
			}
			return false;
		}

		
		//在工具条上打开菜单
		private void toolBar2_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Places the menu 50 pixels left of the button and just below it, in the coordinates
			// of the button's parent toolbar.
			Point p = new Point(e.Button.Rectangle.Left-50,e.Button.Rectangle.Bottom);
			Menu_Time.Show(e.Button.Parent,p);
		}
		//鼠标移动到此链接上
		private void linkLabel1_MouseEnter(object sender, System.EventArgs e)
		{
			linkLabel1.ImageIndex=1;
		}
		//鼠标离开
		private void linkLabel1_MouseLeave(object sender, System.EventArgs e)
		{
			linkLabel1.ImageIndex=0;
		}
		//鼠标点击
		private void linkLabel1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button.ToString().ToUpper() == "LEFT")
			{
				linkLabel1.ImageIndex=2;
			}
		}
		//鼠标点击过后松开
		private void linkLabel1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Returns to image 1 only if the press set image 2, so a release without a matching
			// left press leaves the image alone.
			if(e.Button.ToString().ToUpper() == "LEFT"&&linkLabel1.ImageIndex==2)
			{
				linkLabel1.ImageIndex=1;
			}
		}
		//当整个窗口被改变大小时
		private void Form1_Resize(object sender, System.EventArgs e)
		{
			panel3.Width=this.Width-panel3.Left-20;
			label3.Width = panel3.Width -56;
			linkLabel1.Left=panel3.Width-48;
			textBox1.Width = label3.Width -20;
						
			toolBar1.Width = this.Width;
			groupBox2.Width =this.Width;
			panel1.Location = new Point(1, 58);
			panel1.Height = statusBar1.Top -panel1.Top;
			panel1.Width = this.Width;
			panel2.Height = panel1.Height;
			// The tree box takes the panel height left after the other two group boxes, plus 12
			// pixels.
			groupBox1.Height = panel1.Height-groupBox3.Height-groupBox4.Height+12;
			groupBox1.Width = panel2.Width-3;
			groupBox3.Width = groupBox1.Width;
			groupBox4.Width = groupBox1.Width;
			label5.Width = groupBox3.Width-35;
			label4.Width = groupBox4.Width-35;
			tree_list.Height = panel1.Height-groupBox3.Height-groupBox4.Height+4;
			listInfoView.Height = panel1.Height - 8;
			splitter1.Left=panel2.Left+panel2.Width-2;
			listInfoView.Left=splitter1.Left+splitter1.Width;
			listInfoView.Width = this.Width-listInfoView.Left - 9;
			statusBar1.Width = this.Width+360;
			whitpannel.Location = listInfoView.Location;
			whitpannel.Height = listInfoView.Height;
			// The white panel is hidden on every resize and is sized and positioned here to cover
			// listInfoView.
			whitpannel.Visible=false;
			whitpannel.Width =  listInfoView.Width;
			panel_Blue.Width = this.Width - listInfoView.Left - 35;
			whitpannel.Left = listInfoView.Left;
			// Re-stacks the group boxes with the same offsets the library buttons use, based on
			// which library label1 shows.
			if(label1.ImageIndex==0)
			{
				groupBox1.Top=groupBox4.Bottom - 6;
				groupBox3.Top=groupBox1.Bottom - 8;
				groupBox3.SendToBack();
			}
			else
			{
				groupBox3.Top=groupBox4.Bottom - 8;
				groupBox1.Top=groupBox3.Bottom - 6;
				groupBox1.SendToBack();
			}
			
			if(this.WindowState.ToString()!="Minimized")
			{
				// Below 260 pixels the first status panel is set to width 1 and the method
				// returns. Otherwise it takes the rest of the width, so an 800-pixel form with
				// panels of 200 and 150 gives 800-200-150+20=470.
				if(this.Width<260)
				{
					statusBarPanel1.Width = 1;
					return;
				}
				statusBarPanel1.Width = this.Width-statusBarPanel2.Width-statusBarPanel3.Width+20;
			}
			
		}
		//当调整那条竖线时
		private void splitter1_Move(object sender, System.EventArgs e)
		{
			// A splitter moved left of 180 pixels snaps to 200. Every width on both sides is then
			// recomputed from its position.
			if(splitter1.Left<180)
			{
				splitter1.Left = 200;
			}
			panel2.Width = splitter1.Left;
			groupBox1.Width = panel2.Width-3;
			groupBox3.Width = groupBox1.Width;
			groupBox4.Width = groupBox1.Width;
			label5.Width = groupBox3.Width-35;
			label4.Width = groupBox4.Width-35;
			tree_list.Width = groupBox1.Width - 5;
			listInfoView.Left=splitter1.Left+splitter1.Width;
			listInfoView.Width = this.Width-listInfoView.Left - 9;
			whitpannel.Width = listInfoView.Width;
			panel_Blue.Width = this.Width - listInfoView.Left - 35;
			whitpannel.Left = listInfoView.Left;
		}

		private void menuItem16_Click(object sender, System.EventArgs e)
		{//数据转储方式的示意图
			Info fm = new Info();
			fm.ShowDialog();
		}
		////要调出的菜单
		private void Menu_File_Popup(object sender, System.EventArgs e)
		{
			// Any source control other than listInfoView is cast to LinkLabel, so opening this
			// menu from another control type throws InvalidCastException.
			if(this.Menu_File.SourceControl.Name.ToUpper().Trim() != "LISTINFOVIEW"  )
			{
				this.menuItem22.Enabled = true;
				this.menuItem23.Enabled = true;
				this.menuItem71.Enabled = false;
				LinkLabel sourceLink =(System.Windows.Forms.LinkLabel)this.Menu_File.SourceControl ;
				// MenuFilePath is read from the first link's data; menuItem22_Click later uses it.
				MenuFilePath = sourceLink.Links[0].LinkData.ToString();
				// Only links whose Tag is "2" enable menuItem19, menuItem20 and menuItem71;
				// menuItem71 was first disabled above.
				if(sourceLink.Tag.ToString().Trim() == "2")
				{
						menuItem19.Enabled = true;
						menuItem20.Enabled = true;
						menuItem71.Enabled = true;

				}
				else
				{
						menuItem19.Enabled = false;
						menuItem20.Enabled = false;
						menuItem71.Enabled = false;
					
				}
			}
			else
			{
				this.menuItem19.Enabled = false;
				this.menuItem20.Enabled = false;
				this.menuItem22.Enabled = false;
				this.menuItem23.Enabled = false;
				this.menuItem71.Enabled = false;
			}
		}

		private void menuItem42_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItem45_Click(object sender, System.EventArgs e)
		{

		}

		private void menuItem22_Click(object sender, System.EventArgs e)
		{
			// Uses the MenuFilePath set when the popup last opened, together with the current
			// volume count.
			Belong BEbug = new Belong();
				BEbug.DataFileCount = NowFile;
				BEbug.FindFile(MenuFilePath);
				BEbug.ShowDialog();
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			try
			{
				folderBrowserDialog_Search.Description = "请选择存档文件所在的光盘：";
				System.Windows.Forms.DialogResult dlg = folderBrowserDialog_Search.ShowDialog();
				if(dlg == DialogResult.Cancel)
				{
					return;
				}
				// DiskPath is set before the index check, so it keeps the chosen folder even when
				// loading fails below.
				DiskPath = folderBrowserDialog_Search.SelectedPath;
				//得到索引文件
				if(!File.Exists(DiskPath+"\\Data\\NorFils.xml"))
				{
					System.Windows.Forms.MessageBox.Show("存档数据不存在！    ","ERROR",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}
				XmlDocument Index = new XmlDocument();
				Index.Load(DiskPath+"\\Data\\NorFils.xml");
				// Reads the volume count from the first child of the document's second top-level
				// node. That value must be integer text, or int.Parse throws and the catch shows
				// the error.
				NowFile =  int.Parse(Index.ChildNodes.Item(1).ChildNodes[0].Value);
				ReadDataPath = DiskPath + "\\Data\\DataXml";
				ExchangePath = DiskPath;
				// Archive mode enables menuItem68 and disables this item until menuItem6_Click
				// returns to local mode.
				ReadDisk=true;
				this.menuItem68.Enabled=true;
				menuItem2.Enabled=false;
				RebuildTree();
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("存档数据无法读取！    ","ERROR",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			ReadDataPath=System.Windows.Forms.Application.StartupPath+"\\Data\\DataXml";
			ExchangePath=System.Windows.Forms.Application.StartupPath;
			ReadDisk=false;
			//本地的当前分卷号，读法同 Form1_Load
			XmlDocument XRG = new XmlDocument();
			// The local index sits in StartupPath itself, while an archive keeps it under Data.
			// Exceptions here are not caught.
			XRG.Load(System.Windows.Forms.Application.StartupPath + "\\NorFils.xml");
			NowFile = int.Parse(XRG.ChildNodes.Item(1).InnerText);
			// A stored count of -1 is treated as volume 1.
			if (NowFile == -1)
			{
				NowFile = 1;
			}
			this.menuItem68.Enabled=false;
			RebuildTree();
		}

		private void menuItem31_Click(object sender, System.EventArgs e)
		{
			About Ood = new About();
			Ood.ShowDialog();
		}

		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			folderBrowserDialog_Search.Description = "请选择需要扫描的文件夹：";
			DialogResult Result = folderBrowserDialog_Search.ShowDialog();			
			if(Result == DialogResult.OK)
			{
				DirectoryInfo dir = new DirectoryInfo(folderBrowserDialog_Search.SelectedPath);
				XmlDocument xmlDoc =new XmlDocument();
				// Scans into the current volume file, so NowFile 3 loads and saves
				// StartupPath\Data\DataXml3.xml.
				xmlDoc.Load(Application.StartupPath+"\\Data\\DataXml"+NowFile.ToString().Trim()+".xml");
				//递归的遍历文件夹
				xmlDoc = DoSearching(xmlDoc,dir);

				xmlDoc.Save(Application.StartupPath+"\\Data\\DataXml"+NowFile.ToString().Trim()+".xml");
				xmlDoc=null;

			}
		}

		private bool IsScannable(DirectoryInfo dirinfo)
		{
			if(!dirinfo.Exists)
			{
				return false;
			}
			// A folder counts as acceptable only when it holds no .EXE file directly. Subfolders
			// are skipped in this test. A folder that may not be listed is not acceptable either.
			FileSystemInfo[] FIles;
			try
			{
				FIles = dirinfo.GetFileSystemInfos();
			}
			catch(UnauthorizedAccessException)
			{
				return false;
			}
			FileSystemInfo File;
			for(int i=0;i<FIles.Length;i++)
			{
				File = FIles[i] as DirectoryInfo;
				// Only direct files are tested, because the DirectoryInfo cast fails for them.
				// Their extension is trimmed and upper-cased before comparing to ".EXE".
				if(File==null&&FIles[i].Extension.ToUpper().Trim()==".EXE")
				{
					return false;
				}
			}
			return true;
		}

		private bool File_InLiberary(FileSystemInfo files)
		{
			if(!files.Exists)
			{
				return false;
			}
			string PathFile = files.FullName;
			
			XmlDocument XmlDoc =new XmlDocument();
			XmlNode Gl;
			XmlElement xEle;
			// Searches every volume from NowFile down to 1. A NowFile of 0 or less skips the loop
			// and returns true.
			int RootFile = NowFile;
			for(int R_File=RootFile;R_File>0;R_File--)
			{
				// One XmlDocument is reused; each Load replaces the previous volume's content.
				XmlDoc.Load(Application.StartupPath+"\\Data\\DataXml"+R_File.ToString().Trim()+".xml");
				// Entries are the children of the document's second top-level node, and each is
				// cast to XmlElement.
				Gl = XmlDoc.ChildNodes.Item(1);
				for(int i=0;i<Gl.ChildNodes.Count;i++)
				{
					xEle = (XmlElement)Gl.ChildNodes[i];
					// The stored Path is compared with the full path, ignoring case.
					if(PathFile.ToUpper() ==xEle.GetAttribute("Path").ToUpper())
					{
						return false;
					}
				}
			}
			
			return true;
		}
	
		/// <summary>
		/// Copies the form's classification fields and the file's name and path into a
		/// Rest_del_file, then runs its Run method on a new thread. This method returns before that
		/// work finishes.
		/// </summary>
		private void ADD_FileInfo(System.IO.FileInfo FI,string BE)
		{
			Rest_del_file RDF_W = new Rest_del_file();
			RDF_W.BE = BE;
			RDF_W.Office = Office;
			RDF_W.Content = Content;
			RDF_W.Male = Male;
			RDF_W.Shared = Shared;
			RDF_W.Language = Language;
			RDF_W.Address = Address;
			RDF_W.Tager = Tager;
			RDF_W.Name=FI.Name;
			RDF_W.userName=UserName;
			RDF_W.Path = FI.FullName;
			Thread WEi = new Thread(new ThreadStart(RDF_W.Run));
			WEi.Start();

		}

		private void menuItem66_Click(object sender, System.EventArgs e)
		{
			DialogResult Result = openFileDialog_AddFileTo.ShowDialog();
			if(Result == DialogResult.OK)
			{
				System.IO.FileInfo Fi = new FileInfo(openFileDialog_AddFileTo.FileName);
				//写入信息
				if(!Is_File(Fi.Extension.ToUpper()))
				{
					return;
				}
				ADD_FileInfo(Fi,"ReADD");
			}
		}

		private void menuItem12_Click(object sender, System.EventArgs e)
		{
			// The three import menus open the same dialog with different SetMode values and
			// dispose it after it closes.
			Inport INp = new Inport();
			INp.SetMode(2);
			INp.ShowDialog();
			INp.Dispose();
		}

		private void menuItem64_Click(object sender, System.EventArgs e)
		{
			Inport INp = new Inport();
			INp.SetMode(0);
			INp.ShowDialog();
			INp.Dispose();
		}

		private void menuItem11_Click(object sender, System.EventArgs e)
		{
			Inport INp = new Inport();
			INp.SetMode(1);
			INp.ShowDialog();
			INp.Dispose();

		}
		//个性化设置
		private void menuItem35_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItem32_Click(object sender, System.EventArgs e)
		{
			// The tray icon's visibility and menuItem33's enabled state always follow this item's
			// check mark.
			if(this.menuItem32.Checked)
			{
				menuItem32.Checked =false;
				menuItem33.Enabled=false;
				notifyIcon1.Visible=false;
			}
			else
			{
				menuItem32.Checked =true;
				menuItem33.Enabled=true;
				notifyIcon1.Visible=true;
			}
		}

		private void Sort_addNodes()
		{}

		private void menuItem33_Click(object sender, System.EventArgs e)
		{
			
		}

		private void menuItem51_Click(object sender, System.EventArgs e)
		{
			
		}

		private void menuItem50_Click(object sender, System.EventArgs e)
		{
			// Flips the check mark. The branches below choose between four separate date buttons
			// and the single btn_time with toolBar2.
			if(menuItem50.Checked)
			{
				menuItem50.Checked=false;
			}
			else
			{
				menuItem50.Checked=true;
			}
			//如果选择了通用查询功能
			if(menuItem50.Checked)
			{
				//查询
				toolBarButton7.Visible=true;
				//配置
				toolBarButton1.Visible=true;
				//按日期查询
				if(pass_date>0)
				{
					btn_Day.Pushed=true;
				}
				else
				{
					btn_Day.Pushed=false;
				}
                
				//按月份
				if(this.pass_month>0)
				{
					this.btn_Mon.Pushed=true;
				}
				else
				{
					this.btn_Mon.Pushed=false;
				}
				//按年份
				if(this.pass_year>0)
				{
					this.btn_Year.Pushed=true;
				}
				else
				{
					this.btn_Year.Pushed=false;
				}
				//按星期
				if(pass_weekday>0)
				{
					btn_Week.Pushed = true;
				}
				else
				{
					btn_Week.Pushed = false;
				}
				btn_Day.Visible=true;
				btn_Week.Visible=true;
				btn_Year.Visible=true;
				btn_Mon.Visible=true;
				btn_time.Visible=false;
				toolBar2.Visible=false;
				label3.Width=120;
				linkLabel1.Left-=80;
				textBox1.Width=100;
				panel3.Left+=140;
			}
			else
			{
				// btn_time stands for all four filters, so it shows pushed when any of them is
				// above zero.
				if(this.pass_date>0||this.pass_month>0||this.pass_year>0||this.pass_weekday>0)
				{
					btn_time.Pushed = true;
				}
				else
				{
					btn_time.Pushed = false;
				}
				toolBarButton7.Visible=false;
				toolBarButton1.Visible=false;
				btn_Day.Visible=false;
				btn_Week.Visible=false;
				btn_Year.Visible=false;
				btn_Mon.Visible=false;
				btn_time.Visible=true;
				toolBar2.Visible=true;
				label3.Width=200;
				linkLabel1.Left+=80;
				textBox1.Width=180;
				panel3.Left-=140;
			}
			// Only the panel3.Left shift of 140 survives from the branches. label3, linkLabel1 and
			// textBox1 are sized again here from panel3.
			panel3.Width=this.Width-panel3.Left-20;
			label3.Width = panel3.Width -56;
			linkLabel1.Left=panel3.Width-48;
			textBox1.Width = label3.Width -20;
		}
	}
}
