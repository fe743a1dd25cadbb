namespace BLL
{
    using System.Collections.Generic;
    using DAL;

    /// <summary>
    /// Pep3AssessmentManager
    /// </summary>
    public class Pep3AssessmentManager
    {
        /// <summary>
        /// 定义访问数据库的对象
        /// </summary>
        private Pep3AssessmentService pep3assessmentService = new Pep3AssessmentService();

        /// <summary>
        /// 增加对象
        /// </summary>
        /// <param name="model">实体</param>
        /// <returns>返回添加的行数</returns>
        public int InsertPep3Assessment(Models.Pep3Assessment model)
        {
            return this.pep3assessmentService.InsertPep3Assessment(model);
        }
        
        /// <summary>
        /// Update the object based on the primary key value.
        /// </summary>
        /// <param name="model">实体</param>
        /// <returns>Return the number of rows updated</returns>
        public int UpdatePep3AssessmentById(Models.Pep3Assessment model)
        {
            return this.pep3assessmentService.UpdatePep3AssessmentById(model);
        }

        /// <summary>
        /// 根据主键删除数据
        /// </summary>
        /// <param name="primaryKey">主键值</param>
        /// <returns>返回删除的行数</returns>       
        public int DeletePep3Assessment(int primaryKey)
        {
            return this.pep3assessmentService.DeletePep3Assessment(primaryKey);
        }

        /// <summary>
        /// 根据条件获取列表
        /// </summary>
        /// <param name="StudentName">学生姓名</param>
        /// <param name="SchoolId">学校Id</param>
        /// <returns>符合条件的列表</returns>       
        public List<Models.Pep3Assessment> GetAllPep3Assessment(string StudentName, int SchoolId)
        {
            return this.pep3assessmentService.GetAllPep3Assessment(StudentName, SchoolId);
        }
        
        /// <summary>
        /// 根据条件获取列表
        /// </summary>
        /// <param name="StudentName">学生姓名</param>
        /// <param name="EvaluatorsName">评估师姓名</param>
        /// <param name="SchoolId">学校Id</param>
        /// <returns>符合条件的列表</returns>       
        public List<Models.Pep3Assessment> GetAllPep3Assessment(string StudentName, string EvaluatorsName, int SchoolId)
        {
            return this.pep3assessmentService.GetAllPep3Assessment(StudentName, EvaluatorsName, SchoolId);
        }
        
        /// <summary>
        /// 根据主键获取对象
        /// </summary>
        /// <param name="AssessmentId">测评Id</param>
        /// <returns>返回对象</returns>
        public Models.Pep3Assessment GetPep3AssessmentById(int AssessmentId)
        {
            return this.pep3assessmentService.GetPep3AssessmentById(AssessmentId);
        }

        /// <summary>
        /// Update the object based on the primary key value.
        /// </summary>
        /// <param name="model">实体</param>
        /// <returns>Return the number of rows updated</returns>
        public int UpdatePep3IepById(Models.Pep3Assessment model)
        {
            return this.pep3assessmentService.UpdatePep3IepById(model);
        }
    }
}
