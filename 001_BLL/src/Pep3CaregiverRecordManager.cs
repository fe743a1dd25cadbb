/*
 * Reads and scores the caregiver questionnaire stored for an assessment. Saving is passed straight
 * to the service. Reading turns the stored rows into a code-to-value map. Scoring takes the three
 * known codes from that map, sums the bar-separated answers of each, and returns one
 * EvaluationResults row per code found, with Order 11 to 13.
 */
namespace BLL
{
    using System.Collections.Generic;
    using System.Linq;
    using DAL;
    using Models;

    /// <summary>
    /// Pep3CaregiverRecordManager
    /// </summary>
    public class Pep3CaregiverRecordManager
    {
        /// <summary>
        /// 定义访问数据库的对象
        /// </summary>
        private Pep3CaregiverRecordService pep3caregiverrecordService = new Pep3CaregiverRecordService();

        /// <summary>
        /// 增加或更新记录
        /// </summary>
        /// <param name="RecordList">记录列表</param>
        /// <returns>是否成功</returns>
        public bool InsertOrUpdateRecord(List<Models.Pep3CaregiverRecord> RecordList)
        {
            return this.pep3caregiverrecordService.InsertOrUpdateRecord(RecordList);
        }
        
        /// <summary>
        /// 获取条件列表
        /// </summary>
        /// <returns>返回列表</returns>
        public Dictionary<string,string> GetPep3CaregiverRecordDic(int AssessmentId)
        {
            var list = this.pep3caregiverrecordService.GetAllPep3CaregiverRecord(AssessmentId);
            var result = new Dictionary<string,string>();
            // Add throws ArgumentException if two rows share a CaregiverCode, so codes must be
            // unique within an assessment.
            foreach (var item in list) {
                result.Add(item.CaregiverCode,item.CaregiverValue);
            }
            return result;
        }

        /// <summary>
        /// 问卷评分结果
        /// </summary>
        /// <param name="AssessmentId">问卷Id</param>
        /// <returns>分数结果</returns>
        public List<EvaluationResults> GetEvaluationResults(int AssessmentId)
        {
            var results = new List<EvaluationResults>();
            var dic = GetPep3CaregiverRecordDic(AssessmentId);
            // A missing code just leaves its row out, so the result holds zero to three rows, in
            // the order Pb, Ps, Ab.
            if (dic.ContainsKey("Pb"))
            {
                // The loop stops before the last piece, so values are read as bar-terminated. For
                // example, "2|1|0|" splits into 2, 1, 0 and an empty piece, and sums to 3. Pieces
                // that fail int.TryParse, such as blanks, add nothing.
                var value = dic["Pb"].Split(new char[] { '|' });
                int score = 0;
                for (int i = 0; i < value.Count() - 1; i++)
                {
                    int single = 0;
                    if (int.TryParse(value[i], out single))
                    {
                        score += single;
                    }
                }
                results.Add(new EvaluationResults() { Project = "问题行为", OriginalScore= score, Order = 11 });
            }
            if (dic.ContainsKey("Ps"))
            {
                // Scored the same way as Pb, so the final piece is again skipped.
                var value = dic["Ps"].Split(new char[] { '|' });
                int score = 0;
                for (int i = 0; i < value.Count() - 1; i++)
                {
                    int single = 0;
                    if (int.TryParse(value[i], out single))
                    {
                        score += single;
                    }
                }
                results.Add(new EvaluationResults() { Project = "个人自理", OriginalScore = score, Order = 12 });
            }
            if (dic.ContainsKey("Ab"))
            {
                var value = dic["Ab"].Split(new char[] { '|' });
                int score = 0;
                for (int i = 0; i < value.Count() - 1; i++)
                {
                    int single = 0;
                    if (int.TryParse(value[i], out single))
                    {
                        score += single;
                    }
                }
                results.Add(new EvaluationResults() { Project = "适应行为", OriginalScore = score, Order = 13 });
            }

            return results;
        }
    }
}
