/*
 * Gives each test its own database and an account to work with. UseFresh rewrites the Pep3IepDb
 * connection string in memory, so it must run before a manager opens a connection in that test.
 * CreateSchoolAndEvaluator then builds a school and an administrator through the program's
 * managers and returns the account as EvaluatorsLogin yields it.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using BLL;
using Models;
using Xunit;

// The database tests share the one connection-string setting, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pep3IepSystem.Tests
{
    /// <summary>Points the program's connection string at a new database of the SQL Server stand-in.</summary>
    public static class TestDatabase
    {
        public static void UseFresh(string area)
        {
            var setting = ConfigurationManager.ConnectionStrings["Pep3IepDb"];
            foreach (var name in new[] { "_bReadOnly", "readOnly" })
            {
                // Loaded connection string settings are read-only. Clearing the private flag under
                // either field name lets the setter below work, and ?. skips a name the runtime
                // does not have.
                typeof(ConfigurationElement).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(setting, false);
            }
            var builder = new SqlConnectionStringBuilder(setting.ConnectionString)
            {
                InitialCatalog = area + "_" + Guid.NewGuid().ToString("N").Substring(0, 8)
            };
            setting.ConnectionString = builder.ConnectionString;
        }

        /// <summary>A school and an administrator account created through the program's own managers.</summary>
        public static EvaluatorsInfo CreateSchoolAndEvaluator(string loginName, int statusId = 5, DateTime? endDate = null, int maxEvaluators = 3, int assessmentTotal = 10)
        {
            var schools = new SchoolInfoManager();
            schools.InsertSchool(new SchoolInfo
            {
                SchoolName = "测试机构" + loginName,
                SchoolShortName = "测试",
                SchEndDate = endDate ?? DateTime.Now.AddYears(1),
                MaxEvaluators = maxEvaluators,
                AssessmentTotal = assessmentTotal
            });
            // The new school's id is read as the last entry of GetAllSchools.
            int schoolId = schools.GetAllSchools().Last().SchoolId;
            new EvaluatorsInfoManager().InsertEvaluatorsInfo(new EvaluatorsInfo
            {
                LoginName = loginName,
                PassWord = "pw-" + loginName,
                SchoolId = schoolId,
                EvaluatorsName = "评估师" + loginName,
                Jurisdiction = 63,
                StatusId = statusId,
                Remarks = ""
            });
            // The account is read back by logging in with the password just set.
            return new EvaluatorsInfoManager().EvaluatorsLogin(new EvaluatorsInfo { LoginName = loginName, PassWord = "pw-" + loginName });
        }
    }
}
