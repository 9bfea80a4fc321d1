/*
 * Holds the add-in's license state in static fields. They start as Developer tier, normal tier
 * status, an invalid license, an unchecked signature and not expired. LicInfo is a separate plain
 * value that carries one license's start and end dates, tier and mail address.
 */
using System;

namespace nortaLix.Utils
{
    public static class LicenseInfo
    {
        public static Tiers CurrentTier = Tiers.Developer;
        public static TierStatus CurrentTierStatus = TierStatus.Normal;
        public static LicStatus CurrentLicStatus = LicStatus.Invalid;


        public static DateTime CurrentStartDate = TimeUtils.Test_Date_Now;

        public static bool bCurIsValidateSignature = false;
        public static bool bCurIsExpired = false;

        public static bool bIsEvaluationLicense = false;
    }

    public struct LicInfo
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public Tiers Tier { get; set; }
        public string MailAddress { get; set; }
    }

}
