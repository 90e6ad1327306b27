/*
 * Starts the program and handles the main window's grouping toolbar. Main does one of two things.
 * Given an existing file as its first argument, it hands that file to a Belong dialog. Otherwise
 * it runs a MakerOne dialog and then a FirstDoing dialog when the data XML file is missing, and
 * then runs Form1. In Form1, each grouping button owns an integer position field and a "> name"
 * segment in strBotton. Pushing a button places its grouping after every active grouping, and
 * releasing it closes the gap it leaves. Each matching branch then shows strBotton in the status
 * bar and calls RebuildTree(). The 日期 button parks and restores the year, month, day and week
 * positions as a set.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.DirectoryServices;
using AxShockwaveFlashObjects;//播放swf

namespace Privetor
{
	/// <summary>
	/// Form1 的摘要说明。
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the date segment that the 日期 branch appends to or strips from strBotton. When it
		/// is blank on a 日期 click, it gets a default segment, pass_month is parked at -1 and
		/// menuItem7 is checked.
		/// </summary>
		private string strTime;
		/// <summary>
		/// Holds the status-bar text, with active groupings in the order they were pushed. Each
		/// branch appends its own literal, and removes it again with Replace, which strips every
		/// occurrence of that literal.
		/// </summary>
		private string strBotton;
		private System.Windows.Forms.ToolBarButton btn_auther;//作者
		private System.Windows.Forms.ToolBarButton btn_time;//日期
		private System.Windows.Forms.ToolBarButton btn_folder;//文件夹
		private System.Windows.Forms.ToolBarButton btn_file;//文件类型
		private System.Windows.Forms.ToolBarButton btn_company;//部门
		private System.Windows.Forms.ToolBarButton btn_tag;//标签
		private System.Windows.Forms.ToolBarButton btn_content;//内容
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.TreeView tree_list;
		private System.Windows.Forms.MenuItem menuItem7;
		/// <summary>
		/// These are the month, day, week, year and today toggle buttons. Their Pushed state picks
		/// the add or remove path in their branch of toolBar1_ButtonClick.
		/// </summary>
		private System.Windows.Forms.ToolBarButton btn_Mon;
		private System.Windows.Forms.ToolBarButton btn_Day;
		private System.Windows.Forms.ToolBarButton btn_Week;
		private System.Windows.Forms.ToolBarButton btn_Year;
		private System.Windows.Forms.ToolBarButton btn_today;
		/// <summary>
		/// A value of 0 means the grouping is off. In the shown code, negative values are written
		/// only by the 日期 branch, and only to year, date, month and weekday. Every push step
		/// computes x+1 for each other field, so a parked negative value never lifts another
		/// grouping's position.
		/// </summary>
		private int pass_year=0;
		private int pass_month=0;
		private int pass_date=0;
		private int pass_weekday=0;
		private int pass_weekofyear=0;
		/// <summary>
		/// These seven fields are author, folder, department, content, tag, today and file type.
		/// The 日期 branch takes the largest of exactly these seven as the base when it places parked
		/// date groupings back into the order.
		/// </summary>
		private int pass_auth=0;
		private int pass_folder=0;
		private int pass_company=0;
		private int pass_content=0;
		private int pass_tag=0;
		private int pass_today=0;
		private int pass_file=0;
		/// <summary>
		/// Collects the Tag path of the selected tree node, root first and joined by "&gt;". The
		/// path is put in front of the existing text at the start of every toolbar click.
		/// </summary>
		private string NowLooking="";

		/// <summary>
		/// Windows Forms needs a single-threaded apartment for COM-based controls, such as the
		/// Shockwave Flash ActiveX wrapper imported above.
		/// </summary>
		[STAThread]
		static void Main(string[] args) 
		{
			// An argument naming an existing file takes the single-file path. Application.Run is
			// not reached on that path, so the main window does not open.
			if(args.Length>0 && File.Exists(args[0]))
			{
				Belong belong =new Belong();
				// SEEFile receives the path before IsUnregistered() or CanEdit() is called, so
				// those checks see this file.
				belong.SEEFile(args[0]);
				// The outcome of IsUnregistered() and CanEdit() decides whether the dialog is shown. In
				// the else branch the dialog is always shown.
				if(belong.IsUnregistered())
				{
					// When IsUnregistered() and CanEdit() both return true, Main falls through to
					// return without showing any window.
					if(!belong.CanEdit())
					{
						belong.ShowDialog() ;
						belong.Close();
					}
				}
				else
				{
					belong.ShowDialog() ;
					belong.Close();
				}
			}
			else
			{
				// The data file is looked up under the executable's startup folder. Its absence is
				// the only condition that runs the two setup dialogs before Form1.
				if(!File.Exists(Application.StartupPath+@"\Data\DataXml1.xml"))
				{
					MakerOne One =new MakerOne();
					One.ShowDialog();
					// FInfo() is read only after One's modal dialog has returned, and its result
					// is handed to FirstDoing. For this reason the two dialogs must run in this
					// order.
					FirstDoing Frr=new FirstDoing(One.FInfo());
					Frr.ShowDialog();
				}
				// Application.Run blocks until Form1 closes. It is reached whether or not the
				// setup dialogs were shown.
				Application.Run(new Form1());
			}
			return;
		}

		

		#region 方法
		/// <summary>
		/// Handles every toolbar click. Each grouping has a pass_ field holding its 1-based
		/// position in the active grouping order, or 0 while it is switched off. strBotton holds
		/// the same order as text, one "&gt; name" segment per active grouping, and both must be
		/// updated together before RebuildTree() rebuilds the tree.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The walk starts at the selected node. With nothing selected, NowLooking is left as
			// it was.
			TreeNode node=this.tree_list.SelectedNode;
			if(node!=null)
			{
				// Every node on the path needs a non-null Tag, because Tag.ToString() is called on
				// it. Example: with root A, child B and selected C, this step adds "C>" and later
				// passes make the prefix "A>B>C>".
				this.NowLooking=node.Tag.ToString()+">"+this.NowLooking;
				// The loop climbs through Parent until it reaches null above the root, then
				// breaks.
				do
				{
					node=node.Parent;
					if(node!=null)
					{
						this.NowLooking=node.Tag.ToString()+">"+NowLooking;
					}
					else
					{
						break;
					}
				}
				while(true);
			}
			// Branches match the button's trimmed Text exactly, so a caption changed in the
			// designer without changing its literal here leaves that click unhandled.
			if(e.Button.Text.Trim().CompareTo("作者")==0)
			{
				// The button's Pushed state, read in this handler, chooses between adding this
				// grouping and removing it.
				if(this.btn_auther.Pushed)
				{
					this.strBotton=this.strBotton+"> 作者";
					// The grouping's own value plus one is never below itself, so this first step
					// always increments. From 0 it gives 1, and the checks below then raise it
					// further.
					if(this.pass_auth<pass_auth+1)
					{
						this.pass_auth++;
					}
					// Each check raises pass_auth to one past another grouping when that grouping
					// sits at or after it. The net result is 1 + the largest position, or 1 when
					// nothing is active. Example: with year=1 and folder=2, pass_auth goes 1, then
					// 2, then 3.
					if(this.pass_auth<pass_year+1)
					{
						this.pass_auth=pass_year+1;
					}
					if(this.pass_auth<pass_today+1)
					{
						this.pass_auth=pass_today+1;
					}
					if(this.pass_auth<pass_folder+1)
					{
						this.pass_auth=pass_folder+1;
					}
					if(this.pass_auth<pass_company+1)
					{
						this.pass_auth=pass_company+1;
					}
					if(this.pass_auth<pass_content+1)
					{
						this.pass_auth=pass_content+1;
					}
					if(this.pass_auth<pass_tag+1)
					{
						this.pass_auth=pass_tag+1;
					}
					if(this.pass_auth<pass_file+1)
					{
						this.pass_auth=pass_file+1;
					}
					if(this.pass_auth<pass_month+1)
					{
						this.pass_auth=pass_month+1;
					}
					if(this.pass_auth<pass_date+1)
					{
						this.pass_auth=pass_date+1;
					}
					if(this.pass_auth<pass_weekday+1)
					{
						this.pass_auth=pass_weekday+1;
					}
					if(this.pass_auth<pass_weekofyear+1)
					{
						this.pass_auth=pass_weekofyear+1;
					}
				}
				else
				{
					// The status text loses the segment before the positions change. Both must
					// change in the same click so that text order and numbers stay in step.
					this.strBotton=this.strBotton.Replace("> 作者","");
					// Every grouping positioned after author moves down one place to close the
					// gap. Example: with auth=1, company=2 and month=3, releasing author gives
					// company=1 and month=2.
					if(this.pass_auth<pass_year)
					{
						this.pass_year--;
					}
					if(this.pass_auth<pass_today)
					{
						this.pass_today--;
					}
					if(this.pass_auth<pass_folder)
					{
						this.pass_folder--;
					}
					if(this.pass_auth<pass_company)
					{
						this.pass_company--;
					}
					if(this.pass_auth<pass_content)
					{
						this.pass_content--;
					}
					if(this.pass_auth<pass_tag)
					{
						this.pass_tag--;
					}
					if(this.pass_auth<pass_file)
					{
						this.pass_file--;
					}
					if(this.pass_auth<pass_month)
					{
						this.pass_month--;
					}
					if(this.pass_auth<pass_date)
					{
						this.pass_date--;
					}
					if(this.pass_auth<pass_weekday)
					{
						this.pass_weekday--;
					}
					if(this.pass_auth<pass_weekofyear)
					{
						this.pass_weekofyear--;
					}
					// Zeroing comes last because every comparison above uses author's old
					// position. Zeroing first would shift all positive positions.
					this.pass_auth=0;
				}
				// The status bar and the tree are refreshed only after the text and all positions
				// have been updated together.
				this.statusBarPanel1.Text=this.strBotton;
				this.RebuildTree();
			}
			else if(e.Button.Text.Trim().CompareTo("部门")==0)
			{
				// The Pushed state of btn_company selects the path. The release path below relies
				// on pass_company still holding its own position.
				if(this.btn_company.Pushed)
				{
					this.strBotton=this.strBotton+"> 部门";
					if(this.pass_company<pass_company+1)
					{
						this.pass_company++;
					}
					if(this.pass_company<pass_auth+1)
					{
						this.pass_company=pass_auth+1;
					}
					if(this.pass_company<pass_year+1)
					{
						this.pass_company=pass_year+1;
					}
					if(this.pass_company<pass_today+1)
					{
						this.pass_company=pass_today+1;
					}
					if(this.pass_company<pass_folder+1)
					{
						this.pass_company=pass_folder+1;
					}
					if(this.pass_company<pass_content+1)
					{
						this.pass_company=pass_content+1;
					}
					if(this.pass_company<pass_tag+1)
					{
						this.pass_company=pass_tag+1;
					}
					if(this.pass_company<pass_file+1)
					{
						this.pass_company=pass_file+1;
					}
					if(this.pass_company<pass_month+1)
					{
						this.pass_company=pass_month+1;
					}
					if(this.pass_company<pass_date+1)
					{
						this.pass_company=pass_date+1;
					}
					if(this.pass_company<pass_weekday+1)
					{
						this.pass_company=pass_weekday+1;
					}
					if(this.pass_company<pass_weekofyear+1)
					{
						this.pass_company=pass_weekofyear+1;
					}
				}
				else
				{
					// Example release: with company=1, auth=2 and tag=3, auth becomes 1, tag
					// becomes 2, and company ends at 0.
					this.strBotton=this.strBotton.Replace("> 部门","");
					if(this.pass_company<pass_year)
					{
						this.pass_year--;
					}
					if(this.pass_company<pass_auth)
					{
						this.pass_auth--;
					}
					if(this.pass_company<pass_folder)
					{
						this.pass_folder--;
					}
					if(this.pass_company<pass_today)
					{
						this.pass_today--;
					}
					if(this.pass_company<pass_content)
					{
						this.pass_content--;
					}
					if(this.pass_company<pass_tag)
					{
						this.pass_tag--;
					}
					if(this.pass_company<pass_file)
					{
						this.pass_file--;
					}
					if(this.pass_company<pass_month)
					{
						this.pass_month--;
					}
					if(this.pass_company<pass_date)
					{
						this.pass_date--;
					}
					if(this.pass_company<pass_weekday)
					{
						this.pass_weekday--;
					}
					if(this.pass_company<pass_weekofyear)
					{
						this.pass_weekofyear--;
					}
					this.pass_company=0;
				}
				this.statusBarPanel1.Text=this.strBotton;
				this.RebuildTree();
			}
			else if(e.Button.Text.Trim().CompareTo("内容")==0)
			{
				// Content follows the same rules. Example release: with company=1, content=2 and
				// tag=3, tag drops to 2, company stays at 1, and content is set to 0.
				if(this.btn_content.Pushed)
				{
					this.strBotton=this.strBotton+"> 内容";
					if(this.pass_content<pass_content+1)
					{
						this.pass_content++;
					}
					if(this.pass_content<pass_company+1)
					{
						this.pass_content=pass_company+1;
					}
					if(this.pass_content<pass_auth+1)
					{
						this.pass_content=pass_auth+1;
					}
					if(this.pass_content<pass_today+1)
					{
						this.pass_content=pass_today+1;
					}
					if(this.pass_content<pass_year+1)
					{
						this.pass_content=pass_year+1;
					}
					if(this.pass_content<pass_folder+1)
					{
						this.pass_content=pass_folder+1;
					}
					if(this.pass_content<pass_tag+1)
					{
						this.pass_content=pass_tag+1;
					}
					if(this.pass_content<pass_file+1)
					{
						this.pass_content=pass_file+1;
					}
					if(this.pass_content<pass_month+1)
					{
						this.pass_content=pass_month+1;
					}
					if(this.pass_content<pass_date+1)
					{
						this.pass_content=pass_date+1;
					}
					if(this.pass_content<pass_weekday+1)
					{
						this.pass_content=pass_weekday+1;
					}
					if(this.pass_content<pass_weekofyear+1)
					{
						this.pass_content=pass_weekofyear+1;
					}
				}
				else
				{
					this.strBotton=this.strBotton.Replace("> 内容","");
					if(this.pass_content<pass_year)
					{
						this.pass_year--;
					}
					if(this.pass_content<pass_auth)
					{
						this.pass_auth--;
					}
					if(this.pass_content<pass_folder)
					{
						this.pass_folder--;
					}
					if(this.pass_content<pass_company)
					{
						this.pass_company--;
					}
					if(this.pass_content<pass_today)
					{
						this.pass_today--;
					}
					if(this.pass_content<pass_tag)
					{
						this.pass_tag--;
					}
					if(this.pass_content<pass_file)
					{
						this.pass_file--;
					}
					if(this.pass_content<pass_month)
					{
						this.pass_month--;
					}
					if(this.pass_content<pass_date)
					{
						this.pass_date--;
					}
					if(this.pass_content<pass_weekday)
					{
						this.pass_weekday--;
					}
					if(this.pass_content<pass_weekofyear)
					{
						this.pass_weekofyear--;
					}
					this.pass_content=0;
				}
				this.statusBarPanel1.Text=this.strBotton;
				this.RebuildTree();
			}
			else if(e.Button.Text.Trim().CompareTo("今天")==0)
			{
				// Today follows the same rules. Example push with only pass_month parked at -1:
				// pass_today becomes 1, and the month check compares against -1+1=0, so the parked
				// value does not lift it.
				if(this.btn_today.Pushed)
				{
					this.strBotton=this.strBotton+"> 今天";
					if(this.pass_today<pass_today+1)
					{
						this.pass_today++;
					}
					if(this.pass_today<pass_content+1)
					{
						this.pass_today=pass_content+1;
					}
					if(this.pass_today<pass_company+1)
					{
						this.pass_today=pass_company+1;
					}
					if(this.pass_today<pass_auth+1)
					{
						this.pass_today=pass_auth+1;
					}
					if(this.pass_today<pass_year+1)
					{
						this.pass_today=pass_year+1;
					}
					if(this.pass_today<pass_folder+1)
					{
						this.pass_today=pass_folder+1;
					}
					if(this.pass_today<pass_tag+1)
					{
						this.pass_today=pass_tag+1;
					}
					if(this.pass_today<pass_file+1)
					{
						this.pass_today=pass_file+1;
					}
					if(this.pass_today<pass_month+1)
					{
						this.pass_today=pass_month+1;
					}
					if(this.pass_today<pass_date+1)
					{
						this.pass_today=pass_date+1;
					}
					if(this.pass_today<pass_weekday+1)
					{
						this.pass_today=pass_weekday+1;
					}
					if(this.pass_today<pass_weekofyear+1)
					{
						this.pass_today=pass_weekofyear+1;
					}
				}
				else
				{
					// Each decrement below reads pass_today's old positive value, so it affects
					// only the groupings placed after today.
					this.strBotton=this.strBotton.Replace("> 今天","");
					if(this.pass_today<pass_year)
					{
						this.pass_year--;
					}
					if(this.pass_today<pass_auth)
					{
						this.pass_auth--;
					}
					if(this.pass_today<pass_folder)
					{
						this.pass_folder--;
					}
					if(this.pass_today<pass_company)
					{
						this.pass_company--;
					}
					if(this.pass_today<pass_content)
					{
						this.pass_content--;
					}
					if(this.pass_today<pass_tag)
					{
						this.pass_tag--;
					}
					if(this.pass_today<pass_file)
					{
						this.pass_file--;
					}
					if(this.pass_today<pass_month)
					{
						this.pass_month--;
					}
					if(this.pass_today<pass_date)
					{
						this.pass_date--;
					}
					if(this.pass_today<pass_weekday)
					{
						this.pass_weekday--;
					}
					if(this.pass_today<pass_weekofyear)
					{
						this.pass_weekofyear--;
					}
					this.pass_today=0;
				}
				this.statusBarPanel1.Text=this.strBotton;
				this.RebuildTree();
			}
			else if(e.Button.Text.Trim().CompareTo("文件夹")==0)
			{
				// Folder follows the same rules. Example release: with folder=1, auth=2 and
				// year=3, auth becomes 1, year becomes 2, and folder becomes 0.
				if(this.btn_folder.Pushed)
				{
					this.strBotton=this.strBotton+"> 文件夹";
					if(this.pass_folder<pass_folder+1)
					{
						this.pass_folder++;
					}
					if(this.pass_folder<pass_auth+1)
					{
						this.pass_folder=pass_auth+1;
					}
					if(this.pass_folder<pass_year+1)
					{
						this.pass_folder=pass_year+1;
					}
					if(this.pass_folder<pass_today+1)
					{
						this.pass_folder=pass_today+1;
					}
					if(this.pass_folder<pass_company+1)
					{
						this.pass_folder=pass_company+1;
					}
					if(this.pass_folder<pass_content+1)
					{
						this.pass_folder=pass_content+1;
					}
					if(this.pass_folder<pass_tag+1)
					{
						this.pass_folder=pass_tag+1;
					}
					if(this.pass_folder<pass_file+1)
					{
						this.pass_folder=pass_file+1;
					}
					if(this.pass_folder<pass_month+1)
					{
						this.pass_folder=pass_month+1;
					}
					if(this.pass_folder<pass_date+1)
					{
						this.pass_folder=pass_date+1;
					}
					if(this.pass_folder<pass_weekday+1)
					{
						this.pass_folder=pass_weekday+1;
					}
					if(this.pass_folder<pass_weekofyear+1)
					{
						this.pass_folder=pass_weekofyear+1;
					}
				}
				else
				{
					this.strBotton=this.strBotton.Replace("> 文件夹","");
					if(this.pass_folder<pass_year)
					{
						this.pass_year--;
					}
					if(this.pass_folder<pass_auth)
					{
						this.pass_auth--;
					}
					if(this.pass_folder<pass_today)
					{
						this.pass_today--;
					}
					if(this.pass_folder<pass_company)
					{
						this.pass_company--;
					}
					if(this.pass_folder<pass_content)
					{
						this.pass_content--;
					}
					if(this.pass_folder<pass_tag)
					{
						this.pass_tag--;
					}
					if(this.pass_folder<pass_file)
					{
						this.pass_file--;
					}
					if(this.pass_folder<pass_month)
					{
						this.pass_month--;
					}
					if(this.pass_folder<pass_date)
					{
						this.pass_date--;
					}
					if(this.pass_folder<pass_weekday)
					{
						this.pass_weekday--;
					}
					if(this.pass_folder<pass_weekofyear)
					{
						this.pass_weekofyear--;
					}
					this.pass_folder=0;
				}
				this.statusBarPanel1.Text=this.strBotton;
				this.RebuildTree();
			}
			else if(e.Button.Text.Trim().CompareTo("标签")==0)
			{
				// Tag follows the same push rule. Example: with auth=2 as the highest active
				// position, pass_tag becomes 3.
				if(this.btn_tag.Pushed)
				{
					this.strBotton=this.strBotton+"> 标签";
					if(this.pass_tag<pass_tag+1)
					{
						this.pass_tag++;
					}
					if(this.pass_tag<pass_auth+1)
					{
						this.pass_tag=pass_auth+1;
					}
					if(this.pass_tag<pass_folder+1)
					{
						this.pass_tag=pass_folder+1;
					}
					if(this.pass_tag<pass_company+1)
					{
						this.pass_tag=pass_company+1;
					}
					if(this.pass_tag<pass_content+1)
					{
						this.pass_tag=pass_content+1;
					}
					if(this.pass_tag<pass_today+1)
					{
						this.pass_tag=pass_today+1;
					}
					if(this.pass_tag<pass_year+1)
					{
						this.pass_tag=pass_year+1;
					}
					if(this.pass_tag<pass_file+1)
					{
						this.pass_tag=pass_file+1;
					}
					if(this.pass_tag<pass_month+1)
					{
						this.pass_tag=pass_month+1;
					}
					if(this.pass_tag<pass_date+1)
					{
						this.pass_tag=pass_date+1;
					}
					if(this.pass_tag<pass_weekday+1)
					{
						this.pass_tag=pass_weekday+1;
					}
					if(this.pass_tag<pass_weekofyear+1)
					{
						this.pass_tag=pass_weekofyear+1;
					}
				}
				else
				{
					// Only the positions tested below are shifted down. Each test uses pass_tag's
					// position from before it is set to 0.
					this.strBotton=this.strBotton.Replace("> 标签","");
					if(this.pass_tag<pass_today)
					{
						this.pass_today--;
					}
					if(this.pass_tag<pass_auth)
					{
						this.pass_auth--;
					}
					if(this.pass_tag<pass_folder)
					{
						this.pass_folder--;
					}
					if(this.pass_tag<pass_company)
					{
						this.pass_company--;
					}
					if(this.pass_tag<pass_content)
					{
						this.pass_content--;
					}
					if(this.pass_tag<pass_year)
					{
						this.pass_year--;
					}
					if(this.pass_tag<pass_file)
					{
						this.pass_file--;
					}
					if(this.pass_tag<pass_month)
					{
						this.pass_month--;
					}
					if(this.pass_tag<pass_date)
					{
						this.pass_date--;
					}
					if(this.pass_tag<pass_weekday)
					{
						this.pass_weekday--;
					}
					this.pass_tag=0;
				}
				this.statusBarPanel1.Text=this.strBotton;
				this.RebuildTree();
			}
			else if(e.Button.Text.Trim().CompareTo("文件类型")==0)
			{
				// File type is placed one past the highest of the positions tested below. Example:
				// with today=1 and tag=2, pass_file becomes 3.
				if(this.btn_file.Pushed)
				{
					this.strBotton=this.strBotton+"> 文件类型";
					if(this.pass_file<pass_file+1)
					{
						this.pass_file++;
					}
					if(this.pass_file<pass_year+1)
					{
						this.pass_file=pass_year+1;
					}
					if(this.pass_file<pass_auth+1)
					{
						this.pass_file=pass_auth+1;
					}
					if(this.pass_file<pass_folder+1)
					{
						this.pass_file=pass_folder+1;
					}
					if(this.pass_file<pass_today+1)
					{
						this.pass_file=pass_today+1;
					}
					if(this.pass_file<pass_company+1)
					{
						this.pass_file=pass_company+1;
					}
					if(this.pass_file<pass_content+1)
					{
						this.pass_file=pass_content+1;
					}
					if(this.pass_file<pass_tag+1)
					{
						this.pass_file=pass_tag+1;
					}
					if(this.pass_file<pass_month+1)
					{
						this.pass_file=pass_month+1;
					}
					if(this.pass_file<pass_date+1)
					{
						this.pass_file=pass_date+1;
					}
					if(this.pass_file<pass_weekday+1)
					{
						this.pass_file=pass_weekday+1;
					}
				}
				else
				{
					// The release closes the gap for the positions tested below, then clears
					// pass_file.
					this.strBotton=this.strBotton.Replace("> 文件类型","");
					if(this.pass_file<pass_today)
					{
						this.pass_today--;
					}
					if(this.pass_file<pass_auth)
					{
						this.pass_auth--;
					}
					if(this.pass_file<pass_folder)
					{
						this.pass_folder--;
					}
					if(this.pass_file<pass_company)
					{
						this.pass_company--;
					}
					if(this.pass_file<pass_content)
					{
						this.pass_content--;
					}
					if(this.pass_file<pass_tag)
					{
						this.pass_tag--;
					}
					if(this.pass_file<pass_year)
					{
						this.pass_year--;
					}
					if(this.pass_file<pass_month)
					{
						this.pass_month--;
					}
					if(this.pass_file<pass_date)
					{
						this.pass_date--;
					}
					if(this.pass_file<pass_weekday)
					{
						this.pass_weekday--;
					}
					this.pass_file=0;
				}
				this.statusBarPanel1.Text=this.strBotton;
				this.RebuildTree();
			}
			else if(e.Button.Text.Trim().CompareTo("年度")==0)
			{
				// Year follows the same rules. If pass_year is parked at -3 when this button is
				// pushed, the increment makes it -2. The first check against an inactive grouping
				// then lifts it to 1, or to one past the highest active position.
				if(this.btn_Year.Pushed)
				{
					this.strBotton=this.strBotton+"> 年度";
					if(this.pass_year<pass_year+1)
					{
						this.pass_year++;
					}
					if(this.pass_year<pass_content+1)
					{
						this.pass_year=pass_content+1;
					}
					if(this.pass_year<pass_company+1)
					{
						this.pass_year=pass_company+1;
					}
					if(this.pass_year<pass_auth+1)
					{
						this.pass_year=pass_auth+1;
					}
					if(this.pass_year<pass_today+1)
					{
						this.pass_year=pass_today+1;
					}
					if(this.pass_year<pass_folder+1)
					{
						this.pass_year=pass_folder+1;
					}
					if(this.pass_year<pass_tag+1)
					{
						this.pass_year=pass_tag+1;
					}
					if(this.pass_year<pass_file+1)
					{
						this.pass_year=pass_file+1;
					}
					if(this.pass_year<pass_month+1)
					{
						this.pass_year=pass_month+1;
					}
					if(this.pass_year<pass_date+1)
					{
						this.pass_year=pass_date+1;
					}
					if(this.pass_year<pass_weekday+1)
					{
						this.pass_year=pass_weekday+1;
					}
					if(this.pass_year<pass_weekofyear+1)
					{
						this.pass_year=pass_weekofyear+1;
					}
				}
				else
				{
					// Example release: with year=1, date=2 and tag=3, date becomes 1 and tag
					// becomes 2.
					this.strBotton=this.strBotton.Replace("> 年度","");
					if(this.pass_year<pass_today)
					{
						this.pass_today--;
					}
					if(this.pass_year<pass_auth)
					{
						this.pass_auth--;
					}
					if(this.pass_year<pass_folder)
					{
						this.pass_folder--;
					}
					if(this.pass_year<pass_company)
					{
						this.pass_company--;
					}
					if(this.pass_year<pass_content)
					{
						this.pass_content--;
					}
					if(this.pass_year<pass_tag)
					{
						this.pass_tag--;
					}
					if(this.pass_year<pass_file)
					{
						this.pass_file--;
					}
					if(this.pass_year<pass_month)
					{
						this.pass_month--;
					}
					if(this.pass_year<pass_date)
					{
						this.pass_date--;
					}
					if(this.pass_year<pass_weekday)
					{
						this.pass_weekday--;
					}
					if(this.pass_year<pass_weekofyear)
					{
						this.pass_weekofyear--;
					}
					this.pass_year=0;
				}
				this.statusBarPanel1.Text=this.strBotton;
				this.RebuildTree();
			}
			else if(e.Button.Text.Trim().CompareTo("月度")==0)
			{
				// Month follows the same rules. Example push: with year=1 and date=2, pass_month
				// ends at 3.
				if(this.btn_Mon.Pushed)
				{
					this.strBotton=this.strBotton+"> 月度";
					if(this.pass_month<pass_month+1)
					{
						this.pass_month++;
					}
					if(this.pass_month<pass_content+1)
					{
						this.pass_month=pass_content+1;
					}
					if(this.pass_month<pass_company+1)
					{
						this.pass_month=pass_company+1;
					}
					if(this.pass_month<pass_auth+1)
					{
						this.pass_month=pass_auth+1;
					}
					if(this.pass_month<pass_today+1)
					{
						this.pass_month=pass_today+1;
					}
					if(this.pass_month<pass_year+1)
					{
						this.pass_month=pass_year+1;
					}
					if(this.pass_month<pass_folder+1)
					{
						this.pass_month=pass_folder+1;
					}
					if(this.pass_month<pass_tag+1)
					{
						this.pass_month=pass_tag+1;
					}
					if(this.pass_month<pass_file+1)
					{
						this.pass_month=pass_file+1;
					}
					if(this.pass_month<pass_date+1)
					{
						this.pass_month=pass_date+1;
					}
					if(this.pass_month<pass_weekday+1)
					{
						this.pass_month=pass_weekday+1;
					}
					if(this.pass_month<pass_weekofyear+1)
					{
						this.pass_month=pass_weekofyear+1;
					}
				}
				else
				{
					// Example release: with year=1, month=2 and date=3, date drops to 2 while year
					// stays at 1.
					this.strBotton=this.strBotton.Replace("> 月度","");
					if(this.pass_month<pass_year)
					{
						this.pass_year--;
					}
					if(this.pass_month<pass_auth)
					{
						this.pass_auth--;
					}	
					if(this.pass_month<pass_folder)
					{
						this.pass_folder--;
					}
					if(this.pass_month<pass_company)
					{
						this.pass_company--;
					}
					if(this.pass_month<pass_content)
					{
						this.pass_content--;
					}
					if(this.pass_month<pass_tag)
					{
						this.pass_tag--;
					}
					if(this.pass_month<pass_file)
					{
						this.pass_file--;
					}
					if(this.pass_month<pass_today)
					{
						this.pass_today--;
					}
					if(this.pass_month<pass_date)
					{
						this.pass_date--;
					}
					if(this.pass_month<pass_weekday)
					{
						this.pass_weekday--;
					}
					if(this.pass_month<pass_weekofyear)
					{
						this.pass_weekofyear--;
					}
					this.pass_month=0;
				}
				this.statusBarPanel1.Text=this.strBotton;
				this.RebuildTree();
			}
			else if(e.Button.Text.Trim().CompareTo("日历")==0)
			{
				// Day follows the same rules. Example push: with year=1 and month=2, pass_date
				// becomes 3.
				if(this.btn_Day.Pushed)
				{
					this.strBotton=this.strBotton+"> 日历";
					if(this.pass_date<pass_date+1)
					{
						this.pass_date++;
					}
					if(this.pass_date<pass_content+1)
					{
						this.pass_date=pass_content+1;
					}
					if(this.pass_date<pass_company+1)
					{
						this.pass_date=pass_company+1;
					}
					if(this.pass_date<pass_auth+1)
					{
						this.pass_date=pass_auth+1;
					}
					if(this.pass_date<pass_year+1)
					{
						this.pass_date=pass_year+1;
					}
					if(this.pass_date<pass_folder+1)
					{
						this.pass_date=pass_folder+1;
					}
					if(this.pass_date<pass_tag+1)
					{
						this.pass_date=pass_tag+1;
					}
					if(this.pass_date<pass_file+1)
					{
						this.pass_date=pass_file+1;
					}
					if(this.pass_date<pass_month+1)
					{
						this.pass_date=pass_month+1;
					}
					if(this.pass_date<pass_today+1)
					{
						this.pass_date=pass_today+1;
					}
					if(this.pass_date<pass_weekday+1)
					{
						this.pass_date=pass_weekday+1;
					}
					if(this.pass_date<pass_weekofyear+1)
					{
						this.pass_date=pass_weekofyear+1;
					}
				}
				else
				{
					// Groupings placed after the day grouping move down one, then pass_date is
					// cleared.
					this.strBotton=this.strBotton.Replace("> 日历","");
					if(this.pass_date<pass_year)
					{
						this.pass_year--;
					}
					if(this.pass_date<pass_auth)
					{
						this.pass_auth--;
					}
					if(this.pass_date<pass_folder)
					{
						this.pass_folder--;
					}
					if(this.pass_date<pass_company)
					{
						this.pass_company--;
					}
					if(this.pass_date<pass_content)
					{
						this.pass_content--;
					}
					if(this.pass_date<pass_tag)
					{
						this.pass_tag--;
					}
					if(this.pass_date<pass_file)
					{
						this.pass_file--;
					}
					if(this.pass_date<pass_month)
					{
						this.pass_month--;
					}
					if(this.pass_date<pass_today)
					{
						this.pass_today--;
					}
					if(this.pass_date<pass_weekday)
					{
						this.pass_weekday--;
					}
					if(this.pass_date<pass_weekofyear)
					{
						this.pass_weekofyear--;
					}
					this.pass_date=0;
				}
				this.statusBarPanel1.Text=this.strBotton;
				this.RebuildTree();
			}
			else if(e.Button.Text.Trim().CompareTo("周历")==0)
			{
				// Week follows the same rules. Example push: with auth=1 and date=2, pass_weekday
				// becomes 3.
				if(this.btn_Week.Pushed)
				{
					this.strBotton=this.strBotton+"> 周历";
					if(this.pass_weekday<pass_weekday+1)
					{
						this.pass_weekday++;
					}
					if(this.pass_weekday<pass_content+1)
					{
						this.pass_weekday=pass_content+1;
					}
					if(this.pass_weekday<pass_company+1)
					{
						this.pass_weekday=pass_company+1;
					}
					if(this.pass_weekday<pass_auth+1)
					{
						this.pass_weekday=pass_auth+1;
					}
					if(this.pass_weekday<pass_year+1)
					{
						this.pass_weekday=pass_year+1;
					}
					if(this.pass_weekday<pass_folder+1)
					{
						this.pass_weekday=pass_folder+1;
					}
					if(this.pass_weekday<pass_tag+1)
					{
						this.pass_weekday=pass_tag+1;
					}
					if(this.pass_weekday<pass_file+1)
					{
						this.pass_weekday=pass_file+1;
					}
					if(this.pass_weekday<pass_today+1)
					{
						this.pass_weekday=pass_today+1;
					}
					if(this.pass_weekday<pass_month+1)
					{
						this.pass_weekday=pass_month+1;
					}
					if(this.pass_weekday<pass_date+1)
					{
						this.pass_weekday=pass_date+1;
					}
					if(this.pass_weekday<pass_weekofyear+1)
					{
						this.pass_weekday=pass_weekofyear+1;
					}
				}
				else
				{
					// Example release: with weekday=1 and auth=2, auth becomes 1 and weekday
					// becomes 0.
					this.strBotton=this.strBotton.Replace("> 周历","");
					if(this.pass_weekday<pass_year)
					{
						this.pass_year--;
					}
					if(this.pass_weekday<pass_auth)
					{
						this.pass_auth--;
					}
					if(this.pass_weekday<pass_folder)
					{
						this.pass_folder--;
					}
					if(this.pass_weekday<pass_company)
					{
						this.pass_company--;
					}
					if(this.pass_weekday<pass_content)
					{
						this.pass_content--;
					}
					if(this.pass_weekday<pass_tag)
					{
						this.pass_tag--;
					}
					if(this.pass_weekday<pass_file)
					{
						this.pass_file--;
					}
					if(this.pass_weekday<pass_month)
					{
						this.pass_month--;
					}
					if(this.pass_weekday<pass_date)
					{
						this.pass_date--;
					}
					if(this.pass_weekday<pass_today)
					{
						this.pass_today--;
					}
					if(this.pass_weekday<pass_weekofyear)
					{
						this.pass_weekofyear--;
					}
					this.pass_weekday=0;
				}
				this.statusBarPanel1.Text=this.strBotton;
				this.RebuildTree();
			}
			else if(e.Button.Text.Trim().CompareTo("日期")==0)
			{
				// With no date view chosen yet, "> 月历" becomes the date segment. pass_month is set
				// to -1, which parks the month grouping: it is not active yet, but it is waiting
				// one step after the last non-calendar grouping.
				if(this.strTime.Trim()=="")
				{
					// This default runs before the Pushed test, so both the add and remove paths
					// below see a non-blank strTime.
					this.strTime="> 月历";
					this.pass_month=-1;
					this.menuItem7.Checked=true;
				}
				if(this.btn_time.Pushed)
				{
					// passed ends as the largest of the seven non-date positions, or 0 when none
					// is active. Date positions are left out of this maximum on purpose, because
					// they are what is being placed.
					int passed=0;
					this.strBotton=this.strBotton+strTime;
					if(passed<this.pass_auth)
					{
						passed=this.pass_auth;
					}
					if(passed<this.pass_folder)
					{
						passed=this.pass_folder;
					}
					if(passed<this.pass_company)
					{
						passed=this.pass_company;
					}
					if(passed<this.pass_today)
					{
						passed=this.pass_today;
					}
					if(passed<this.pass_content)
					{
						passed=this.pass_content;
					}
					if(passed<this.pass_tag)
					{
						passed=this.pass_tag;
					}
					if(passed<this.pass_file)
					{
						passed=this.pass_file;
					}
					// Only parked (negative) date positions change, and each becomes passed plus
					// its magnitude. Example: with auth=1, folder=2 and pass_month=-1, passed is 2
					// and pass_month becomes 3. A zero position stays off.
					if(pass_year<0)
					{
						pass_year=passed-pass_year;
					}
					if(pass_date<0)
					{
						pass_date=passed-pass_date;
					}
					if(pass_month<0)
					{
						pass_month=passed-pass_month;
					}
					if(pass_weekday<0)
					{
						pass_weekday=passed-pass_weekday;
					}
				}
				else
				{
					// The segment is removed by its exact text, so strTime must still hold the
					// text that was appended on the push.
					if(this.strTime.Trim()!="")
					{
						this.strBotton=this.strBotton.Replace(strTime,"");
					}
					
					// For each active date grouping, the non-date groupings placed after it move
					// down one place. The date grouping's position is then negated, which parks
					// it: it keeps its magnitude but counts as inactive.
					if(this.pass_year>0)
					{
						if(this.pass_year<this.pass_auth)
						{
							this.pass_auth--;
						}
						if(this.pass_year<this.pass_folder)
						{
							this.pass_folder--;
						}
						if(this.pass_year<this.pass_company)
						{
							this.pass_company--;
						}
						if(this.pass_year<this.pass_today)
						{
							this.pass_today--;
						}
						if(this.pass_year<this.pass_content)
						{
							this.pass_content--;
						}
						if(this.pass_year<this.pass_tag)
						{
							this.pass_tag--;
						}
						if(this.pass_year<this.pass_file)
						{
							this.pass_file--;
						}
						// Example: with auth=1, year=2 and folder=3, folder becomes 2 and
						// pass_year becomes -2. Other date positions are not shifted by this step.
						this.pass_year=-this.pass_year;
					}
					if(this.pass_date>0)
					{
						if(this.pass_date<this.pass_auth)
						{
							this.pass_auth--;
						}
						if(this.pass_date<this.pass_folder)
						{
							this.pass_folder--;
						}
						if(this.pass_date<this.pass_company)
						{
							this.pass_company--;
						}
						if(this.pass_date<this.pass_content)
						{
							this.pass_content--;
						}
						if(this.pass_date<this.pass_tag)
						{
							this.pass_tag--;
						}
						if(this.pass_date<this.pass_today)
						{
							this.pass_today--;
						}
						if(this.pass_date<this.pass_file)
						{
							this.pass_file--;
						}
						// The same park step, for the day grouping. Its tests read pass_date's
						// positive value, so this must happen before the negation.
						this.pass_date=-this.pass_date;
					}
					if(this.pass_month>0)
					{
						if(this.pass_month<this.pass_auth)
						{
							this.pass_auth--;
						}
						if(this.pass_month<this.pass_folder)
						{
							this.pass_folder--;
						}
						if(this.pass_month<this.pass_company)
						{
							this.pass_company--;
						}
						if(this.pass_month<this.pass_content)
						{
							this.pass_content--;
						}
						if(this.pass_month<this.pass_tag)
						{
							this.pass_tag--;
						}
						if(this.pass_month<this.pass_today)
						{
							this.pass_today--;
						}
						if(this.pass_month<this.pass_file)
						{
							this.pass_file--;
						}
						// The same park step, for the month grouping.
						this.pass_month=-this.pass_month;
					}
					if(this.pass_weekday>0)
					{
						if(this.pass_weekday<this.pass_auth)
						{
							this.pass_auth--;
						}
						if(this.pass_weekday<this.pass_folder)
						{
							this.pass_folder--;
						}
						if(this.pass_weekday<this.pass_company)
						{
							this.pass_company--;
						}
						if(this.pass_weekday<this.pass_content)
						{
							this.pass_content--;
						}
						if(this.pass_weekday<this.pass_tag)
						{
							this.pass_tag--;
						}
						if(this.pass_weekday<this.pass_today)
						{
							this.pass_today--;
						}
						if(this.pass_weekday<this.pass_file)
						{
							this.pass_file--;
						}
						// The same park step, for the week grouping. After the four blocks, each
						// parked date grouping holds a value of zero or below, and the push checks
						// in every other branch ignore it.
						this.pass_weekday=-this.pass_weekday;
					}
					// strTime was already filled at the top of this branch, so this default
					// applies only if it was still blank here.
					if(this.strTime.Trim()=="")
					{
						this.strTime="> 月度";
						this.pass_month=-1;
						this.menuItem7.Checked=true;
					}
				}
				// Both paths end the same way as every other branch: the status text is shown and
				// the tree is rebuilt from the updated positions.
				this.statusBarPanel1.Text=this.strBotton;
				this.RebuildTree();
			}
		}
		#endregion 方法
	}
}
