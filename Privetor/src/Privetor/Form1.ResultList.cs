/*
 * Renders one search result as a block of controls inside listInfoView and handles clicks on those
 * controls. PopulateList reads a string array and builds several controls from it: a type icon
 * link (index 0), a title link (1), a folder link from the path (8), up to five wrapped body lines
 * (2), a green link (6) and a trailing label (7). It then advances the shared POT_Y offset so that
 * the next call draws below this block. Body text is wrapped with CutString, which gives the
 * visible piece, and pString, which gives the remainder; both measure width in the same way.
 * Clicks on the title and folder links open their LinkData through the shell, and a click on the
 * type icon opens a Belong dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.DirectoryServices;
using System.IO;

namespace Privetor
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Call once per result, in display order: every position is offset by POT_Y, and this
		/// method increases POT_Y at the end. strResult needs at least nine entries because index 8
		/// is read, and a null at index 0, 2 or 8 throws. The control arrays are recreated with
		/// length fi (1) on each call, so these fields hold only the latest entry's controls.
		/// Earlier entries stay as children of listInfoView.
		/// </summary>
		private void PopulateList(string[] strResult)
		{
			string MemoryString="";
			listInfoView.Refresh();
			// HClass ends as the height taken by the body lines. It is 20 for one line, then 41,
			// 61, 81 and 107 as lines two to five have text. The green link and the trailing label
			// sit at 43 + HClass.
			int HClass=3;

			int sp=0;
			int fi=1;
			P_Label_FileStyle =  new System.Windows.Forms.LinkLabel[fi];
			P_LinkLabel_Title = new System.Windows.Forms.LinkLabel[fi];
			P_Label_Folder = new System.Windows.Forms.LinkLabel[fi];
			P_Label_ManImag = new System.Windows.Forms.Label[fi];
			// The five body-line labels share this one array, at indices sp to sp+4.
			P_TextBox_Content = new System.Windows.Forms.Label[fi*5];	
			P_LinkLabel_ManName = new System.Windows.Forms.LinkLabel[fi];
			P_Label_Time_Larg = new System.Windows.Forms.Label[fi];
			P_LinkLabel_Folder = new System.Windows.Forms.LinkLabel[fi];
			
			//
			//P_Label_FileStyle
			//
            P_Label_FileStyle[sp] = new LinkLabel();
            P_Label_FileStyle[sp].Location = new System.Drawing.Point(24, 23 + POT_Y);
            P_Label_FileStyle[sp].Size = new System.Drawing.Size(17, 17);
			P_Label_FileStyle[sp].Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			P_Label_FileStyle[sp].ForeColor = System.Drawing.Color.Transparent;
			P_Label_FileStyle[sp].DisabledLinkColor = System.Drawing.Color.Transparent;
			P_Label_FileStyle[sp].VisitedLinkColor = System.Drawing.Color.Transparent;
			P_Label_FileStyle[sp].LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			P_Label_FileStyle[sp].LinkColor = System.Drawing.Color.Transparent;
			P_Label_FileStyle[sp].ActiveLinkColor = System.Drawing.Color.Transparent;
			P_Label_FileStyle[sp].AutoSize = false;
			P_Label_FileStyle[sp].ImageIndex = 0;
			P_Label_FileStyle[sp].ImageList = imageList_file;
			P_Label_FileStyle[sp].TabIndex = 5;
			// 21 is the icon for any type not matched below, and it replaces the 0 set above. The
			// type is upper-cased before matching, so "doc" and "DOC" both pick index 0.
			P_Label_FileStyle[sp].ImageIndex = 21;
			if (strResult[0].ToUpper()=="DOC")
			{
				P_Label_FileStyle[sp].ImageIndex=0;
			}
			else if (strResult[0].ToUpper()=="WPS")
			{
				P_Label_FileStyle[sp].ImageIndex=6;
			}
			else if (strResult[0].ToUpper()=="XLS")
			{
				P_Label_FileStyle[sp].ImageIndex=1;
			}
			else if (strResult[0].ToUpper()=="PPT")
			{
				P_Label_FileStyle[sp].ImageIndex=12;
			}
			else if (strResult[0].ToUpper()=="TXT")
			{
				P_Label_FileStyle[sp].ImageIndex=7;
			}
			else if (strResult[0].ToUpper()=="PDF")
			{
				P_Label_FileStyle[sp].ImageIndex=13;
			}
			else if (strResult[0].ToUpper()=="EML")
			{
				P_Label_FileStyle[sp].ImageIndex=19;
			}
			else if (strResult[0].ToUpper()=="RAR")
			{
				P_Label_FileStyle[sp].ImageIndex=11;
			}
			else if (strResult[0].ToUpper()=="ZIP")
			{
				P_Label_FileStyle[sp].ImageIndex=22;
			}
			else if (strResult[0].ToUpper()=="RTF")
			{
				P_Label_FileStyle[sp].ImageIndex=25;
			}
			else if (strResult[0].ToUpper()=="MSG")
			{
				P_Label_FileStyle[sp].ImageIndex=24;
			}
			P_Label_FileStyle[sp].Cursor=System.Windows.Forms.Cursors.Hand;
			P_Label_FileStyle[sp].TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			// All link colors are Transparent, so these characters are not seen over the image;
			// LinkArea(0,2) below makes the first two of them clickable.
			P_Label_FileStyle[sp].Text  ="大大大";
			P_Label_FileStyle[sp].Tag  ="1";
			P_Label_FileStyle[sp].ContextMenu=Menu_File;
			P_Label_FileStyle[sp].LinkClicked+=new LinkLabelLinkClickedEventHandler(P_Label_FileStyle_LinkClicked);
			P_Label_FileStyle[sp].LinkArea = new System.Windows.Forms.LinkArea(0,2); 
			// A click on the icon passes this raw path, without DiskPath, to the Belong dialog.
			P_Label_FileStyle[sp].Links[0].LinkData = strResult[8] ;
			listInfoView.Controls.Add(P_Label_FileStyle[sp]);
			//
			//P_LinkLabel_Title
			//
            P_LinkLabel_Title[sp] = new LinkLabel();
            P_LinkLabel_Title[sp].Location = new System.Drawing.Point(44, 24 + POT_Y);
            P_LinkLabel_Title[sp].Size = new System.Drawing.Size(224, 16);
			P_LinkLabel_Title[sp].AutoSize=true;
			P_LinkLabel_Title[sp].Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			P_LinkLabel_Title[sp].DisabledLinkColor = System.Drawing.Color.Silver;
			P_LinkLabel_Title[sp].VisitedLinkColor = System.Drawing.Color.Blue;
			P_LinkLabel_Title[sp].LinkBehavior = System.Windows.Forms.LinkBehavior.SystemDefault;
			P_LinkLabel_Title[sp].LinkColor = System.Drawing.Color.Navy;
			P_LinkLabel_Title[sp].TabIndex = 0;
			P_LinkLabel_Title[sp].TabStop = true;
			P_LinkLabel_Title[sp].ContextMenu=Menu_File;
			P_LinkLabel_Title[sp].LinkClicked+=new LinkLabelLinkClickedEventHandler(P_LinkLabel_Title_LinkClicked);
			P_LinkLabel_Title[sp].Text = strResult[1];
			P_LinkLabel_Title[sp].LinkArea = new System.Windows.Forms.LinkArea(0,P_LinkLabel_Title[sp].Text.Length); 
			// When ReadDisk is set, index 8 is joined under the File folder of DiskPath; the icon
			// and folder links still use it as is.
			if (ReadDisk==true)
			{
				P_LinkLabel_Title[sp].Links[0].LinkData =DiskPath+@"\File"+@"\"+strResult[8];
			}
			else
			{
				P_LinkLabel_Title[sp].Links[0].LinkData =strResult[8] ;
			}
			P_LinkLabel_Title[sp].Tag  ="2";
			// Marking the link visited makes it draw in the blue VisitedLinkColor rather than navy
			// from the start.
			P_LinkLabel_Title[sp].Links[0].Visited=true;
			listInfoView.Controls.Add(P_LinkLabel_Title[sp]);

			//
			//P_Label_Folder
			//
            P_Label_Folder[sp] = new LinkLabel();
            // Placed 30 pixels past the title's right edge, so its x position depends on the
            // title's width.
            P_Label_Folder[sp].Location = new System.Drawing.Point(P_LinkLabel_Title[sp].Right+30, 23 + POT_Y);
			int p=P_LinkLabel_Title[sp].Right;
            int StylePot = 43 + POT_Y;
            P_Label_Folder[sp].Size = new System.Drawing.Size(17, 17);
			P_Label_Folder[sp].Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			P_Label_Folder[sp].ForeColor = System.Drawing.Color.Transparent;
			P_Label_Folder[sp].DisabledLinkColor = System.Drawing.Color.Transparent;
			P_Label_Folder[sp].VisitedLinkColor = System.Drawing.Color.Transparent;
			P_Label_Folder[sp].LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			P_Label_Folder[sp].LinkColor = System.Drawing.Color.Transparent;
			P_Label_Folder[sp].ActiveLinkColor = System.Drawing.Color.Transparent;
			P_Label_Folder[sp].AutoSize = false;
			P_Label_Folder[sp].ImageIndex = 14;
			P_Label_Folder[sp].ImageList = imageList_file;
			P_Label_Folder[sp].TabIndex = 5;
			P_Label_Folder[sp].Cursor=System.Windows.Forms.Cursors.Hand;
			P_Label_Folder[sp].Text  ="大大大";
			P_Label_Folder[sp].Tag  ="3";
			P_Label_Folder[sp].TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			// Uses the title's handler, so a click hands the folder path to the shell.
			P_Label_Folder[sp].LinkClicked+=new LinkLabelLinkClickedEventHandler(P_LinkLabel_Title_LinkClicked);
			P_Label_Folder[sp].ContextMenu=Menu_File;
			P_Label_Folder[sp].LinkArea = new System.Windows.Forms.LinkArea(0,2); 
			// The path must contain a directory separator. With none, LastIndexOf gives -1 and Substring
			// throws.
			P_Label_Folder[sp].Links[0].LinkData = strResult[8].Substring(0,strResult[8].LastIndexOf(System.IO.Path.DirectorySeparatorChar)) ;
			listInfoView.Controls.Add(P_Label_Folder[sp]);

			//
			//P_TextBox_Content
			//
            P_TextBox_Content[sp] = new Label();
            P_TextBox_Content[sp].Location = new System.Drawing.Point(24, 43 + POT_Y);
			P_TextBox_Content[sp].Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			// A non-empty body fills the first line with about 40 width units through CutString
			// and keeps the rest in MemoryString for the lines below; otherwise the line shows
			// "...". Both branches set HClass to 20, so one line's height is reserved in every
			// case.
			if (strResult[2].Length>0)
			{
				P_TextBox_Content[sp].Size = new System.Drawing.Size(420,6);
				HClass=20;
				P_TextBox_Content[sp].Text = CutString(strResult[2],40,false);
				MemoryString = pString(strResult[2],40);
			}
			else
			{
				P_TextBox_Content[sp].Size = new System.Drawing.Size(420,6);
				HClass=20;
				P_TextBox_Content[sp].Text = "...";

			}
			P_TextBox_Content[sp].Tag = "4";
			P_TextBox_Content[sp].AutoSize=true;
			P_TextBox_Content[sp].BackColor = System.Drawing.Color.White;
			P_TextBox_Content[sp].BorderStyle = System.Windows.Forms.BorderStyle.None;   
			listInfoView.Controls.Add(P_TextBox_Content[sp]);
			//
			//P_TextBox_Content2
			//
            P_TextBox_Content[sp + 1] = new Label();
            P_TextBox_Content[sp + 1].Location = new System.Drawing.Point(24, 62 + POT_Y);
			P_TextBox_Content[sp + 1].Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			// Each following line repeats one step: if text remains, HClass grows to cover this
			// line, CutString takes the next piece and pString removes it from MemoryString. Lines
			// two and five test Length, while lines three and four test Trim().Length, so a
			// remainder that is only whitespace counts only for lines two and five.
			if (MemoryString.Length > 0)
			{
				HClass=41;
				P_TextBox_Content[sp + 1].Size = new System.Drawing.Size(420,6);
			}        
			else
			{
                P_TextBox_Content[sp + 1].Size = new System.Drawing.Size(420, 0);
			}
			P_TextBox_Content[sp + 1].AutoSize=true;
			P_TextBox_Content[sp + 1].BackColor = System.Drawing.Color.White;
			P_TextBox_Content[sp + 1].BorderStyle = System.Windows.Forms.BorderStyle.None;   
			P_TextBox_Content[sp + 1].Tag  ="4";
			P_TextBox_Content[sp + 1].Text =CutString(MemoryString,40,false);
			MemoryString = pString(MemoryString,40);
            listInfoView.Controls.Add(P_TextBox_Content[sp + 1]);
			//
			//P_TextBox_Content3
			//
            P_TextBox_Content[sp + 2] = new Label();
            P_TextBox_Content[sp + 2].Location = new System.Drawing.Point(24, 81 + POT_Y);
			P_TextBox_Content[sp + 2].Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            if (MemoryString.Trim().Length > 0)
			{
				HClass=61;
				P_TextBox_Content[sp + 2].Size = new System.Drawing.Size(420,6);
			}        
			else
			{
                P_TextBox_Content[sp + 2].Size = new System.Drawing.Size(420, 0);
			}
            P_TextBox_Content[sp + 2].AutoSize = true;
			P_TextBox_Content[sp + 2].Tag  ="4";
			P_TextBox_Content[sp + 2].BackColor = System.Drawing.Color.White;
			P_TextBox_Content[sp + 2].BorderStyle = System.Windows.Forms.BorderStyle.None;   
			P_TextBox_Content[sp + 2].Text = CutString(MemoryString,40,false);
			MemoryString = pString(MemoryString,40);
            listInfoView.Controls.Add(P_TextBox_Content[sp + 2]);
			//
			//P_TextBox_Content4
			//
            P_TextBox_Content[sp + 3] = new Label();
            P_TextBox_Content[sp + 3].Location = new System.Drawing.Point(24, 100 + POT_Y);
			P_TextBox_Content[sp + 3].Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            if (MemoryString.Trim().Length > 0)
			{
				HClass=81;
				P_TextBox_Content[sp + 3].Size = new System.Drawing.Size(420,6);
			}        
			else
			{
                P_TextBox_Content[sp + 3].Size = new System.Drawing.Size(420, 0);
			}
            P_TextBox_Content[sp + 3].AutoSize = true;
			P_TextBox_Content[sp + 3].BackColor = System.Drawing.Color.White;
			P_TextBox_Content[sp + 3].BorderStyle = System.Windows.Forms.BorderStyle.None;   
			P_TextBox_Content[sp + 3].Tag  ="4";
			P_TextBox_Content[sp + 3].Text =CutString(MemoryString,40,false);
			MemoryString = pString(MemoryString,40);
            listInfoView.Controls.Add(P_TextBox_Content[sp + 3]);
			//
			//P_TextBox_Content5
			//
            P_TextBox_Content[sp + 4] = new Label();
            P_TextBox_Content[sp + 4].Location = new System.Drawing.Point(24, 120 + POT_Y);
			P_TextBox_Content[sp + 4].Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            if (MemoryString.Length > 0)
			{
				HClass=107;
				P_TextBox_Content[sp + 4].Size = new System.Drawing.Size(420,10);
			}        
			else
			{
                P_TextBox_Content[sp + 4].Size = new System.Drawing.Size(420, 0);
			}
            P_TextBox_Content[sp + 4].AutoSize = true;
			P_TextBox_Content[sp + 4].BackColor = System.Drawing.Color.White;
			P_TextBox_Content[sp + 4].BorderStyle = System.Windows.Forms.BorderStyle.None;   
			P_TextBox_Content[sp + 4].Tag  ="4";
			// Only the fifth line passes addEllipsis true, so only it can end in "…".
			P_TextBox_Content[sp + 4].Text =CutString(MemoryString,40,true);
			// The remainder left here is not read again, so body text beyond the fifth line is not
			// displayed.
			MemoryString = pString(MemoryString,40);
            listInfoView.Controls.Add(P_TextBox_Content[sp + 4]);

            P_LinkLabel_ManName[sp] = new LinkLabel();
            // Placed just below the last body line: 43 is the first line's top and HClass is the
            // height the lines took.
            P_LinkLabel_ManName[sp].Location = new System.Drawing.Point(24, 43 + HClass + POT_Y);
            P_LinkLabel_ManName[sp].Size = new System.Drawing.Size(224, 60);
			P_LinkLabel_ManName[sp].AutoSize=true;
			P_LinkLabel_ManName[sp].Tag  ="5";
			P_LinkLabel_ManName[sp].ForeColor =System.Drawing.Color.SeaGreen;
			P_LinkLabel_ManName[sp].DisabledLinkColor = System.Drawing.Color.Silver;
			P_LinkLabel_ManName[sp].VisitedLinkColor = System.Drawing.Color.Blue;
			P_LinkLabel_ManName[sp].LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			P_LinkLabel_ManName[sp].LinkColor = System.Drawing.Color.Navy;
			P_LinkLabel_ManName[sp].TabIndex = 0;
			P_LinkLabel_ManName[sp].TabStop = true;
			P_LinkLabel_ManName[sp].Text = strResult[6];
			P_LinkLabel_ManName[sp].LinkArea = new System.Windows.Forms.LinkArea(0,P_LinkLabel_ManName[sp].Text.Length); 
			// LinkData is a fixed path, not a value from strResult, and this method attaches no
			// click handler to this link.
			P_LinkLabel_ManName[sp].Links[0].LinkData = @"F:\简历\个人简历 .doc";
			P_LinkLabel_ManName[sp].ContextMenu=Menu_File;
			P_LinkLabel_ManName[sp].Links[0].Visited=true;
			listInfoView.Controls.Add(P_LinkLabel_ManName[sp]);

            P_Label_Time_Larg[sp] = new Label();
			P_Label_Time_Larg[sp].ForeColor =System.Drawing.Color.SeaGreen;
			P_Label_Time_Larg[sp].Location = new System.Drawing.Point(P_LinkLabel_ManName[sp].Right+10, 43+HClass+POT_Y);
			StylePot=43+HClass+POT_Y-StylePot;
			P_Label_Time_Larg[sp].Size = new System.Drawing.Size(17, 17);
			P_Label_Time_Larg[sp].AutoSize=true;
			P_Label_Time_Larg[sp].Tag  ="6";
			P_Label_Time_Larg[sp].TabIndex = 5;
			P_Label_Time_Larg[sp].Text = strResult[7];
			listInfoView.Controls.Add(P_Label_Time_Larg[sp]);
			// Advances POT_Y by the block's height plus a 30-pixel gap. The trailing label's top
			// is 43 + HClass and the icon's top is 23, so POT_Y grows by 50 + HClass: 70 for a
			// one-line body and 157 for five lines.
			POT_Y+=P_Label_Time_Larg[sp].Top-P_Label_FileStyle[sp].Top+30;
            // On every call the eight flash_P controls are placed in a column 180 pixels from the
            // panel's right edge, 90 pixels apart; their positions do not use POT_Y.
            flash_P1.Location = new System.Drawing.Point(listInfoView.Width - 180, 20);
            listInfoView.Controls.Add(flash_P1);
            flash_P2.Location = new System.Drawing.Point(listInfoView.Width - 180, 110);
            listInfoView.Controls.Add(flash_P2);
            flash_P3.Location = new System.Drawing.Point(listInfoView.Width - 180, 200);
            listInfoView.Controls.Add(flash_P3);
            flash_P4.Location = new System.Drawing.Point(listInfoView.Width - 180, 290);
            listInfoView.Controls.Add(flash_P4);
            flash_P5.Location = new System.Drawing.Point(listInfoView.Width - 180, 380);
            listInfoView.Controls.Add(flash_P5);
            flash_P6.Location = new System.Drawing.Point(listInfoView.Width - 180, 470);
            listInfoView.Controls.Add(flash_P6);
            flash_P7.Location = new System.Drawing.Point(listInfoView.Width - 180, 560);
            listInfoView.Controls.Add(flash_P7);
            flash_P8.Location = new System.Drawing.Point(listInfoView.Width - 180, 650);
            listInfoView.Controls.Add(flash_P8);
		}
		/// <summary>
		/// Returns the same array it is given, unchanged.
		/// </summary>
		private string[] FindList(string[] ting)
		{
			return ting;
		}

		/// <summary>
		/// Handles both the title and folder links. Both branches pass LinkData to Process.Start,
		/// which has the shell open the path with its associated program. Any failure, including a
		/// null or missing path, ends in the same message box.
		/// </summary>
		private void P_LinkLabel_Title_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)//点击文件链接
		{
			try
			{
				// The `as` cast gives null if LinkData is not a string.
				string startstr=e.Link.LinkData as string;
                if(startstr!=null&&startstr.StartsWith("www"))
                {
                    System.Diagnostics.Process.Start(startstr);
                }
                else
                {

                    System.Diagnostics.Process.Start(startstr);
                }
			}
			catch
			{
				MessageBox.Show("无法打开文件!","提示");
			}
		}
        /// <summary>
        /// 在应用程序中打开文件的关联信息
        /// </summary>
		private void P_Label_FileStyle_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// DataFileCount and FindFile are set before ShowDialog, so the modal dialog has its
			// data when it appears. An exception from any of these steps shows the error box.
			try
			{
				string strpath =e.Link.LinkData as string;
                Belong frm = new Belong();
                frm.DataFileCount = NowFile;
                frm.FindFile(strpath);
                frm.ShowDialog();
			}
			catch
			{
				MessageBox.Show("无法打开文件!");
			}
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Opens the help file next to the executable through its shell association; any
				// failure is ignored and no message is shown.
				string strLC=Application.StartupPath+"\\"+"Nap.chm";
				System.Diagnostics.Process.Start(strLC);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns the leading part of inputString whose width just passes len, counting 1 for each
		/// ASCII character and 2 for any other. ASCIIEncoding turns every non-ASCII character into
		/// '?' (63), which is how wide characters are found; a literal '?' also counts as 2. Empty
		/// or whitespace-only input returns "", and null input throws.
		/// </summary>
		public static string CutString(string inputString,int len,bool addEllipsis) 
		{
			System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
			int tempLen = 0;
			string tempString = "";
			if (inputString.Trim() == "")
				return "";

			byte[] s = ascii.GetBytes(inputString) ;
			// The loop stops after the character that pushes the width above len, so the result
			// can exceed len by up to 2. Example with len 40: 20 Chinese characters reach 40,
			// which is not above len, so the 21st is also kept (42); plain ASCII keeps 41
			// characters.
			for (int i = 0 ;i < s.Length ;i ++)
			{
				if(s[i] == 63)
				{
					tempLen += 2;
				}
				else
				{
					tempLen += 1;
				}	
				try
				{
					tempString += inputString.Substring(i,1);
				}
				catch
				{
					break;
				}
				if (tempLen > len)
					break;
			}
			//如果截过则加上半个省略号 
			byte[] mybyte = System.Text.Encoding.Default.GetBytes(inputString);
			if (mybyte.Length > len)
			{
				if (addEllipsis==true)
				{
					tempString += "…";
				}
			}
			return tempString;
		}
		/// <summary>
		/// Returns the part that CutString leaves out. It repeats CutString's measuring loop and
		/// drops the first tempString.Length characters, so for input that is not blank,
		/// CutString(s, len, false) + pString(s, len) equals s. Example: 50 ASCII characters with
		/// len 40 leave the last 9. Whitespace-only input returns "".
		/// </summary>
		public static string pString(string inputString,int len)
		{
			System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
			int tempLen = 0;
			string tempString = "";
			if (inputString.Trim() == "")
				return "";

			byte[] s = ascii.GetBytes(inputString) ;
			for (int i = 0 ;i < s.Length ;i ++)
			{
				if(s[i] == 63)
				{
					tempLen += 2;
				}
				else
				{
					tempLen += 1;
				}	
				try
				{
					tempString += inputString.Substring(i,1);
				}
				catch
				{
					break;
				}
				if (tempLen > len)
					break;
			}
			return inputString.Substring(tempString.Length);
		}
	}
}
