namespace BLL
{
    using System.Collections.Generic;
    using DAL;

    /// <summary>
    /// EvaluatorsInfoManager
    /// </summary>
    public class EvaluatorsInfoManager
    {
        /// <summary>
        /// 定义访问数据库的对象
        /// </summary>
        private EvaluatorsInfoService evaluatorsinfoService = new EvaluatorsInfoService();

        /// <summary>
        /// 增加对象
        /// </summary>
        /// <param name="model">实体</param>
        /// <returns>返回添加的行数</returns>
        public int InsertEvaluatorsInfo(Models.EvaluatorsInfo model)
        {
            return this.evaluatorsinfoService.InsertEvaluatorsInfo(model);
        }
        
        /// <summary>
        /// Update the object based on the primary key value.
        /// </summary>
        /// <param name="model">实体</param>
        /// <returns>Return the number of rows updated</returns>
        public int UpdateEvaluatorsInfoById(Models.EvaluatorsInfo model)
        {
            return this.evaluatorsinfoService.UpdateEvaluatorsInfoById(model);
        }

        /// <summary>
        /// 根据主键删除数据
        /// </summary>
        /// <param name="primaryKey">主键值</param>
        /// <returns>返回删除的行数</returns>       
        public int DeleteEvaluatorsInfo(int primaryKey)
        {
            return this.evaluatorsinfoService.DeleteEvaluatorsInfo(primaryKey);
        }

        /// <summary>
        /// 获取全部列表
        /// </summary>
        /// <returns>返回列表</returns>
        public List<Models.EvaluatorsInfo> GetAllEvaluatorsInfo(int SchoolId)
        {
            return this.evaluatorsinfoService.GetAllEvaluatorsInfo(SchoolId);
        }

        /// <summary>
        /// 评估师登录
        /// </summary>
        /// <param name="model">实体对象</param>
        /// <returns>返回对象实体</returns>
        public Models.EvaluatorsInfo EvaluatorsLogin(Models.EvaluatorsInfo model)
        {
            return this.evaluatorsinfoService.EvaluatorsLogin(model);
        }

        /// <summary>
        /// 修改评估师密码
        /// </summary>
        /// <param name="evaluatorsId">评估师编号</param>
        /// <param name="passWord">修改后的密码</param>
        /// <returns>返回修改的行数</returns>
        public int ModifyPwd(int evaluatorsId, string passWord)
        {
            return this.evaluatorsinfoService.ModifyPwd(evaluatorsId, passWord);
        }
    }
}
