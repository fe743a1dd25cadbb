/*
 * Runs one child record through StudentInfoManager on a fresh database. The steps are insert, a
 * refused second insert of the same child, a search by name fragment, an update, a lookup by id
 * and school, and a delete.
 */
using System;
using System.Linq;
using BLL;
using Models;
using Xunit;

namespace Pep3IepSystem.Tests
{
    public class StudentDataTests
    {
        [Fact]
        public void InsertRefusesDuplicateNameThenUpdateSearchAndDelete()
        {
            TestDatabase.UseFresh("students");
            int schoolId = TestDatabase.CreateSchoolAndEvaluator("stu").SchoolId.Value;
            var manager = new StudentInfoManager();
            var child = new StudentInfo { SchoolId = schoolId, StudentName = "小明", Birthday = new DateTime(2020, 5, 1), Gender = "男", StudentType = "自闭症", ParentName = "王", PhoneNumber = "1", HomeAddress = null, StatusId = 1, Remarks = null };

            Assert.Equal(1, manager.InsertStudentInfo(child));
            // The same child in the same school must not insert again; any result other than 1
            // passes.
            Assert.NotEqual(1, manager.InsertStudentInfo(child));

            // The search matches part of the name, and the birthday must come back unchanged.
            var saved = manager.GetAllStudentInfo(schoolId, "明").Single();
            Assert.Equal(new DateTime(2020, 5, 1), saved.Birthday);
            saved.StudentName = "小明明";
            saved.Remarks = "改";
            // A null ParentName checks that the update accepts a null column.
            saved.ParentName = null;
            Assert.Equal(1, manager.UpdateStudentInfoById(saved));
            Assert.Equal("改", manager.GetStudentInfoById(saved.StudentId, schoolId).Remarks);
            Assert.Single(manager.GetAllStudentInfo(schoolId, ""));

            Assert.Equal(1, manager.DeleteStudentInfo(saved.StudentId));
            Assert.Empty(manager.GetAllStudentInfo(schoolId, ""));
        }
    }
}
