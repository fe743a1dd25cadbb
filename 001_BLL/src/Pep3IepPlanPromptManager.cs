/*
 * Turns the active AI prompt templates into system and user messages for each step of IEP plan
 * generation: the plan itself, goal review, training advice, monthly progress and progress
 * checking. Each Render method picks a variable builder that serializes parts of the request into
 * JSON strings. It then checks that every {{name}} in the template's context prompt has a value,
 * fills the placeholders, and appends the rules and the output schema. Templates are fetched by a
 * fixed type string, and each must go to its matching Render method, since each builder supplies a
 * different set of names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using DAL;
using Models;

namespace BLL
{
    public class Pep3IepPlanPromptManager
    {
        /// <summary>
        /// Each Get method asks this service for the active template of one type. A null result is
        /// turned by each Render method into InvalidOperationException.
        /// </summary>
        private readonly AIPlanPromptTemplateService _templateService = new AIPlanPromptTemplateService();

        public AIPlanPromptTemplate GetActiveTemplate()
        {
            return this._templateService.GetActiveByType("IEP_PLAN");
        }

        public AIPlanPromptTemplate GetActiveAdviceTemplate()
        {
            return this._templateService.GetActiveByType("IEP_ADVICE");
        }

        public AIPlanPromptTemplate GetActiveProgressMonthTemplate()
        {
            return this._templateService.GetActiveByType("IEP_PROGRESS_MONTH");
        }

        public AIPlanPromptTemplate GetActiveProgressQaTemplate()
        {
            return this._templateService.GetActiveByType("IEP_PROGRESS_QA");
        }

        public AIPlanPromptTemplate GetActiveGoalReviewTemplate()
        {
            return this._templateService.GetActiveByType("IEP_GOAL_REVIEW");
        }

        /// <summary>
        /// The user message has three parts joined by a "---" separator: the filled context prompt,
        /// RulesPrompt and OutputSchema. The last two are used literally, with no placeholder
        /// filling, and null becomes empty through string concatenation. currentFieldName and
        /// generatedGoalsJson are passed into the variable set.
        /// </summary>
        public void Render(AIPlanPromptTemplate template, Pep3IepPlanGenerateRequest request, out string systemMsg, out string userMsg, bool suppressTrainingAdvice = false, string currentFieldName = null, string generatedGoalsJson = null)
        {
            if (template == null)
                throw new InvalidOperationException("没有已启用的提示词模板，请在提示词管理中启用一个模板。");

            var vars = BuildVariables(request, currentFieldName, generatedGoalsJson);
            // Validation runs before replacement so that a misspelled or unsupported name fails
            // loudly instead of leaving literal braces in the prompt.
            ValidatePlaceholders(template.ContextPrompt ?? "", vars);
            var userPart = ReplacePlaceholders(template.ContextPrompt ?? "", vars);
            userMsg = userPart + "\n\n---\n\n" + template.RulesPrompt + "\n\n---\n\n" + template.OutputSchema;
            systemMsg = template.SystemPrompt ?? "";
        }

        /// <summary>
        /// 仅串联 system + context + 目标审查规则 + 输出结构，以 IEP_GOAL_REVIEW 模板驱动目标审查稿。
        /// </summary>
        public void RenderGoalReview(AIPlanPromptTemplate template, Pep3IepPlanGenerateRequest request, out string systemMsg, out string userMsg)
        {
            if (template == null)
                throw new InvalidOperationException("没有已启用的目标审查模板（IEP_GOAL_REVIEW），请在提示词管理中启用。");

            // No field and no generated goals are passed, so CurrentFieldName is empty and
            // GeneratedGoalsJson falls back to DomainGoalsJson.
            var vars = BuildVariables(request, null, null);
            ValidatePlaceholders(template.ContextPrompt ?? "", vars);
            var userPart = ReplacePlaceholders(template.ContextPrompt ?? "", vars);
            userMsg = userPart + "\n\n---\n\n" + template.RulesPrompt + "\n\n---\n\n" + template.OutputSchema;
            systemMsg = template.SystemPrompt ?? "";
        }

        /// <summary>
        /// 仅串联 system + context + 训练建议专项规则 + 输出结构，以 IEP_ADVICE 模板驱动建议审查稿。
        /// </summary>
        public void RenderAdvice(AIPlanPromptTemplate template, Pep3IepPlanGenerateRequest request, out string systemMsg, out string userMsg, string goalReviewSummaryJson = null)
        {
            if (template == null)
                throw new InvalidOperationException("没有已启用的训练建议专项模板（IEP_ADVICE），请在提示词管理中启用。");

            // GoalReviewSummaryJson falls back to the compact domain summary when no goal review
            // output is given.
            var vars = BuildAdviceVariables(request, goalReviewSummaryJson);
            ValidatePlaceholders(template.ContextPrompt ?? "", vars);
            var userPart = ReplacePlaceholders(template.ContextPrompt ?? "", vars);
            userMsg = userPart + "\n\n---\n\n" + template.RulesPrompt + "\n\n---\n\n" + template.OutputSchema;
            systemMsg = template.SystemPrompt ?? "";
        }

        public void RenderProgressMonth(AIPlanPromptTemplate template, Pep3IepPlanGenerateRequest request, List<IepDomainPlan> domainPlans, int monthIndex, string qaFeedback, out string systemMsg, out string userMsg)
        {
            if (template == null)
                throw new InvalidOperationException("没有已启用的月进度模板（IEP_PROGRESS_MONTH），请在提示词管理中启用。");

            var vars = BuildProgressMonthVariables(request, domainPlans, monthIndex);
            ValidatePlaceholders(template.ContextPrompt ?? "", vars);
            var userPart = ReplacePlaceholders(template.ContextPrompt ?? "", vars);
            userMsg = userPart + "\n\n---\n\n" + template.RulesPrompt + "\n\n---\n\n" + template.OutputSchema;
            // On a retry, the QA feedback is appended after the output schema, and only when it is
            // non-blank. A first pass therefore sends the template unchanged.
            if (!string.IsNullOrWhiteSpace(qaFeedback))
            {
                userMsg = userMsg + "\n\n---\n\n【QA校验反馈（请针对以下问题重新生成本月进度）】\n" + qaFeedback;
            }
            systemMsg = template.SystemPrompt ?? "";
        }

        public void RenderProgressQa(AIPlanPromptTemplate template, Pep3IepPlanGenerateRequest request, List<IepProgressMonthPlan> progressSchedule, out string systemMsg, out string userMsg)
        {
            if (template == null)
                throw new InvalidOperationException("没有已启用的进度校验模板（IEP_PROGRESS_QA），请在提示词管理中启用。");

            // This builder supplies only PlanConstraintJson and ProgressSummaryJson. A QA template
            // that uses any other name, such as ChildProfileJson, fails validation.
            var vars = BuildProgressQaVariables(request, progressSchedule);
            ValidatePlaceholders(template.ContextPrompt ?? "", vars);
            var userPart = ReplacePlaceholders(template.ContextPrompt ?? "", vars);
            userMsg = userPart + "\n\n---\n\n" + template.RulesPrompt + "\n\n---\n\n" + template.OutputSchema;
            systemMsg = template.SystemPrompt ?? "";
        }

        private Dictionary<string, string> BuildVariables(Pep3IepPlanGenerateRequest req, string currentFieldName = null, string generatedGoalsJson = null)
        {
            // MaxJsonLength is raised to int.MaxValue because JavaScriptSerializer otherwise
            // throws once its output passes the default length limit.
            var ser = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
            var childProfileJson = ser.Serialize(req.ChildProfile);
            var assessmentResultJson = ser.Serialize(req.AssessmentResults);
            var domainGoalsJson = ser.Serialize(req.DomainGoals);
            // Dates are written as yyyy-MM-dd text, and FieldName is empty when no field is given.
            var planConstraint = new { PlanStartDate = req.PlanStartDate.ToString("yyyy-MM-dd"), PlanEndDate = req.PlanEndDate.ToString("yyyy-MM-dd"), PlanDurationMonths = req.PlanDurationMonths, FieldName = currentFieldName ?? "", IndividualSessionsPerDay = req.IndividualSessionsPerDay, GroupSessionsPerDay = req.GroupSessionsPerDay, MinutesPerSession = req.MinutesPerSession };
            var planConstraintJson = ser.Serialize(planConstraint);

            // Keys are matched case-sensitively by both the validation and the regex replacement,
            // so template names must use this exact casing.
            return new Dictionary<string, string>
            {
                { "ChildProfileJson", childProfileJson },
                { "AssessmentResultJson", assessmentResultJson },
                { "DomainGoalsJson", domainGoalsJson },
                { "GeneratedGoalsJson", generatedGoalsJson ?? domainGoalsJson },
                { "CurrentFieldName", currentFieldName ?? "" },
                { "PlanConstraintJson", planConstraintJson }
            };
        }

        private Dictionary<string, string> BuildAdviceVariables(Pep3IepPlanGenerateRequest req, string goalReviewSummaryJson = null)
        {
            var ser = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
            var childProfileJson = ser.Serialize(req.ChildProfile);
            var assessmentResultJson = ser.Serialize(req.AssessmentResults);
            // DomainSummaryJson：压缩的“域 + 目标编码 CdStudy 列表”，不携带目标正文，减轻 token 负担。
            // 训练建议主要需要域的 CdStudy 列表来定位适用年龄与类别，这里保留最小信息。
            var domainSummary = (req.DomainGoals ?? new List<Pep3IepDomainGoal>())
                .Select(d => new
                {
                    FieldName = d.FieldName,
                    CdStudies = (d.Goals ?? new List<Pep3IepGoalItem>())
                        .Select(g => g.CdStudy)
                        .Where(s => !string.IsNullOrWhiteSpace(s))
                        .Distinct()
                        .ToList()
                })
                .ToList();
            var domainSummaryJson = ser.Serialize(domainSummary);
            // The advice constraint carries only the duration and session counts, without the
            // dates or FieldName used by the main plan.
            var planConstraint = new
            {
                PlanDurationMonths = req.PlanDurationMonths,
                IndividualSessionsPerDay = req.IndividualSessionsPerDay,
                GroupSessionsPerDay = req.GroupSessionsPerDay,
                MinutesPerSession = req.MinutesPerSession
            };
            var planConstraintJson = ser.Serialize(planConstraint);

            return new Dictionary<string, string>
            {
                { "ChildProfileJson", childProfileJson },
                { "AssessmentResultJson", assessmentResultJson },
                { "DomainSummaryJson", domainSummaryJson },
                { "GoalReviewSummaryJson", goalReviewSummaryJson ?? domainSummaryJson },
                { "PlanConstraintJson", planConstraintJson }
            };
        }

        private Dictionary<string, string> BuildProgressMonthVariables(Pep3IepPlanGenerateRequest req, List<IepDomainPlan> domainPlans, int monthIndex)
        {
            // Starts from the full plan variable set, so month templates may use every main-plan
            // name plus the month names added below.
            var vars = BuildVariables(req, null, null);
            var ser = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
            // Domains that are null or have a blank FieldName are dropped. For every other domain,
            // MonthPlan is the first entry whose MonthIndex matches, or null. For example, with
            // monthIndex 2, a domain with months 1 to 3 yields its month 2 entry, while a domain
            // with only month 1 yields MonthPlan null.
            var monthPlansSummary = (domainPlans ?? new List<IepDomainPlan>())
                .Where(d => d != null && !string.IsNullOrWhiteSpace(d.FieldName))
                .Select(d => new
                {
                    FieldName = d.FieldName,
                    MonthPlan = (d.MonthlyPlan ?? new List<IepMonthPlan>())
                        .Where(m => m != null && m.MonthIndex == monthIndex)
                        .Select(m => new
                        {
                            m.MonthIndex,
                            m.MonthGoal,
                            m.GoalChecklists,
                            m.TargetCriteria
                        })
                        .FirstOrDefault()
                })
                .ToList();

            var monthPlansJson = ser.Serialize(monthPlansSummary);
            vars["DomainMonthPlansJson"] = monthPlansJson;
            // DomainGoalsJson is overwritten with the same month summary, so a template written
            // for {{DomainGoalsJson}} receives this month's plans rather than the whole goal list.
            vars["DomainGoalsJson"] = monthPlansJson;
            vars["MonthIndex"] = monthIndex.ToString();
            return vars;
        }

        private Dictionary<string, string> BuildProgressQaVariables(Pep3IepPlanGenerateRequest req, List<IepProgressMonthPlan> progressSchedule)
        {
            var ser = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
            var planConstraint = new { PlanStartDate = req.PlanStartDate.ToString("yyyy-MM-dd"), PlanEndDate = req.PlanEndDate.ToString("yyyy-MM-dd"), PlanDurationMonths = req.PlanDurationMonths, IndividualSessionsPerDay = req.IndividualSessionsPerDay, GroupSessionsPerDay = req.GroupSessionsPerDay, MinutesPerSession = req.MinutesPerSession };
            // A null schedule is serialized as an empty array rather than null.
            var progressSummaryJson = ser.Serialize(progressSchedule ?? new List<IepProgressMonthPlan>());
            var planConstraintJson = ser.Serialize(planConstraint);
            return new Dictionary<string, string> { { "PlanConstraintJson", planConstraintJson }, { "ProgressSummaryJson", progressSummaryJson } };
        }

        /// <summary>
        /// Scans left to right for "{{" and then the next "}}", trims the name between them, and
        /// throws on the first name missing from vars. For example, "{{ A }} x {{B}}" checks A,
        /// then B. An opening "{{" with no closing "}}" ends the scan without an error.
        /// </summary>
        private void ValidatePlaceholders(string templateText, Dictionary<string, string> vars)
        {
            int idx = 0;
            while (true)
            {
                int start = templateText.IndexOf("{{", idx, StringComparison.Ordinal);
                if (start == -1) break;
                int end = templateText.IndexOf("}}", start + 2, StringComparison.Ordinal);
                if (end == -1) break;
                var token = templateText.Substring(start + 2, end - start - 2).Trim();
                if (!vars.ContainsKey(token))
                    throw new InvalidOperationException("提示词模板中含有未提供的变量：{{" + token + "}}");
                // Resuming after the closing braces keeps the scan moving forward, so each pair is
                // visited once.
                idx = end + 2;
            }
        }

        /// <summary>
        /// Whitespace inside the braces is allowed as in validation, so "{{ A }}" is replaced like
        /// "{{A}}". The values are not escaped, and a value that itself contains "{{Key}}" may be
        /// replaced by a later key.
        /// </summary>
        private string ReplacePlaceholders(string template, Dictionary<string, string> vars)
        {
            var text = template;
            foreach (var kv in vars)
            {
                // The MatchEvaluator returns the value literally. Passing the value as a
                // replacement string would make "$" sequences inside the JSON act as group
                // references. Regex.Escape keeps any special characters in the key literal.
                text = Regex.Replace(text, @"\{\{\s*" + Regex.Escape(kv.Key) + @"\s*\}\}", m => kv.Value);
            }
            return text;
        }
    }
}
