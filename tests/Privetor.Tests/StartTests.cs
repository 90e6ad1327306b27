//程序的启动与主窗口
using System.Windows.Forms;
using Xunit;

namespace Privetor.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainWindowLoadsWithGroupingsFromSysInfo()
		{
			Lib.Ready(0,"FILE","AUTH","TIME");
			Ui.Run(() =>
			{
				Form1 f=new Form1();
				f.Show();
				Assert.True(Ui.Pump(() => !Ui.Open().Exists(o => o is shour)));
				Assert.False(f.IsDisposed);
				Assert.True(f.Visible);
				Assert.Equal("> 文件类型> 作者> 月度",Ui.Get<StatusBarPanel>(f,"statusBarPanel1").Text);
			});
		}

		[Fact]
		public void ExtendedToolbarSwitchesOnAndBack()
		{
			Lib.Ready(0,"FILE");
			Ui.Run(() =>
			{
				Form1 f=new Form1();
				f.Show();
				Ui.Pump(300);
				Panel panel3=Ui.Get<Panel>(f,"panel3");
				int left=panel3.Left,width=Ui.Get<TextBox>(f,"textBox1").Width;
				Ui.Call(f,"menuItem50_Click",null,null);
				Assert.True(Ui.Get<ToolBarButton>(f,"btn_Year").Visible);
				Assert.True(Ui.Get<ToolBarButton>(f,"toolBarButton1").Visible);
				Assert.False(Ui.Get<ToolBarButton>(f,"btn_time").Visible);
				Assert.False(Ui.Get<ToolBar>(f,"toolBar2").Visible);
				Assert.Equal(left+140,panel3.Left);
				Ui.Call(f,"menuItem50_Click",null,null);
				Assert.False(Ui.Get<ToolBarButton>(f,"btn_Year").Visible);
				Assert.True(Ui.Get<ToolBarButton>(f,"btn_time").Visible);
				Assert.True(Ui.Get<ToolBar>(f,"toolBar2").Visible);
				Assert.Equal(left,panel3.Left);
				Assert.Equal(width,Ui.Get<TextBox>(f,"textBox1").Width);
			});
		}
	}
}
