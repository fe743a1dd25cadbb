/*
 * Saves review records of IEP goal selection in Pep3IepGoalReviewRecord, tied to an assessment.
 * Insert overwrites the highest-ID row of an assessment when one exists and adds a row only when
 * none does. Every read method builds models through Map, which turns NULL columns into null or
 * false. UpdateFinalSelected and UpdateReviewPassed change single fields of a record found by ID
 * and report whether any row matched.
 */
using Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace DAL
{
    public class Pep3IepGoalReviewRecordService
    {
        public int Insert(Pep3IepGoalReviewRecord model)
        {
            // This batch acts as an upsert. @ExistingId stays NULL when the assessment has no
            // rows, which takes the INSERT branch and returns the new identity; otherwise the row
            // with the highest ID is overwritten and its ID is returned. For example, an
            // assessment already holding row 42 gets row 42 updated, and Insert returns 42.
            // CreatedAt is set only on insert, so it keeps the time of the first save.
            string sql = @"DECLARE @ExistingId INT;
                           SELECT TOP 1 @ExistingId = ID
                           FROM Pep3IepGoalReviewRecord
                           WHERE AssessmentId = @AssessmentId
                           ORDER BY ID DESC;

                           IF (@ExistingId IS NULL)
                           BEGIN
                               INSERT INTO Pep3IepGoalReviewRecord
                               (AssessmentId, RequestId, ReviewTemplateName, ReviewJson, FinalSelectedJson,
                                ReviewPassed, Reviewer, ReviewedAt, CreatedAt, UpdatedAt)
                               VALUES
                               (@AssessmentId, @RequestId, @ReviewTemplateName, @ReviewJson, @FinalSelectedJson,
                                @ReviewPassed, @Reviewer, @ReviewedAt, GETDATE(), GETDATE());
                               SELECT CAST(SCOPE_IDENTITY() AS INT);
                           END
                           ELSE
                           BEGIN
                               UPDATE Pep3IepGoalReviewRecord
                               SET RequestId          = @RequestId,
                                   ReviewTemplateName = @ReviewTemplateName,
                                   ReviewJson         = @ReviewJson,
                                   FinalSelectedJson  = @FinalSelectedJson,
                                   ReviewPassed       = @ReviewPassed,
                                   Reviewer           = @Reviewer,
                                   ReviewedAt         = @ReviewedAt,
                                   UpdatedAt          = GETDATE()
                               WHERE ID = @ExistingId;

                               SELECT @ExistingId;
                           END";

            // A null ReviewJson is sent as an empty string, while the other optional strings and
            // ReviewedAt become database NULL.
            SqlParameter[] parms = new SqlParameter[]
            {
                new SqlParameter("@AssessmentId",       model.AssessmentId),
                new SqlParameter("@RequestId",          (object)model.RequestId ?? DBNull.Value),
                new SqlParameter("@ReviewTemplateName", (object)model.ReviewTemplateName ?? DBNull.Value),
                new SqlParameter("@ReviewJson",         model.ReviewJson ?? ""),
                new SqlParameter("@FinalSelectedJson",  (object)model.FinalSelectedJson ?? DBNull.Value),
                new SqlParameter("@ReviewPassed",       model.ReviewPassed),
                new SqlParameter("@Reviewer",           (object)model.Reviewer ?? DBNull.Value),
                new SqlParameter("@ReviewedAt",         model.ReviewedAt.HasValue ? (object)model.ReviewedAt.Value : DBNull.Value)
            };

            object res = SQLHelper.GetSingleResult(sql, parms);
            // This returns 0 when the batch yields no value.
            return res != null ? Convert.ToInt32(res) : 0;
        }

        public Pep3IepGoalReviewRecord GetLatestByAssessment(int assessmentId)
        {
            // This query orders by CreatedAt, while Insert picks its target row by highest ID;
            // when an assessment has a single row, both choose the same record.
            string sql = @"SELECT TOP 1
                               ID, AssessmentId, RequestId, ReviewTemplateName,
                               ReviewJson, FinalSelectedJson, ReviewPassed,
                               Reviewer, ReviewedAt, CreatedAt, UpdatedAt
                           FROM Pep3IepGoalReviewRecord
                           WHERE AssessmentId = @AssessmentId
                           ORDER BY CreatedAt DESC";

            SqlDataReader reader = SQLHelper.GetReader(sql,
                new SqlParameter("@AssessmentId", assessmentId));

            // model stays null when the assessment has no record.
            Pep3IepGoalReviewRecord model = null;
            if (reader.Read())
            {
                model = Map(reader);
            }
            reader.Close();
            return model;
        }

        public List<Pep3IepGoalReviewRecord> GetListByAssessment(int assessmentId)
        {
            // The JSON columns are replaced by NULL placeholders under the same names so that Map,
            // which reads every column by name, still finds them. List items therefore carry null
            // ReviewJson and FinalSelectedJson, and the full content needs GetById.
            string sql = @"SELECT ID, AssessmentId, RequestId, ReviewTemplateName,
                               NULL AS ReviewJson, NULL AS FinalSelectedJson,
                               ReviewPassed, Reviewer, ReviewedAt, CreatedAt, UpdatedAt
                           FROM Pep3IepGoalReviewRecord
                           WHERE AssessmentId = @AssessmentId
                           ORDER BY CreatedAt DESC";

            SqlDataReader reader = SQLHelper.GetReader(sql,
                new SqlParameter("@AssessmentId", assessmentId));

            List<Pep3IepGoalReviewRecord> list = new List<Pep3IepGoalReviewRecord>();
            while (reader.Read())
            {
                list.Add(Map(reader));
            }
            reader.Close();
            return list;
        }

        public Pep3IepGoalReviewRecord GetById(int id)
        {
            // This returns the full record including both JSON columns, or null when no row has
            // this ID.
            string sql = @"SELECT ID, AssessmentId, RequestId, ReviewTemplateName,
                               ReviewJson, FinalSelectedJson, ReviewPassed,
                               Reviewer, ReviewedAt, CreatedAt, UpdatedAt
                           FROM Pep3IepGoalReviewRecord
                           WHERE ID = @ID";

            SqlDataReader reader = SQLHelper.GetReader(sql,
                new SqlParameter("@ID", id));

            Pep3IepGoalReviewRecord model = null;
            if (reader.Read())
            {
                model = Map(reader);
            }
            reader.Close();
            return model;
        }

        public bool UpdateFinalSelected(int id, string finalSelectedJson, string reviewer)
        {
            // Besides the selection, this replaces Reviewer, so a null reviewer clears the
            // previous one, and stamps ReviewedAt with the database time. true means a row with
            // this ID existed.
            string sql = @"UPDATE Pep3IepGoalReviewRecord
                           SET FinalSelectedJson = @FinalSelectedJson,
                               Reviewer          = @Reviewer,
                               ReviewedAt        = GETDATE(),
                               UpdatedAt         = GETDATE()
                           WHERE ID = @ID";

            int rows = SQLHelper.Update(sql,
                new SqlParameter("@FinalSelectedJson", (object)finalSelectedJson ?? DBNull.Value),
                new SqlParameter("@Reviewer",          (object)reviewer ?? DBNull.Value),
                new SqlParameter("@ID",                id));

            return rows > 0;
        }

        public bool UpdateReviewPassed(int id, bool reviewPassed)
        {
            // Only ReviewPassed and UpdatedAt change; false means no row has this ID.
            string sql = @"UPDATE Pep3IepGoalReviewRecord
                           SET ReviewPassed = @ReviewPassed,
                               UpdatedAt    = GETDATE()
                           WHERE ID = @ID";

            int rows = SQLHelper.Update(sql,
                new SqlParameter("@ReviewPassed", reviewPassed),
                new SqlParameter("@ID",           id));

            return rows > 0;
        }

        /// <summary>
        /// Columns are read by name, so every query feeding this method must return all eleven
        /// names. A NULL ReviewPassed becomes false. CreatedAt and UpdatedAt have no NULL handling,
        /// and a NULL in either makes Convert throw.
        /// </summary>
        private static Pep3IepGoalReviewRecord Map(SqlDataReader r)
        {
            return new Pep3IepGoalReviewRecord
            {
                ID                 = Convert.ToInt32(r["ID"]),
                AssessmentId       = Convert.ToInt32(r["AssessmentId"]),
                RequestId          = r["RequestId"]          == DBNull.Value ? null : r["RequestId"].ToString(),
                ReviewTemplateName = r["ReviewTemplateName"] == DBNull.Value ? null : r["ReviewTemplateName"].ToString(),
                ReviewJson         = r["ReviewJson"]         == DBNull.Value ? null : r["ReviewJson"].ToString(),
                FinalSelectedJson  = r["FinalSelectedJson"]  == DBNull.Value ? null : r["FinalSelectedJson"].ToString(),
                ReviewPassed       = r["ReviewPassed"]       != DBNull.Value && Convert.ToBoolean(r["ReviewPassed"]),
                Reviewer           = r["Reviewer"]           == DBNull.Value ? null : r["Reviewer"].ToString(),
                ReviewedAt         = r["ReviewedAt"]         != DBNull.Value ? (DateTime?)Convert.ToDateTime(r["ReviewedAt"]) : null,
                CreatedAt          = Convert.ToDateTime(r["CreatedAt"]),
                UpdatedAt          = Convert.ToDateTime(r["UpdatedAt"])
            };
        }
    }
}
