/*
 * A borderless, always-on-top tip window, centred on screen, that shows one tip at a time.
 * Clicking the "next" label steps through a fixed sequence of tips. Clicking the close label
 * optionally writes zhishi.xml to the startup folder, then closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Privetor
{
	public class zhishi : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox checkBox1;
		/// <summary>
		/// Counts clicks on the next-tip label; values 1 to 6 select a tip, and beyond 6 the last
		/// tip stays shown.
		/// </summary>
		private int tipIndex=0;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public zhishi()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Info;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.checkBox1);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(296, 140);
			this.panel1.TabIndex = 0;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(248, 112);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(32, 16);
			this.label4.TabIndex = 4;
			this.label4.Text = "关闭";
			this.label4.Click += new System.EventHandler(this.label4_Click);
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(16, 104);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.TabIndex = 3;
			this.checkBox1.Text = "启动时不显示";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(176, 112);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "看下一帖";
			this.label3.Click += new System.EventHandler(this.label3_Click);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label2.Location = new System.Drawing.Point(16, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(264, 48);
			this.label2.TabIndex = 1;
			this.label2.Text = "右键点击电脑磁盘里的文件夹，选择\"查看文件夹\"可操作单个文件夹里文件";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "小技巧";
			// 
			// zhishi
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(296, 140);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "zhishi";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "zhishi";
			this.TopMost = true;
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void label3_Click(object sender, System.EventArgs e)
		{
			// 看一下一帖
			tipIndex++;
			if(tipIndex==1)
			{
				label2.Text="右键点击电脑里单个磁盘，选择“查看文档夹”即可操作管理该磁盘中的文档";
			}
			if(tipIndex==2)
			{
				label2.Text="右键点击电脑磁盘里的单个文件，选择“查看文档”即可设置该文档的存档属性";
			}
			if(tipIndex==3)
			{
				label2.Text="软件可按照您选择排序按键的先后顺序建立相应的排序分类表";
			}
			if(tipIndex==4)
			{
				label2.Text="软件可按照年度将文档汇总建立CD刻录存档";
			}
			if(tipIndex==5)
			{
				label2.Text="软件可对文档搜索结果进行排序分类";
			}
			if(tipIndex==6)
			{
				label2.Text="您每天书写的文档，Narbee会自动整理存档";
			}
		}

		private void label4_Click(object sender, System.EventArgs e)
		{
			// 关闭
			if(checkBox1.Checked==true)
			{
				// Writes a fixed document, replacing any existing zhishi.xml in the startup
				// folder; its content does not depend on the form's state.
				XmlDocument doc=new XmlDocument();
				doc.LoadXml("<?xml version='1.0'\tencoding='utf-8'?><Glob sy='root' value='简体中文,0.86版'>n</Glob>");
				doc.Save(Application.StartupPath+@"\zhishi.xml");
			}
			this.Close();
		}


	}
}
