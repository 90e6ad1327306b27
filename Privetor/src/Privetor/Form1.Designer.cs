namespace Privetor
{
	public partial class Form1
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBar toolBar2;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton7;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.ContextMenu Menu_File;
		private System.Windows.Forms.ContextMenu Menu_Time;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem66;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem68;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem64;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem50;
		private System.Windows.Forms.MenuItem menuItem51;
		private System.Windows.Forms.MenuItem menuItem42;
		private System.Windows.Forms.MenuItem menuItem45;
		private System.Windows.Forms.MenuItem menuItem35;
		private System.Windows.Forms.MenuItem menuItem32;
		private System.Windows.Forms.MenuItem menuItem33;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuItem27;
		private System.Windows.Forms.MenuItem menuItem31;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem24;
		private System.Windows.Forms.MenuItem menuItem25;
		private System.Windows.Forms.MenuItem menuItem26;
		private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.MenuItem menuItem20;
		private System.Windows.Forms.MenuItem menuItem71;
		private System.Windows.Forms.MenuItem menuItem22;
		private System.Windows.Forms.MenuItem menuItem23;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel2;
		private System.Windows.Forms.StatusBarPanel statusBarPanel3;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel_Blue;
		private System.Windows.Forms.Panel whitpannel;
		private System.Windows.Forms.Panel listInfoView;
		private System.Windows.Forms.Panel flash_P1;
		private System.Windows.Forms.Panel flash_P2;
		private System.Windows.Forms.Panel flash_P3;
		private System.Windows.Forms.Panel flash_P4;
		private System.Windows.Forms.Panel flash_P5;
		private System.Windows.Forms.Panel flash_P6;
		private System.Windows.Forms.Panel flash_P7;
		private System.Windows.Forms.Panel flash_P8;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label L_2008;
		private System.Windows.Forms.Label star;
		private System.Windows.Forms.Label NUM_LAB;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.LinkLabel Next_Link;
		private System.Windows.Forms.LinkLabel pre_Link;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.ImageList imageList_file;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_Search;
		private System.Windows.Forms.OpenFileDialog openFileDialog_AddFileTo;
		private System.Windows.Forms.Timer Timer_Track;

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBar2 = new System.Windows.Forms.ToolBar();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.btn_auther = new System.Windows.Forms.ToolBarButton();
			this.btn_folder = new System.Windows.Forms.ToolBarButton();
			this.btn_file = new System.Windows.Forms.ToolBarButton();
			this.btn_company = new System.Windows.Forms.ToolBarButton();
			this.btn_tag = new System.Windows.Forms.ToolBarButton();
			this.btn_content = new System.Windows.Forms.ToolBarButton();
			this.btn_today = new System.Windows.Forms.ToolBarButton();
			this.btn_time = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.btn_Year = new System.Windows.Forms.ToolBarButton();
			this.btn_Mon = new System.Windows.Forms.ToolBarButton();
			this.btn_Day = new System.Windows.Forms.ToolBarButton();
			this.btn_Week = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton7 = new System.Windows.Forms.ToolBarButton();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.Menu_File = new System.Windows.Forms.ContextMenu();
			this.Menu_Time = new System.Windows.Forms.ContextMenu();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem66 = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem68 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem64 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem50 = new System.Windows.Forms.MenuItem();
			this.menuItem51 = new System.Windows.Forms.MenuItem();
			this.menuItem42 = new System.Windows.Forms.MenuItem();
			this.menuItem45 = new System.Windows.Forms.MenuItem();
			this.menuItem35 = new System.Windows.Forms.MenuItem();
			this.menuItem32 = new System.Windows.Forms.MenuItem();
			this.menuItem33 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menuItem27 = new System.Windows.Forms.MenuItem();
			this.menuItem31 = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem24 = new System.Windows.Forms.MenuItem();
			this.menuItem25 = new System.Windows.Forms.MenuItem();
			this.menuItem26 = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.menuItem71 = new System.Windows.Forms.MenuItem();
			this.menuItem22 = new System.Windows.Forms.MenuItem();
			this.menuItem23 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel3 = new System.Windows.Forms.StatusBarPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel_Blue = new System.Windows.Forms.Panel();
			this.whitpannel = new System.Windows.Forms.Panel();
			this.listInfoView = new System.Windows.Forms.Panel();
			this.flash_P1 = new System.Windows.Forms.Panel();
			this.flash_P2 = new System.Windows.Forms.Panel();
			this.flash_P3 = new System.Windows.Forms.Panel();
			this.flash_P4 = new System.Windows.Forms.Panel();
			this.flash_P5 = new System.Windows.Forms.Panel();
			this.flash_P6 = new System.Windows.Forms.Panel();
			this.flash_P7 = new System.Windows.Forms.Panel();
			this.flash_P8 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.L_2008 = new System.Windows.Forms.Label();
			this.star = new System.Windows.Forms.Label();
			this.NUM_LAB = new System.Windows.Forms.Label();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.Next_Link = new System.Windows.Forms.LinkLabel();
			this.pre_Link = new System.Windows.Forms.LinkLabel();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.tree_list = new System.Windows.Forms.TreeView();
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.imageList_file = new System.Windows.Forms.ImageList(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.folderBrowserDialog_Search = new System.Windows.Forms.FolderBrowserDialog();
			this.openFileDialog_AddFileTo = new System.Windows.Forms.OpenFileDialog();
			this.Timer_Track = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel3)).BeginInit();
			this.toolBar1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.listInfoView.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.AutoSize = false;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
				this.btn_auther,
				this.btn_folder,
				this.btn_file,
				this.btn_company,
				this.btn_tag,
				this.btn_content,
				this.btn_today,
				this.btn_time,
				this.toolBarButton1,
				this.btn_Year,
				this.btn_Mon,
				this.btn_Day,
				this.btn_Week,
				this.toolBarButton7});
			this.toolBar1.ButtonSize = new System.Drawing.Size(72, 30);
			this.toolBar1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(792, 36);
			this.toolBar1.TabIndex = 0;
			this.toolBar1.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar1.Wrappable = false;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// btn_auther
			// 
			this.btn_auther.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btn_auther.Text = "作者";
			this.btn_auther.ToolTipText = "按作者分类";
			// 
			// btn_folder
			// 
			this.btn_folder.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btn_folder.Text = "文件夹";
			this.btn_folder.ToolTipText = "按文件夹分类";
			// 
			// btn_file
			// 
			this.btn_file.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btn_file.Text = "文件类型";
			this.btn_file.ToolTipText = "按文件类型分类";
			// 
			// btn_company
			// 
			this.btn_company.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btn_company.Text = "部门";
			this.btn_company.ToolTipText = "按部门分类";
			// 
			// btn_tag
			// 
			this.btn_tag.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btn_tag.Text = "标签";
			this.btn_tag.ToolTipText = "按标签分类";
			// 
			// btn_content
			// 
			this.btn_content.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btn_content.Text = "内容";
			this.btn_content.ToolTipText = "按内容分类";
			// 
			// btn_today
			// 
			this.btn_today.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btn_today.Text = "今天";
			this.btn_today.ToolTipText = "按最近日期分类";
			// 
			// btn_time
			// 
			this.btn_time.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btn_time.Text = "日期";
			this.btn_time.ToolTipText = "按日期分类";
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton1.Visible = false;
			// 
			// btn_Year
			// 
			this.btn_Year.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btn_Year.Text = "年度";
			this.btn_Year.ToolTipText = "按年度分类";
			this.btn_Year.Visible = false;
			// 
			// btn_Mon
			// 
			this.btn_Mon.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btn_Mon.Text = "月度";
			this.btn_Mon.ToolTipText = "按月度分类";
			this.btn_Mon.Visible = false;
			// 
			// btn_Day
			// 
			this.btn_Day.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btn_Day.Text = "日历";
			this.btn_Day.ToolTipText = "按日历分类";
			this.btn_Day.Visible = false;
			// 
			// btn_Week
			// 
			this.btn_Week.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btn_Week.Text = "周历";
			this.btn_Week.ToolTipText = "按周历分类";
			this.btn_Week.Visible = false;
			// 
			// toolBarButton7
			// 
			this.toolBarButton7.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton7.Visible = false;
			// 
			// toolBar2
			// 
			this.toolBar2.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar2.AutoSize = false;
			this.toolBar2.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
				this.toolBarButton2});
			this.toolBar2.ButtonSize = new System.Drawing.Size(24, 30);
			this.toolBar2.Divider = false;
			this.toolBar2.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBar2.DropDownArrows = true;
			this.toolBar2.Location = new System.Drawing.Point(578, 0);
			this.toolBar2.Name = "toolBar2";
			this.toolBar2.ShowToolTips = true;
			this.toolBar2.Size = new System.Drawing.Size(30, 34);
			this.toolBar2.TabIndex = 1;
			this.toolBar2.Wrappable = false;
			this.toolBar2.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar2_ButtonClick);
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Text = "▼";
			this.toolBarButton2.ToolTipText = "选择日期视图";
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem1,
				this.menuItem24,
				this.menuItem25,
				this.menuItem26});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem10,
				this.menuItem66,
				this.menuItem13,
				this.menuItem2,
				this.menuItem68,
				this.menuItem6,
				this.menuItem14,
				this.menuItem64,
				this.menuItem11,
				this.menuItem12,
				this.menuItem15,
				this.menuItem5});
			this.menuItem1.Text = "文件(&F)";
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 0;
			this.menuItem10.Text = "扫描文件夹(&S)...";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// menuItem66
			// 
			this.menuItem66.Index = 1;
			this.menuItem66.Text = "添加文档(&A)...";
			this.menuItem66.Click += new System.EventHandler(this.menuItem66_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 2;
			this.menuItem13.Text = "-";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 3;
			this.menuItem2.Text = "打开存档光盘(&O)...";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem68
			// 
			this.menuItem68.Index = 4;
			this.menuItem68.Text = "存档光盘已载入";
			this.menuItem68.Enabled = false;
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 5;
			this.menuItem6.Text = "返回本地文档库(&L)";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 6;
			this.menuItem14.Text = "-";
			// 
			// menuItem64
			// 
			this.menuItem64.Index = 7;
			this.menuItem64.Text = "备份至光盘(&B)...";
			this.menuItem64.Click += new System.EventHandler(this.menuItem64_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 8;
			this.menuItem11.Text = "导出文档(&E)...";
			this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 9;
			this.menuItem12.Text = "导入文档(&I)...";
			this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
			// 
			// menuItem15
			// 
			this.menuItem15.Index = 10;
			this.menuItem15.Text = "-";
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 11;
			this.menuItem5.Text = "打印(&P)...";
			this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// menuItem24
			// 
			this.menuItem24.Index = 1;
			this.menuItem24.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem50,
				this.menuItem51,
				this.menuItem42,
				this.menuItem45});
			this.menuItem24.Text = "查看(&V)";
			// 
			// menuItem50
			// 
			this.menuItem50.Index = 0;
			this.menuItem50.Text = "扩展工具栏(&X)";
			this.menuItem50.Click += new System.EventHandler(this.menuItem50_Click);
			// 
			// menuItem51
			// 
			this.menuItem51.Index = 1;
			this.menuItem51.Text = "刷新(&R)";
			this.menuItem51.Click += new System.EventHandler(this.menuItem51_Click);
			// 
			// menuItem42
			// 
			this.menuItem42.Index = 2;
			this.menuItem42.Text = "查找(&F)...";
			this.menuItem42.Click += new System.EventHandler(this.menuItem42_Click);
			// 
			// menuItem45
			// 
			this.menuItem45.Index = 3;
			this.menuItem45.Text = "排序(&O)...";
			this.menuItem45.Click += new System.EventHandler(this.menuItem45_Click);
			// 
			// menuItem25
			// 
			this.menuItem25.Index = 2;
			this.menuItem25.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem35,
				this.menuItem32,
				this.menuItem33});
			this.menuItem25.Text = "工具(&T)";
			// 
			// menuItem35
			// 
			this.menuItem35.Index = 0;
			this.menuItem35.Text = "个性化设置(&P)...";
			this.menuItem35.Click += new System.EventHandler(this.menuItem35_Click);
			// 
			// menuItem32
			// 
			this.menuItem32.Index = 1;
			this.menuItem32.Text = "托盘图标(&N)";
			this.menuItem32.Click += new System.EventHandler(this.menuItem32_Click);
			// 
			// menuItem33
			// 
			this.menuItem33.Index = 2;
			this.menuItem33.Text = "托盘设置(&S)...";
			this.menuItem33.Enabled = false;
			this.menuItem33.Click += new System.EventHandler(this.menuItem33_Click);
			// 
			// menuItem26
			// 
			this.menuItem26.Index = 3;
			this.menuItem26.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem3,
				this.menuItem16,
				this.menuItem27,
				this.menuItem31});
			this.menuItem26.Text = "帮助(&H)";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 0;
			this.menuItem3.Text = "帮助主题(&H)";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem16
			// 
			this.menuItem16.Index = 1;
			this.menuItem16.Text = "数据转储示意图(&D)";
			this.menuItem16.Click += new System.EventHandler(this.menuItem16_Click);
			// 
			// menuItem27
			// 
			this.menuItem27.Index = 2;
			this.menuItem27.Text = "-";
			// 
			// menuItem31
			// 
			this.menuItem31.Index = 3;
			this.menuItem31.Text = "关于 Privetor(&A)...";
			this.menuItem31.Click += new System.EventHandler(this.menuItem31_Click);
			// 
			// Menu_File
			// 
			this.Menu_File.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem19,
				this.menuItem20,
				this.menuItem71,
				this.menuItem22,
				this.menuItem23});
			this.Menu_File.Popup += new System.EventHandler(this.Menu_File_Popup);
			// 
			// menuItem19
			// 
			this.menuItem19.Index = 0;
			this.menuItem19.Text = "打开文档(&O)";
			// 
			// menuItem20
			// 
			this.menuItem20.Index = 1;
			this.menuItem20.Text = "打开所在文件夹(&F)";
			// 
			// menuItem71
			// 
			this.menuItem71.Index = 2;
			this.menuItem71.Text = "复制文档(&C)";
			// 
			// menuItem22
			// 
			this.menuItem22.Index = 3;
			this.menuItem22.Text = "属性(&R)...";
			this.menuItem22.Click += new System.EventHandler(this.menuItem22_Click);
			// 
			// menuItem23
			// 
			this.menuItem23.Index = 4;
			this.menuItem23.Text = "从文档库中移除(&D)";
			// 
			// Menu_Time
			// 
			this.Menu_Time.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem4,
				this.menuItem7,
				this.menuItem8,
				this.menuItem9});
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 0;
			this.menuItem4.Text = "年度";
			this.menuItem4.RadioCheck = true;
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 1;
			this.menuItem7.Text = "月度";
			this.menuItem7.RadioCheck = true;
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 2;
			this.menuItem8.Text = "日历";
			this.menuItem8.RadioCheck = true;
			this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 3;
			this.menuItem9.Text = "周历";
			this.menuItem9.RadioCheck = true;
			this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 531);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
				this.statusBarPanel1,
				this.statusBarPanel2,
				this.statusBarPanel3});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(792, 22);
			this.statusBar1.TabIndex = 5;
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.Width = 400;
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 260;
			// 
			// statusBarPanel3
			// 
			this.statusBarPanel3.Text = "版本 0.86";
			this.statusBarPanel3.Width = 120;
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(0, 32);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(792, 26);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			// 
			// NUM_LAB
			// 
			this.NUM_LAB.Location = new System.Drawing.Point(208, 38);
			this.NUM_LAB.Name = "NUM_LAB";
			this.NUM_LAB.Size = new System.Drawing.Size(300, 18);
			this.NUM_LAB.TabIndex = 0;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.linkLabel1);
			this.panel3.Controls.Add(this.textBox1);
			this.panel3.Controls.Add(this.label3);
			this.panel3.Location = new System.Drawing.Point(616, 4);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(312, 26);
			this.panel3.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.White;
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label3.Location = new System.Drawing.Point(0, 1);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(200, 24);
			this.label3.TabIndex = 0;
			// 
			// textBox1
			// 
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Location = new System.Drawing.Point(6, 6);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(180, 14);
			this.textBox1.TabIndex = 1;
			this.textBox1.Text = "";
			// 
			// linkLabel1
			// 
			this.linkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkLabel1.ImageIndex = 0;
			this.linkLabel1.ImageList = this.imageList1;
			this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabel1.Location = new System.Drawing.Point(264, 1);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(44, 24);
			this.linkLabel1.TabIndex = 2;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "搜索";
			this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.linkLabel1.MouseEnter += new System.EventHandler(this.linkLabel1_MouseEnter);
			this.linkLabel1.MouseLeave += new System.EventHandler(this.linkLabel1_MouseLeave);
			this.linkLabel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.linkLabel1_MouseDown);
			this.linkLabel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.linkLabel1_MouseUp);
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageList_file
			// 
			this.imageList_file.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList_file.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.whitpannel);
			this.panel1.Controls.Add(this.listInfoView);
			this.panel1.Controls.Add(this.splitter1);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Location = new System.Drawing.Point(1, 58);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(790, 472);
			this.panel1.TabIndex = 4;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.groupBox3);
			this.panel2.Controls.Add(this.groupBox1);
			this.panel2.Controls.Add(this.groupBox4);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(200, 472);
			this.panel2.TabIndex = 0;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label1);
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.Location = new System.Drawing.Point(0, 0);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(197, 36);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Enter += new System.EventHandler(this.groupBox4_Enter);
			// 
			// label1
			// 
			this.label1.ImageIndex = 0;
			this.label1.ImageList = this.imageList1;
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(18, 18);
			this.label1.TabIndex = 0;
			// 
			// label4
			// 
			this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.label4.Location = new System.Drawing.Point(28, 12);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(162, 18);
			this.label4.TabIndex = 1;
			this.label4.Text = "本地文档库";
			this.label4.Click += new System.EventHandler(this.label4_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tree_list);
			this.groupBox1.Location = new System.Drawing.Point(0, 30);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(197, 400);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// tree_list
			// 
			this.tree_list.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tree_list.HideSelection = false;
			this.tree_list.Location = new System.Drawing.Point(3, 10);
			this.tree_list.Name = "tree_list";
			this.tree_list.Size = new System.Drawing.Size(192, 386);
			this.tree_list.TabIndex = 0;
			this.tree_list.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tree_list_MouseDown);
			this.tree_list.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tree_list_MouseUp);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Location = new System.Drawing.Point(0, 422);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(197, 36);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			// 
			// label2
			// 
			this.label2.ImageIndex = 1;
			this.label2.ImageList = this.imageList1;
			this.label2.Location = new System.Drawing.Point(8, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(18, 18);
			this.label2.TabIndex = 0;
			// 
			// label5
			// 
			this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
			this.label5.Location = new System.Drawing.Point(28, 12);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(162, 18);
			this.label5.TabIndex = 1;
			this.label5.Text = "专有文档库";
			this.label5.Click += new System.EventHandler(this.label5_Click);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(200, 0);
			this.splitter1.MinSize = 180;
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 472);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			this.splitter1.Move += new System.EventHandler(this.splitter1_Move);
			// 
			// listInfoView
			// 
			this.listInfoView.AutoScroll = true;
			this.listInfoView.BackColor = System.Drawing.Color.White;
			this.listInfoView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.listInfoView.ContextMenu = this.Menu_File;
			this.listInfoView.Controls.Add(this.flash_P1);
			this.listInfoView.Controls.Add(this.flash_P2);
			this.listInfoView.Controls.Add(this.flash_P3);
			this.listInfoView.Controls.Add(this.flash_P4);
			this.listInfoView.Controls.Add(this.flash_P5);
			this.listInfoView.Controls.Add(this.flash_P6);
			this.listInfoView.Controls.Add(this.flash_P7);
			this.listInfoView.Controls.Add(this.flash_P8);
			this.listInfoView.Location = new System.Drawing.Point(203, 0);
			this.listInfoView.Name = "listInfoView";
			this.listInfoView.Size = new System.Drawing.Size(578, 464);
			this.listInfoView.TabIndex = 2;
			// 
			// whitpannel
			// 
			this.whitpannel.BackColor = System.Drawing.Color.White;
			this.whitpannel.Location = new System.Drawing.Point(203, 0);
			this.whitpannel.Name = "whitpannel";
			this.whitpannel.Size = new System.Drawing.Size(578, 464);
			this.whitpannel.TabIndex = 3;
			this.whitpannel.Visible = false;
			// 
			// panel_Blue
			// 
			this.panel_Blue.BackColor = System.Drawing.Color.SteelBlue;
			this.panel_Blue.Location = new System.Drawing.Point(2, 400);
			this.panel_Blue.Name = "panel_Blue";
			this.panel_Blue.Size = new System.Drawing.Size(540, 3);
			this.panel_Blue.TabIndex = 0;
			// 
			// L_2008
			// 
			this.L_2008.AutoSize = true;
			this.L_2008.ForeColor = System.Drawing.Color.Gray;
			this.L_2008.Location = new System.Drawing.Point(204, 440);
			this.L_2008.Name = "L_2008";
			this.L_2008.TabIndex = 0;
			this.L_2008.Text = "©2008 Privetor 个人文档管理";
			this.L_2008.Visible = false;
			// 
			// Next_Link
			// 
			this.Next_Link.AutoSize = true;
			this.Next_Link.Location = new System.Drawing.Point(244, 400);
			this.Next_Link.Name = "Next_Link";
			this.Next_Link.TabIndex = 0;
			this.Next_Link.TabStop = true;
			this.Next_Link.Tag = "-1";
			this.Next_Link.Text = "下一页>>";
			this.Next_Link.Visible = false;
			this.Next_Link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Next_Link_LinkClicked);
			// 
			// pre_Link
			// 
			this.pre_Link.AutoSize = true;
			this.pre_Link.Location = new System.Drawing.Point(174, 400);
			this.pre_Link.Name = "pre_Link";
			this.pre_Link.TabIndex = 0;
			this.pre_Link.TabStop = true;
			this.pre_Link.Tag = "-1";
			this.pre_Link.Text = "<<上一页";
			this.pre_Link.Visible = false;
			this.pre_Link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.pre_Link_LinkClicked);
			// 
			// star
			// 
			this.star.Location = new System.Drawing.Point(-10, -10);
			this.star.Name = "star";
			this.star.Size = new System.Drawing.Size(1, 1);
			this.star.TabIndex = 0;
			this.star.Visible = false;
			// 
			// flash_P1
			// 
			this.flash_P1.BackColor = System.Drawing.Color.White;
			this.flash_P1.Location = new System.Drawing.Point(398, 20);
			this.flash_P1.Name = "flash_P1";
			this.flash_P1.Size = new System.Drawing.Size(160, 80);
			this.flash_P1.TabIndex = 1;
			// 
			// flash_P2
			// 
			this.flash_P2.BackColor = System.Drawing.Color.White;
			this.flash_P2.Location = new System.Drawing.Point(398, 110);
			this.flash_P2.Name = "flash_P2";
			this.flash_P2.Size = new System.Drawing.Size(160, 80);
			this.flash_P2.TabIndex = 2;
			// 
			// flash_P3
			// 
			this.flash_P3.BackColor = System.Drawing.Color.White;
			this.flash_P3.Location = new System.Drawing.Point(398, 200);
			this.flash_P3.Name = "flash_P3";
			this.flash_P3.Size = new System.Drawing.Size(160, 80);
			this.flash_P3.TabIndex = 3;
			// 
			// flash_P4
			// 
			this.flash_P4.BackColor = System.Drawing.Color.White;
			this.flash_P4.Location = new System.Drawing.Point(398, 290);
			this.flash_P4.Name = "flash_P4";
			this.flash_P4.Size = new System.Drawing.Size(160, 80);
			this.flash_P4.TabIndex = 4;
			// 
			// flash_P5
			// 
			this.flash_P5.BackColor = System.Drawing.Color.White;
			this.flash_P5.Location = new System.Drawing.Point(398, 380);
			this.flash_P5.Name = "flash_P5";
			this.flash_P5.Size = new System.Drawing.Size(160, 80);
			this.flash_P5.TabIndex = 5;
			// 
			// flash_P6
			// 
			this.flash_P6.BackColor = System.Drawing.Color.White;
			this.flash_P6.Location = new System.Drawing.Point(398, 470);
			this.flash_P6.Name = "flash_P6";
			this.flash_P6.Size = new System.Drawing.Size(160, 80);
			this.flash_P6.TabIndex = 6;
			// 
			// flash_P7
			// 
			this.flash_P7.BackColor = System.Drawing.Color.White;
			this.flash_P7.Location = new System.Drawing.Point(398, 560);
			this.flash_P7.Name = "flash_P7";
			this.flash_P7.Size = new System.Drawing.Size(160, 80);
			this.flash_P7.TabIndex = 7;
			// 
			// flash_P8
			// 
			this.flash_P8.BackColor = System.Drawing.Color.White;
			this.flash_P8.Location = new System.Drawing.Point(398, 650);
			this.flash_P8.Name = "flash_P8";
			this.flash_P8.Size = new System.Drawing.Size(160, 80);
			this.flash_P8.TabIndex = 8;
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
			this.notifyIcon1.Text = "Privetor 个人文档管理";
			// 
			// folderBrowserDialog_Search
			// 
			this.folderBrowserDialog_Search.ShowNewFolderButton = false;
			// 
			// openFileDialog_AddFileTo
			// 
			this.openFileDialog_AddFileTo.Filter = "文档 (*.txt;*.doc;*.xls;*.ppt;*.wps;*.htm;*.pdf)|*.txt;*.doc;*.xls;*.ppt;*.wps;*.htm;*.pdf|所有文件 (*.*)|*.*";
			this.openFileDialog_AddFileTo.Title = "添加文档";
			// 
			// Timer_Track
			// 
			this.Timer_Track.Enabled = true;
			this.Timer_Track.Tick += new System.EventHandler(this.Timer_Track_Tick);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(792, 553);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.toolBar2);
			this.Controls.Add(this.NUM_LAB);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.toolBar1);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Privetor 个人文档管理";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Resize += new System.EventHandler(this.Form1_Resize);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel3)).EndInit();
			this.toolBar1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.listInfoView.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
