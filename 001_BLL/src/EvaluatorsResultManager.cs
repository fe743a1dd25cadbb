/*
 * Completes a list of PEP-3 scores in place. It fills standard scores and percentile levels from
 * the age-matched scale tables, then adds three composite rows built from sums of those scores and
 * looks up their percentiles. Finally it fills development ages and averages them for two of the
 * composites. The list passed in is the one extended and returned, and each step relies on values
 * written by the step before it.
 */
namespace BLL
{
    using System.Collections.Generic;
    using System.Linq;
    using DAL;
    using Models;

    /// <summary>
    /// EvaluatorsResultManager
    /// </summary>
    public class EvaluatorsResultManager
    {
        /// <summary>
        /// 定义访问数据库的对象
        /// </summary>
        private EvaluatorsResultService service = new EvaluatorsResultService();

        /// <summary>
        /// 获取 PEP-3测评量表 按年龄信息
        /// </summary>
        /// <param name="results">测评结果</param>
        /// <param name="Age">月龄</param>
        /// <returns>PEP-3测评量表信息</returns>
        public List<Models.EvaluationResults> GetAllSecondaryTestScale(List<Models.EvaluationResults> results, decimal Age)
        {
            // Age is clamped to the range 2.0 to 7.0 before the lookup, so 8.5 is looked up as 7.0
            // and 1.5 as 2.0.
            if (Age > 7.0m) { Age = 7.0m; }
            if (Age < 2.0m) { Age = 2.0m; }
            var defaultScales = this.service.GetAllSecondaryTestScale(results, Age);
            foreach (var item in defaultScales)
            {
                // Each returned scale row must match a Project already in results. Otherwise
                // FirstOrDefault gives null and the property write throws.
                results.FirstOrDefault(b => b.Project == item.Pep3Field).StandardScore = item.StandardScore;
                results.FirstOrDefault(b => b.Project == item.Pep3Field).PercentageLevel = item.Pep3Percentage;
                results.FirstOrDefault(b => b.Project == item.Pep3Field).PercentageLevelName = item.Pep3PercentageName;
            }
            List<Models.EvaluationResults> SynthesisScales = new List<EvaluationResults>
            {
                new EvaluationResults
                {
                    // The composites sum standard scores by Order: below 4, 4 to 6, and 7 to 10.
                    // Rows with Order 11 or above, including the caregiver rows 11 to 13 from
                    // Pep3CaregiverRecordManager, join none of them.
                    Project = "沟通",
                    StandardScore = results.Where(r => r.Order < 4).Sum(b => b.StandardScore),
                    Order = 14,
                },
                 new EvaluationResults
                {
                    Project = "体能",
                    StandardScore =results.Where(r => r.Order >3 && r.Order < 7).Sum(b => b.StandardScore),
                    Order = 15,
                },
                  new EvaluationResults
                {
                    Project = "行为",
                    StandardScore =results.Where(r => r.Order >6 && r.Order < 11).Sum(b => b.StandardScore),
                    Order = 16,
                }
            };
            var TotalPercentages = this.service.GetAllTotalPercentage(SynthesisScales);
            foreach (var result in SynthesisScales)
            {
                result.PercentageLevel = TotalPercentages.FirstOrDefault(b => b.SynthesisField == result.Project).Percentage;
                result.PercentageLevelName = TotalPercentages.FirstOrDefault(b => b.SynthesisField == result.Project).PercentageName;
            }
            results.AddRange(SynthesisScales);
            var ages = this.service.GetAllOriginalScoreToAge(results);
            foreach (var result in ages)
            {
                results.FirstOrDefault(b => b.Project == result.Pep3Field).AgeOfDevelopment = result.MonthAge;
            }
            // The development age of each of these two composites is the sum of its three members'
            // ages divided by 3. For example, ages 30, 36 and 42 give 36.
            results.FirstOrDefault(b => b.Project == "沟通").AgeOfDevelopment = results.Where(r => r.Order < 4).Sum(b => b.AgeOfDevelopment)/3;
            results.FirstOrDefault(b => b.Project == "体能").AgeOfDevelopment = results.Where(r => r.Order > 3 && r.Order < 7).Sum(b => b.AgeOfDevelopment)/3;
            return results;
        }
    }
}
