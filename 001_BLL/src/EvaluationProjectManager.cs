namespace BLL
{
    using DAL;

    /// <summary>
    /// EvaluationProjectManager
    /// </summary>
    public class EvaluationProjectManager
    {
        /// <summary>
        /// 定义访问数据库的对象
        /// </summary>
        private EvaluationProjectService evaluationprojectService = new EvaluationProjectService();



        /// <summary>
        /// 获取对象
        /// </summary>
        /// <param name="PeCode">项目编号</param>
        /// <returns>返回对象</returns>
        public Models.EvaluationProject GetEvaluationProject(string PeCode)
        {
            return this.evaluationprojectService.GetEvaluationProject(PeCode);
        }
    }
}
