/*
 * Classifies a year, month and day against the current system clock and returns a two-element
 * string array. The first slot holds a Chinese relative-time label such as 今天 or 上周, and the
 * second holds a "P/1xx" code with a number appended. The method works from coarse to fine: year,
 * then month, then day of month. Within the current month it uses today's weekday to decide
 * whether a day falls in this week, last week or earlier. Each branch fills the result and returns
 * at once, so the first matching test wins, and nothing is kept between calls.
 */
using System;

namespace Privetor
{
    /// <summary>
    /// Has no fields, so every instance behaves the same and Todays depends only on its arguments
    /// and the clock.
    /// </summary>
    public class Today
    {
        public Today()
        {
        }

        /// <summary>
        /// Each call returns a new array, with the label at index 0 and the code at index 1. The
        /// inputs are compared as plain integers against parts of DateTime.Now, and no DateTime is
        /// built from them. Out-of-range values such as Month 13 or Day 40 therefore raise no error
        /// and simply fall into whichever comparison they satisfy.
        /// </summary>
        public string[] Todays(int Year, int Month, int Day)
        {
            // Both slots are set before every return below.
            string[] Todays = new string[2] ;

            // Every branch takes this number from the current date or from a constant, never
            // directly from the arguments.
            int WeekOfTime;
            // The weekday name is upper-cased and compared as text against "SUNDAY" to "SATURDAY".
            // The DayOfWeek enum names stay English whatever the UI culture, and the invariant
            // upper-casing keeps "FRIDAY" whole under a Turkish culture, so these comparisons
            // match on any locale.
            string weekday = System.DateTime.Now.DayOfWeek.ToString().ToUpperInvariant();

            // Earlier years return here, so the month and day tests below run only when Year
            // equals the current year. Any year before last year gets the same label, however far
            // back it is.
            if (Year < (System.DateTime.Now.Year - 1))
            {
                Todays[0] = "两年以前";
                WeekOfTime = System.DateTime.Now.Year - 1;
                // The second element is a fixed group prefix with a number appended by plain
                // string concatenation, and nothing separates the two. With Now.Year at 2024, this
                // gives "P/1002023" for any year 2022 or earlier.
                Todays[1] = "P/100" + WeekOfTime;
                return Todays;
            }
            else if (Year < System.DateTime.Now.Year)
            {
                // With the clock in 2024, Year 2023 gives 去年 and "P/1012023".
                Todays[0] = "去年";
                WeekOfTime = System.DateTime.Now.Year - 1;
                Todays[1] = "P/101" + WeekOfTime;
                return Todays;
            }
            else if (Year > System.DateTime.Now.Year)
            {
                // A future year, a later month of this year and a later day of this month all
                // share this 其他时间 result with code "P/1132008".
                Todays[0] = "其他时间";
                WeekOfTime = 2008;
                Todays[1] = "P/113" + WeekOfTime;
                return Todays;
            }

            // The appended number is last month, not the argument. With the clock in May, Month 3
            // gives 两个月以前 and "P/1024", while Month 4 gives 上一月 and "P/1034".
            if (Month < (System.DateTime.Now.Month - 1))
            {
                Todays[0] = "两个月以前";
                WeekOfTime = System.DateTime.Now.Month - 1;
                Todays[1] = "P/102" + WeekOfTime;
                return Todays;
            }
            else if (Month < System.DateTime.Now.Month)
            {
                Todays[0] = "上一月";
                WeekOfTime = System.DateTime.Now.Month - 1;
                Todays[1] = "P/103" + WeekOfTime;
                return Todays;
            }
            else if (Month > System.DateTime.Now.Month)
            {
                Todays[0] = "其他时间";
                WeekOfTime = 2008;
                Todays[1] = "P/113" + WeekOfTime;
                return Todays;
            }

            // From here on, Year and Month both match the clock. After this test, the difference
            // Now.Day - Day is zero or more for every block below.
            if ((System.DateTime.Now.Day - Day) < 0)
            {
                Todays[0] = "其他时间";
                WeekOfTime = 2008;
                Todays[1] = "P/113" + WeekOfTime;
                return Todays;
            }

            // Each weekday block follows one pattern, with k as the number of days since Sunday (0
            // here, 1 on Monday, up to 6 on Saturday). A difference above k + 7 gives 两周前 with
            // P/104 and Now.Day - (k + 7). A difference above k gives 上周 with P/105 and Now.Day -
            // k. Smaller differences name the matching day of the current week, from Sunday
            // (P/106) up to yesterday. Today gives 今天 with P/112 and Now.Day.
            if (weekday == "SUNDAY")
            {
                // On Sunday the 14th, Day 6 gives a difference of 8, which is above 7, so the
                // result is 两周前 and "P/1047". Day 10 gives 4, so the result is 上周 and "P/10514".
                if ((System.DateTime.Now.Day - Day) > 7)
                {
                    Todays[0] = "两周前";
                    WeekOfTime = System.DateTime.Now.Day - 7;
                    Todays[1] = "P/104" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - Day) > 0)
                {
                    Todays[0] = "上周";
                    WeekOfTime = System.DateTime.Now.Day;
                    Todays[1] = "P/105" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - Day) == 0)
                {
                    // Sunday has no named-day branch, because on a Sunday today is the only day of
                    // the current week so far.
                    Todays[0] = "今天";
                    WeekOfTime = System.DateTime.Now.Day;
                    Todays[1] = "P/112" + WeekOfTime;
                    return Todays;
                }
            }
            // On Monday the 15th, Day 14 matches Now.Day - 1 and returns 星期日 with "P/10614".
            if (weekday == "MONDAY")
            {
                if ((System.DateTime.Now.Day - Day) > 8)
                {
                    Todays[0] = "两周前";
                    WeekOfTime = System.DateTime.Now.Day - 8;
                    Todays[1] = "P/104" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - Day) > 1)
                {
                    Todays[0] = "上周";
                    WeekOfTime = System.DateTime.Now.Day - 1;
                    Todays[1] = "P/105" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 1) == Day)
                {
                    Todays[0] = "星期日";
                    WeekOfTime = System.DateTime.Now.Day - 1;
                    Todays[1] = "P/106" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day) == Day)
                {
                    Todays[0] = "今天";
                    WeekOfTime = System.DateTime.Now.Day;
                    Todays[1] = "P/112" + WeekOfTime;
                    return Todays;
                }
            }
            // On Tuesday the 16th, Day 13 gives a difference of 3, which is above 2. The result is
            // 上周 with "P/10514", because the 14th is the Sunday that starts this week.
            if (weekday == "TUESDAY")
            {
                if ((System.DateTime.Now.Day - Day) > 9)
                {
                    Todays[0] = "两周前";
                    WeekOfTime = System.DateTime.Now.Day - 9;
                    Todays[1] = "P/104" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - Day) > 2)
                {
                    Todays[0] = "上周";
                    WeekOfTime = System.DateTime.Now.Day - 2;
                    Todays[1] = "P/105" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 2) == Day)
                {
                    Todays[0] = "星期日";
                    WeekOfTime = System.DateTime.Now.Day - 2;
                    Todays[1] = "P/106" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 1) == Day)
                {
                    Todays[0] = "星期一";
                    WeekOfTime = System.DateTime.Now.Day - 1;
                    Todays[1] = "P/107" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day) == Day)
                {
                    Todays[0] = "今天";
                    WeekOfTime = System.DateTime.Now.Day;
                    Todays[1] = "P/112" + WeekOfTime;
                    return Todays;
                }
            }
            // On Wednesday the 17th with Day 15, the difference of 2 passes neither threshold.
            // Now.Day - 3 is 14, which does not match, and Now.Day - 2 equals 15, so the result is
            // 星期一 and "P/10715".
            if (weekday == "WEDNESDAY")
            {
                if ((System.DateTime.Now.Day - Day) > 10)
                {
                    Todays[0] = "两周前";
                    WeekOfTime = System.DateTime.Now.Day - 10;
                    Todays[1] = "P/104" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - Day) > 3)
                {
                    Todays[0] = "上周";
                    WeekOfTime = System.DateTime.Now.Day - 3;
                    Todays[1] = "P/105" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 3) == Day)
                {
                    Todays[0] = "星期日";
                    WeekOfTime = System.DateTime.Now.Day - 3;
                    Todays[1] = "P/106" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 2) == Day)
                {
                    Todays[0] = "星期一";
                    WeekOfTime = System.DateTime.Now.Day - 2;
                    Todays[1] = "P/107" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 1) == Day)
                {
                    Todays[0] = "星期二";
                    WeekOfTime = System.DateTime.Now.Day - 1;
                    Todays[1] = "P/108" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day) == Day)
                {
                    Todays[0] = "今天";
                    WeekOfTime = System.DateTime.Now.Day;
                    Todays[1] = "P/112" + WeekOfTime;
                    return Todays;
                }
            }
            // The five exact-match branches cover differences from 4 down to 0. Together with the
            // two thresholds, every difference of zero or more returns inside this block.
            if (weekday == "THURSDAY")
            {
                if ((System.DateTime.Now.Day - Day) > 11)
                {
                    Todays[0] = "两周前";
                    WeekOfTime = System.DateTime.Now.Day - 11;
                    Todays[1] = "P/104" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - Day) > 4)
                {
                    Todays[0] = "上周";
                    WeekOfTime = System.DateTime.Now.Day - 4;
                    Todays[1] = "P/105" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 4) == Day)
                {
                    Todays[0] = "星期日";
                    WeekOfTime = System.DateTime.Now.Day - 4;
                    Todays[1] = "P/106" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 3) == Day)
                {
                    Todays[0] = "星期一";
                    WeekOfTime = System.DateTime.Now.Day - 3;
                    Todays[1] = "P/107" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 2) == Day)
                {
                    Todays[0] = "星期二";
                    WeekOfTime = System.DateTime.Now.Day - 2;
                    Todays[1] = "P/108" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 1) == Day)
                {
                    Todays[0] = "星期三";
                    WeekOfTime = System.DateTime.Now.Day - 1;
                    Todays[1] = "P/109" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day) == Day)
                {
                    Todays[0] = "今天";
                    WeekOfTime = System.DateTime.Now.Day;
                    Todays[1] = "P/112" + WeekOfTime;
                    return Todays;
                }
            }
            // On Friday the 20th, Day 7 gives 13, which is above 12, so the result is 两周前 with
            // "P/1048".
            if (weekday == "FRIDAY")
            {
                if ((System.DateTime.Now.Day - Day) > 12)
                {
                    Todays[0] = "两周前";
                    WeekOfTime = System.DateTime.Now.Day - 12;
                    Todays[1] = "P/104" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - Day) > 5)
                {
                    Todays[0] = "上周";
                    WeekOfTime = System.DateTime.Now.Day - 5;
                    Todays[1] = "P/105" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 5) == Day)
                {
                    Todays[0] = "星期日";
                    WeekOfTime = System.DateTime.Now.Day - 5;
                    Todays[1] = "P/106" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 4) == Day)
                {
                    Todays[0] = "星期一";
                    WeekOfTime = System.DateTime.Now.Day - 4;
                    Todays[1] = "P/107" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 3) == Day)
                {
                    Todays[0] = "星期二";
                    WeekOfTime = System.DateTime.Now.Day - 3;
                    Todays[1] = "P/108" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 2) == Day)
                {
                    Todays[0] = "星期三";
                    WeekOfTime = System.DateTime.Now.Day - 2;
                    Todays[1] = "P/109" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 1) == Day)
                {
                    Todays[0] = "星期四";
                    WeekOfTime = System.DateTime.Now.Day - 1;
                    Todays[1] = "P/110" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day) == Day)
                {
                    Todays[0] = "今天";
                    WeekOfTime = System.DateTime.Now.Day;
                    Todays[1] = "P/112" + WeekOfTime;
                    return Todays;
                }
            }
            // Early in a month, the thresholds can exceed any reachable difference. On Saturday
            // the 6th, the largest difference for Day 1 or later is 5, so only the named-day and
            // today branches apply, and Day 1 gives 星期一 with "P/1071".
            if (weekday == "SATURDAY")
            {
                if ((System.DateTime.Now.Day - Day) > 13)
                {
                    Todays[0] = "两周前";
                    WeekOfTime = System.DateTime.Now.Day - 13;
                    Todays[1] = "P/104" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - Day) > 6)
                {
                    Todays[0] = "上周";
                    WeekOfTime = System.DateTime.Now.Day - 6;
                    Todays[1] = "P/105" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 6) == Day)
                {
                    Todays[0] = "星期日";
                    WeekOfTime = System.DateTime.Now.Day - 6;
                    Todays[1] = "P/106" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 5) == Day)
                {
                    Todays[0] = "星期一";
                    WeekOfTime = System.DateTime.Now.Day - 5;
                    Todays[1] = "P/107" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 4) == Day)
                {
                    Todays[0] = "星期二";
                    WeekOfTime = System.DateTime.Now.Day - 4;
                    Todays[1] = "P/108" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 3) == Day)
                {
                    Todays[0] = "星期三";
                    WeekOfTime = System.DateTime.Now.Day - 3;
                    Todays[1] = "P/109" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 2) == Day)
                {
                    Todays[0] = "星期四";
                    WeekOfTime = System.DateTime.Now.Day - 2;
                    Todays[1] = "P/110" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day - 1) == Day)
                {
                    Todays[0] = "星期五";
                    WeekOfTime = System.DateTime.Now.Day - 1;
                    Todays[1] = "P/111" + WeekOfTime;
                    return Todays;
                }
                else if ((System.DateTime.Now.Day) == Day)
                {
                    Todays[0] = "今天";
                    WeekOfTime = System.DateTime.Now.Day;
                    Todays[1] = "P/112" + WeekOfTime;
                    return Todays;
                }
            }
            // Every difference of zero or more returns inside its weekday block. These lines
            // therefore run only if the upper-cased weekday text matched none of the seven names
            // tested above.
            Todays[0] = "其他时间";
            WeekOfTime = 0;
            Todays[1] = "P/11311";
            return Todays;
        }
    }
}
