using System;
using System.Drawing;
using System.Windows.Forms;

namespace Privetor
{
	/// <summary>
	/// 首次运行时登记使用者的姓名、性别、单位和部门，结果由 FInfo 交给 FirstDoing。
	/// </summary>
	public class MakerOne : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox text_Name;
		private System.Windows.Forms.ComboBox text_Male;
		private System.Windows.Forms.TextBox text_Company;
		private System.Windows.Forms.TextBox text_Office;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MakerOne()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// 性别默认为“男士”
			text_Male.SelectedIndex=0;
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
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.text_Name = new System.Windows.Forms.TextBox();
			this.text_Male = new System.Windows.Forms.ComboBox();
			this.text_Company = new System.Windows.Forms.TextBox();
			this.text_Office = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(296, 32);
			this.label1.TabIndex = 0;
			this.label1.Text = "欢迎使用 Privetor 个人文档管理。请填写您的资料，以便为文档建立作者和部门信息。";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 18);
			this.label2.TabIndex = 1;
			this.label2.Text = "姓名：";
			// 
			// text_Name
			// 
			this.text_Name.Location = new System.Drawing.Point(104, 52);
			this.text_Name.Name = "text_Name";
			this.text_Name.Size = new System.Drawing.Size(208, 21);
			this.text_Name.TabIndex = 2;
			this.text_Name.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 18);
			this.label3.TabIndex = 3;
			this.label3.Text = "性别：";
			// 
			// text_Male
			// 
			this.text_Male.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.text_Male.Items.AddRange(new object[] {
															"男士",
															"女士"});
			this.text_Male.Location = new System.Drawing.Point(104, 84);
			this.text_Male.Name = "text_Male";
			this.text_Male.Size = new System.Drawing.Size(96, 20);
			this.text_Male.TabIndex = 4;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 120);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 18);
			this.label4.TabIndex = 5;
			this.label4.Text = "单位：";
			// 
			// text_Company
			// 
			this.text_Company.Location = new System.Drawing.Point(104, 116);
			this.text_Company.Name = "text_Company";
			this.text_Company.Size = new System.Drawing.Size(208, 21);
			this.text_Company.TabIndex = 6;
			this.text_Company.Text = "";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 152);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 18);
			this.label5.TabIndex = 7;
			this.label5.Text = "部门/办公室：";
			// 
			// text_Office
			// 
			this.text_Office.Location = new System.Drawing.Point(104, 148);
			this.text_Office.Name = "text_Office";
			this.text_Office.Size = new System.Drawing.Size(208, 21);
			this.text_Office.TabIndex = 8;
			this.text_Office.Text = "";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(232, 188);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(80, 26);
			this.button1.TabIndex = 9;
			this.button1.Text = "确定";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// MakerOne
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(328, 228);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.text_Office);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.text_Company);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.text_Male);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.text_Name);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MakerOne";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Privetor 首次使用";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 返回登记的资料：{姓名, "M" 或 "F", 单位, 部门/办公室}，均已去掉首尾空白。
		/// </summary>
		public string[] FInfo()
		{
			string strMale="M";
			if(text_Male.SelectedIndex==1)
			{
				strMale="F";
			}
			return new string[] {text_Name.Text.Trim(),strMale,text_Company.Text.Trim(),text_Office.Text.Trim()};
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// 确定
			this.DialogResult=System.Windows.Forms.DialogResult.OK;
			this.Close();
		}
	}
}
