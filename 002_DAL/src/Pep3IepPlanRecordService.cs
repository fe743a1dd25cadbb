/*
 * Stores generated IEP plans in Pep3IepPlanRecord as JSON text, together with the request JSON
 * that produced them. Insert returns the new row ID, and GetListByAssessment returns summaries,
 * newest first, without the JSON bodies. GetById loads one full plan, and Delete removes one by
 * ID.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Models;

namespace DAL
{
    public class Pep3IepPlanRecordService
    {
        public int Insert(Pep3IepPlanRecord model)
        {
            string sql = @"INSERT INTO Pep3IepPlanRecord
                           (AssessmentId, ChildName, PlanTitle, PlanJson, RequestJson, CreatedAt, UpdatedAt)
                           VALUES
                           (@AssessmentId, @ChildName, @PlanTitle, @PlanJson, @RequestJson, GETDATE(), GETDATE());
                           SELECT CAST(SCOPE_IDENTITY() AS INT);";
            // A missing ChildName or PlanTitle is stored as NULL, while a missing PlanJson or
            // RequestJson is stored as an empty string.
            SqlParameter[] parms = new SqlParameter[]
            {
                new SqlParameter("@AssessmentId", model.AssessmentId),
                new SqlParameter("@ChildName",    (object)model.ChildName  ?? DBNull.Value),
                new SqlParameter("@PlanTitle",    (object)model.PlanTitle  ?? DBNull.Value),
                new SqlParameter("@PlanJson",     model.PlanJson ?? ""),
                new SqlParameter("@RequestJson",  model.RequestJson ?? "")
            };
            object res = SQLHelper.GetSingleResult(sql, parms);
            // SCOPE_IDENTITY yields the ID generated by this insert; the method returns 0 if no
            // value comes back.
            return res != null ? Convert.ToInt32(res) : 0;
        }

        public List<Pep3IepPlanRecord> GetListByAssessment(int assessmentId)
        {
            // PlanJson and RequestJson are left out of this query, so list items keep those
            // properties at their defaults.
            string sql = @"SELECT ID, AssessmentId, ChildName, PlanTitle, CreatedAt, UpdatedAt
                           FROM Pep3IepPlanRecord
                           WHERE AssessmentId=@AssessmentId
                           ORDER BY CreatedAt DESC";
            SqlDataReader reader = SQLHelper.GetReader(sql, new SqlParameter[] {
                new SqlParameter("@AssessmentId", assessmentId) });
            List<Pep3IepPlanRecord> list = new List<Pep3IepPlanRecord>();
            while (reader.Read())
            {
                // ToString on a DBNull value gives an empty string, so NULL names and titles
                // arrive as "" rather than null; the same holds in GetById.
                list.Add(new Pep3IepPlanRecord
                {
                    ID           = Convert.ToInt32(reader["ID"]),
                    AssessmentId = Convert.ToInt32(reader["AssessmentId"]),
                    ChildName    = reader["ChildName"].ToString(),
                    PlanTitle    = reader["PlanTitle"].ToString(),
                    CreatedAt    = Convert.ToDateTime(reader["CreatedAt"]),
                    UpdatedAt    = Convert.ToDateTime(reader["UpdatedAt"])
                });
            }
            reader.Close();
            return list;
        }

        public Pep3IepPlanRecord GetById(int id)
        {
            string sql = @"SELECT ID, AssessmentId, ChildName, PlanTitle,
                                  PlanJson, RequestJson, CreatedAt, UpdatedAt
                           FROM Pep3IepPlanRecord WHERE ID=@ID";
            SqlDataReader reader = SQLHelper.GetReader(sql, new SqlParameter[] {
                new SqlParameter("@ID", id) });
            // model stays null when no row has this ID.
            Pep3IepPlanRecord model = null;
            if (reader.Read())
            {
                model = new Pep3IepPlanRecord
                {
                    ID           = Convert.ToInt32(reader["ID"]),
                    AssessmentId = Convert.ToInt32(reader["AssessmentId"]),
                    ChildName    = reader["ChildName"].ToString(),
                    PlanTitle    = reader["PlanTitle"].ToString(),
                    PlanJson     = reader["PlanJson"].ToString(),
                    RequestJson  = reader["RequestJson"].ToString(),
                    CreatedAt    = Convert.ToDateTime(reader["CreatedAt"]),
                    UpdatedAt    = Convert.ToDateTime(reader["UpdatedAt"])
                };
            }
            reader.Close();
            return model;
        }

        public int Delete(int id)
        {
            // This returns the number of rows deleted, which is 0 for an unknown ID.
            return SQLHelper.Update("DELETE FROM Pep3IepPlanRecord WHERE ID=@ID",
                new SqlParameter("@ID", id));
        }
    }
}
