/*
 * Builds the request for one assessment's IEP plan from three sources: the stored assessment
 * record, the caller's evaluation results, and the goal records named by the assessment's IEP goal
 * codes. It checks prerequisites first and throws InvalidOperationException with a user-facing
 * message when one is missing. A returned request therefore always has a start date, a positive
 * duration and at least one goal domain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Models;

namespace BLL
{
    // 从评估数据组装IEP方案生成所需的完整上下文
    // 数据来源：Pep3AssessmentManager（评估信息）+ 调用方传入的评估结果（各领域结论）+ ChildDevelopmentManager（目标码查询）
    public class Pep3IepPlanContextBuilder
    {
        /// <summary>
        /// Both managers are created once for each builder instance.
        /// </summary>
        private readonly Pep3AssessmentManager _assessmentMgr = new Pep3AssessmentManager();
        private readonly ChildDevelopmentManager _cdMgr = new ChildDevelopmentManager();

        /// <summary>
        /// Sets the output order of domains and also acts as a filter: goals whose CdField matches
        /// none of these names are left out of the request.
        /// </summary>
        private static readonly string[] DomainOrder = new[] { "认知", "语言表达", "语言理解", "小肌肉", "大肌肉", "社交情绪", "生活自理" };

        // assessmentId: 评估主键ID
        // evaluationResults: 当期评估结果列表（包含各领域年龄和水平）
        // monthAge: 评估时实足月龄
        public Pep3IepPlanGenerateRequest Build(int assessmentId, List<EvaluationResults> evaluationResults, decimal monthAge)
        {
            // 1. 查询评估记录，获取 IEP 基本信息
            var assessment = _assessmentMgr.GetPep3AssessmentById(assessmentId);
            if (assessment == null)
                throw new InvalidOperationException($"找不到评估记录（ID={assessmentId}），请检查数据。");

            if (!assessment.IEPBeginDate.HasValue)
                throw new InvalidOperationException("评估记录尚未设置IEP开始日期，请先在评估信息中填写。");

            // IEPType is used below as the plan length in months, so it must be positive.
            if (!assessment.IEPType.HasValue || assessment.IEPType.Value <= 0)
                throw new InvalidOperationException("评估记录尚未设置IEP计划时长，请先在评估信息中填写。");

            if (string.IsNullOrWhiteSpace(assessment.IEPContent))
                throw new InvalidOperationException("当前评估尚未生成IEP目标，请先在目标管理中生成IEP目标。");

            // 2. 组装个案基础档案
            var profile = new Pep3IepChildProfile
            {
                ChildName = assessment.StudentName ?? "",
                Gender = assessment.Gender ?? "",
                BirthDate = assessment.Birthday.ToString("yyyy-MM-dd"),
                AssessmentDate = assessment.AssessmentDate?.ToString("yyyy-MM-dd") ?? "",
                AgeMonths = (int)monthAge,
                EvaluationType = assessment.EvaluationType ?? ""
            };

            // 3. 从调用方传入的内存数据组装评估结果（避免二次DB查询）
            var resultItems = new List<Pep3IepAssessmentResultItem>();
            // The profile above truncates monthAge toward zero, so 45.8 becomes 45. A null
            // evaluation list gives an empty result list. Entries are sorted by Order, and an
            // AgeOfDevelopment of 0 is stored as null.
            if (evaluationResults != null)
            {
                foreach (var er in evaluationResults.OrderBy(x => x.Order))
                {
                    resultItems.Add(new Pep3IepAssessmentResultItem
                    {
                        Order = er.Order,
                        DomainName = er.Project ?? "",
                        AgeOfDevelopment = er.AgeOfDevelopment != 0 ? (int?)er.AgeOfDevelopment : null,
                        DevelopmentLevel = er.Developmentlevel ?? ""
                    });
                }
            }

            // 4. 按 IEP 目标编码加载训练目标，并按领域顺序分组
            var allGoals = _cdMgr.GetChildDevelopmentByEncodings(assessment.IEPContent);
            // A missing or empty goal list stops the build, because the plan has nothing to train.
            if (allGoals == null || allGoals.Count == 0)
                throw new InvalidOperationException("IEP目标数据为空，请先在目标管理中重新生成IEP目标。");

            var domainGoals = new List<Pep3IepDomainGoal>();
            // Looping over DomainOrder rather than over the goals gives the fixed domain order.
            // Domains with no matching goals are skipped.
            foreach (var fieldName in DomainOrder)
            {
                var fieldGoals = allGoals.Where(c => c.CdField == fieldName).ToList();
                if (fieldGoals.Count == 0) continue;

                domainGoals.Add(new Pep3IepDomainGoal
                {
                    FieldName = fieldName,
                    Goals = fieldGoals.Select(c => new Pep3IepGoalItem
                    {
                        CdStudy = c.CdStudy ?? "",
                        CdProject = c.CdProject ?? "",
                        CdContent = c.CdContent ?? "",
                        BeginMonthAge = c.BeginMonthAge
                    }).ToList()
                });
            }

            // This can still happen when goals exist but none have a CdField listed in
            // DomainOrder.
            if (domainGoals.Count == 0)
                throw new InvalidOperationException("没有找到任何IEP领域目标，请先在目标管理中生成IEP目标。");

            // AddMonths keeps the day of the month and clamps it to the last day when the target
            // month is shorter. A plan starting on the 31st therefore ends on the last day of a
            // shorter month.
            var startDate = assessment.IEPBeginDate.Value;
            int duration = assessment.IEPType.Value;

            return new Pep3IepPlanGenerateRequest
            {
                AssessmentId = assessmentId,
                SchoolId = assessment.SchoolId,
                PlanStartDate = startDate,
                SchoolName = assessment.SchoolName ?? "",
                PlanDurationMonths = duration,
                PlanEndDate = startDate.AddMonths(duration),
                ChildProfile = profile,
                AssessmentResults = resultItems,
                DomainGoals = domainGoals
            };
        }
    }
}
