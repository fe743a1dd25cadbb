/*
 * Selects PEP3 teaching targets for an assessment by matching recorded evaluation items to the
 * target codes in their education plans, then keeps only a few targets per field. Each public
 * method builds one SQL Server query with window ranking and runs it through SQLHelper.GetReader
 * with a single parameter. Each method then maps every row into a PEP3Target the same way.
 * GetAllPEP3Target keeps targets named by the plans of items recorded as 1. GetOtherPEP3Target
 * keeps targets absent from the plans of items recorded as 0. GetZeroPEP3Target ignores
 * assessments and takes the earliest targets of the fields named in a pipe-separated list.
 */
using Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace DAL
{
    /// <summary>
    /// PEP3Target表服务类
    /// </summary>
    public class PEP3TargetService
    {
        /// <summary>
        /// 查询所有PEP3教学目标数据
        /// </summary>
        public List<PEP3Target> GetAllPEP3Target(int AssessmentId)
        {
            // The query joins the plans of every item recorded with value 1 for this assessment
            // into one pipe-joined string, splits it back into trimmed codes, and keeps the
            // PEP3Target rows whose TargetCode is among them. It then keeps the four
            // earliest-starting targets in each TargetField. Example: plans "A1|A2" and " B3|"
            // give codes A1, A2 and B3, and the blank piece is dropped. A field with matches at
            // BeginMonthAge 12, 18, 24, 30 and 36 keeps the first four. When no item has value 1,
            // STRING_AGG yields NULL, STRING_SPLIT yields no rows and the list is empty.
            string selectSql = @"WITH EducationPlans AS (
                            SELECT STRING_AGG(ep.Pep3EducationPlan, '|') AS Plans 
                            FROM Pep3EvaluationRecord per 
                            JOIN EvaluationProject ep ON per.PeCode = ep.PeCode 
                            WHERE per.RecordValue = 1 
                              AND per.AssessmentId = @AssessmentId
                        ),
                        TargetCodes AS (
                            SELECT TRIM(value) AS TargetCode
                            FROM STRING_SPLIT((SELECT Plans FROM EducationPlans), '|') 
                            WHERE value <> ''
                        ),
                        UniqueTargets AS (
                            SELECT 
                                pt.*,
                                ROW_NUMBER() OVER (
                                    PARTITION BY TargetField 
                                    ORDER BY TargetField, BeginMonthAge
                                ) AS field_rank
                            FROM PEP3Target pt 
                            WHERE EXISTS (
                                SELECT 1 
                                FROM TargetCodes tc 
                                WHERE tc.TargetCode = pt.TargetCode 
                            )
                        )
                        SELECT *
                        FROM UniqueTargets 
                        WHERE field_rank <= 4 
                        ORDER BY TargetFieldOrder, BeginMonthAge;";
            // AssessmentId goes in as a parameter, so the number is never spliced into the SQL
            // text.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter { ParameterName = "@AssessmentId", Value = AssessmentId } };
            using (var reader = SQLHelper.GetReader(selectSql, parameters))
            {
                // ToList builds the whole list inside the using block, because the lazy Select can
                // no longer read rows once the reader is disposed. A NULL in any Convert.ToInt32
                // column throws, while NULL text columns become empty strings through ToString.
                return reader.Cast<System.Data.IDataRecord>().Select(record => new PEP3Target
                {
                    PEP3TargetId = Convert.ToInt32(record["PEP3TargetId"]),
                    TargetEncoding = record["TargetEncoding"].ToString(),
                    TargetField = record["TargetField"].ToString(),
                    TargetCode = record["TargetCode"].ToString(),
                    TargetClass = record["TargetClass"].ToString(),
                    BeginMonthAge = Convert.ToInt32(record["BeginMonthAge"]),
                    TargetContent = record["TargetContent"].ToString(),
                    TargetFieldOrder = Convert.ToInt32(reader["TargetFieldOrder"])
                }).ToList();
            }
        }

        /// <summary>
        /// 查询所有PEP3教学目标数据
        /// </summary>
        public List<PEP3Target> GetOtherPEP3Target(int AssessmentId)
        {
            // Same shape as GetAllPEP3Target with two changes: the plans come from items recorded
            // with value 0, and NOT EXISTS keeps the targets whose codes are absent from those
            // plans. When no item has value 0 the code set is empty, so every PEP3Target row
            // qualifies and each field still gets its first four by BeginMonthAge. Rows tied on
            // BeginMonthAge at the fourth place are not ordered by the query, so which of them is
            // kept is not fixed.
            string selectSql = @"WITH EducationPlans AS (
                            SELECT STRING_AGG(ep.Pep3EducationPlan, '|') AS Plans 
                            FROM Pep3EvaluationRecord per 
                            JOIN EvaluationProject ep ON per.PeCode = ep.PeCode 
                            WHERE per.RecordValue = 0 
                              AND per.AssessmentId = @AssessmentId
                        ),
                        TargetCodes AS (
                            SELECT TRIM(value) AS TargetCode
                            FROM STRING_SPLIT((SELECT Plans FROM EducationPlans), '|') 
                            WHERE value <> ''
                        ),
                        UniqueTargets AS (
                            SELECT 
                                pt.*,
                                ROW_NUMBER() OVER (
                                    PARTITION BY TargetField 
                                    ORDER BY TargetField, BeginMonthAge
                                ) AS field_rank
                            FROM PEP3Target pt 
                            WHERE NOT EXISTS (
                                SELECT 1 
                                FROM TargetCodes tc 
                                WHERE tc.TargetCode = pt.TargetCode 
                            )
                        )
                        SELECT *
                        FROM UniqueTargets 
                        WHERE field_rank <= 4 
                        ORDER BY TargetFieldOrder, BeginMonthAge;";
            // The assessment id is again passed as a parameter rather than placed in the query
            // text.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter { ParameterName = "@AssessmentId", Value = AssessmentId } };
            using (var reader = SQLHelper.GetReader(selectSql, parameters))
            {
                // As in GetAllPEP3Target, the rows are read into a list before the reader is
                // disposed.
                return reader.Cast<System.Data.IDataRecord>().Select(record => new PEP3Target
                {
                    PEP3TargetId = Convert.ToInt32(record["PEP3TargetId"]),
                    TargetEncoding = record["TargetEncoding"].ToString(),
                    TargetField = record["TargetField"].ToString(),
                    TargetCode = record["TargetCode"].ToString(),
                    TargetClass = record["TargetClass"].ToString(),
                    BeginMonthAge = Convert.ToInt32(record["BeginMonthAge"]),
                    TargetContent = record["TargetContent"].ToString(),
                    TargetFieldOrder = Convert.ToInt32(reader["TargetFieldOrder"])
                }).ToList();
            }
        }

        /// <summary>
        /// 查询所有PEP3教学目标数据
        /// </summary>
        public List<PEP3Target> GetZeroPEP3Target(string TargetField)
        {
            // TargetField is a pipe-separated list of field names, for example "X|Y". Each piece
            // must equal a stored TargetField exactly, because the pieces are not trimmed here.
            // For each named field, the two targets with the lowest BeginMonthAge are kept and
            // ordered by TargetFieldOrder, then BeginMonthAge. So "X|Y" with three targets in each
            // field yields four rows.
            string selectSql = @"WITH RankedTargets AS (
                        SELECT 
                            PEP3Target.*,
                            ROW_NUMBER() OVER (PARTITION BY TargetField ORDER BY BeginMonthAge) AS AgeRank
                        FROM PEP3Target
                        WHERE TargetField IN (
                            SELECT value 
                            FROM STRING_SPLIT(@TargetField,'|') -- 这里替换为您实际的查询条件值 
                        )
                    )
                    SELECT 
                        * 
                    FROM RankedTargets 
                    WHERE AgeRank <= 2
                    ORDER BY TargetFieldOrder, BeginMonthAge;";
            // The whole list travels as one string parameter and is split on the server.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter { ParameterName = "@TargetField", Value = TargetField } };
            using (var reader = SQLHelper.GetReader(selectSql, parameters))
            {
                // Uses the same column-to-property mapping as the other two methods, completed
                // before the reader closes.
                return reader.Cast<System.Data.IDataRecord>().Select(record => new PEP3Target
                {
                    PEP3TargetId = Convert.ToInt32(record["PEP3TargetId"]),
                    TargetEncoding = record["TargetEncoding"].ToString(),
                    TargetField = record["TargetField"].ToString(),
                    TargetCode = record["TargetCode"].ToString(),
                    TargetClass = record["TargetClass"].ToString(),
                    BeginMonthAge = Convert.ToInt32(record["BeginMonthAge"]),
                    TargetContent = record["TargetContent"].ToString(),
                    TargetFieldOrder = Convert.ToInt32(record["TargetFieldOrder"])
                }).ToList();
            }
        }
    }
}
