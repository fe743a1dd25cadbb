/*
 * Passes student create, update, delete and lookup requests to a StudentInfoService created with
 * the manager, returning its results as they are.
 */
using DAL;
using Models;
using System.Collections.Generic;

namespace BLL
{
    /// <summary>
    /// 学生信息业务逻辑层
    /// </summary>
    public class StudentInfoManager
    {
        private StudentInfoService studentinfoService = new StudentInfoService();


        public int InsertStudentInfo(StudentInfo model)
        {
            return studentinfoService.InsertStudentInfo(model);
        }

        public int UpdateStudentInfoById(StudentInfo model)
        {
            return studentinfoService.UpdateStudentInfoById(model);
        }

        public int DeleteStudentInfo(int primaryKey)
        {
            return studentinfoService.DeleteStudentInfo(primaryKey);
        }

        /// <summary>
        /// The string overload forwards a student name and the int overload below forwards a status
        /// id; both pass schoolId first.
        /// </summary>
        public List<StudentInfo> GetAllStudentInfo(int schoolId, string studentName)
        {
            return studentinfoService.GetAllStudentInfo(schoolId, studentName);
        }
        public List<StudentInfo> GetAllStudentInfo(int schoolId, int statusId)
        {
            return studentinfoService.GetAllStudentInfo(schoolId, statusId);
        }

        /// <summary>
        /// The lookup needs schoolId along with studentId, and both go to the service.
        /// </summary>
        public StudentInfo GetStudentInfoById(int studentId, int schoolId)
        {
            return studentinfoService.GetStudentInfoById(studentId, schoolId);
        }
    }
}
