/*
 * Validates date and time fields in two ways. The first IsValid stops at the first field that is
 * out of range and shows its message in an error MessageBox under the given title. The second
 * checks every field, writes each problem to the console and clamps the bad values in place
 * through its ref parameters. Both give February 29 days in any year divisible by 4.
 */
using System;
using System.Windows.Forms;

namespace NALYSIS
{
    public class cDateUtilities
    {
        public bool IsValid(string sTitle_, UInt16 usYear_, UInt16 usMonth_, UInt16 usDay_, UInt16 usHour_, UInt16 usMin_, UInt16 usSec_)
        {
            bool bRtn = true;
            int[] iMonthDayArray = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
            //                         Jan  Feb Mar Apr  May Jun  Jul Aug Sep Oct  Nov Dec
            string[] sMonthShortName = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
            string sInvalidMsg = "";
            if (((usYear_ % 4) == 0)) iMonthDayArray[1]++;

            if ((usYear_ < 1) || (usYear_ > 9999))
            {
                sInvalidMsg = string.Format("Year is {0} and should be within 1 to 9,999.\n", usYear_);
                bRtn = false;
            }
            else if ((usMonth_ < 1) || (usMonth_ > 12))
            {
                sInvalidMsg = string.Format("Month is {0} and should be within 1 to 12.\n", usMonth_);
                bRtn = false;
            }
            else if ((usDay_ < 1) || (usDay_ > iMonthDayArray[usMonth_ - 1]))
            {
                sInvalidMsg = string.Format("Day is {0} and should be within 1 to {1} for {2}.\n", usDay_, iMonthDayArray[usMonth_ - 1], sMonthShortName[usMonth_ - 1]);
                bRtn = false;
            }
            else if (usHour_ > 23)
            {
                sInvalidMsg = string.Format("Hour is {0} and should be within 0 to 23.\n", usHour_);
                bRtn = false;
            }
            else if (usMin_ > 59)
            {
                sInvalidMsg = string.Format("Minute is {0} and should be within 0 to 59.\n", usMin_);
                bRtn = false;
            }
            else if (usSec_ > 59)
            {
                sInvalidMsg = string.Format("Second is {0} and should be within 0 to 59.\n", usSec_);
                bRtn = false;
            }
            // Only one message is ever shown, that of the first failing field, because the checks
            // form an else-if chain.
            if (!bRtn)
                MessageBox.Show(sInvalidMsg, sTitle_, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return bRtn;
        }
        public bool IsValid(string sTitle_, ref UInt16 usYear_, ref UInt16 usMonth_, ref UInt16 usDay_, ref UInt16 usHour_, ref UInt16 usMin_, ref UInt16 usSec_, ref int iMilliSec_)
        {
            bool bRtn = true;
            int[] iMonthDayArray = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
            //                         Jan  Feb Mar Apr  May Jun  Jul Aug Sep Oct  Nov Dec
            string[] sMonthShortName = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
            // The leap day is added using the year before any clamping, so year 0 gets a 29-day
            // February and is then set to 9999.
            if (((usYear_ % 4) == 0)) iMonthDayArray[1]++;

            if ((usYear_ < 1) || (usYear_ > 9999))
            {
                Console.WriteLine("Year is {0} and should be within 1 to 9,999.\n", usYear_);
                bRtn = false;
                usYear_ = 9999;
            }
            // An invalid month is set to 12 and the day reset to 1, so the day check is skipped on
            // that call.
            if ((usMonth_ < 1) || (usMonth_ > 12))
            {
                Console.WriteLine("Month is {0} and should be within 1 to 12.\n", usMonth_);
                bRtn = false;
                usMonth_ = 12;
                usDay_ = 1;
            }
            else if ((usDay_ < 1) || (usDay_ > iMonthDayArray[usMonth_ - 1]))
            {
                Console.WriteLine("Day is {0} and should be within 1 to {1} for {2}.\n", usDay_, iMonthDayArray[usMonth_ - 1], sMonthShortName[usMonth_ - 1]);
                bRtn = false;
                usDay_ = 1;
            }
            // These checks are independent of each other. Hour 25 and minute 61 are both reported
            // and set to 23 and 59, and the method returns false.
            if (usHour_ > 23)
            {
                Console.WriteLine("Hour is {0} and should be within 0 to 23.\n", usHour_);
                bRtn = false;
                usHour_ = 23;
            }
            if (usMin_ > 59)
            {
                Console.WriteLine("Minute is {0} and should be within 0 to 59.\n", usMin_);
                bRtn = false;
                usMin_ = 59;
            }
            if (usSec_ > 59)
            {
                Console.WriteLine("Second is {0} and should be within 0 to 59.\n", usSec_);
                bRtn = false;
                usSec_ = 59;
            }
            // Only the upper bound is checked, so a negative millisecond value passes unchanged.
            if (iMilliSec_ > 999)
            {
                Console.WriteLine("Millisecond is {0} and should be within 0 to 999.\n", iMilliSec_);
                bRtn = false;
                iMilliSec_ = 999;
            }
            return bRtn;
        }

    }
}
