//测试用：在界面线程中运行、处理消息、应答弹出的窗口，以及准备程序旁的数据文件
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Privetor.Tests
{
	internal static class Ui
	{
		internal static string Dir { get { return Application.StartupPath; } }

		private static List<Form> Seen=new List<Form>();

		/// <summary>
		/// 在新的 STA 线程中运行，测试中的异常照样抛出
		/// </summary>
		internal static void Run(Action body)
		{
			Exception error=null;
			Thread t=new Thread(() =>
			{
				try
				{
					body();
				}
				catch(Exception e)
				{
					error=e;
				}
				// 关闭后未释放的窗口在 Mono 的终结器中释放会出错，这里一并释放
				Seen.AddRange(Open());
				foreach(Form f in Seen)
				{
					f.Dispose();
				}
				Seen.Clear();
			});
			t.SetApartmentState(ApartmentState.STA);
			t.IsBackground=true;
			t.Start();
			if(!t.Join(120000))
			{
				throw new TimeoutException("界面线程没有结束");
			}
			if(error!=null)
			{
				throw new Exception(error.Message,error);
			}
		}

		/// <summary>
		/// 处理消息，直到条件成立或超时；返回条件是否成立
		/// </summary>
		internal static bool Pump(Func<bool> until,int ms=8000)
		{
			DateTime end=DateTime.Now.AddMilliseconds(ms);
			while(DateTime.Now<end)
			{
				Application.DoEvents();
				if(until())
				{
					return true;
				}
				Thread.Sleep(10);
			}
			return until();
		}

		internal static void Pump(int ms)
		{
			Pump(() => false,ms);
		}

		internal static List<Form> Open()
		{
			List<Form> forms=new List<Form>();
			foreach(Form f in Application.OpenForms)
			{
				forms.Add(f);
			}
			return forms;
		}

		/// <summary>
		/// 某类窗口出现时（包括模态窗口中）执行一次 act
		/// </summary>
		internal static void When(string typeName,Action<Form> act)
		{
			List<Form> done=new List<Form>();
			System.Windows.Forms.Timer timer=new System.Windows.Forms.Timer();
			timer.Interval=50;
			timer.Tick+=delegate
			{
				foreach(Form f in Open())
				{
					if(f.GetType().Name==typeName&&f.Visible&&!done.Contains(f))
					{
						done.Add(f);
						Seen.Add(f);
						act(f);
					}
				}
			};
			timer.Start();
		}

		/// <summary>
		/// 应答消息框：记下其文字，以 result 关闭
		/// </summary>
		internal static void Answer(List<string> texts,DialogResult result)
		{
			When("MessageBoxForm",f =>
			{
				// Mono 的消息框把文字画出来，存在 msgbox_text 中
				texts.Add((string)f.GetType().GetField("msgbox_text",BindingFlags.NonPublic|BindingFlags.Instance).GetValue(f));
				f.DialogResult=result;
			});
		}

		internal static T Get<T>(object o,string name)
		{
			return (T)o.GetType().GetField(name,BindingFlags.NonPublic|BindingFlags.Public|BindingFlags.Instance|BindingFlags.Static).GetValue(o);
		}

		internal static object Call(object o,string name,params object[] args)
		{
			return o.GetType().GetMethod(name,BindingFlags.NonPublic|BindingFlags.Public|BindingFlags.Instance).Invoke(o,args);
		}

		internal static void Click(object form,string button)
		{
			Get<Button>(form,button).PerformClick();
		}
	}

	/// <summary>
	/// 程序旁的数据文件
	/// </summary>
	internal static class Lib
	{
		internal const string Glob="<?xml version='1.0'\tencoding='utf-8'?><Glob sy='root' value='简体中文,0.86版'>";

		/// <summary>
		/// 删去上一个测试留下的数据
		/// </summary>
		internal static void Reset()
		{
			foreach(string d in new string[]{"Data","SearDat","Flash","Disc","Docs","Out"})
			{
				if(Directory.Exists(Path.Combine(Ui.Dir,d)))
				{
					Directory.Delete(Path.Combine(Ui.Dir,d),true);
				}
			}
			foreach(string f in new string[]{"SysInfo.xml","NorFils.xml","Aust.xml","Sorting.xml","zhishi.xml","FindPath.xml"})
			{
				File.Delete(Path.Combine(Ui.Dir,f));
			}
		}

		internal static void Write(string name,string xml)
		{
			string path=Path.Combine(Ui.Dir,name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path,xml);
		}

		/// <summary>
		/// 试用期内、已有文档库的程序：SysInfo 的 SORT 依次给出 sorts
		/// </summary>
		internal static void Ready(int trialDay,params string[] sorts)
		{
			Reset();
			string sys=Glob+"<NAME>张三</NAME><MALE>M</MALE><COMPANY>公司</COMPANY><OFFICE>办公室</OFFICE><EX>0</EX><SORTIME>月度</SORTIME>";
			for(int i=0;i<sorts.Length;i++)
			{
				sys+="<SORT"+(i+1)+">"+sorts[i]+"</SORT"+(i+1)+">";
			}
			Write("SysInfo.xml",sys+"</Glob>");
			Write("NorFils.xml",Glob+"1</Glob>");
			Write("Aust.xml",Glob+"<Name>张三</Name></Glob>");
			Write("zhishi.xml",Glob+"n</Glob>");
			Write("Data/DataXml1.xml",Glob+"</Glob>");
			Write("SearDat/DataXml1.xml",Glob+"</Glob>");
			Trial(trialDay);
		}

		/// <summary>
		/// Sorting.xml：trialDay 天前开始试用
		/// </summary>
		internal static void Trial(int trialDay)
		{
			DateTime start=DateTime.Now.AddDays(-trialDay);
			Write("Sorting.xml",Glob+FirstDoing.CharacterToCoding(start.Year.ToString()+start.DayOfYear.ToString())+"</Glob>");
		}

		/// <summary>
		/// 一个文档条目，属性如 Form1.AddEntry 所写
		/// </summary>
		internal static string Entry(string name,string kind,string user,DateTime date,string tag="其他(标签)",string office="公司/办公室",string conten="其他内容",string path=null)
		{
			return "<File Kind='"+kind+"' Name='"+name+"' Path='"+(path??"/docs/"+name+"."+kind)+"' Folder='docs' UserName='"+user+"' Male='M'"
				+" Year='"+date.Year+"' Month='"+date.Month+"' Day='"+date.Day+"' WeekDay='"+date.DayOfWeek+"' Hour='9'"
				+" Time='"+date.Year+"-"+date.Month+"-"+date.Day+" 星期一' Size='"+(name.Length*10)+"' Office='"+office+"' Conten='"+conten+"'"
				+" Tag='"+tag+"' Txt='摘要"+name+"' CodeNu='0001' Edit='True' />";
		}

		internal static void Volume(string name,params string[] entries)
		{
			Write(name,Glob+string.Concat(entries)+"</Glob>");
		}
	}
}
