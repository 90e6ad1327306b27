//广告影片与更新说明
using System.Configuration;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using Xunit;

namespace Privetor.Tests
{
	public class FlashTests
	{
		/// <summary>
		/// 写入程序的设置 FlashServer 与 RenewServer（测试时是运行器的配置文件）。Mono 的
		/// RefreshSection 不重读文件，所以丢掉缓存的配置。
		/// </summary>
		private static void Settings(string flash,string renew)
		{
			Configuration c=ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			c.AppSettings.Settings.Remove("FlashServer");
			c.AppSettings.Settings.Remove("RenewServer");
			c.AppSettings.Settings.Add("FlashServer",flash);
			c.AppSettings.Settings.Add("RenewServer",renew);
			c.Save();
			object system=typeof(ConfigurationManager).GetField("configSystem",BindingFlags.NonPublic|BindingFlags.Static).GetValue(null);
			system.GetType().GetField("cfg",BindingFlags.NonPublic|BindingFlags.Instance).SetValue(system,null);
		}

		private static string Server
		{
			get { return Path.GetFullPath(Path.Combine(Ui.Dir,"../../../../../stubs/FlashServer"))+"/"; }
		}

		[Fact]
		public void PanelsPlayTheFetchedMoviesAndTheNoteShows()
		{
			Lib.Ready(0,"FILE");
			Settings(Server,Server+"renew.txt");
			try
			{
				Ui.Run(() =>
				{
					Form1 f=TreeTests.Open();
					Assert.True(Ui.Pump(() => Ui.Get<Panel>(f,"flash_P8").Controls.Count==1&&Ui.Get<StatusBarPanel>(f,"statusBarPanel2").Text!=""));
					for(int i=1;i<=8;i++)
					{
						AxShockwaveFlash player=(AxShockwaveFlash)Ui.Get<Panel>(f,"flash_P"+i).Controls[0];
						string movie=Path.Combine(Ui.Dir,"Flash","flash"+i+".swf");
						Assert.Equal(movie,player.Movie.Replace('\\','/'));
						Assert.Equal(File.ReadAllBytes(Server+"flash"+i+".swf"),File.ReadAllBytes(movie));
					}
					Assert.Equal("当前已是最新版本 0.86",Ui.Get<StatusBarPanel>(f,"statusBarPanel2").Text);
				});
			}
			finally
			{
				// 其他测试的主窗口不去下载
				Settings("","");
			}
		}
	}
}
