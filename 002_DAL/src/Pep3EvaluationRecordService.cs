/*
 * Saves per-item scores for an assessment, keyed by AssessmentId and PeCode, and reads them back
 * joined with EvaluationProject, which supplies each item's field, page and cell columns. Saving
 * pairs one shared upsert text with a parameter array per record for SQLHelper.UpdateByTran.
 * GetEvaluationResults totals the saved RecordValue codes per field into pass, partial-pass and
 * score counts. One read overload narrows to a page and skips items with nothing filled in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DAL
{
    public class Pep3EvaluationRecordService
    {
        public bool InsertOrUpdateRecord(List<Models.Pep3EvaluationRecord> RecordList)
        {
            // Inserts a new AssessmentId and PeCode pair and otherwise overwrites RecordValue,
            // PerformanceValue and PerformanceText, so resubmitting a page updates rows in place
            // rather than duplicating them.
            string sql = @"IF NOT EXISTS (SELECT 1 FROM Pep3EvaluationRecord WHERE AssessmentId = @AssessmentId And PeCode=@PeCode)
                               INSERT INTO Pep3EvaluationRecord(AssessmentId,PeCode,RecordValue,PerformanceValue,PerformanceText) VALUES (@AssessmentId,@PeCode,@RecordValue,@PerformanceValue,@PerformanceText)
                            ELSE
                              UPDATE Pep3EvaluationRecord SET RecordValue=@RecordValue,PerformanceValue=@PerformanceValue,PerformanceText=@PerformanceText  WHERE AssessmentId = @AssessmentId And PeCode=@PeCode";

            List<SqlParameter[]> parameterList = new List<SqlParameter[]>();

            foreach (var record in RecordList)
            {
                // A null RecordValue, PerformanceValue or PerformanceText is sent as DBNull, so an
                // update with null values clears what was saved before.
                parameterList.Add(new SqlParameter[]{
                   new SqlParameter("@AssessmentId",record.AssessmentId),
                   new SqlParameter("@PeCode",record.PeCode),
                   new SqlParameter("@PerformanceText",record.PerformanceText??(object)DBNull.Value),
                   new SqlParameter("@RecordValue",record.RecordValue??(object)DBNull.Value),
                   new SqlParameter("@PerformanceValue",record.PerformanceValue??(object)DBNull.Value),
                 });
            }
            return SQLHelper.UpdateByTran(sql, parameterList);
        }

        /// <summary>
        /// 求得得到原始分数、通过数、部分通过数
        /// </summary>
        /// <param name="AssessmentId"></param>
        /// <returns></returns>
        public List<Models.EvaluationResults> GetEvaluationResults(int AssessmentId)
        {
            // Counts per Pep3Field: RecordValue 0 is a pass worth 2 points, 1 is a partial pass
            // worth 1, and any other value or NULL counts in neither column and adds nothing. For
            // example, 3 rows at 0, 2 at 1 and 1 NULL give pass 3, partial 2 and score 3*2+2=8.
            // Fields with no saved rows for the assessment do not appear, because of the inner
            // join and grouping.
            string sql = @"SELECT  ep.Pep3Field as '领域',
                                    SUM(CASE WHEN per.RecordValue = 0 THEN 1 ELSE 0 END) AS '通过',
                                    SUM(CASE WHEN per.RecordValue = 1 THEN 1 ELSE 0 END) AS '部分通过',
                                    SUM(CASE WHEN per.RecordValue = 0 THEN 2 ELSE 0 END) + SUM(CASE WHEN per.RecordValue = 1 THEN 1 ELSE 0 END) AS '得分'
                                FROM 
                                    EvaluationProject ep
                                JOIN 
                                    Pep3EvaluationRecord per ON ep.PeCode = per.PeCode
                                WHERE 
                                   AssessmentId=@AssessmentId
                                GROUP BY 
                                    ep.Pep3Field";
            SqlParameter[] parameters = new SqlParameter[]{
                    new SqlParameter("@AssessmentId", AssessmentId)
                    };

            using (SqlDataReader reader = SQLHelper.GetReader(sql, parameters))
            {
                // The Chinese column aliases (field, pass, partial pass, score) are read back by
                // name, so they have to match the SELECT exactly.
                return reader.Cast<IDataRecord>().Select(record => new Models.EvaluationResults
                {
                    Project = record["领域"].ToString(),
                    ByNumbers = Convert.ToInt32(record["通过"]),
                    PartialPassingNumbers = Convert.ToInt32(record["部分通过"]),
                    OriginalScore = Convert.ToInt32(record["得分"])
                }).ToList();
            }
        }

        /// <summary>
        /// 根据Pep3AssessmentId查询
        /// </summary>
        /// <param name="AssessmentId"></param>
        /// <returns></returns>
        public List<Models.Pep3EvaluationRecord> GetAllPep3EvaluationRecord(int AssessmentId)
        {
            // The inner join drops any saved record whose PeCode has no EvaluationProject row, and
            // adds RecordCell and PerformanceCell from that project row.
            string sql = @"SELECT EvaluationRecordId,Pep3EvaluationRecord.AssessmentId,Pep3EvaluationRecord.PeCode,RecordValue,PerformanceValue,PerformanceText,RecordCell,PerformanceCell
                          FROM Pep3EvaluationRecord INNER JOIN EvaluationProject ON Pep3EvaluationRecord.PeCode=EvaluationProject.PeCode 
                          Where AssessmentId=@AssessmentId";
            SqlParameter[] parameters = { new SqlParameter("@AssessmentId", AssessmentId) };

            using (SqlDataReader reader = SQLHelper.GetReader(sql, parameters))
            {
                // Nullable columns go through IsDBNull and typed getters, so RecordValue has to be
                // an int column and the performance columns string columns, or GetInt32 and
                // GetString throw; RecordCell instead goes through ToString, turning NULL into "".
                return reader.Cast<IDataRecord>().Select(record => new Models.Pep3EvaluationRecord
                {
                    EvaluationRecordId = Convert.ToInt32(record["EvaluationRecordId"]),
                    AssessmentId = Convert.ToInt32(record["AssessmentId"]),
                    PeCode = record["PeCode"].ToString(),
                    RecordValue = reader.IsDBNull(reader.GetOrdinal("RecordValue")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("RecordValue")),
                    PerformanceValue = reader.IsDBNull(reader.GetOrdinal("PerformanceValue")) ? null : reader.GetString(reader.GetOrdinal("PerformanceValue")),
                    PerformanceText = reader.IsDBNull(reader.GetOrdinal("PerformanceText")) ? null : reader.GetString(reader.GetOrdinal("PerformanceText")),
                    RecordCell = record["RecordCell"].ToString(),
                    PerformanceCell = reader.IsDBNull(reader.GetOrdinal("PerformanceCell")) ? null : reader.GetString(reader.GetOrdinal("PerformanceCell"))
                }).ToList();
            }
        }
        public List<Models.Pep3EvaluationRecord> GetAllPep3EvaluationRecord(int AssessmentId, int PePage)
        {
            // Returns only the given PePage's records that hold something: a RecordValue, or a
            // PerformanceValue other than '0'. For example, RecordValue NULL with PerformanceValue
            // '0' is excluded, while RecordValue 1 with PerformanceValue NULL is kept. RecordCell
            // and PerformanceCell are not selected here, so they stay at the model's defaults.
            string sql = @"SELECT EvaluationRecordId,AssessmentId,Pep3EvaluationRecord.PeCode,RecordValue,PerformanceValue,PerformanceText FROM Pep3EvaluationRecord 
                           INNER JOIN EvaluationProject ON Pep3EvaluationRecord.PeCode=EvaluationProject.PeCode
                           Where AssessmentId=@AssessmentId AND PePage=@PePage
                          AND ((PerformanceValue <> '0' AND PerformanceValue IS NOT NULL) OR RecordValue IS NOT NULL)";
            SqlParameter[] parameters = { new SqlParameter("@AssessmentId", AssessmentId), new SqlParameter("@PePage", PePage) };

            using (SqlDataReader reader = SQLHelper.GetReader(sql, parameters))
            {
                // The same null checks as the full-list read apply, and ToList again runs the
                // mapping before the using block closes the reader.
                return reader.Cast<IDataRecord>().Select(record => new Models.Pep3EvaluationRecord
                {
                    EvaluationRecordId = Convert.ToInt32(record["EvaluationRecordId"]),
                    AssessmentId = Convert.ToInt32(record["AssessmentId"]),
                    PeCode = record["PeCode"].ToString(),
                    RecordValue = reader.IsDBNull(reader.GetOrdinal("RecordValue")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("RecordValue")),
                    PerformanceValue = reader.IsDBNull(reader.GetOrdinal("PerformanceValue")) ? null : reader.GetString(reader.GetOrdinal("PerformanceValue")),
                    PerformanceText = reader.IsDBNull(reader.GetOrdinal("PerformanceText")) ? null : reader.GetString(reader.GetOrdinal("PerformanceText"))
                }).ToList();
            }
        }
    }
}
