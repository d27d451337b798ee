/*
 * Holds the application's fixed strings: the version number, footer text, a feedback link, and
 * online marketing page addresses. Each marketing address is paired with a local static HTML path
 * under the same numeric suffix.
 */
using System;
using System.Windows.Forms;

namespace SQLintegrity
{
    /// <summary>
    /// Class of Constants to pass around in the app for Marketting & Company Urls, Version Numbers
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Four dot-separated numeric parts, kept as a string rather than a Version object.
        /// </summary>
        public const string VersionNumber = "1.0.710.0";

        //Footer
        public const string Copyright = "Copyright © Melretro 2013";
        public const string Company = "Melretro";

        // UserVoice
        public const string UserVoiceLink = "http://feedback.vendor.example/";
        
        //Marketting Urls
        public const string MarketingUrl1 = "http://www.vendor.example/UIFiles/sqlintegritycheck/sqldoctor.htm";
        /// <summary>
        /// The doubled backslashes are C# escapes, so the value is a relative path that begins with
        /// a single backslash and points into a StaticHTML folder.
        /// </summary>
        public const string MarketingUrlFallBack1 = "\\StaticHTML\\sqlintegrity-sqldoctor_static.html";

        public const string MarketingUrl2 = "http://www.vendor.example/UIFiles/sqlintegritycheck/sqlsafebackup.htm";
        public const string MarketingUrlFallBack2 = "\\StaticHTML\\sqlintegrity-sqlsafebackup_static.html";

        public const string MarketingUrl3 = "http://www.vendor.example/UIFiles/sqlintegritycheck/freetools.htm";
        public const string MarketingUrlFallBack3 = "\\StaticHTML\\sqlintegrity-morefreetools_static.html";

        public const string MarketingBanner = "http://www.vendor.example/UIFiles/sqlintegritycheck/bottomads/SQLIntegrityCheck_bottom_static.html";
        public const string MarketingBannerFallBack = "\\StaticHTML\\sqlintegrity-bottombanner-static.html";

        //SQLsafe Button Urls        
        public const string BlogUrl = "http://www.vendor.example/sqlservergeekstuff";

        public const string CorruptionUrl = "http://www.vendor.example/possiblecorruption";
    }
}
