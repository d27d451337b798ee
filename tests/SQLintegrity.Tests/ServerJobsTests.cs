using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Xunit;

namespace SQLintegrity.Tests
{
    /// <summary>
    /// The server jobs against the SQL Server stand-in and its catalog.txt, started in-process.
    /// </summary>
    public class ServerJobsTests
    {
        private static readonly int Port = new SqlServerStandIn.Server(
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalog.txt")).Start(0);

        private static string ConnString(string password, string dbName = "master")
        {
            return DataAccess.GetConnectionString(WizardInfo.SQL_AUTHENTICATION, "integrity", password, "127.0.0.1," + Port, dbName, 5);
        }

        [Fact]
        public void TestConnectionStringReturnsOrThrowsTheLoginError()
        {
            DataAccess.TestConnectionString(ConnString("St4nd-in!"));

            var ex = Assert.Throws<SqlException>(() => DataAccess.TestConnectionString(ConnString("wrong")));
            Assert.Equal(18456, ex.Number);
        }

        [Fact]
        public void GetDatabasesListsWritableDatabasesThatAreNotSnapshots()
        {
            DataSet ds = DataAccess.GetDatabases(ConnString("St4nd-in!"));

            Assert.Equal(new[] { "master", "Sales", "Staging" }, ds.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["name"]));
        }

        [Fact]
        public void GetLastKnownGoodReadsTheDateOrGivesEmptyOrThrows()
        {
            Assert.Equal("2026-12-10 23:15:04.127", DataAccess.GetLastKnownGood("Sales", ConnString("St4nd-in!")));
            Assert.Equal("2026-12-12 02:00:00.000", DataAccess.GetLastKnownGood(null, ConnString("St4nd-in!")));
            Assert.Equal("", DataAccess.GetLastKnownGood("Staging", ConnString("St4nd-in!")));

            // An unknown database surfaces as a SqlException with number 2520, not as an empty
            // result.
            var ex = Assert.Throws<SqlException>(() => DataAccess.GetLastKnownGood("Missing", ConnString("St4nd-in!")));
            Assert.Equal(2520, ex.Number);
        }
    }
}
