// The README's example: connects as the setup wizard would, then prints each writable database
// with the date of its last known good DBCC CHECKDB.
// Usage: ListDatabases.exe <server> <login> <password>
using System;
using System.Data;
using System.Data.SqlClient;

namespace SQLintegrity.Examples
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            WizardInfo wizard = new WizardInfo();
            wizard.serverName = args[0];
            wizard.authType = WizardInfo.SQL_AUTHENTICATION;
            wizard.userName = args[1];

            string connString = DataAccess.GetConnectionString(wizard.authType, wizard.userName, args[2], wizard.serverName, "master", 15);
            try
            {
                DataAccess.TestConnectionString(connString);
            }
            catch (SqlException ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }

            foreach (DataRow row in DataAccess.GetDatabases(connString).Tables[0].Rows)
            {
                string name = Convert.ToString(row["name"]);
                string lastKnownGood = DataAccess.GetLastKnownGood(name, connString);
                Console.WriteLine("{0}\t{1}", name, lastKnownGood == "" ? "(never)" : lastKnownGood);
            }
            return 0;
        }
    }
}
