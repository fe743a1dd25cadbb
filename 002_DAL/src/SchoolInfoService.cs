/*
 * Reads and writes rows of the SchoolInfo table through SQLHelper with parameterized SQL. The two
 * read methods share one column list and one mapper, so every returned SchoolInfo is filled the
 * same way. The insert and the full update apply the same defaults for missing model values.
 * Narrower updates change only the limit columns or the status, and a delete removes the row
 * outright.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Models;

namespace DAL
{
    public class SchoolInfoService
    {
        /// <summary>
        /// Both SELECTs use this list, so a column read in MapReader must also appear here or the
        /// lookup by name fails.
        /// </summary>
        private const string SelectColumns = "SchoolId,SchoolName,SchoolShortName,StatusId,ScBeginDate,SchEndDate,AssessmentTotal,UsesCount,SchoolLogo,SchoolSupervision,MaxEvaluators,HeardName,AIBalance,AIMonthlyQuota";

        /// <summary>
        /// Maps one row. Nullable columns become null, except AIBalance, which becomes 0.
        /// SchEndDate and MaxEvaluators are read without a DBNull check, so a NULL in either
        /// throws.
        /// </summary>
        private static SchoolInfo MapReader(IDataRecord record) => new SchoolInfo
        {
            SchoolId = Convert.ToInt32(record["SchoolId"]),
            SchoolName = record["SchoolName"].ToString(),
            SchoolShortName = record["SchoolShortName"].ToString(),
            StatusId = record["StatusId"] != DBNull.Value ? Convert.ToInt32(record["StatusId"]) : (int?)null,
            ScBeginDate = record["ScBeginDate"] != DBNull.Value ? Convert.ToDateTime(record["ScBeginDate"]) : (DateTime?)null,
            SchEndDate = Convert.ToDateTime(record["SchEndDate"]),
            AssessmentTotal = record["AssessmentTotal"] != DBNull.Value ? Convert.ToInt32(record["AssessmentTotal"]) : (int?)null,
            UsesCount = record["UsesCount"] != DBNull.Value ? Convert.ToInt32(record["UsesCount"]) : (int?)null,
            SchoolLogo = record["SchoolLogo"] == DBNull.Value ? null : record["SchoolLogo"].ToString(),
            SchoolSupervision = record["SchoolSupervision"] == DBNull.Value ? null : record["SchoolSupervision"].ToString(),
            MaxEvaluators = Convert.ToInt32(record["MaxEvaluators"]),
            HeardName = record["HeardName"] == DBNull.Value ? null : record["HeardName"].ToString(),
            AIBalance = record["AIBalance"] == DBNull.Value ? 0m : Convert.ToDecimal(record["AIBalance"]),
            AIMonthlyQuota = record["AIMonthlyQuota"] != DBNull.Value ? Convert.ToDecimal(record["AIMonthlyQuota"]) : (decimal?)null
        };

        public List<SchoolInfo> GetAllSchools()
        {
            // Rows come back ordered by SchoolId and are all read into the list before the reader
            // is disposed.
            string sql = $"SELECT {SelectColumns} FROM SchoolInfo ORDER BY SchoolId";
            using (var reader = SQLHelper.GetReader(sql))
                return reader.Cast<IDataRecord>().Select(MapReader).ToList();
        }

        public SchoolInfo GetSchoolById(int schoolId)
        {
            string sql = $"SELECT {SelectColumns} FROM SchoolInfo WHERE SchoolId=@SchoolId";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@SchoolId", schoolId) };
            // Only the first row is read, and no row gives null.
            using (var reader = SQLHelper.GetReader(sql, parameters))
                return reader.Read() ? MapReader(reader) : null;
        }

        public int InsertSchool(SchoolInfo model)
        {
            // UsesCount and AIBalance start at 0 from the SQL itself. SchoolId, SchoolLogo and
            // AIMonthlyQuota are not written by this statement.
            string sql = @"INSERT INTO SchoolInfo
                           (SchoolName, SchoolShortName, StatusId, ScBeginDate, SchEndDate, AssessmentTotal, UsesCount, SchoolSupervision, MaxEvaluators, HeardName, AIBalance)
                           VALUES
                           (@SchoolName, @SchoolShortName, @StatusId, @ScBeginDate, @SchEndDate, @AssessmentTotal, 0, @SchoolSupervision, @MaxEvaluators, @HeardName, 0)";
            // Missing values take defaults: StatusId 1, ScBeginDate the current local time,
            // AssessmentTotal 0, and empty strings for supervision and head name.
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@SchoolName", model.SchoolName),
                new SqlParameter("@SchoolShortName", model.SchoolShortName),
                new SqlParameter("@StatusId", model.StatusId ?? 1),
                new SqlParameter("@ScBeginDate", model.ScBeginDate ?? DateTime.Now),
                new SqlParameter("@SchEndDate", model.SchEndDate),
                new SqlParameter("@AssessmentTotal", model.AssessmentTotal ?? 0),
                new SqlParameter("@SchoolSupervision", model.SchoolSupervision ?? string.Empty),
                new SqlParameter("@MaxEvaluators", model.MaxEvaluators),
                new SqlParameter("@HeardName", model.HeardName ?? string.Empty)
            };
            return SQLHelper.Update(sql, parameters);
        }

        public int UpdateSchool(SchoolInfo model)
        {
            // Rewrites every editable column of one school and leaves UsesCount, SchoolLogo and
            // the AI columns as they are.
            string sql = @"UPDATE SchoolInfo SET
                           SchoolName=@SchoolName, SchoolShortName=@SchoolShortName, StatusId=@StatusId,
                           ScBeginDate=@ScBeginDate, SchEndDate=@SchEndDate, AssessmentTotal=@AssessmentTotal,
                           SchoolSupervision=@SchoolSupervision, MaxEvaluators=@MaxEvaluators, HeardName=@HeardName
                           WHERE SchoolId=@SchoolId";
            // The same defaults as InsertSchool apply here. A model with a null StatusId or
            // ScBeginDate therefore overwrites the stored value with 1 or the current time rather
            // than keeping it.
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@SchoolName", model.SchoolName),
                new SqlParameter("@SchoolShortName", model.SchoolShortName),
                new SqlParameter("@StatusId", model.StatusId ?? 1),
                new SqlParameter("@ScBeginDate", model.ScBeginDate ?? DateTime.Now),
                new SqlParameter("@SchEndDate", model.SchEndDate),
                new SqlParameter("@AssessmentTotal", model.AssessmentTotal ?? 0),
                new SqlParameter("@SchoolSupervision", model.SchoolSupervision ?? string.Empty),
                new SqlParameter("@MaxEvaluators", model.MaxEvaluators),
                new SqlParameter("@HeardName", model.HeardName ?? string.Empty),
                new SqlParameter("@SchoolId", model.SchoolId)
            };
            return SQLHelper.Update(sql, parameters);
        }

        public int UpdateSchoolLimits(int schoolId, int assessmentTotal, int maxEvaluators, DateTime schEndDate)
        {
            // Changes only the assessment total, the evaluator limit and the end date, leaving the
            // rest of the row untouched.
            string sql = @"UPDATE SchoolInfo SET AssessmentTotal=@AssessmentTotal, MaxEvaluators=@MaxEvaluators, SchEndDate=@SchEndDate
                           WHERE SchoolId=@SchoolId";
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@AssessmentTotal", assessmentTotal),
                new SqlParameter("@MaxEvaluators", maxEvaluators),
                new SqlParameter("@SchEndDate", schEndDate),
                new SqlParameter("@SchoolId", schoolId)
            };
            return SQLHelper.Update(sql, parameters);
        }

        public int DisableSchool(int schoolId)
        {
            // Sets the school's status to 0 and keeps the row, unlike DeleteSchool.
            string sql = "UPDATE SchoolInfo SET StatusId=0 WHERE SchoolId=@SchoolId";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@SchoolId", schoolId) };
            return SQLHelper.Update(sql, parameters);
        }

        public int DeleteSchool(int schoolId)
        {
            // Removes the row itself rather than marking it with a status.
            string sql = "DELETE FROM SchoolInfo WHERE SchoolId=@SchoolId";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@SchoolId", schoolId) };
            return SQLHelper.Update(sql, parameters);
        }
    }
}
