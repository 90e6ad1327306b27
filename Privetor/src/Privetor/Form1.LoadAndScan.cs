/*
 * Drives three things: the results display, the start-up sequence, and the disk scan that builds
 * the XML index volumes. On each timer tick, one page request is taken from PageRequests and
 * result messages are drained from TResult, which lays out list rows and the paging footer.
 * Result_Can keeps a tick from starting while a batch is being drawn. Form load checks the key and
 * term files, sizes the window to the screen, resumes the current index volume from NorFils.xml,
 * applies SysInfo.xml settings, then starts two background threads. The scan walks each drive
 * letter depth first, adding matching files to a document that is saved and replaced every 280
 * entries.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.DirectoryServices;

namespace Privetor
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region 用户跟踪计时器
        /// <summary>
        /// 
        /// 用户跟踪计时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Track_Tick(object sender, System.EventArgs e)
        {
            #region 跟踪用户操作

            // Result_Can is cleared while a batch is drawn and set back after it, so a tick that
            // fires meanwhile returns at once and leaves both queues untouched.
            if (Result_Can == false)
            {
                return;
            }

            // Each entry in PageRequests describes one page request: field 9 is how many NODE messages to
            // show, field 10 is the closing status, and field 0 is the tag carried to the
            // next-page link.
            if (PageRequests.Count > 0)
            {
                // One page request is dequeued per tick. It is consumed even when TResult is
                // empty; in that case nothing is drawn and Result_Can is not changed.
                Form1.ResultNode RG = (Form1.ResultNode)PageRequests.Dequeue();
                // The cast assumes every queued object is a ResultNode; anything else throws here.
                string[] RE_m = RG.RE;

                // RowsLeft counts down the NODE rows still allowed on this page; a non-numeric field 9
                // throws here.
                RowsLeft = int.Parse(RE_m[9]);
                // PageEnd and NextPageTag are kept in fields so the block after the loop can use
                // them, whichever messages the loop handled.
                PageEnd = RE_m[10];
                NextPageTag = RE_m[0];
                // The count check makes the first Dequeue of the do-while safe. The loop re-tests
                // the count after each message.
                if (TResult.Count > 0)
                {
                    Result_Can = false;

                    // Messages are handled in queue order, and each one is removed before it is
                    // looked at, so a message is never seen twice.
                    do
                    {
                        //根据跟踪变量进行不同的执行动作
                        Form1.ResultNode RE = (Form1.ResultNode)TResult.Dequeue();

                        // Every message uses field 10 as its kind, compared upper-cased, so
                        // "ended" and "ENDED" are treated alike. Unknown kinds are dequeued and
                        // ignored.
                        string[] RE_1 = RE.RE;
                        // The blue panel is resized on each message to the room right of the
                        // list's left edge, less 35. For a form 1200 wide with the list at 300, it
                        // becomes 865.
                        panel_Blue.Width = this.Width - listInfoView.Left - 35;


                        //是否收到开始检索消息
                        if (RE_1[10].ToUpper() == "START")
                        {
                            // START swaps the list for the white placeholder panel and hides the
                            // previous-page link, resetting its tag to "-1".
                            whitpannel.Visible = true;
                            listInfoView.Visible = false;
                            L_2008.Visible = false;
                            pre_Link.Visible = false;
                            pre_Link.Tag = "-1";
                        }

                        //是否收到开始时间代码
                        else if (RE_1[10].ToUpper() == "BEGIN")
                        {
                            // BEGIN also shows the white panel instead of the list, but hides star
                            // and makes the previous-page link visible.
                            star.Visible = false;
                            whitpannel.Visible = true;
                            listInfoView.Visible = false;
                            L_2008.Visible = false;
                            pre_Link.Visible = true;
                        }

                        //收到检索结束的信息
                        else if (RE_1[10].ToUpper() == "ENDED")
                        {
                            // The footer is placed relative to 43 + POT_Y: both links 30 below it,
                            // panel_Blue 80 below and L_2008 120 below. With POT_Y at 500, the
                            // links sit at y 573, the panel at 623 and L_2008 at 663. star goes to
                            // (-10, -10), off the visible edge.
                            star.Visible = true;
                            star.Location = new Point(-10, -10);
                            Next_Link.Visible = true;
                            Next_Link.Location = new Point(244, 43 + POT_Y + 30);
                            // Here the next-page tag comes from field 0 of this message itself,
                            // unlike the block after the loop.
                            Next_Link.Tag = RE_1[0];
                            pre_Link.Location = new Point(174, 43 + POT_Y + 30);
                            panel_Blue.Location = new Point(2, 43 + POT_Y + 80);
                            L_2008.Location = new Point(204, 43 + POT_Y + 120);
                            L_2008.Visible = true;
                            L_2008.BringToFront();
                            // The footer controls are added into listInfoView, so their locations
                            // above are relative to the list. The list is then shown and the white
                            // panel hidden.
                            listInfoView.Controls.Add(L_2008);
                            listInfoView.Controls.Add(Next_Link);
                            listInfoView.Controls.Add(pre_Link);
                            listInfoView.Controls.Add(star);
                            listInfoView.Controls.Add(panel_Blue);
                            listInfoView.Visible = true;
                            whitpannel.Visible = false;
                        }
                        else if (RE_1[10].ToUpper() == "OVER")
                        {
                            // OVER builds the same footer as ENDED, but hides the next-page link
                            // and resets its tag to "-1", so no further page is offered.
                            star.Visible = true;
                            star.Location = new Point(-10, -10);
                            Next_Link.Visible = false;
                            Next_Link.Tag = "-1";
                            Next_Link.Location = new Point(244, 43 + POT_Y + 30);
                            pre_Link.Location = new Point(174, 43 + POT_Y + 30);
                            panel_Blue.Location = new Point(2, 43 + POT_Y + 80);
                            L_2008.Location = new Point(204, 43 + POT_Y + 120);
                            L_2008.Visible = true;
                            L_2008.BringToFront();
                            listInfoView.Controls.Add(L_2008);
                            listInfoView.Controls.Add(Next_Link);
                            listInfoView.Controls.Add(pre_Link);
                            listInfoView.Controls.Add(star);
                            listInfoView.Controls.Add(panel_Blue);
                            listInfoView.Visible = true;
                            whitpannel.Visible = false;
                        }

                        //是否收到以【结果】开头的消息代码
                        else if (RE_1[10].ToUpper() == "NODE")
                        {
                            // Each NODE message adds one row through PopulateList and uses one
                            // unit of the page quota. For a quota of 3, the third NODE stops the
                            // loop, and later messages wait in TResult for a following tick. A
                            // quota of 0 or less never equals zero after the decrement, so the
                            // loop then runs until the queue is empty.
                            PopulateList(RE_1);
                            RowsLeft = RowsLeft - 1;
                            if (RowsLeft == 0)
                            {
                                break;
                            }
                        }
                    }
                    while (TResult.Count > 0);

                    // The page's own status from PageRequests is applied after the loop, so the paging links
                    // match the request even when the loop stopped early on the quota.
                    if (PageEnd.ToUpper() == "ENDED")
                    {
                        star.Visible = true;
                        star.Location = new Point(-10, -10);
                        Next_Link.Visible = true;
                        Next_Link.Location = new Point(244, 43 + POT_Y + 30);
                        // NextPageTag is field 0 of the page request, not of the last message handled.
                        Next_Link.Tag = NextPageTag;
                        pre_Link.Location = new Point(174, 43 + POT_Y + 30);
                        panel_Blue.Location = new Point(2, 43 + POT_Y + 80);
                        L_2008.Location = new Point(204, 43 + POT_Y + 120);
                        L_2008.Visible = true;
                        L_2008.BringToFront();
                        listInfoView.Controls.Add(L_2008);
                        listInfoView.Controls.Add(Next_Link);
                        listInfoView.Controls.Add(pre_Link);
                        listInfoView.Controls.Add(star);
                        listInfoView.Controls.Add(panel_Blue);
                        listInfoView.Visible = true;
                        whitpannel.Visible = false;
                    }
                    else if (PageEnd.ToUpper() == "OVER")
                    {
                        // Same footer as the OVER case inside the loop, driven by the page
                        // request's status instead of a message.
                        star.Visible = true;
                        star.Location = new Point(-10, -10);
                        Next_Link.Visible = false;
                        Next_Link.Tag = "-1";
                        Next_Link.Location = new Point(244, 43 + POT_Y + 30);
                        pre_Link.Location = new Point(174, 43 + POT_Y + 30);
                        panel_Blue.Location = new Point(2, 43 + POT_Y + 80);
                        L_2008.Location = new Point(204, 43 + POT_Y + 120);
                        L_2008.Visible = true;
                        L_2008.BringToFront();
                        listInfoView.Controls.Add(L_2008);
                        listInfoView.Controls.Add(Next_Link);
                        listInfoView.Controls.Add(pre_Link);
                        listInfoView.Controls.Add(star);
                        listInfoView.Controls.Add(panel_Blue);
                        listInfoView.Visible = true;
                        whitpannel.Visible = false;
                    }
                    // Result_Can is restored only on this path. Ticks that found TResult empty
                    // never cleared it.
                    Result_Can = true;
                }
            }
            #endregion


        }
        #endregion
        #region 主窗体加载

        #region 主窗体加载函数
        /// <summary>
        /// 
        /// 主窗体加载函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, System.EventArgs e)
        {

            // Any exception during loading, except those inside the settings block, ends in a
            // warning box and closes the form.
            try
            {

                #region KEY
                //读取KEY文档
                if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\FindPath.xml") == true)
                {
                    // XmlResolver is null so that no DTD or external entity is fetched while the
                    // file loads.
                    XmlDocument XRG = new XmlDocument();
                    XRG.XmlResolver = null;
                    XRG.Load(System.Windows.Forms.Application.StartupPath + "\\FindPath.xml");
                    // ChildNodes.Item(1) is the second top-level node, the root after the XML
                    // declaration; ChildNodes[0] is its first child, normally its text. The key
                    // matches when it equals that text, ignoring case and surrounding spaces.
                    // Without FindPath.xml, BOOL_Key keeps whatever value it already had.
                    if (KEY.ToUpper() == XRG.ChildNodes.Item(1).ChildNodes[0].Value.Trim().ToUpper())
                    {
                        BOOL_Key = true;
                    }
                    else
                    {
                        BOOL_Key = false;
                    }
                    XRG = null;
                }

                #endregion
              
              
             
                  
                #region Target
                //读取目标文档
                if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\Sorting.xml") == true)
                {
                    XmlDocument XRG = new XmlDocument();
                    XRG.XmlResolver = null;
                    XRG.Load(System.Windows.Forms.Application.StartupPath + "\\Sorting.xml");
                    // The root's first child is turned into a term string by CodingToCharacter.
                    // Its first four characters and the rest are then parsed as numbers; a
                    // non-numeric part throws into the outer catch.
                    string strTerm = CodingToCharacter(XRG.ChildNodes.Item(1).ChildNodes[0].Value.Trim());
                    // LinceTime counts days as 365 per year of difference plus the day-of-year
                    // difference. For a term one year back at day 300, checked on day 40, it is
                    // 365 + (40 − 300) = 105.
                    LinceTime = (365 * (System.DateTime.Now.Year - int.Parse(strTerm.Substring(0, 4)))) + (System.DateTime.Now.DayOfYear - int.Parse(strTerm.Substring(4)));
                    // Past 90 days without a matching key, Register is shown modally. Loading then
                    // stops and the form closes unless the dialog reports Registed.
                    if (LinceTime > 90)
                    {
                            if (BOOL_Key == false)
                            {
                                Register Ra = new Register();
                                Ra.SetLicc(KEY);
                                Ra.ShowDialog();
                                if (Ra.Registed == false)
                                {
                                    this.Close();
                                    return;
                                }
                            }
                    }
                    else if (LinceTime > 30 && LinceTime < 90)
                    {
                        // Between 30 and 90 days without a key, SayReg is shown non-modally and
                        // loading continues.
                        if (BOOL_Key == false)
                        {
                            SayReg da = new SayReg();
                            da.Show();
                        }
                    }
                }
                else
                {
                    // Without Sorting.xml the form is closed, and nothing after this point runs.
                    this.Close();
                    return;
                }
                #endregion

                #region 背景图片
                // The splash form stays open until Loading is cleared at the end of loading.
                picd = new shour();
                // The splash form is shown only after both file checks pass, so a closed-early
                // start never shows it.
                picd.Show();
                #endregion

                #region 主窗体
                // The form takes the primary screen's working area, and every control below is
                // sized from it step by step. panel1 runs from y 58 to the status bar, panel2 ends
                // at the splitter, and listInfoView takes the rest to the right with a 9-pixel
                // margin. Each line uses values set by earlier ones, so their order matters.
                this.Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                this.Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                this.toolBar1.Width = this.Width;
                this.groupBox2.Width = this.Width;
                this.panel1.Location = new System.Drawing.Point(1, 58);
                this.panel1.Height = this.statusBar1.Top - this.panel1.Top;
                this.panel1.Width = this.Width;
                this.panel2.Height = this.panel1.Height;
                this.panel2.Width = this.splitter1.Left;
                // groupBox1 gets panel1's height less the other two group boxes, plus 12; the
                // boxes are later stacked with overlaps. For a panel 600 high with boxes of 100
                // and 80, groupBox1 is 432 and tree_list below is 419.
                this.groupBox1.Height = (this.panel1.Height - this.groupBox3.Height - this.groupBox4.Height) +12;
                this.groupBox1.Width = this.panel2.Width - 3;
                this.groupBox3.Width = this.groupBox1.Width;
                this.groupBox4.Width = this.groupBox1.Width;
                this.tree_list.Height = this.panel1.Height - this.groupBox3.Height - this.groupBox4.Height-1;
                this.listInfoView.Height = this.panel1.Height-8;
                // listInfoView starts right after the splitter, so the left pane's width is set by
                // the splitter's position.
                this.listInfoView.Left = this.splitter1.Left + splitter1.Width;
                this.listInfoView.Width = this.Width - this.listInfoView.Left - 9;
                this.panel_Blue.Width = this.Width - this.listInfoView.Left - 35;
                this.statusBar1.Width = this.Width + 20;
                this.label5.Width = this.groupBox3.Width - 35;
                this.label4.Width = this.groupBox4.Width - 35;
                this.tree_list.Width = this.groupBox1.Width - 5;
                #endregion

                #region 检索
                //读取文件
                if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\NorFils.xml") == true)
                {
                    XmlDocument XRG = new XmlDocument();
                    XRG.XmlResolver = null;
                    XRG.Load(System.Windows.Forms.Application.StartupPath + "\\NorFils.xml");
                    // NorFils.xml holds the number of the current index volume; -1 is treated as
                    // volume 1.
                    NowFile = int.Parse(XRG.ChildNodes.Item(1).InnerText);
                    if (NowFile == -1)
                    {
                        NowFile = 1;
                    }
                    XRG = new XmlDocument();
                    XRG.XmlResolver = null;
                    // That volume must exist whenever NorFils.xml does, or the outer catch closes
                    // the form.
                    XRG.Load(System.Windows.Forms.Application.StartupPath + "\\Data\\DataXml" + NowFile.ToString() + ".xml");
                    // NowNodes resumes from the number of entries under the volume's root, so new
                    // entries are appended toward the 280 limit instead of starting a fresh volume.
                    this.NowNodes = XRG.ChildNodes.Item(1).ChildNodes.Count;
                    XRG = null;
                }
                #endregion
                #region 系统设置
                //读取系统设置
                try
                {
                    // Settings are read in an inner try with an empty catch. A missing or
                    // malformed SysInfo.xml, or an error part way through, keeps every setting
                    // applied so far, and loading goes on.
                    XmlDocument XRG = new XmlDocument();
                    XRG.XmlResolver = null;
                    XRG.Load(System.Windows.Forms.Application.StartupPath + "\\SysInfo.xml");



                    // Each child of the root is matched by its trimmed, upper-cased name, so
                    // element order in the file decides combined effects. OFFICE uses MyCompany as
                    // it stands when OFFICE is read. A TIME sort uses strTime from an earlier
                    // SORTIME and checks menuItem50, which EX sets.
                    XmlNode _xmlNode = XRG.ChildNodes.Item(1);
                    for (int i = 0; i < _xmlNode.ChildNodes.Count; ++i)
                    {
                        if (_xmlNode.ChildNodes[i].Name.ToUpper().Trim() == "NAME")
                        {
                            UserName = _xmlNode.ChildNodes[i].InnerText;
                        }
                        if (_xmlNode.ChildNodes[i].Name.ToUpper().Trim() == "MALE")
                        {
                            Male = _xmlNode.ChildNodes[i].InnerText.ToUpper();
                        }
                        if (_xmlNode.ChildNodes[i].Name.ToUpper().Trim() == "COMPANY")
                        {
                            MyCompany = _xmlNode.ChildNodes[i].InnerText;
                        }
                        if (_xmlNode.ChildNodes[i].Name.ToUpper().Trim() == "OFFICE")
                        {
                            // For example, COMPANY "A" read before OFFICE "B" gives Office "A/B".
                            Office = MyCompany + "/" + _xmlNode.ChildNodes[i].InnerText;
                        }
                        if (_xmlNode.ChildNodes[i].Name.ToUpper().Trim() == "SORTIME")
                        {
                            // strTime picks the time period. The matching pass_ field is set to -1
                            // and its menu item checked. A later SORTn naming TIME overwrites that
                            // -1 with its sort level.
                            strTime = _xmlNode.ChildNodes[i].InnerText.Trim();
                            if (strTime == "年度")
                            {
                                this.pass_year = -1;
                                this.menuItem4.Checked = true;

                            }
                            else if (strTime == "月度")
                            {
                                this.pass_month = -1;
                                this.menuItem7.Checked = true;
                            }
                            else if (strTime == "日历")
                            {
                                this.pass_date = -1;
                                this.menuItem8.Checked = true;
                            }
                            else if (strTime == "周历")
                            {
                                this.pass_weekday = -1;
                                this.menuItem9.Checked = true;
                            }
                        }
                        if (_xmlNode.ChildNodes[i].Name.ToUpper().Trim() == "SORT1")
                        {
                            // SORT1, SORT2 and SORT3 give sort level 1, 2 or 3 to the pass_ field
                            // of the named key, press its toolbar button and append "> " plus a
                            // label to strBotton. For example, SORT1 AUTH and SORT2 FOLD set
                            // pass_auth to 1 and pass_folder to 2, and add two labels to
                            // strBotton.
                            if (_xmlNode.ChildNodes[i].InnerText == "AUTH")
                            {
                                this.pass_auth = 1;
                                this.strBotton += "> " + "作者";
                                this.btn_auther.Pushed = true;

                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "FOLD")
                            {
                                this.pass_folder = 1;
                                this.strBotton += "> " + "文件夹";
                                this.btn_folder.Pushed = true;
                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "CONTENT")
                            {
                                this.pass_content = 1;
                                this.strBotton += "> " + "内容";
                                this.btn_content.Pushed = true;
                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "OFFICE")
                            {
                                this.pass_company = 1;
                                this.strBotton += "> " + "部门";
                                this.btn_company.Pushed = true;
                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "TAG")
                            {
                                this.pass_tag = 1;
                                this.strBotton += "> " + "标签";
                                this.btn_tag.Pushed = true;
                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "TODAY")
                            {
                                this.pass_today = 1;
                                this.strBotton += "> " + "今天";
                                this.btn_today.Pushed = true;
                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "FILE")
                            {
                                this.pass_file = 1;
                                this.strBotton += "> " + "文件类型";
                                this.btn_file.Pushed = true;
                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "TIME")
                            {
                                // TIME sorts by the period in strTime. With menuItem50 checked,
                                // that period's own button is pressed; otherwise the single
                                // btn_time is pressed for every period. If strTime matches none of
                                // the four values, TIME changes nothing.
                                if (this.menuItem50.Checked == true)
                                {
                                    if (strTime == "年度")
                                    {
                                        this.pass_year = 1;
                                        this.strBotton += "> " + "年度";
                                        this.btn_Year.Pushed = true;
                                        this.menuItem4.Checked = true;
                                    }
                                    else if (strTime == "月度")
                                    {
                                        this.pass_month = 1;
                                        this.strBotton += "> " + "月度";
                                        this.btn_Mon.Pushed = true;
                                        this.menuItem7.Checked = true;
                                    }
                                    else if (strTime == "日历")
                                    {
                                        this.pass_date = 1;
                                        this.strBotton += "> " + "日历";
                                        this.btn_Day.Pushed = true;
                                        this.menuItem8.Checked = true;
                                    }
                                    else if (strTime == "周历")
                                    {
                                        this.pass_weekday = 1;
                                        this.strBotton += "> " + "周历";
                                        this.btn_Week.Pushed = true;
                                        this.menuItem9.Checked = true;
                                    }
                                }
                                else
                                {
                                    if (strTime == "年度")
                                    {
                                        this.pass_year = 1;
                                        this.strBotton += "> " + "年度";
                                        this.btn_time.Pushed = true;
                                        this.menuItem4.Checked = true;
                                    }
                                    else if (strTime == "月度")
                                    {
                                        this.pass_month = 1;
                                        this.strBotton += "> " + "月度";
                                        this.btn_time.Pushed = true;
                                        this.menuItem7.Checked = true;
                                    }
                                    else if (strTime == "日历")
                                    {
                                        this.pass_date = 1;
                                        this.strBotton += "> " + "日历";
                                        this.btn_time.Pushed = true;
                                        this.menuItem8.Checked = true;
                                    }
                                    else if (strTime == "周历")
                                    {
                                        this.pass_weekday = 1;
                                        this.strBotton += "> " + "周历";
                                        this.btn_time.Pushed = true;
                                        this.menuItem9.Checked = true;
                                    }
                                }

                            }

                        }
                        if (_xmlNode.ChildNodes[i].Name.ToUpper().Trim() == "SORT2")
                        {
                            // Same mapping as SORT1, with level 2.
                            if (_xmlNode.ChildNodes[i].InnerText == "AUTH")
                            {
                                this.pass_auth = 2;
                                this.strBotton += "> " + "作者";
                                this.btn_auther.Pushed = true;

                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "FOLD")
                            {
                                this.pass_folder = 2;
                                this.strBotton += "> " + "文件夹";
                                this.btn_folder.Pushed = true;
                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "CONTENT")
                            {
                                this.pass_content = 2;
                                this.strBotton += "> " + "内容";
                                this.btn_content.Pushed = true;
                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "OFFICE")
                            {
                                this.pass_company = 2;
                                this.strBotton += "> " + "部门";
                                this.btn_company.Pushed = true;
                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "TAG")
                            {
                                this.pass_tag = 2;
                                this.strBotton += "> " + "标签";
                                this.btn_tag.Pushed = true;
                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "TODAY")
                            {
                                this.pass_today = 2;
                                this.strBotton += "> " + "今天";
                                this.btn_today.Pushed = true;
                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "FILE")
                            {
                                this.pass_file = 2;
                                this.strBotton += "> " + "文件类型";
                                this.btn_file.Pushed = true;
                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "TIME")
                            {
                                if (this.menuItem50.Checked == true)
                                {
                                    if (strTime == "年度")
                                    {
                                        this.pass_year = 2;
                                        this.strBotton += "> " + "年度";
                                        this.btn_Year.Pushed = true;
                                        this.menuItem4.Checked = true;
                                    }
                                    else if (strTime == "月度")
                                    {
                                        this.pass_month = 2;
                                        this.strBotton += "> " + "月度";
                                        this.btn_Mon.Pushed = true;
                                        this.menuItem7.Checked = true;
                                    }
                                    else if (strTime == "日历")
                                    {
                                        this.pass_date = 2;
                                        this.strBotton += "> " + "日历";
                                        this.btn_Day.Pushed = true;
                                        this.menuItem8.Checked = true;
                                    }
                                    else if (strTime == "周历")
                                    {
                                        this.pass_weekday = 2;
                                        this.strBotton += "> " + "周历";
                                        this.btn_Week.Pushed = true;
                                        this.menuItem9.Checked = true;
                                    }
                                }
                                else
                                {
                                    if (strTime == "年度")
                                    {
                                        this.pass_year = 2;
                                        this.strBotton += "> " + "年度";
                                        this.btn_time.Pushed = true;
                                        this.menuItem4.Checked = true;
                                    }
                                    else if (strTime == "月度")
                                    {
                                        this.pass_month = 2;
                                        this.strBotton += "> " + "月度";
                                        this.btn_time.Pushed = true;
                                        this.menuItem7.Checked = true;
                                    }
                                    else if (strTime == "日历")
                                    {
                                        this.pass_date = 2;
                                        this.strBotton += "> " + "日历";
                                        this.btn_time.Pushed = true;
                                        this.menuItem8.Checked = true;
                                    }
                                    else if (strTime == "周历")
                                    {
                                        this.pass_weekday = 2;
                                        this.strBotton += "> " + "周历";
                                        this.btn_time.Pushed = true;
                                        this.menuItem9.Checked = true;
                                    }
                                }

                            }
                        }

                        if (_xmlNode.ChildNodes[i].Name.ToUpper().Trim() == "SORT3")
                        {
                            // Same mapping as SORT1, with level 3.
                            if (_xmlNode.ChildNodes[i].InnerText == "AUTH")
                            {
                                this.pass_auth = 3;
                                this.strBotton += "> " + "作者";
                                this.btn_auther.Pushed = true;

                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "FOLD")
                            {
                                this.pass_folder = 3;
                                this.strBotton += "> " + "文件夹";
                                this.btn_folder.Pushed = true;
                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "CONTENT")
                            {
                                this.pass_content = 3;
                                this.strBotton += "> " + "内容";
                                this.btn_content.Pushed = true;
                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "OFFICE")
                            {
                                this.pass_company = 3;
                                this.strBotton += "> " + "部门";
                                this.btn_company.Pushed = true;
                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "TAG")
                            {
                                this.pass_tag = 3;
                                this.strBotton += "> " + "标签";
                                this.btn_tag.Pushed = true;
                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "TODAY")
                            {
                                this.pass_today = 3;
                                this.strBotton += "> " + "今天";
                                this.btn_today.Pushed = true;
                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "FILE")
                            {
                                this.pass_file = 3;
                                this.strBotton += "> " + "文件类型";
                                this.btn_file.Pushed = true;
                            }
                            else if (_xmlNode.ChildNodes[i].InnerText == "TIME")
                            {
                                if (this.menuItem50.Checked == true)
                                {
                                    if (strTime == "年度")
                                    {
                                        this.pass_year = 3;
                                        this.strBotton += "> " + "年度";
                                        this.btn_Year.Pushed = true;
                                        this.menuItem4.Checked = true;
                                    }
                                    else if (strTime == "月度")
                                    {
                                        this.pass_month = 3;
                                        this.strBotton += "> " + "月度";
                                        this.btn_Mon.Pushed = true;
                                        this.menuItem7.Checked = true;
                                    }
                                    else if (strTime == "日历")
                                    {
                                        this.pass_date = 3;
                                        this.strBotton += "> " + "日历";
                                        this.btn_Day.Pushed = true;
                                        this.menuItem8.Checked = true;
                                    }
                                    else if (strTime == "周历")
                                    {
                                        this.pass_weekday = 3;
                                        this.strBotton += "> " + "周历";
                                        this.btn_Week.Pushed = true;
                                        this.menuItem9.Checked = true;
                                    }
                                }
                                else
                                {
                                    if (strTime == "年度")
                                    {
                                        this.pass_year = 3;
                                        this.strBotton += "> " + "年度";
                                        this.btn_time.Pushed = true;
                                        this.menuItem4.Checked = true;
                                    }
                                    else if (strTime == "月度")
                                    {
                                        this.pass_month = 3;
                                        this.strBotton += "> " + "月度";
                                        this.btn_time.Pushed = true;
                                        this.menuItem7.Checked = true;
                                    }
                                    else if (strTime == "日历")
                                    {
                                        this.pass_date = 3;
                                        this.strBotton += "> " + "日历";
                                        this.btn_time.Pushed = true;
                                        this.menuItem8.Checked = true;
                                    }
                                    else if (strTime == "周历")
                                    {
                                        this.pass_weekday = 3;
                                        this.strBotton += "> " + "周历";
                                        this.btn_time.Pushed = true;
                                        this.menuItem9.Checked = true;
                                    }
                                }

                            }

                        }

                        // EX "1" switches to separate period buttons: the four period buttons and
                        // two toolbar buttons are shown, btn_time and toolBar2 hidden, and
                        // menuItem50 checked. Any other value does the reverse. An EX read after a
                        // TIME sort comes too late to pick which button that sort pressed.
                        if (_xmlNode.ChildNodes[i].Name.ToUpper().Trim() == "EX")
                        {
                            if (_xmlNode.ChildNodes[i].InnerText == "1")
                            {
                                this.toolBarButton7.Visible = true;
                                this.toolBarButton1.Visible = true;
                                this.btn_Day.Visible = true;
                                this.btn_Week.Visible = true;
                                this.btn_Year.Visible = true;
                                this.btn_Mon.Visible = true;
                                this.btn_time.Visible = false;
                                this.toolBar2.Visible = false;
                                this.label3.Width = 120;
                                linkLabel1.Left = linkLabel1.Left - 80;
                                this.textBox1.Width = 100;
                                // panel3 moves 140 to the right and then fills to 20 short of the
                                // form's right edge. label3, linkLabel1 and textBox1 take their
                                // final sizes from its width. With panel3 400 wide, label3 is 344,
                                // the link sits at 352 and textBox1 is 324.
                                panel3.Left = panel3.Left + 140;
                                this.menuItem50.Checked = true;
                                this.panel3.Width = this.Width - this.panel3.Left - 20;
                                this.label3.Width = this.panel3.Width - 56;
                                this.linkLabel1.Left = this.panel3.Width - 48;
                                this.textBox1.Width = this.label3.Width - 20;
                            }
                            else
                            {
                                this.toolBarButton7.Visible = false;
                                this.toolBarButton1.Visible = false;
                                this.btn_Day.Visible = false;
                                this.btn_Week.Visible = false;
                                this.btn_Year.Visible = false;
                                this.btn_Mon.Visible = false;
                                this.btn_time.Visible = true;
                                this.toolBar2.Visible = true;
                                this.menuItem50.Checked = false;
                            }
                        }
                    }
                }
                catch
                {

                }
                #endregion
                this.label1.ImageIndex = 0;
                this.label2.ImageIndex = 1;
                // groupBox1 is placed 6 pixels over groupBox4's bottom, and groupBox3 8 pixels
                // over groupBox1's. groupBox3 then goes to the back, so groupBox1 draws on top
                // where they overlap.
                groupBox1.Top = this.groupBox4.Bottom - 6;
                this.groupBox3.Top = this.groupBox1.Bottom - 8;
                this.groupBox3.SendToBack();

                // The "> " prefix is added only after the settings loop has compared strTime's
                // bare value. The status bar shows the sort chain built in strBotton.
                strTime = "> " + strTime;
                this.statusBarPanel1.Text = strBotton;
                // The tree is rebuilt with the sort levels and period chosen above, so it must
                // follow the settings block.
                RebuildTree();
                // Both background threads start after RebuildTree() and after the layout is final.
                Thread download = new Thread(new ThreadStart(Downloadflash));
                download.Start();

                Thread RenewInfo = new Thread(new ThreadStart(DownloadRenew));
                RenewInfo.Start();

                // Loading is cleared on the splash form only after both threads have started.
                picd.Loading = false;


                // The zhishi form is shown non-modally whenever zhishi.xml is absent from the
                // startup folder.
                if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\zhishi.xml") == false)
                {
                    zhishi X1 = new zhishi();
                    X1.Show();
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("系统遇到不可知故障，请重新启动程序，如问题依然存在，请与供应商联系。  ", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                this.Close();
            }

        }

        #endregion


        #region 文件检索函数
        /// <summary>
        /// 
        /// 分卷文件检索
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        private XmlDocument LoadSearching(XmlDocument xml)
        {
            #region
            // Each character of strModel is used as a drive letter and turned into a path such as
            // "c:". Drives that don't exist are dropped by the Exists check in DoSearching.
            string strModel = "abcdefghjklmnopqrst";
            for (int i = 0; i < strModel.Length; ++i)
            {
                string str = strModel.Substring(i,1) + ":";
                System.IO.DirectoryInfo dirinfo = new System.IO.DirectoryInfo(str);
                // The document is reassigned after each drive because DoSearching replaces it when
                // a volume fills. Keeping the old reference would lose the entries added
                // afterwards.
                xml= DoSearching(xml, dirinfo);
            }
            // Entries added since the last 280-entry rollover exist only in the returned document;
            // this method does not save them.
            return xml;
            #endregion
        }

        /// <summary>
        /// 文件夹搜索
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="dirinfo"></param>
        /// <returns></returns>
        private XmlDocument DoSearching(XmlDocument xml, System.IO.DirectoryInfo dirinfo)
        {
            #region
            // Missing directories, those IsScannable rejects, and folders named RECYCLED are skipped
            // together with everything under them.
            if (dirinfo.Exists == false)
            {
                return xml;
            }
            if (IsScannable(dirinfo) == false)
            {
                return xml;
            }
            if (dirinfo.Name.ToUpper() == "RECYCLED")
            {
                return xml;
            }
            // This reads the whole directory at once. A folder that may not be listed was already
            // rejected by IsScannable, so it is skipped like the others above.
            System.IO.FileSystemInfo[] infoArray = dirinfo.GetFileSystemInfos();
            // Entries are handled in the order GetFileSystemInfos returns them.
            for (int i = 0; i < infoArray.Length; ++i)
            {
                // An entry that is not a directory is treated as a file. Is_File decides from its
                // extension whether AddEntry adds it, and the document AddEntry returns replaces
                // the current one.
                System.IO.DirectoryInfo dir = infoArray[i] as System.IO.DirectoryInfo;
                if (dir == null)
                {
                    System.IO.FileInfo file = infoArray[i] as System.IO.FileInfo;
                    if (Is_File(file.Extension) == true)
                    {
                        xml= AddEntry(xml, file);
                        // NowNodes counts the entries in the open volume, starting from the count
                        // read at form load.
                        NowNodes = NowNodes + 1;
                        // Each index volume holds 280 entries. When it fills, the volume is saved,
                        // NorFils.xml is rewritten to point at the next number, and an empty
                        // document is started. For example, the 280th entry saves DataXml3.xml and
                        // writes 4.
                        if (NowNodes == 280)
                        {
                            //w保存内容
                            xml.Save(System.Windows.Forms.Application.StartupPath + "\\Data\\DataXml" + NowFile.ToString() + ".xml");
                            // NowFile advances after the save, so the next volume gets the next
                            // number.
                            NowFile = NowFile + 1;
                            NowNodes = 0;
                            xml = new System.Xml.XmlDocument();
                            // NorFils.xml gets the new number as the text of its Glob root, which
                            // Form1_Load reads back through ChildNodes.Item(1).InnerText. The same
                            // variable is reused for this document.
                            xml.LoadXml("<?xml version='1.0'	encoding='utf-8'?><Glob sy='root' value='简体中文,0.86版'>" + NowFile.ToString() + "</Glob>");
                            xml.Save(System.Windows.Forms.Application.StartupPath + "\\NorFils.xml");
                            xml = new System.Xml.XmlDocument();
                            // The new volume's Glob root has no children, so its entry count and
                            // NowNodes both start at 0.
                            xml.LoadXml("<?xml version='1.0'	encoding='utf-8'?><Glob sy='root' value='简体中文,0.86版'></Glob>");
                            
                        }
                    }
                }
                else
                {
                    // Subdirectories are searched depth first, before the rest of this folder's
                    // entries, and the document each call returns replaces the current one.
                    xml=DoSearching(xml, dir);
                }
            }
            return xml;
            #endregion
        }
        #endregion
    }
}
#endregion
