/*
 * Copies documents listed in numbered XML index files to a backup or export folder when their
 * index date falls in a chosen day range, and can total the count and size of the matching
 * documents first. SetMode picks the mode and retitles the form. The start button then reads
 * Data\DataXml1.xml, DataXml2.xml and onward, filters each entry under the Glob root by its Year,
 * Month and Day attributes, and queues one copy job per match. The count button queues one size
 * entry per match and then a -1 marker. A timer with a 20 ms interval drains both static queues
 * one item per tick on the UI thread, moving the progress bar and closing the form once the
 * percentage reaches 100.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Xml;

namespace Privetor
{
    public class Inport : Form
    {
        private Button button1;
        private Button button2;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private Label label3;
        private TextBox textBox2;
        private Label label4;
        private TextBox textBox3;
        /// <summary>
        /// Sizes queued by the count button and drained by the timer, where a Size of -1 marks the
        /// end of one count. The list is static, so it is shared by every open form.
        /// </summary>
        private static ArrayList CountEntries = new ArrayList();
        /// <summary>
        /// Static like CountEntries, so copy jobs persist across instances and keep being drained by
        /// whichever form's timer is running.
        /// </summary>
        private static ArrayList CopyJobs = new ArrayList();
        /// <summary>
        /// Mode set through SetMode: 0 backup, 1 export, 2 import. It stays -1 until SetMode is
        /// called, and then neither button queues any work.
        /// </summary>
        private int Mode;
        /// <summary>
        /// Cleared by the timer while it handles an item and set again afterwards. The constructor
        /// starts it true so the first tick can take work.
        /// </summary>
        private bool Idle;
        /// <summary>
        /// Running total shown in the size box. The count button resets it and the timer adds each
        /// entry's size to it.
        /// </summary>
        private long File_size;
        /// <summary>
        /// Number of count entries the timer has added since the last count click.
        /// </summary>
        private int File_count;
        /// <summary>
        /// Number of the last copy job queued by this form. It is never reset, so sequences keep
        /// rising across clicks, and the timer compares each job's Sequence with it to compute the
        /// percentage.
        /// </summary>
        private int LastJob;
        /// <summary>
        /// Suffix counter for backup target names. Like LastJob, it persists across clicks.
        /// </summary>
        private int BackupSuffix;
        /// <summary>
        /// Copies that failed in this run.
        /// </summary>
        private int Failed;
        /// <summary>
        /// Leading part of backup target names, written before the date. The constructor sets it to
        /// 0 and no shown code changes it.
        /// </summary>
        private int BackupPrefix;
        /// <summary>
        /// Folder that receives backup copies. It must exist, or each copy throws and is counted in
        /// Failed.
        /// </summary>
        private string BackupFolder;
        private FolderBrowserDialog folderBrowserDialog1;
        private Label label5;
        private Button button3;
        /// <summary>
        /// Created into components, so disposing the form also disposes the timer and stops its
        /// ticks.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private ProgressBar progressBar1;
        private Label label6;
        /// <summary>
        /// Container that owns the timer. Dispose releases it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Fields start with no mode and the queue guard open, and Failed keeps its default of 0.
        /// </summary>
        public Inport()
        {
            this.InitializeComponent();
            this.Mode = -1;
            this.Idle = true;
            this.File_size = 0L;
            this.File_count = 0;
            this.LastJob = 0;
            this.BackupSuffix = 0;
            this.BackupPrefix = 0;
            this.BackupFolder = "F:\\ppo";
        }

        /// <summary>
        /// Disposing the container also disposes timer1, which was created with it, so no tick runs
        /// on a disposed form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size dialog. The progress bar and percent label sit over the path box
        /// and folder icon and start hidden. They are added to Controls first, so they are on top
        /// when the start button shows them. The timer is enabled here, so it ticks from the first
        /// message loop pass whether or not anything is queued.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ResourceManager resourceManager = new ResourceManager(typeof (Inport));
            this.button1 = new Button();
            this.button2 = new Button();
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBox1 = new TextBox();
            this.label3 = new Label();
            this.textBox2 = new TextBox();
            this.label4 = new Label();
            this.textBox3 = new TextBox();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.label5 = new Label();
            this.button3 = new Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.progressBar1 = new ProgressBar();
            this.label6 = new Label();
            this.SuspendLayout();
            this.button1.Location = new Point(288, 304);
            this.button1.Name = "button1";
            this.button1.Size = new Size(72, 24);
            this.button1.TabIndex = 0;
            this.button1.Text = "取消&C";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(200, 304);
            this.button2.Name = "button2";
            this.button2.TabIndex = 1;
            this.button2.Text = "刻录";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.dateTimePicker1.Location = new Point(32, 48);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(112, 21);
            this.dateTimePicker1.TabIndex = 2;
            this.dateTimePicker1.Value = new DateTime(2006, 11, 11, 5, 51, 0, 0);
            this.dateTimePicker2.Location = new Point(184, 48);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(112, 21);
            this.dateTimePicker2.TabIndex = 3;
            this.dateTimePicker2.Value = new DateTime(2006, 11, 15, 22, 33, 0, 0);
            this.label1.Location = new Point(32, 24);
            this.label1.Name = "label1";
            this.label1.TabIndex = 4;
            this.label1.Text = "时间范围：";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.label2.Location = new Point(32, 88);
            this.label2.Name = "label2";
            this.label2.Size = new Size(192, 23);
            this.label2.TabIndex = 5;
            this.label2.Text = "文件数量：";
            this.textBox1.Location = new Point(32, 112);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(184, 21);
            this.textBox1.TabIndex = 6;
            this.textBox1.Text = "";
            this.label3.Location = new Point(32, 152);
            this.label3.Name = "label3";
            this.label3.Size = new Size(100, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "文件大小：";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            this.textBox2.Location = new Point(32, 176);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(184, 21);
            this.textBox2.TabIndex = 8;
            this.textBox2.Text = "";
            this.label4.Location = new Point(32, 216);
            this.label4.Name = "label4";
            this.label4.Size = new Size(80, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "文件来源：";
            this.textBox3.Location = new Point(32, 240);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(248, 21);
            this.textBox3.TabIndex = 10;
            this.textBox3.Text = "F:\\";
            this.label5.Cursor = Cursors.Hand;
            this.label5.Image = (Image) resourceManager.GetObject("label5.Image");
            this.label5.Location = new Point(288, 240);
            this.label5.Name = "label5";
            this.label5.Size = new Size(32, 23);
            this.label5.TabIndex = 11;
            this.label5.Click += new EventHandler(this.label5_Click);
            this.button3.Location = new Point(16, 304);
            this.button3.Name = "button3";
            this.button3.TabIndex = 12;
            this.button3.Text = "文档统计";
            this.button3.Click += new EventHandler(this.button3_Click);
            this.timer1.Enabled = true;
            this.timer1.Interval = 20;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.progressBar1.Location = new Point(24, 240);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(320, 24);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 13;
            this.progressBar1.Value = 3;
            this.progressBar1.Visible = false;
            this.label6.Location = new Point(256, 216);
            this.label6.Name = "label6";
            this.label6.Size = new Size(80, 23);
            this.label6.TabIndex = 14;
            this.label6.Text = "0%";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            this.label6.Visible = false;
            this.AutoScaleBaseSize = new Size(6, 14);
            this.ClientSize = new Size(370, 351);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon) resourceManager.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Inport";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Inport";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Closes the form only. Items already in the static queues stay there.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Values other than 0, 1 and 2 store the mode but leave the texts unchanged. Call it
        /// before the start or count button, since both read Mode.
        /// </summary>
        public void SetMode(int i)
        {
            this.Mode = i;
            if (i == 0)
            {
                this.Text = "文档备份至光盘 G:";
                this.label4.Text = "文件检查：";
                this.button2.Text = "开始刻录";
            }
            if (i == 1)
            {
                this.Text = "导出文档";
                this.label4.Text = "文档导出到：";
                this.button2.Text = "开始导出";
            }
            // The early return skips the mode 2 texts for every other value.
            if (i != 2)
                return;
            this.Text = "导入文档";
            this.label4.Text = "文档来源：";
            this.button2.Text = "开始导入";
        }

        /// <summary>
        /// Picks the folder for the path box. A cancelled dialog leaves the box unchanged.
        /// </summary>
        private void label5_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                return;
            this.textBox3.Text = this.folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// Only the date parts of the pickers are read, so the time of day plays no part and both
        /// bounds are inclusive by day. A malformed index throws out of this handler, and any jobs
        /// queued before the bad entry stay in the queue.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            int year1 = this.dateTimePicker1.Value.Year;
            int year2 = this.dateTimePicker2.Value.Year;
            int month1 = this.dateTimePicker1.Value.Month;
            int month2 = this.dateTimePicker2.Value.Month;
            int day1 = this.dateTimePicker1.Value.Day;
            int day2 = this.dateTimePicker2.Value.Day;
            if (this.Mode == 0)
            {
                // In backup mode the path box names the folder that holds the Data index, and
                // targets go under BackupFolder.
                string sourceFolder = this.textBox3.Text.Trim();
                // Swaps the path box for the progress bar and percent label before any job is
                // queued.
                this.label4.Text = "进度：";
                this.label6.Visible = true;
                this.textBox3.Visible = false;
                this.progressBar1.Visible = true;
                // Volumes are tried as 1, 2, 3 and so on until one file is missing. With DataXml1,
                // DataXml2 and DataXml4 present, only the first two are read.
                int volume = 1;
                // One document is reused, and each Load replaces the previous volume's content.
                XmlDocument xmlDocument = new XmlDocument();
                while (File.Exists(sourceFolder + "\\Data\\DataXml" + volume + ".xml"))
                {
                    xmlDocument.Load(sourceFolder + "\\Data\\DataXml" + volume + ".xml");
                    // The root must be named Glob, or SelectSingleNode returns null and the loop
                    // throws. Only its direct children are treated as entries.
                    foreach (XmlNode childNode in xmlDocument.SelectSingleNode("Glob").ChildNodes)
                    {
                        // A job object is made for every entry but queued only when the date
                        // matches.
                        Inport.CopyJob job = new Inport.CopyJob();
                        job.Mode = this.Mode;
                        // Every child must be an element. A comment node or other node type makes
                        // this cast throw.
                        XmlElement xmlElement = (XmlElement) childNode;
                        // Year, Month and Day must be integers, or int.Parse throws out of the
                        // handler.
                        int year = int.Parse(xmlElement.GetAttribute("Year"));
                        int month = int.Parse(xmlElement.GetAttribute("Month"));
                        int day = int.Parse(xmlElement.GetAttribute("Day"));
                        // Entries in a year strictly between the bounds match regardless of month
                        // and day.
                        if (year1 < year && year < year2)
                        {
                            // Both counters rise before use, so on a new form the first job gets
                            // Sequence 1 and the first backup name ends in 1. Neither restarts on
                            // the next click, so a second run does not reuse suffixes.
                            ++this.LastJob;
                            ++this.BackupSuffix;
                            job.Sequence = this.LastJob;
                            job.SourcePath = xmlElement.GetAttribute("Path");
                            // Parts are joined without separators, the month and day with two digits
                            // each, e.g. BackupFolder F:\ppo, BackupPrefix 0, date 2006/11/5,
                            // BackupSuffix 7, Kind doc gives F:\ppo\0200611057.doc.
                            job.TargetPath = this.BackupFolder + "\\" + this.BackupPrefix + year + month.ToString("00") + day.ToString("00") + this.BackupSuffix + "." + xmlElement.GetAttribute("Kind");
                            // The job waits in the static queue, and the timer copies it on a
                            // later tick.
                            Inport.CopyJobs.Add(job);
                        }
                        else if (year1 == year || year == year2)
                        {
                            // When start and end share a year, this branch handles both bounds,
                            // because the start-year tests below also check the end month and day.
                            if (year1 == year)
                            {
                                // A month after the start month matches unless the end bound cuts
                                // it off. For example, with start month 3 and end month 6 of the
                                // same year, month 6 matches only up to the end day and month 7
                                // never matches.
                                if (month1 < month && (year < year2 || month < month2 || (month == month2 && day <= day2)))
                                {
                                    ++this.LastJob;
                                    ++this.BackupSuffix;
                                    job.Sequence = this.LastJob;
                                    job.SourcePath = xmlElement.GetAttribute("Path");
                                    job.TargetPath = this.BackupFolder + "\\" + this.BackupPrefix + year + month.ToString("00") + day.ToString("00") + this.BackupSuffix + "." + xmlElement.GetAttribute("Kind");
                                    Inport.CopyJobs.Add(job);
                                }
                                else if (month1 == month && day1 <= day && (year < year2 || month1 < month2 || day <= day2))
                                {
                                    // Entries in the start month need a day at or after the start
                                    // day. With start month 11 day 11 and end month 11 day 15 of
                                    // the same year, day 5 fails day1 <= day, and day 15 passes
                                    // through day <= day2.
                                    ++this.LastJob;
                                    ++this.BackupSuffix;
                                    job.Sequence = this.LastJob;
                                    job.SourcePath = xmlElement.GetAttribute("Path");
                                    job.TargetPath = this.BackupFolder + "\\" + this.BackupPrefix + year + month.ToString("00") + day.ToString("00") + this.BackupSuffix + "." + xmlElement.GetAttribute("Kind");
                                    Inport.CopyJobs.Add(job);
                                }
                            }
                            else if (year == year2)
                            {
                                // Here the start year is earlier, so only the end bound applies.
                                // Months before the end month match fully, and the end month
                                // matches up to the end day.
                                if (month < month2)
                                {
                                    ++this.LastJob;
                                    ++this.BackupSuffix;
                                    job.Sequence = this.LastJob;
                                    job.SourcePath = xmlElement.GetAttribute("Path");
                                    job.TargetPath = this.BackupFolder + "\\" + this.BackupPrefix + year + month.ToString("00") + day.ToString("00") + this.BackupSuffix + "." + xmlElement.GetAttribute("Kind");
                                    Inport.CopyJobs.Add(job);
                                }
                                else if (month2 == month && day <= day2)
                                {
                                    ++this.LastJob;
                                    ++this.BackupSuffix;
                                    job.Sequence = this.LastJob;
                                    job.SourcePath = xmlElement.GetAttribute("Path");
                                    job.TargetPath = this.BackupFolder + "\\" + this.BackupPrefix + year + month.ToString("00") + day.ToString("00") + this.BackupSuffix + "." + xmlElement.GetAttribute("Kind");
                                    Inport.CopyJobs.Add(job);
                                }
                            }
                        }
                    }
                    ++volume;
                }
            }
            if (this.Mode == 1)
            {
                // In export mode the path box names the destination folder, and the index is read
                // from the Data folder beside the application instead.
                string targetFolder = this.textBox3.Text.Trim();
                this.label4.Text = "进度：";
                this.label6.Visible = true;
                this.textBox3.Visible = false;
                this.progressBar1.Visible = true;
                // The suffix restarts at 1 on every click and is raised before use, so the first
                // match gets 2. A second export of the same range produces the same names, and the
                // timer deletes and replaces files already there.
                int suffix = 1;
                int volume = 1;
                XmlDocument xmlDocument = new XmlDocument();
                while (File.Exists(Application.StartupPath + "\\Data\\DataXml" + volume + ".xml"))
                {
                    xmlDocument.Load(Application.StartupPath + "\\Data\\DataXml" + volume + ".xml");
                    foreach (XmlNode childNode in xmlDocument.SelectSingleNode("Glob").ChildNodes)
                    {
                        Inport.CopyJob job = new Inport.CopyJob();
                        job.Mode = this.Mode;
                        XmlElement xmlElement = (XmlElement) childNode;
                        int year = int.Parse(xmlElement.GetAttribute("Year"));
                        int month = int.Parse(xmlElement.GetAttribute("Month"));
                        int day = int.Parse(xmlElement.GetAttribute("Day"));
                        if (year1 < year && year < year2)
                        {
                            // Unlike BackupSuffix, this suffix counts only the matches of the
                            // current click.
                            ++suffix;
                            ++this.LastJob;
                            job.Sequence = this.LastJob;
                            job.SourcePath = xmlElement.GetAttribute("Path");
                            // Target name, e.g. folder D:\out, date 2006/11/5, suffix 2, Kind doc
                            // gives D:\out\20061105 2.doc without the space, that is
                            // D:\out\200611052.doc. The date part is always eight digits, so
                            // the suffix keeps the names of one run apart.
                            job.TargetPath = targetFolder + "\\" + year + month.ToString("00") + day.ToString("00") + suffix + "." + xmlElement.GetAttribute("Kind");
                            Inport.CopyJobs.Add(job);
                        }
                        else if (year1 == year || year == year2)
                        {
                            if (year1 == year)
                            {
                                if (month1 < month && (year < year2 || month < month2 || (month == month2 && day <= day2)))
                                {
                                    ++suffix;
                                    ++this.LastJob;
                                    job.Sequence = this.LastJob;
                                    job.SourcePath = xmlElement.GetAttribute("Path");
                                    job.TargetPath = targetFolder + "\\" + year + month.ToString("00") + day.ToString("00") + suffix + "." + xmlElement.GetAttribute("Kind");
                                    Inport.CopyJobs.Add(job);
                                }
                                else if (month1 == month && day1 <= day && (year < year2 || month1 < month2 || day <= day2))
                                {
                                    ++suffix;
                                    ++this.LastJob;
                                    job.Sequence = this.LastJob;
                                    job.SourcePath = xmlElement.GetAttribute("Path");
                                    job.TargetPath = targetFolder + "\\" + year + month.ToString("00") + day.ToString("00") + suffix + "." + xmlElement.GetAttribute("Kind");
                                    Inport.CopyJobs.Add(job);
                                }
                            }
                            else if (year == year2)
                            {
                                if (month < month2)
                                {
                                    ++suffix;
                                    ++this.LastJob;
                                    job.Sequence = this.LastJob;
                                    job.SourcePath = xmlElement.GetAttribute("Path");
                                    job.TargetPath = targetFolder + "\\" + year + month.ToString("00") + day.ToString("00") + suffix + "." + xmlElement.GetAttribute("Kind");
                                    Inport.CopyJobs.Add(job);
                                }
                                else if (month2 == month && day <= day2)
                                {
                                    ++suffix;
                                    ++this.LastJob;
                                    job.Sequence = this.LastJob;
                                    job.SourcePath = xmlElement.GetAttribute("Path");
                                    job.TargetPath = targetFolder + "\\" + year + month.ToString("00") + day.ToString("00") + suffix + "." + xmlElement.GetAttribute("Kind");
                                    Inport.CopyJobs.Add(job);
                                }
                            }
                        }
                    }
                    ++volume;
                }
            }
        }

        /// <summary>
        /// Queues one CountEntry per matching index entry, then the end-of-count marker; the timer
        /// adds them up into the count and size boxes. Counting is done only in export mode.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Totals are reset before validation, but the boxes only show the reset values if the
            // range is valid.
            this.File_size = 0L;
            this.File_count = 0;
            int year1 = this.dateTimePicker1.Value.Year;
            int year2 = this.dateTimePicker2.Value.Year;
            int month1 = this.dateTimePicker1.Value.Month;
            int month2 = this.dateTimePicker2.Value.Month;
            int day1 = this.dateTimePicker1.Value.Day;
            int day2 = this.dateTimePicker2.Value.Day;
            // A start after the end is reported and nothing is counted.
            if (year1 > year2)
            {
                MessageBox.Show("时间设置错误，开始时间在结束时间之后 ！！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // In the same year, a later start month is rejected.
            if (year1 == year2 && month1 > month2)
            {
                MessageBox.Show("时间设置错误 ！！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // In the same month, a later start day is rejected. Equal days pass, so a one-day
            // range is allowed.
            if (year1 == year2 && month1 == month2 && day1 > day2)
            {
                MessageBox.Show("时间设置错误 ！！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Inport.CountEntry entry = new Inport.CountEntry();
            this.textBox2.Text = this.File_size.ToString();
            this.textBox1.Text = this.File_count.ToString();
            // The label keeps this text until the timer takes the end marker.
            this.label2.Text = "文件数量：正在统计....";
            if (this.Mode != 1)
                return;
            // Reads the same volumes and applies the same day filter as the start button's export
            // branch, so the count matches the jobs an export of this range would queue.
            int volume = 1;
            XmlDocument xmlDocument = new XmlDocument();
            while (File.Exists(Application.StartupPath + "\\Data\\DataXml" + volume + ".xml"))
            {
                xmlDocument.Load(Application.StartupPath + "\\Data\\DataXml" + volume + ".xml");
                foreach (XmlNode childNode in xmlDocument.SelectSingleNode("Glob").ChildNodes)
                {
                    // A fresh entry is made per child, so each queued item is its own object.
                    entry = new Inport.CountEntry();
                    XmlElement xmlElement = (XmlElement) childNode;
                    int year = int.Parse(xmlElement.GetAttribute("Year"));
                    int month = int.Parse(xmlElement.GetAttribute("Month"));
                    int day = int.Parse(xmlElement.GetAttribute("Day"));
                    if (year1 < year && year < year2)
                    {
                        // Size must parse as a long. Otherwise the exception leaves the handler
                        // and no end marker is queued.
                        entry.Size = long.Parse(xmlElement.GetAttribute("Size"));
                        Inport.CountEntries.Add(entry);
                    }
                    else if (year1 == year || year == year2)
                    {
                        if (year1 == year)
                        {
                            if (month1 < month && (year < year2 || month < month2 || (month == month2 && day <= day2)))
                            {
                                entry.Size = long.Parse(xmlElement.GetAttribute("Size"));
                                Inport.CountEntries.Add(entry);
                            }
                            else if (month1 == month && day1 <= day && (year < year2 || month1 < month2 || day <= day2))
                            {
                                entry.Size = long.Parse(xmlElement.GetAttribute("Size"));
                                Inport.CountEntries.Add(entry);
                            }
                        }
                        else if (year == year2)
                        {
                            if (month < month2)
                            {
                                entry.Size = long.Parse(xmlElement.GetAttribute("Size"));
                                Inport.CountEntries.Add(entry);
                            }
                            else if (month2 == month && day <= day2)
                            {
                                entry.Size = long.Parse(xmlElement.GetAttribute("Size"));
                                Inport.CountEntries.Add(entry);
                            }
                        }
                    }
                }
                ++volume;
            }
            // The end-of-count marker follows the last entry.
            entry = new Inport.CountEntry();
            entry.Size = -1L;
            Inport.CountEntries.Add(entry);
        }

        /// <summary>
        /// Each tick handles at most one copy job and then at most one count entry, so the interval
        /// paces the work. The copy itself runs on the UI thread and blocks the form while it
        /// lasts.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Idle is cleared while an item is handled so that a tick raised during a modal
            // message box cannot take the next item before this one is finished.
            if (this.Idle && Inport.CopyJobs.Count > 0)
            {
                this.Idle = false;
                // Jobs are taken from the front, in the order they were queued.
                Inport.CopyJob job = (Inport.CopyJob) Inport.CopyJobs[0];
                Inport.CopyJobs.RemoveAt(0);
                // Percent uses the job's Sequence against LastJob, the number of the last queued job,
                // e.g. Sequence 3 of LastJob 12 gives 25, so the last job of the run gives 100 whether
                // or not the documents were counted first.
                int percent = this.LastJob > 0 ? job.Sequence * 100 / this.LastJob : 0;
                // The label shows the value before clamping, and the bar shows it after.
                this.label6.Text = percent.ToString() + "%";
                // Setting ProgressBar.Value outside its 0 to 100 range throws, hence the clamp.
                if (percent > 100)
                    percent = 100;
                if (percent < 0)
                    percent = 0;
                this.progressBar1.Value = percent;
                // Any exception from the delete or copy is caught and counted in Failed, so the
                // queue moves on to the next job. A missing source file is skipped without an error.
                try
                {
                    // A read-only or locked target makes Delete throw, which is counted in Failed
                    // like a failed copy.
                    if (File.Exists(job.TargetPath))
                        File.Delete(job.TargetPath);
                    if (File.Exists(job.SourcePath))
                        File.Copy(job.SourcePath, job.TargetPath, true);
                }
                catch
                {
                    // The failed job is dropped, not queued again.
                    ++this.Failed;
                }
                // Compared after clamping, so a percent above 100 also ends the run. The form
                // closes once the message is dismissed; a run with failed copies ends on the
                // failure message instead of the mode's success message.
                if (percent == 100)
                {
                    if (this.Failed > 0)
                        MessageBox.Show(this.Failed.ToString() + " 个文件未能复制", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else switch (this.Mode)
                    {
                        case 0:
                            MessageBox.Show("文件刻录成功", "成功", MessageBoxButtons.OK);
                            break;
                        case 1:
                            MessageBox.Show("文件导出成功", "成功", MessageBoxButtons.OK);
                            break;
                        case 2:
                            MessageBox.Show("文件导入成功", "成功", MessageBoxButtons.OK);
                            break;
                    }
                    // Close runs inside the tick. Idle is set again below, and CopyJobs may still
                    // hold jobs queued by another form.
                    this.Close();
                }
                this.Idle = true;
            }
            // This is reached after the copy phase in the same tick, so a copy and a count entry
            // can both be handled per tick.
            if (!this.Idle || Inport.CountEntries.Count <= 0)
                return;
            this.Idle = false;
            Inport.CountEntry entry = (Inport.CountEntry) Inport.CountEntries[0];
            Inport.CountEntries.RemoveAt(0);
            // The -1 marker ends the count. The label returns to its plain text, and a modal
            // notice is shown while Idle stays false.
            if (entry.Size == -1L)
            {
                this.label2.Text = "文件数量：";
                MessageBox.Show("统计完成", "信息");
                this.Idle = true;
            }
            else
            {
                // Count and size add up across ticks, and the boxes refresh after every entry.
                ++this.File_count;
                this.File_size += entry.Size;
                this.textBox2.Text = this.File_size.ToString();
                this.textBox1.Text = this.File_count.ToString();
                this.Idle = true;
            }
            this.Idle = true;
        }

        /// <summary>
        /// One size taken from an index entry, or -1 as the end-of-count marker.
        /// </summary>
        public class CountEntry
        {
            public long Size;
        }

        /// <summary>
        /// One queued file copy. Sequence is its position in the run for the percentage, and Mode
        /// records the mode that queued it.
        /// </summary>
        public class CopyJob
        {
            public int Mode;
            /// <summary>
            /// Equals this form's LastJob at the moment the job was queued.
            /// </summary>
            public int Sequence;
            public string SourcePath;
            /// <summary>
            /// Deleted first if present, then overwritten with the source.
            /// </summary>
            public string TargetPath;
        }
    }
}
