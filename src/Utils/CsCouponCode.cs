/*
 * Derives a weekly coupon code, and the date it is valid until, from the number of whole weeks
 * elapsed since a fixed reference date converted through TimeUtils. The week count indexes a
 * ten-entry table cyclically, so the codes repeat every ten weeks.
 */
using Microsoft.Win32;
using System;

namespace nortaLix.Utils
{
    public class CsCouponCode
    {
        readonly static private int[] arrCoupon = new int[] { 754, 839, 912, 444, 467, 327, 457, 444, 354, 332 };
        readonly static private int sY = 2021, sM = 4, sD = 22;
        
        static public string GetCouponCode(DateTime utc)
        {
            DateTime dt = TimeUtils.ConvertUTCToESTDate(new DateTime(sY, sM, sD));
            TimeSpan t = utc - dt;
            // For example, 23 days elapsed gives week 3 and arrCoupon[3]; week 13 wraps around to
            // index 3 as well.
            int nWeek = ((int)(t.TotalDays / 7))%10;
            return string.Format("AM{0}", arrCoupon[nWeek]);
        }

        static public DateTime GetValidTill(DateTime utc)
        {
            DateTime dt = TimeUtils.ConvertUTCToESTDate(new DateTime(sY, sM, sD));
            TimeSpan t = utc - dt;
            int nWeek = ((int)(t.TotalDays / 7));
            // Week n gives the reference date plus 7n+1 days; for example, week 3 gives the
            // reference date plus 22 days.
            return dt.AddDays(7 * nWeek + 1);
        }
    }
}
