/*
 * Turns a set of evaluation results into lookup rows from three score tables: SecondaryTestScale
 * filtered by age, TotalPercentage and OriginalScoreToAge. Each method turns every result into one
 * parenthesized pair of parameterized conditions and joins the pairs with OR, so one query fetches
 * rows for all results at once. Returned rows follow the database's order rather than the order of
 * the input list. A result with no matching row simply has no entry in the output.
 */
using Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace DAL
{
    public class EvaluatorsResultService
    {
        /// <summary>
        /// 查询各项成绩标准
        /// </summary>
        /// <param name="results">待查项目成绩</param>
        /// <returns></returns>
        public List<SecondaryTestScale> GetAllSecondaryTestScale(List<EvaluationResults> results, decimal Age)
        {
            // At least one result is needed, since each OR term comes from one entry of results.
            List<string> conditions = new List<string>();
            // 生成条件语句
            for (int i = 0; i < results.Count; i++)
            {
                conditions.Add($" (Pep3Field=@Pep3Field{i} AND OriginalScore=@OriginalScore{i}) ");
            }
            // 将条件语句组装为完整的条件字符串
            string whereClause = string.Join(" OR ", conditions.ToArray());
            // 构建完整的查询语句
            string query = "SELECT Pep3Field,Age,OriginalScore,StandardScore,Pep3Percentage,Pep3PercentageName FROM SecondaryTestScale WHERE Age=@Age AND (" + whereClause + ")";

            List<SqlParameter> sqlParameters = new List<SqlParameter>
            {
                 new SqlParameter("@Age", Age)
            };
            for (int i = 0; i < results.Count; i++)
            {
                // Parameter indexes match the condition indexes above: each result's Project is
                // compared with Pep3Field, and its OriginalScore with the OriginalScore column.
                sqlParameters.Add(new SqlParameter($"@Pep3Field{i}", results[i].Project));
                sqlParameters.Add(new SqlParameter($"@OriginalScore{i}", results[i].OriginalScore));
            }

            using (var reader = SQLHelper.GetReader(query, sqlParameters.ToArray()))
            {
                // A row is returned only when its field and score equal one of the pairs and its
                // Age equals the single Age argument.
                return (reader.Cast<System.Data.IDataRecord>().Select(record => new SecondaryTestScale {
                    Pep3Field = record["Pep3Field"].ToString(),
                    Age= Convert.ToDecimal(record["Age"]),
                    OriginalScore = Convert.ToInt32(record["OriginalScore"]),
                    StandardScore = Convert.ToInt32(record["StandardScore"]),
                    Pep3Percentage = Convert.ToInt32((record["Pep3Percentage"])),
                    Pep3PercentageName = record["Pep3PercentageName"].ToString()
                })).ToList();
            }
        }

        /// <summary>
        /// 查询各项成绩标准
        /// </summary>
        /// <param name="results">待查项目成绩</param>
        /// <returns></returns>
        public List<TotalPercentage> GetAllTotalPercentage(List<EvaluationResults> results)
        {
            List<string> conditions = new List<string>();
            // 生成条件语句
            for (int i = 0; i < results.Count; i++)
            {
                // The table column is named OriginalScore, but the value bound to it below is each
                // result's StandardScore.
                conditions.Add($" (SynthesisField=@SynthesisField{i} AND OriginalScore=@OriginalScore{i}) ");
            }
            // 将条件语句组装为完整的条件字符串
            string whereClause = string.Join(" OR ", conditions.ToArray());
            // 构建完整的查询语句
            string query = "SELECT SynthesisField,OriginalScore,Percentage,PercentageName FROM TotalPercentage WHERE " + whereClause;

            List<SqlParameter> sqlParameters = new List<SqlParameter>();
            for (int i = 0; i < results.Count; i++)
            {
                sqlParameters.Add(new SqlParameter($"@SynthesisField{i}", results[i].Project));
                // StandardScore rather than OriginalScore is the value looked up, so each result's
                // StandardScore must already be set before this call.
                sqlParameters.Add(new SqlParameter($"@OriginalScore{i}", results[i].StandardScore));
            }

            using (var reader = SQLHelper.GetReader(query, sqlParameters.ToArray()))
            {
                return (reader.Cast<System.Data.IDataRecord>().Select(record => new TotalPercentage
                {
                    SynthesisField = record["SynthesisField"].ToString(),
                    OriginalScore = Convert.ToInt32(record["OriginalScore"]),
                    Percentage = Convert.ToInt32(record["Percentage"]),
                    PercentageName = record["PercentageName"].ToString()
                })).ToList();
            }
        }

        /// <summary>
        /// 查询各项成绩标准
        /// </summary>
        /// <param name="results">待查项目成绩</param>
        /// <returns></returns>
        public List<OriginalScoreToAge> GetAllOriginalScoreToAge(List<EvaluationResults> results)
        {
            List<string> conditions = new List<string>();
            // 生成条件语句
            for (int i = 0; i < results.Count; i++)
            {
                conditions.Add($" (Pep3Field=@Pep3Field{i} AND OriginalScore=@OriginalScore{i}) ");
            }
            // 将条件语句组装为完整的条件字符串
            string whereClause = string.Join(" OR ", conditions.ToArray());
            // 构建完整的查询语句
            string query = "SELECT Pep3Field,OriginalScore,MonthAge FROM OriginalScoreToAge WHERE " + whereClause;

            List<SqlParameter> sqlParameters = new List<SqlParameter>();
            for (int i = 0; i < results.Count; i++)
            {
                sqlParameters.Add(new SqlParameter($"@Pep3Field{i}", results[i].Project));
                sqlParameters.Add(new SqlParameter($"@OriginalScore{i}", results[i].OriginalScore));
            }

            using (var reader = SQLHelper.GetReader(query, sqlParameters.ToArray()))
            {
                // Duplicate pairs in results produce the same condition twice, but each matching
                // row is still returned only once, since OR terms only decide whether a row
                // qualifies.
                return (reader.Cast<System.Data.IDataRecord>().Select(record => new OriginalScoreToAge
                {
                    Pep3Field = record["Pep3Field"].ToString(),
                    OriginalScore = Convert.ToInt32(record["OriginalScore"]),
                    MonthAge = Convert.ToInt32(record["MonthAge"]),
                })).ToList();
            }
        }
    }
}
