/*
 * Looks up one evaluation project by its PeCode, maps the first matching row onto an
 * EvaluationProject, and returns null when no row matches.
 */
using Models;
using System;
using System.Data.SqlClient;

namespace DAL
{
    public class EvaluationProjectService
    {
        public EvaluationProject GetEvaluationProject(string PeCode)
        {
            // TOP 1 keeps the result to a single row even if PeCode is not unique; with no ORDER
            // BY, the database decides which row comes back when several match.
            string sql = @"SELECT TOP 1 PeCode,PeProject,PeTask,PeEquipment,PeMethod,Pep3Field,PeStandards,PePage FROM EvaluationProject WHERE PeCode=@PeCode";

            SqlParameter[] param = new SqlParameter[]
            {
                new SqlParameter("@PeCode",PeCode)
            };

            EvaluationProject evaluationProject = null;

            using (var reader= SQLHelper.GetReader(sql, param))
            {
                if (reader.Read())
                {
                    evaluationProject = new EvaluationProject
                    {
                        PeCode= reader["PeCode"].ToString(),
                        PeProject = reader["PeProject"].ToString(),
                        PeTask = reader["PeTask"].ToString(),
                        PeEquipment = reader["PeEquipment"].ToString(),
                        PeMethod = reader["PeMethod"].ToString(),
                        Pep3Field = reader["Pep3Field"].ToString(),
                        PeStandards = reader["PeStandards"].ToString(),
                        PePage = Convert.ToInt32(reader["PePage"])
                    };
                }
            }
            // The value stays null unless Read found a row, so callers must handle the no-match
            // case.
            return evaluationProject;
        }
    }
}
