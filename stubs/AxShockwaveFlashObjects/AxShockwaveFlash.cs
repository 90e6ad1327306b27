// 替身（stand-in）：Flash ActiveX 播放器 AxShockwaveFlash。
// 真正的播放器是一个渲染器，这里不重建：本控件只记住交给它的影片路径，什么也不画。
using System;

namespace AxShockwaveFlashObjects
{
	public class AxShockwaveFlash : System.Windows.Forms.Control
	{
		private string movie="";

		/// <summary>
		/// 要播放的影片（swf 文件的路径或地址）
		/// </summary>
		public string Movie
		{
			get
			{
				return movie;
			}
			set
			{
				movie=value;
			}
		}
	}
}
