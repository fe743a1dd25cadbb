/*
 * Stores and reads assessment rows for a school's students with parameterized SQL, and SQLHelper
 * runs every statement. Creating an assessment also bumps counters on the evaluator and school
 * rows and stamps the student's last evaluation time in the same batch. Deleting one first clears
 * its rows in four record tables. Two search overloads share one projection and differ only in an
 * extra evaluator filter. A separate update writes the IEP fields and a binary results blob that
 * the general update leaves untouched, and readers are turned into model lists before the using
 * block disposes them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DAL
{
    public class Pep3AssessmentService
    {
        //新增
        public int InsertPep3Assessment(Models.Pep3Assessment model)
        {
            // The three UPDATE statements run before the INSERT in one batch. Each call raises the
            // evaluator's AccumulatedEvaluationTimes and the school's UsesCount by one, and sets
            // the student's LastEvaluationTime to this AssessmentDate even if an earlier-saved
            // assessment had a later date. The OUTPUT clause makes the new AssessmentId the only
            // result set the batch yields, since the UPDATE statements return none.
            string sql = @"UPDATE EvaluatorsInfo SET AccumulatedEvaluationTimes=AccumulatedEvaluationTimes+1 WHERE EvaluatorsId=@EvaluatorsId;
                           UPDATE SchoolInfo SET UsesCount=UsesCount+1 WHERE SchoolId=@SchoolId;
                           UPDATE StudentInfo SET LastEvaluationTime=@AssessmentDate WHERE StudentId=@StudentId;
                           INSERT INTO Pep3Assessment (StudentId,SchoolId, EvaluatorsId, AssessmentDate, EvaluationType,EvaluatorsName,EvaluatorsDemo) 
                           OUTPUT inserted.AssessmentId 
                           VALUES (@StudentId,@SchoolId, @EvaluatorsId, @AssessmentDate, @EvaluationType,@EvaluatorsName,@EvaluatorsDemo)";

            // Every value is bound by name, so the order of this array does not matter; the one
            // SchoolId here feeds both the UsesCount update and the inserted row.
            SqlParameter[] parameters = {
                    new SqlParameter("@SchoolId", model.SchoolId),
                    new SqlParameter("@StudentId", model.StudentId),
                    new SqlParameter("@EvaluatorsId", model.EvaluatorsId),
                    new SqlParameter("@AssessmentDate", model.AssessmentDate),
                    new SqlParameter("@EvaluationType", model.EvaluationType),
                    new SqlParameter("@EvaluatorsName", model.EvaluatorsName),
                    new SqlParameter("@EvaluatorsDemo", model.EvaluatorsDemo)
                    };

            // The int returned is what SQLHelper.UpdateReturnId derives from running the whole
            // batch above.
            return SQLHelper.UpdateReturnId(sql, parameters);
        }

        //根据AssessmentId更新
        public int UpdatePep3AssessmentById(Models.Pep3Assessment model)
        {
            // Rewrites the editable columns of one assessment but not SchoolId or the IEP columns,
            // which UpdatePep3IepById writes; the evaluator and school counters are not adjusted
            // here even when EvaluatorsId changes.
            string sql = "UPDATE Pep3Assessment SET StudentId=@StudentId,EvaluatorsId=@EvaluatorsId,AssessmentDate=@AssessmentDate,EvaluationType=@EvaluationType,EvaluatorsName=@EvaluatorsName,EvaluatorsDemo=@EvaluatorsDemo  WHERE AssessmentId=@AssessmentId";

            SqlParameter[] parameters = {
                                        new SqlParameter("@StudentId", model.StudentId),
                                        new SqlParameter("@EvaluatorsId", model.EvaluatorsId),
                                        new SqlParameter("@AssessmentDate", model.AssessmentDate),
                                        new SqlParameter("@EvaluationType",model.EvaluationType),
                                        new SqlParameter("@EvaluatorsName",model.EvaluatorsName),
                                        new SqlParameter("@EvaluatorsDemo",model.EvaluatorsDemo),
                                        new SqlParameter("@AssessmentId", model.AssessmentId)
                                        };

            // Returns SQLHelper.Update's result for the statement; an AssessmentId that matches no
            // row changes nothing.
            return SQLHelper.Update(sql, parameters);
        }

        //删除
        public int DeletePep3Assessment(int primaryKey)
        {
            
            // Child rows in the evaluation, caregiver, IEP goal review and IEP plan record tables
            // are deleted before the Pep3Assessment row itself, so no record keeps pointing at a
            // removed assessment. All five statements share the one @AssessmentId parameter, and
            // counters raised by InsertPep3Assessment are not lowered.
            string sql = @"DELETE FROM Pep3EvaluationRecord WHERE AssessmentId=@AssessmentId;
                           DELETE FROM Pep3CaregiverRecord WHERE AssessmentId=@AssessmentId;
                           DELETE FROM Pep3IepGoalReviewRecord WHERE AssessmentId=@AssessmentId;
                           DELETE FROM Pep3IepPlanRecord WHERE AssessmentId=@AssessmentId;
                           DELETE FROM Pep3Assessment WHERE AssessmentId=@AssessmentId";
            SqlParameter[] parameters = new SqlParameter[]{
                    new SqlParameter("@AssessmentId", primaryKey)
                    };

            return SQLHelper.Update(sql, parameters);
        }

        //根据孩子名称查询
        public List<Models.Pep3Assessment> GetAllPep3Assessment(string StudentName, int SchoolId)
        {
            // Returns at most 200 assessments of students with StatusId=1 in one school, newest
            // AssessmentId first. AdminName is the evaluator's name from EvaluatorsInfo, while
            // EvaluatorsName is the name stored on the assessment row itself. AIPlanFlag is N'√'
            // when at least one Pep3IepPlanRecord row exists for the assessment and an empty
            // string otherwise.
            string sql = @"SELECT Top 200 AssessmentId,Pep3Assessment.SchoolId,Pep3Assessment.StudentId,StudentInfo.StudentName,Birthday,Gender, Pep3Assessment.EvaluatorsId,AssessmentDate,EvaluationType,EvaluatorsInfo.EvaluatorsName AdminName,Pep3Assessment.EvaluatorsName,EvaluatorsDemo,IEPBeginDate, IEPType, IEPContent,
                       CASE WHEN EXISTS(SELECT 1 FROM Pep3IepPlanRecord r WHERE r.AssessmentId=Pep3Assessment.AssessmentId) THEN N'√' ELSE '' END AS AIPlanFlag
                       FROM Pep3Assessment 
                       INNER JOIN StudentInfo ON StudentInfo.StudentId=Pep3Assessment.StudentId
                       INNER JOIN EvaluatorsInfo ON EvaluatorsInfo.EvaluatorsId=Pep3Assessment.EvaluatorsId
                       WHERE StudentInfo.StudentName LIKE @StudentName And Pep3Assessment.SchoolId=@SchoolId AND StudentInfo.StatusId=1
                       ORDER BY AssessmentId DESC";
            // The name is wrapped in % wildcards for a contains-match: "li" becomes "%li%", and an
            // empty or null StudentName gives "%%", which matches every non-null name.
            SqlParameter[] parameters = {
                                        new SqlParameter("@StudentName", ("%" + StudentName + "%")),
                                        new SqlParameter("@SchoolId", SchoolId)
                                        };

            using (SqlDataReader reader = SQLHelper.GetReader(sql, parameters))
            {
                // ToList forces the lazy Cast/Select over the reader to run inside the using
                // block; without it the reader would be closed before any row was read. A null
                // Birthday becomes DateTime.MinValue, a null IEP date and type stay null, and a
                // null IEPContent becomes an empty string.
                return reader.Cast<IDataRecord>().Select(record => new Models.Pep3Assessment
                {
                    AssessmentId = Convert.ToInt32(record["AssessmentId"]),
                    SchoolId = Convert.ToInt32(record["SchoolId"]),
                    StudentId = Convert.ToInt32(record["StudentId"]),
                    StudentName = record["StudentName"].ToString(),
                    Birthday = record["Birthday"] != DBNull.Value ? Convert.ToDateTime(record["Birthday"]) : DateTime.MinValue,
                    Gender = record["Gender"].ToString(),
                    EvaluatorsId = Convert.ToInt32(record["EvaluatorsId"]),
                    AssessmentDate = Convert.ToDateTime(record["AssessmentDate"]),
                    EvaluationType = record["EvaluationType"].ToString(),
                    EvaluatorsName = record["EvaluatorsName"].ToString(),
                    AdminName = record["AdminName"].ToString(),
                    EvaluatorsDemo = record["EvaluatorsDemo"].ToString(),
                    IEPBeginDate = reader["IEPBeginDate"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(reader["IEPBeginDate"]),
                    IEPType = reader["IEPType"] == DBNull.Value ? (int?)null : Convert.ToInt32(reader["IEPType"]),
                    IEPContent = reader["IEPContent"] != DBNull.Value ? reader["IEPContent"].ToString() : "",
                    AIPlanFlag = record["AIPlanFlag"].ToString()
                }).ToList();
            }
        }

        //根据孩子名称和评估人查询
        public List<Models.Pep3Assessment> GetAllPep3Assessment(string StudentName, string EvaluatorsName, int SchoolId)
        {
            // Same query as the name-only search plus an exact match on
            // EvaluatorsInfo.EvaluatorsName, the evaluator account's name, not the free-text
            // EvaluatorsName kept on the assessment.
            string sql = @"SELECT Top 200 AssessmentId,Pep3Assessment.SchoolId,Pep3Assessment.StudentId,StudentInfo.StudentName,Birthday,Gender, Pep3Assessment.EvaluatorsId,AssessmentDate,EvaluationType,EvaluatorsInfo.EvaluatorsName AdminName,Pep3Assessment.EvaluatorsName,EvaluatorsDemo,IEPBeginDate, IEPType, IEPContent,
                       CASE WHEN EXISTS(SELECT 1 FROM Pep3IepPlanRecord r WHERE r.AssessmentId=Pep3Assessment.AssessmentId) THEN N'√' ELSE '' END AS AIPlanFlag
                       FROM Pep3Assessment 
                       INNER JOIN StudentInfo ON StudentInfo.StudentId=Pep3Assessment.StudentId
                       INNER JOIN EvaluatorsInfo ON EvaluatorsInfo.EvaluatorsId=Pep3Assessment.EvaluatorsId
                       WHERE StudentInfo.StudentName LIKE @StudentName AND EvaluatorsInfo.EvaluatorsName=@EvaluatorsName And Pep3Assessment.SchoolId=@SchoolId AND StudentInfo.StatusId=1
                       ORDER BY AssessmentId DESC";
            SqlParameter[] parameters = {
                                        new SqlParameter("@StudentName", ("%" + StudentName + "%")),
                                        new SqlParameter("@EvaluatorsName",EvaluatorsName),
                                        new SqlParameter("@SchoolId", SchoolId)
                                        };
            using (SqlDataReader reader = SQLHelper.GetReader(sql, parameters))
            {
                // Same mapping as the name-only overload, so a change to one projection has to be
                // copied to the other to keep both lists alike.
                return reader.Cast<IDataRecord>().Select(record => new Models.Pep3Assessment
                {
                    AssessmentId = Convert.ToInt32(record["AssessmentId"]),
                    SchoolId = Convert.ToInt32(record["SchoolId"]),
                    StudentId = Convert.ToInt32(record["StudentId"]),
                    StudentName = record["StudentName"].ToString(),
                    Birthday = record["Birthday"] != DBNull.Value ? Convert.ToDateTime(record["Birthday"]) : DateTime.MinValue,
                    Gender = record["Gender"].ToString(),
                    EvaluatorsId = Convert.ToInt32(record["EvaluatorsId"]),
                    AssessmentDate = Convert.ToDateTime(record["AssessmentDate"]),
                    EvaluationType = record["EvaluationType"].ToString(),
                    EvaluatorsName = record["EvaluatorsName"].ToString(),
                    AdminName = record["AdminName"].ToString(),
                    EvaluatorsDemo = record["EvaluatorsDemo"].ToString(),
                    IEPBeginDate = reader["IEPBeginDate"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(reader["IEPBeginDate"]),
                    IEPType = reader["IEPType"] == DBNull.Value ? (int?)null : Convert.ToInt32(reader["IEPType"]),
                    IEPContent = reader["IEPContent"] != DBNull.Value ? reader["IEPContent"].ToString() : "",
                    AIPlanFlag = record["AIPlanFlag"].ToString()
                }).ToList();
            }
        }

        //根据Id查询
        public Models.Pep3Assessment GetPep3AssessmentById(int AssessmentId)
        {
            // The INNER JOIN means an assessment whose StudentId has no StudentInfo row is not
            // found at all. The LEFT JOIN keeps the row when the school is missing, leaving
            // SchoolName null. AIPlanFlag, AdminName and EvaluationResults are not selected, so
            // they stay at the model's defaults.
            string sql = @"SELECT AssessmentId, Pep3Assessment.StudentId, StudentInfo.StudentName, StudentInfo.Birthday, StudentInfo.Gender, EvaluatorsId, AssessmentDate, EvaluationType, EvaluatorsName, EvaluatorsDemo, Pep3Assessment.SchoolId, SchoolInfo.SchoolName, IEPBeginDate, IEPType, IEPContent FROM Pep3Assessment
                            INNER JOIN StudentInfo ON StudentInfo.StudentId=Pep3Assessment.StudentId
                            LEFT JOIN SchoolInfo ON SchoolInfo.SchoolId=Pep3Assessment.SchoolId
                            WHERE AssessmentId=@AssessmentId";
            SqlParameter[] parameters = new SqlParameter[]{
                        new SqlParameter("@AssessmentId", AssessmentId)
                    };
        
            using (SqlDataReader reader = SQLHelper.GetReader(sql, parameters))
            {
                // Only the first row is read, as AssessmentId selects a single assessment.
                if (reader.Read())
                {
                    // Unlike the list queries, a null Gender, EvaluatorsName or EvaluatorsDemo
                    // maps to an empty string, and a missing school yields an empty SchoolName.
                    return new Models.Pep3Assessment
                    {
                        AssessmentId = Convert.ToInt32(reader["AssessmentId"]),
                        SchoolId = Convert.ToInt32(reader["SchoolId"]),
                        StudentId= Convert.ToInt32(reader["StudentId"]),
                        StudentName = reader["StudentName"].ToString(),
                        SchoolName = reader["SchoolName"] != DBNull.Value ? reader["SchoolName"].ToString() : "",
                        Birthday = reader["Birthday"] != DBNull.Value ? Convert.ToDateTime(reader["Birthday"]) : DateTime.MinValue,
                        Gender = reader["Gender"] != DBNull.Value ? reader["Gender"].ToString() : "",
                        EvaluatorsId = Convert.ToInt32(reader["EvaluatorsId"]),
                        EvaluationType = reader["EvaluationType"].ToString(),
                        AssessmentDate = Convert.ToDateTime(reader["AssessmentDate"]),
                        EvaluatorsName = reader["EvaluatorsName"] != DBNull.Value ? reader["EvaluatorsName"].ToString() : "",
                        EvaluatorsDemo = reader["EvaluatorsDemo"] != DBNull.Value ? reader["EvaluatorsDemo"].ToString() : "",
                        IEPBeginDate = reader["IEPBeginDate"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(reader["IEPBeginDate"]),
                        IEPType = reader["IEPType"] == DBNull.Value ? (int?)null : Convert.ToInt32(reader["IEPType"]),
                        IEPContent = reader["IEPContent"] != DBNull.Value ? reader["IEPContent"].ToString() : ""
                    };
                }
                else
                {
                    // An AssessmentId with no matching row yields null rather than an exception,
                    // so callers have to check for it.
                    return null;
                }
            }
        }
        //更新IEP
        public int UpdatePep3IepById(Models.Pep3Assessment model)
        {
           // Writes only the IEP columns and the EvaluationResults blob; each null model value is
           // sent as DBNull, so the column is cleared rather than left unchanged.
           string sql = "UPDATE Pep3Assessment SET IEPBeginDate=@IEPBeginDate,IEPType=@IEPType,IEPContent=@IEPContent,EvaluationResults=@EvaluationResults  WHERE AssessmentId=@AssessmentId";
            // Size -1 declares varbinary(max); typing the parameter explicitly lets a DBNull value
            // reach the binary column, since a parameter built from DBNull alone would not be
            // typed as binary.
            var par= new SqlParameter("@EvaluationResults", SqlDbType.VarBinary,-1);
            par.Value = model.EvaluationResults ?? (object)DBNull.Value;
            // IEPBeginDate and IEPType are nullable, so HasValue picks the boxed value or DBNull;
            // for example, IEPType null sends NULL and IEPType 2 sends 2.
            SqlParameter[] parameters = {
                    new SqlParameter("@IEPBeginDate", model.IEPBeginDate.HasValue ? (object)model.IEPBeginDate.Value : DBNull.Value),
                    new SqlParameter("@IEPType", model.IEPType.HasValue ? (object)model.IEPType.Value : DBNull.Value),
                    new SqlParameter("@IEPContent", model.IEPContent ?? (object)DBNull.Value),
                    par,
                    new SqlParameter("@AssessmentId",model.AssessmentId)
                    };

            return SQLHelper.Update(sql, parameters);
        }
    }
}
