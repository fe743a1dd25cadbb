/*
 * Upserts caregiver answers for an assessment, keyed by the pair AssessmentId and CaregiverCode,
 * and reads them back. Each record gets its own parameter array, and the arrays are paired with
 * one shared SQL text and handed to SQLHelper.UpdateByTran together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DAL
{
    public class Pep3CaregiverRecordService
    {
        public bool InsertOrUpdateRecord(List<Models.Pep3CaregiverRecord> RecordList)
        {
            // The IF NOT EXISTS check inserts a row for a new AssessmentId and CaregiverCode pair
            // and otherwise overwrites only CaregiverValue, so saving the same list twice leaves
            // one row per pair.
            string sql = @"IF NOT EXISTS (SELECT 1 FROM Pep3CaregiverRecord WHERE AssessmentId = @AssessmentId And CaregiverCode=@CaregiverCode)
                               INSERT INTO Pep3CaregiverRecord(AssessmentId,CaregiverCode,CaregiverValue) VALUES (@AssessmentId,@CaregiverCode,@CaregiverValue)
                            ELSE
                               UPDATE Pep3CaregiverRecord SET CaregiverValue=@CaregiverValue  WHERE AssessmentId = @AssessmentId And CaregiverCode=@CaregiverCode";

            List<SqlParameter[]> parameterList = new List<SqlParameter[]>();

            foreach (var record in RecordList)
            {
                // A null CaregiverValue is sent as DBNull, so the column is stored as NULL.
                parameterList.Add(new SqlParameter[]{
                   new SqlParameter("@AssessmentId",record.AssessmentId),
                   new SqlParameter("@CaregiverCode",record.CaregiverCode),
                   new SqlParameter("@CaregiverValue",record.CaregiverValue??(object)DBNull.Value)});
            }
            return SQLHelper.UpdateByTran(sql, parameterList);
        }
        /// <summary>
        /// 根据Pep3AssessmentId查询
        /// </summary>
        /// <param name="AssessmentId"></param>
        /// <returns></returns>
        public List<Models.Pep3CaregiverRecord> GetAllPep3CaregiverRecord(int AssessmentId)
        {
            string sql = "SELECT CaregiverRecordId,AssessmentId,CaregiverCode,CaregiverValue FROM Pep3CaregiverRecord WHERE AssessmentId=@AssessmentId";
            SqlParameter[] parameters = { new SqlParameter("@AssessmentId", AssessmentId) };

            using (SqlDataReader reader = SQLHelper.GetReader(sql, parameters))
            {
                // ToString turns a NULL CaregiverValue into an empty string, so a value saved as
                // null reads back as "".
                return reader.Cast<IDataRecord>().Select(record => new Models.Pep3CaregiverRecord
                {
                    CaregiverRecordId = Convert.ToInt32(record["CaregiverRecordId"]),
                    AssessmentId = Convert.ToInt32(record["AssessmentId"]),
                    CaregiverCode = record["CaregiverCode"].ToString(),
                    CaregiverValue = record["CaregiverValue"].ToString()
                }).ToList();
            }
        }
    }
}
