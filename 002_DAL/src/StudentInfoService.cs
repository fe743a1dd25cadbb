/*
 * Manages student records in the StudentInfo table, each tied to a school, through SQLHelper with
 * parameterized SQL. Insert and update guard against two students with the same name in one
 * school: each wraps its write in an IF NOT EXISTS check and falls back to SELECT -1 instead of
 * writing. Two list queries filter a school's students by a name fragment or by status. A
 * single-row lookup needs both the student id and the school id. Each read method maps columns by
 * name into StudentInfo, and NULL text comes back as an empty string.
 */
using Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace DAL
{
    public class StudentInfoService
    {
        /// <summary>
        /// 添加学生信息
        /// </summary>
        public int InsertStudentInfo(StudentInfo model)
        {
            // The insert happens only when no student of the same school already has this exact
            // name; otherwise the batch runs SELECT -1 and inserts nothing. StudentId,
            // CreationTime and LastEvaluationTime are not supplied by this statement.
            string sql = @"IF NOT EXISTS (SELECT 1 FROM StudentInfo WHERE StudentName = @StudentName And SchoolId=@SchoolId)
                               INSERT INTO StudentInfo(SchoolId,StudentName,Birthday,Gender,StudentType,ParentName,PhoneNumber,HomeAddress,StatusId,Remarks) 
                                VALUES 
                                (@SchoolId,@StudentName,@Birthday,@Gender,@StudentType,@ParentName,@PhoneNumber,@HomeAddress,@StatusId,@Remarks)
                            ELSE
                              SELECT -1";
            // Each model value is passed as it stands; a null optional text is sent as DBNull.
            SqlParameter[] parameters = new SqlParameter[] {
                new SqlParameter{ParameterName="@SchoolId",Value=model.SchoolId},
                new SqlParameter{ParameterName="@StudentName",Value=model.StudentName},
                new SqlParameter{ParameterName="@Birthday",Value=model.Birthday},
                new SqlParameter{ParameterName="@Gender",Value=(object)model.Gender ?? DBNull.Value},
                new SqlParameter{ParameterName="@StudentType",Value=(object)model.StudentType ?? DBNull.Value},
                new SqlParameter{ParameterName="@ParentName",Value=(object)model.ParentName ?? DBNull.Value},
                new SqlParameter{ParameterName="@PhoneNumber",Value=(object)model.PhoneNumber ?? DBNull.Value},
                new SqlParameter{ParameterName="@HomeAddress",Value=(object)model.HomeAddress ?? DBNull.Value},
                new SqlParameter{ParameterName="@StatusId",Value=model.StatusId},
                new SqlParameter{ParameterName="@Remarks",Value=(object)model.Remarks ?? DBNull.Value}
            };
            // The value handed back is whatever SQLHelper.Update reports for the batch, in either
            // branch.
            return SQLHelper.Update(sql, parameters);
        }

        /// <summary>
        ///根据StudentId,修改一条学生档案数据
        /// </summary>
        public int UpdateStudentInfoById(StudentInfo model)
        {
            // The duplicate check skips this student's own row (StudentId != @StudentId). Saving a
            // record with its unchanged name passes, while taking another student's name in the
            // same school yields SELECT -1 and no update. SchoolId appears only in that check: the
            // UPDATE neither changes it nor filters on it, so the row is found by StudentId alone.
            string sql = @"IF NOT EXISTS (SELECT 1 FROM StudentInfo WHERE StudentName = @StudentName And SchoolId=@SchoolId And StudentId!=@StudentId)
                          UPDATE StudentInfo SET StudentName=@StudentName,Birthday=@Birthday,Gender=@Gender,StudentType=@StudentType,ParentName=@ParentName,PhoneNumber=@PhoneNumber,HomeAddress=@HomeAddress,StatusId=@StatusId,Remarks=@Remarks  WHERE StudentId=@StudentId
                        ELSE
                           SELECT -1";
            // Beyond the insert's parameters, StudentId is added to pick the row and to exclude it
            // from the duplicate check.
            SqlParameter[] parameters = new SqlParameter[] {
                new SqlParameter{ParameterName="@SchoolId",Value=model.SchoolId},
                new SqlParameter{ParameterName="@StudentName",Value=model.StudentName},
                new SqlParameter{ParameterName="@Birthday",Value=model.Birthday},
                new SqlParameter{ParameterName="@Gender",Value=(object)model.Gender ?? DBNull.Value},
                new SqlParameter{ParameterName="@StudentType",Value=(object)model.StudentType ?? DBNull.Value},
                new SqlParameter{ParameterName="@ParentName",Value=(object)model.ParentName ?? DBNull.Value},
                new SqlParameter{ParameterName="@PhoneNumber",Value=(object)model.PhoneNumber ?? DBNull.Value},
                new SqlParameter{ParameterName="@HomeAddress",Value=(object)model.HomeAddress ?? DBNull.Value},
                new SqlParameter{ParameterName="@StatusId",Value=model.StatusId},
                new SqlParameter{ParameterName="@Remarks",Value=(object)model.Remarks ?? DBNull.Value},
                new SqlParameter{ParameterName="@StudentId",Value=model.StudentId}
            };
            return SQLHelper.Update(sql, parameters);
        }

        /// <summary>
        /// 根据StudentId,删除一条学生档案
        /// </summary>
        public int DeleteStudentInfo(int primaryKey)
        {
            // Deletes by StudentId alone, and no school condition is applied.
            string sql = "DELETE FROM StudentInfo WHERE StudentId=@StudentId";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter { ParameterName = "@StudentId", Value = primaryKey } };
            return SQLHelper.Update(sql, parameters);
        }

        /// <summary>
        /// 查询所有学生信息
        /// </summary>
        public List<StudentInfo> GetAllStudentInfo(int schoolId, string studentName)
        {
            // The name is a substring match because it is wrapped in % on both sides, so "Li"
            // matches any name containing "Li". An empty or null studentName (null concatenates as
            // empty) becomes "%%" and returns every student of the school whose name is not NULL.
            // A % or _ inside the name acts as a LIKE wildcard.
            string sql = @"SELECT StudentId,SchoolId,StudentName,Birthday,Gender,StudentType,ParentName,PhoneNumber,HomeAddress,CreationTime,LastEvaluationTime,StatusId,Remarks FROM StudentInfo
                       WHERE SchoolId=@SchoolId And StudentName Like @StudentName";
            SqlParameter[] parameters = new SqlParameter[] {
                new SqlParameter{ParameterName="@SchoolId",Value=schoolId},
                new SqlParameter{ParameterName="@StudentName",Value="%"+studentName+"%"}
            };
            using (var reader = SQLHelper.GetReader(sql, parameters))
            {
                // CreationTime and StatusId are converted without a DBNull check in this mapping,
                // so a NULL in either throws, unlike in GetStudentInfoById. NULL text columns such
                // as Gender or Remarks become empty strings. The list is completed before the
                // reader is disposed.
                return reader.Cast<System.Data.IDataRecord>().Select(record => new StudentInfo
                {
                    StudentId = Convert.ToInt32(record["StudentId"]),
                    SchoolId = Convert.ToInt32(record["SchoolId"]),
                    StudentName = record["StudentName"].ToString(),
                    Birthday = Convert.ToDateTime(record["Birthday"]),
                    Gender = record["Gender"].ToString(),
                    StudentType = record["StudentType"].ToString(),
                    ParentName = record["ParentName"].ToString(),
                    PhoneNumber = record["PhoneNumber"].ToString(),
                    HomeAddress = record["HomeAddress"].ToString(),
                    CreationTime = Convert.ToDateTime(record["CreationTime"]),
                    LastEvaluationTime =record["LastEvaluationTime"] != DBNull.Value ? Convert.ToDateTime(record["LastEvaluationTime"]) : (DateTime?)null,
                    StatusId = Convert.ToInt32(record["StatusId"]),
                    Remarks = record["Remarks"].ToString()
                }).ToList();
            }
        }

        /// <summary>
        /// 查询所有学生信息
        /// </summary>
        public List<StudentInfo> GetAllStudentInfo(int schoolId, int statusId)
        {
            // Requires an exact match on both school and status, with no name filter.
            string sql = @"SELECT StudentId,SchoolId,StudentName,Birthday,Gender,StudentType,ParentName,PhoneNumber,HomeAddress,CreationTime,LastEvaluationTime,StatusId,Remarks FROM StudentInfo
                           WHERE SchoolId=@SchoolId And StatusId = @StatusId";
            SqlParameter[] parameters = new SqlParameter[] {
                new SqlParameter{ParameterName="@SchoolId",Value=schoolId},
                new SqlParameter{ParameterName="@StatusId",Value=statusId}
            };
            using (var reader = SQLHelper.GetReader(sql, parameters))
            {
                // Maps rows exactly as the name-filtered overload does, including the conversions
                // that throw on NULL CreationTime or StatusId.
                return reader.Cast<System.Data.IDataRecord>().Select(record => new StudentInfo
                {
                    StudentId = Convert.ToInt32(record["StudentId"]),
                    SchoolId = Convert.ToInt32(record["SchoolId"]),
                    StudentName = record["StudentName"].ToString(),
                    Birthday = Convert.ToDateTime(record["Birthday"]),
                    Gender = record["Gender"].ToString(),
                    StudentType = record["StudentType"].ToString(),
                    ParentName = record["ParentName"].ToString(),
                    PhoneNumber = record["PhoneNumber"].ToString(),
                    HomeAddress = record["HomeAddress"].ToString(),
                    CreationTime = Convert.ToDateTime(record["CreationTime"]),
                    LastEvaluationTime = record["LastEvaluationTime"] != DBNull.Value ? Convert.ToDateTime(record["LastEvaluationTime"]) : (DateTime?)null,
                    StatusId = Convert.ToInt32(record["StatusId"]),
                    Remarks = record["Remarks"].ToString()
                }).ToList();
            }
        }

        /// <summary>
        /// 根据StudentId,获取一条学生档案数据
        /// </summary>
        public StudentInfo GetStudentInfoById(int studentId, int schoolId)
        {
            // Both ids must match, so a student id that belongs to another school returns null
            // rather than that student. TOP 1 limits the result to one row.
            string sql = @"SELECT TOP 1 StudentId,SchoolId,StudentName,Birthday,Gender,StudentType,ParentName,PhoneNumber,HomeAddress,CreationTime,LastEvaluationTime,StatusId,Remarks
                           FROM StudentInfo
                           WHERE StudentId=@StudentId AND SchoolId=@SchoolId";
            SqlParameter[] parameters = new SqlParameter[] {
                new SqlParameter{ParameterName="@StudentId",Value=studentId},
                new SqlParameter{ParameterName="@SchoolId",Value=schoolId}
            };
            using (var reader = SQLHelper.GetReader(sql, parameters))
            {
                // Only the first row is read; with no row the method falls through to the null
                // return below.
                if (reader.Read())
                {
                    // Only this mapping tolerates NULL CreationTime and StatusId, turning them
                    // into null properties.
                    return new StudentInfo
                    {
                        StudentId = Convert.ToInt32(reader["StudentId"]),
                        SchoolId = Convert.ToInt32(reader["SchoolId"]),
                        StudentName = reader["StudentName"].ToString(),
                        Birthday = Convert.ToDateTime(reader["Birthday"]),
                        Gender = reader["Gender"].ToString(),
                        StudentType = reader["StudentType"].ToString(),
                        ParentName = reader["ParentName"].ToString(),
                        PhoneNumber = reader["PhoneNumber"].ToString(),
                        HomeAddress = reader["HomeAddress"].ToString(),
                        CreationTime = reader["CreationTime"] != DBNull.Value ? Convert.ToDateTime(reader["CreationTime"]) : (DateTime?)null,
                        LastEvaluationTime = reader["LastEvaluationTime"] != DBNull.Value ? Convert.ToDateTime(reader["LastEvaluationTime"]) : (DateTime?)null,
                        StatusId = reader["StatusId"] != DBNull.Value ? Convert.ToInt32(reader["StatusId"]) : (int?)null,
                        Remarks = reader["Remarks"].ToString()
                    };
                }
            }
            return null;
        }
    }
}
