/*
 * Holds settings for a SQL Server connection (server, authentication label, user, stored password
 * text, database names) as public fields, all starting empty.
 */
using System.Collections.Generic;

namespace SQLintegrity
{
    public class WizardInfo
    {
        public static string WINDOWS_AUTHENTICATION = "Windows Authentication";
        public static string SQL_AUTHENTICATION     = "SQL Server Authentication";
        public WizardInfo()
        {
        }
        public string serverName = string.Empty;
        public string  authType   = string.Empty;
        public string userName   = string.Empty;
        public string encryptedPwd = string.Empty;
        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public List<string> registeredDBs = new List<string>();
    
    }
}
