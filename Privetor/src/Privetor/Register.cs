using System;
using System.Drawing;
using System.Windows.Forms;

namespace Privetor
{
	/// <summary>
	/// 试用期满且未注册时显示的注册窗口。
	/// </summary>
	public class Register : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox text_Licc;
		private System.Windows.Forms.TextBox text_Number;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// 是否注册成功。本窗体不校验注册号，始终为 false。
		/// </summary>
		public bool Registed=false;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Register()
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.text_Licc = new System.Windows.Forms.TextBox();
			this.text_Number = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(328, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "试用期已满，请输入注册号";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 18);
			this.label2.TabIndex = 1;
			this.label2.Text = "许可码：";
			// 
			// text_Licc
			// 
			this.text_Licc.Location = new System.Drawing.Point(88, 48);
			this.text_Licc.Name = "text_Licc";
			this.text_Licc.ReadOnly = true;
			this.text_Licc.Size = new System.Drawing.Size(256, 21);
			this.text_Licc.TabIndex = 2;
			this.text_Licc.TabStop = false;
			this.text_Licc.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 84);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 18);
			this.label3.TabIndex = 3;
			this.label3.Text = "注册号：";
			// 
			// text_Number
			// 
			this.text_Number.Location = new System.Drawing.Point(88, 80);
			this.text_Number.Name = "text_Number";
			this.text_Number.Size = new System.Drawing.Size(256, 21);
			this.text_Number.TabIndex = 4;
			this.text_Number.Text = "";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(176, 120);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(80, 26);
			this.button1.TabIndex = 5;
			this.button1.Text = "注册";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(264, 120);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(80, 26);
			this.button2.TabIndex = 6;
			this.button2.Text = "退出";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// Register
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(360, 164);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.text_Number);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.text_Licc);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Register";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Privetor 注册";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 显示本机的许可码。
		/// </summary>
		public void SetLicc(string licc)
		{
			text_Licc.Text=licc;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// 注册：不含注册号校验，一律拒绝，Registed 保持 false
			MessageBox.Show("注册号无效，注册失败。","注册",MessageBoxButtons.OK,MessageBoxIcon.Warning);
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			// 退出
			this.Close();
		}
	}
}
