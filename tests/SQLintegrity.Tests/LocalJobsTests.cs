/*
 * Checks two DataAccess helpers that need no server: quoting a value as a SQL literal, and
 * building a connection string from the wizard's login settings. The connection strings are parsed
 * back through SqlConnectionStringBuilder, so the checks do not depend on key order or spelling.
 */
using System.Data.SqlClient;
using Xunit;

namespace SQLintegrity.Tests
{
    public class LocalJobsTests
    {
        /// <summary>
        /// A null value gives an empty quoted literal rather than throwing, and each embedded quote
        /// is doubled, as T-SQL string literals need.
        /// </summary>
        [Theory]
        [InlineData("O'Brien", "'O''Brien'")]
        [InlineData(null, "''")]
        public void EncloseWithSingleQuotesDoublesEmbeddedQuotes(string value, string expected)
        {
            Assert.Equal(expected, DataAccess.encloseWithSingleQuotes(value));
        }

        [Fact]
        public void GetConnectionStringWritesTheSqlLogin()
        {
            var cb = new SqlConnectionStringBuilder(DataAccess.GetConnectionString(
                WizardInfo.SQL_AUTHENTICATION, "integrity", "secret", "127.0.0.1,14330", "Sales", 7));

            Assert.Equal("127.0.0.1,14330", cb.DataSource);
            Assert.Equal("Sales", cb.InitialCatalog);
            Assert.False(cb.IntegratedSecurity);
            Assert.Equal("integrity", cb.UserID);
            Assert.Equal("secret", cb.Password);
            Assert.Equal(7, cb.ConnectTimeout);
            Assert.Equal("SQLintegrity", cb.ApplicationName);
        }

        [Fact]
        public void GetConnectionStringUsesWindowsLoginWithoutUserOrPassword()
        {
            var cb = new SqlConnectionStringBuilder(DataAccess.GetConnectionString(
                WizardInfo.WINDOWS_AUTHENTICATION, "integrity", "secret", "server", "Sales", 7));

            // With Windows authentication the user name and password that were passed in are
            // dropped, so the builder reads them back as empty.
            Assert.True(cb.IntegratedSecurity);
            Assert.Equal("", cb.UserID);
            Assert.Equal("", cb.Password);
        }
    }
}
