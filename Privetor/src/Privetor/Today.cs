/*
 * Sorts a calendar date into a relative time bucket measured against the current system clock. It
 * returns a Chinese display label plus a "P/1NN" code with a year, month or day number appended.
 * The single method narrows the test from year to month to day. Inside the current month it uses
 * the current weekday to tell this week's days, last week and anything earlier apart. The clock is
 * read afresh on each comparison, and no state is kept between calls.
 */
using System;

namespace Privetor
{
	public class Today
	{
		public Today()
		{
		}
		/// <summary>
		/// Returns a two-element array, with the label in [0] and the code in [1]. Year, Month and
		/// Day are compared as separate integers, so they need not form a valid date.
		/// </summary>
		public string[] Todays(int Year,int Month,int Day)
		{
			//例：20080809
			string[] text={"",""};
			// Year comparisons come first; month and day are only looked at when Year equals the
			// current year. With the current year 2008, Year 2006 lands here and gives
			// "P/1002007".
			if(Year < DateTime.Now.Year-1)
			{
				text[0]="两年以前";
				//例：20060101
				int a=DateTime.Now.Year-1;
				text[1]="P/100"+a.ToString();
			}
			else if(Year<DateTime.Now.Year)
			{
				text[0]="去年";
				int a=DateTime.Now.Year-1;
				text[1]="P/101"+a.ToString();
			}
			else if(Year > DateTime.Now.Year)
			{
				// Any future year gets this label and the code "P/1132008", whatever the current
				// year is; future months and future days in this month get the same result.
				text[0]="其他时间";
				int a=2008;
				text[1]="P/113"+a.ToString();
			}
			else
			{
				// Same year: with the current month 8, Month 5 gives "P/1027", Month 7 gives
				// "P/1037", and Month 9 falls into the future branch.
				if(Month < DateTime.Now.Month-1)
				{
					text[0]="两个月以前";
					//例：20080601
					int a=DateTime.Now.Month-1;
					text[1]="P/102"+a.ToString();
				}
				else if(Month < DateTime.Now.Month)
				{
					text[0]="上一月";
					//例：20080701
					int a=DateTime.Now.Month-1;
					text[1]="P/103"+a.ToString();
				}
				else if(Month > DateTime.Now.Month)
				{
					text[0]="其他时间";
					int a=2008;
					text[1]="P/113"+a.ToString();
				}
				else
				{
					//例：20080809
					if(DateTime.Now.Day-Day<0)
					{
						// A later day in the current month counts as future, so it returns at once
						// without testing weekdays.
						text[0]="其他时间";
						int a=2008;
						text[1]="P/113"+a.ToString();
						return text;
					}
					// DayOfWeek.ToString() yields the English enum name regardless of culture, so
					// exactly one of the seven weekday blocks below matches. In each block, k is
					// the number of days since Sunday (0 here). A difference greater than k+7
					// means before last week, greater than k means last week, and smaller
					// differences name this week's days back to Sunday.
					if(DateTime.Now.DayOfWeek.ToString().ToUpper()=="SUNDAY")
					{
						//20080803
						if(DateTime.Now.Day-Day>7)
						{
							text[0]="两周前";
							//20080720
							int a=DateTime.Now.Day-7;
							text[1]="P/104"+a.ToString();
						}
						else if(DateTime.Now.Day-Day>0)
						{
							text[0]="上周";
							int a=DateTime.Now.Day;
							text[1]="P/105"+a.ToString();
						}
						else if(DateTime.Now.Day==Day)
						{
							text[0]="今天";
							int a=DateTime.Now.Day;
							text[1]="P/112"+a.ToString();
						}
					}
					// For a Monday (k=1) on day 20: Day 10 differs by 10 > 8 and gives "P/10412";
					// Day 15 gives "P/10519"; Day 19 is Sunday and gives "P/10619"; Day 20 gives
					// "P/11220".
					if(DateTime.Now.DayOfWeek.ToString().ToUpper()=="MONDAY")
					{
						//20080804
						if(DateTime.Now.Day-Day>8)
						{
							text[0]="两周前";
							//20080720
							int a=DateTime.Now.Day-8;
							text[1]="P/104"+a.ToString();
						}
						else if(DateTime.Now.Day-Day>1)
						{
							text[0]="上周";
							int a=DateTime.Now.Day-1;
							text[1]="P/105"+a.ToString();
						}
						else if(DateTime.Now.Day-1==Day)
						{
							text[0]="星期日";
							int a=DateTime.Now.Day-1;
							text[1]="P/106"+a.ToString();
						}
						else if(DateTime.Now.Day==Day)
						{
							text[0]="今天";
							int a=DateTime.Now.Day;
							text[1]="P/112"+a.ToString();
						}
					}
					if(DateTime.Now.DayOfWeek.ToString().ToUpper()=="TUESDAY")
					{
						//20080805
						if(DateTime.Now.Day-Day>9)
						{
							text[0]="两周前";
							//20080720
							int a=DateTime.Now.Day-9;
							text[1]="P/104"+a.ToString();
						}
						else if(DateTime.Now.Day-Day>2)
						{
							text[0]="上周";
							int a=DateTime.Now.Day-2;
							text[1]="P/105"+a.ToString();
						}
						else if(DateTime.Now.Day-2==Day)
						{
							text[0]="星期日";
							int a=DateTime.Now.Day-2;
							text[1]="P/106"+a.ToString();
						}
						else if(DateTime.Now.Day-1==Day)
						{
							text[0]="星期一";
							int a=DateTime.Now.Day-1;
							text[1]="P/107"+a.ToString();
						}
						else if(DateTime.Now.Day==Day)
						{
							text[0]="今天";
							int a=DateTime.Now.Day;
							text[1]="P/112"+a.ToString();
						}
					}
					// For a Wednesday on day 20, Day 17 (difference 3) is this week's Sunday and
					// Day 18 is Monday. In the two-weeks and last-week buckets the suffix is not
					// the input day but a Sunday counted back from today: last week's Sunday and
					// this week's Sunday respectively.
					if(DateTime.Now.DayOfWeek.ToString().ToUpper()=="WEDNESDAY")
					{
						//20080806
						if(DateTime.Now.Day-Day>10)
						{
							text[0]="两周前";
							//20080720
							int a=DateTime.Now.Day-10;
							text[1]="P/104"+a.ToString();
						}
						else if(DateTime.Now.Day-Day>3)
						{
							text[0]="上周";
							int a=DateTime.Now.Day-3;
							text[1]="P/105"+a.ToString();
						}
						else if(DateTime.Now.Day-3==Day)
						{
							text[0]="星期日";
							int a=DateTime.Now.Day-3;
							text[1]="P/106"+a.ToString();
						}
						else if(DateTime.Now.Day-2==Day)
						{
							text[0]="星期一";
							int a=DateTime.Now.Day-2;
							text[1]="P/107"+a.ToString();
						}
						else if(DateTime.Now.Day-1==Day)
						{
							text[0]="星期二";
							int a=DateTime.Now.Day-1;
							text[1]="P/108"+a.ToString();
						}
						else if(DateTime.Now.Day==Day)
						{
							text[0]="今天";
							int a=DateTime.Now.Day;
							text[1]="P/112"+a.ToString();
						}
					}
					if(DateTime.Now.DayOfWeek.ToString().ToUpper()=="THURSDAY")
					{
						//20080807
						if(DateTime.Now.Day-Day>11)
						{
							text[0]="两周前";
							//20080720
							int a=DateTime.Now.Day-11;
							text[1]="P/104"+a.ToString();
						}
						else if(DateTime.Now.Day-Day>4)
						{
							text[0]="上周";
							int a=DateTime.Now.Day-4;
							text[1]="P/105"+a.ToString();
						}
						else if(DateTime.Now.Day-4==Day)
						{
							text[0]="星期日";
							int a=DateTime.Now.Day-4;
							text[1]="P/106"+a.ToString();
						}
						else if(DateTime.Now.Day-3==Day)
						{
							text[0]="星期一";
							int a=DateTime.Now.Day-3;
							text[1]="P/107"+a.ToString();
						}
						else if(DateTime.Now.Day-2==Day)
						{
							text[0]="星期二";
							int a=DateTime.Now.Day-2;
							text[1]="P/108"+a.ToString();
						}
						else if(DateTime.Now.Day-1==Day)
						{
							text[0]="星期三";
							int a=DateTime.Now.Day-1;
							text[1]="P/109"+a.ToString();
						}
						else if(DateTime.Now.Day==Day)
						{
							text[0]="今天";
							int a=DateTime.Now.Day;
							text[1]="P/112"+a.ToString();
						}
					}
					// Friday is the only English day name containing an i. ToUpperInvariant keeps
					// it matching under cultures such as Turkish, where ToUpper maps i to a dotted
					// capital I.
					if(DateTime.Now.DayOfWeek.ToString().ToUpperInvariant()=="FRIDAY")
					{
						//20080808
						if(DateTime.Now.Day-Day>12)
						{
							text[0]="两周前";
							//20080720
							int a=DateTime.Now.Day-12;
							text[1]="P/104"+a.ToString();
						}
						else if(DateTime.Now.Day-Day>5)
						{
							text[0]="上周";
							int a=DateTime.Now.Day-5;
							text[1]="P/105"+a.ToString();
						}
						else if(DateTime.Now.Day-5==Day)
						{
							text[0]="星期日";
							int a=DateTime.Now.Day-5;
							text[1]="P/106"+a.ToString();
						}
						else if(DateTime.Now.Day-4==Day)
						{
							text[0]="星期一";
							int a=DateTime.Now.Day-4;
							text[1]="P/107"+a.ToString();
						}
						else if(DateTime.Now.Day-3==Day)
						{
							text[0]="星期二";
							int a=DateTime.Now.Day-3;
							text[1]="P/108"+a.ToString();
						}
						else if(DateTime.Now.Day-2==Day)
						{
							text[0]="星期三";
							int a=DateTime.Now.Day-2;
							text[1]="P/109"+a.ToString();
						}
						else if(DateTime.Now.Day-1==Day)
						{
							text[0]="星期四";
							int a=DateTime.Now.Day-1;
							text[1]="P/110"+a.ToString();
						}
						else if(DateTime.Now.Day==Day)
						{
							text[0]="今天";
							int a=DateTime.Now.Day;
							text[1]="P/112"+a.ToString();
						}
					}
					if(DateTime.Now.DayOfWeek.ToString().ToUpper()=="SATURDAY")
					{
						//20080809
						if(DateTime.Now.Day-Day>13)
						{
							text[0]="两周前";
							//20080720
							int a=DateTime.Now.Day-13;
							text[1]="P/104"+a.ToString();
						}
						else if(DateTime.Now.Day-Day>6)
						{
							text[0]="上周";
							int a=DateTime.Now.Day-6;
							text[1]="P/105"+a.ToString();
						}
						else if(DateTime.Now.Day-6==Day)
						{
							text[0]="星期日";
							int a=DateTime.Now.Day-6;
							text[1]="P/106"+a.ToString();
						}
						else if(DateTime.Now.Day-5==Day)
						{
							text[0]="星期一";
							int a=DateTime.Now.Day-5;
							text[1]="P/107"+a.ToString();
						}
						else if(DateTime.Now.Day-4==Day)
						{
							text[0]="星期二";
							int a=DateTime.Now.Day-4;
							text[1]="P/108"+a.ToString();
						}
						else if(DateTime.Now.Day-3==Day)
						{
							text[0]="星期三";
							int a=DateTime.Now.Day-3;
							text[1]="P/109"+a.ToString();
						}
						else if(DateTime.Now.Day-2==Day)
						{
							text[0]="星期四";
							int a=DateTime.Now.Day-2;
							text[1]="P/110"+a.ToString();
						}
						else if(DateTime.Now.Day-1==Day)
						{
							text[0]="星期五";
							int a=DateTime.Now.Day-1;
							text[1]="P/111"+a.ToString();
						}
						else if(DateTime.Now.Day==Day)
						{
							text[0]="今天";
							int a=DateTime.Now.Day;
							text[1]="P/112"+a.ToString();
						}
					}
				}
			}
			// Every year, month and weekday branch above covers all of its remaining cases. So
			// this default is reached only when no weekday name compared equal.
			if(text[0]=="")
			{
				text[0]="其他时间";
				text[1]="P/11311";
			}
			return text;
		}
	}
}
