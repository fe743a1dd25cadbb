/*
 * Forwards school reads, creation, updates, limit changes, disabling and deletion to one
 * SchoolInfoService held by each manager. Results come back unchanged: the write methods return
 * whatever int the service gives, and nothing here validates arguments or inspects that value.
 */
using DAL;
using Models;
using System;
using System.Collections.Generic;

namespace BLL
{
    /// <summary>
    /// 学校信息业务逻辑层
    /// </summary>
    public class SchoolInfoManager
    {
        /// <summary>
        /// Readonly, so the service object stays fixed for the manager's lifetime.
        /// </summary>
        private readonly SchoolInfoService _schoolService = new SchoolInfoService();

        /// <summary>
        /// 获取所有学校信息
        /// </summary>
        public List<SchoolInfo> GetAllSchools()
        {
            return _schoolService.GetAllSchools();
        }

        /// <summary>
        /// 根据ID获取学校信息
        /// </summary>
        public SchoolInfo GetSchoolById(int schoolId)
        {
            return _schoolService.GetSchoolById(schoolId);
        }

        /// <summary>
        /// 创建学校
        /// </summary>
        public int InsertSchool(SchoolInfo model)
        {
            return _schoolService.InsertSchool(model);
        }

        /// <summary>
        /// 更新学校
        /// </summary>
        public int UpdateSchool(SchoolInfo model)
        {
            return _schoolService.UpdateSchool(model);
        }

        /// <summary>
        /// 更新学校限制
        /// </summary>
        public int UpdateSchoolLimits(int schoolId, int assessmentTotal, int maxEvaluators, DateTime schEndDate)
        {
            // Takes the assessment total, evaluator maximum and end date together in one call; the
            // signature offers no way to change only one of them.
            return _schoolService.UpdateSchoolLimits(schoolId, assessmentTotal, maxEvaluators, schEndDate);
        }

        /// <summary>
        /// 禁用学校
        /// </summary>
        public int DisableSchool(int schoolId)
        {
            return _schoolService.DisableSchool(schoolId);
        }

        /// <summary>
        /// 删除学校
        /// </summary>
        public int DeleteSchool(int schoolId)
        {
            return _schoolService.DeleteSchool(schoolId);
        }
    }
}
