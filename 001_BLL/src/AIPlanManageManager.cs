/*
 * Groups the administration calls for AI plan prompts: prompt template CRUD and activation, the
 * debug-logging and goal-review switches, debug log browsing and purging, and saved IEP plan
 * history. Each call is forwarded to its own data service. Only SavePlan and RestorePlan add
 * logic: they turn a generated plan and the request that produced it into two JSON strings on a
 * new record, and later read them back with the same serializer settings, so a saved plan can be
 * shown again as it was generated.
 */
using System;
using System.Collections.Generic;
using DAL;
using Models;

namespace BLL
{
    /// <summary>
    /// AI计划制定：模板管理（CRUD）
    /// </summary>
    public class AIPlanManageManager
    {
        private readonly AIPlanPromptTemplateService _tplSvc          = new AIPlanPromptTemplateService();
        private readonly AIDebugSettingService       _dbgSvc          = new AIDebugSettingService();
        private readonly AIDebugLogService           _logSvc          = new AIDebugLogService();
        private readonly Pep3IepPlanRecordService    _planSvc         = new Pep3IepPlanRecordService();
        private readonly Pep3IepGoalReviewSwitchService _goalReviewSwitchSvc = new Pep3IepGoalReviewSwitchService();

        // ── 模板管理 ──────────────────────────────────────────────────
        public List<AIPlanPromptTemplate> GetAllTemplates()
            => _tplSvc.GetAll();

        public AIPlanPromptTemplate GetActiveTemplate()
            => _tplSvc.GetActive();

        public AIPlanPromptTemplate GetTemplateById(int id)
            => _tplSvc.GetById(id);

        public void InsertTemplate(AIPlanPromptTemplate m)
            => _tplSvc.Insert(m);

        public void UpdateTemplate(AIPlanPromptTemplate m)
            => _tplSvc.Update(m);

        public void SetActiveTemplate(int id)
            => _tplSvc.SetActive(id);

        public void DeleteTemplate(int id)
            => _tplSvc.Delete(id);

        // ── 调试日志设置 ──────────────────────────────────────────────
        public AIDebugSetting GetDebugSetting()
            => _dbgSvc.Get();

        public void SetDebugLog(bool enable)
            => _dbgSvc.SetDebugLog(enable);

        public bool IsDebugEnabled()
            => _dbgSvc.IsDebugEnabled();

        public bool GetGoalReviewEnabled()
            => _goalReviewSwitchSvc.IsEnabled();

        public void SetGoalReviewEnabled(bool enable)
            => _goalReviewSwitchSvc.SetEnabled(enable);

        // ── 调试日志查询 ──────────────────────────────────────────────
        public List<AIDebugLog> GetDebugLogPage(DateTime from, DateTime to, int maxRows = 200)
            => _logSvc.GetPage(from, to, maxRows);

        public AIDebugLog GetDebugLogById(int id)
            => _logSvc.GetById(id);

        /// <summary>
        /// Pairs with DeleteDebugLogsOlderThan on the same cutoff, and both return a row count.
        /// </summary>
        public int CountDebugLogsOlderThan(DateTime cutoff)
            => _logSvc.CountOlderThan(cutoff);

        public int DeleteDebugLogsOlderThan(DateTime cutoff)
            => _logSvc.DeleteOlderThan(cutoff);

        // ── IEP计划保存/历史/恢复 ──────────────────────────────────────

        /// <summary>将生成结果保存到计划历史，返回新记录 ID</summary>
        public int SavePlan(IepPlanGenerateResult result, Pep3IepPlanGenerateRequest request)
        {
            // MaxJsonLength is lifted to int.MaxValue because whole plans and whole requests are
            // stored as JSON text.
            var serializer = new System.Web.Script.Serialization.JavaScriptSerializer { MaxJsonLength = int.MaxValue };
            // A missing request or child profile gives an empty child name, and the record gets
            // AssessmentId 0 instead of an exception.
            var childName = request?.ChildProfile?.ChildName ?? "";
            // The title joins IEP计划, the child name, the plan start date as yyyyMMdd and the
            // current hour and minute as HHmm with underscores. A null request leaves the date
            // part empty.
            var title = $"IEP计划_{childName}_{request?.PlanStartDate:yyyyMMdd}_{DateTime.Now:HHmm}";
            var record = new Pep3IepPlanRecord
            {
                AssessmentId = request?.AssessmentId ?? 0,
                ChildName    = childName,
                PlanTitle    = title,
                PlanJson     = serializer.Serialize(result),
                RequestJson  = serializer.Serialize(request)
            };
            // The returned ID is whatever the plan service's Insert produces, and it can be passed
            // back to GetPlanById or DeletePlan.
            return _planSvc.Insert(record);
        }

        /// <summary>获取指定评估的计划历史列表</summary>
        public List<Pep3IepPlanRecord> GetPlanList(int assessmentId)
            => _planSvc.GetListByAssessment(assessmentId);

        /// <summary>按ID获取单条计划</summary>
        public Pep3IepPlanRecord GetPlanById(int id)
            => _planSvc.GetById(id);

        /// <summary>删除计划记录</summary>
        public void DeletePlan(int id)
            => _planSvc.Delete(id);

        /// <summary>将保存的 JSON 反序列化为计划结果 + 请求参数，供前端恢复显示</summary>
        public void RestorePlan(Pep3IepPlanRecord record, out IepPlanGenerateResult result, out Pep3IepPlanGenerateRequest request)
        {
            // Fails fast on a null record. The two JSON columns are then deserialized
            // independently, with the same MaxJsonLength setting that SavePlan used.
            if (record == null) throw new ArgumentNullException(nameof(record));
            var serializer = new System.Web.Script.Serialization.JavaScriptSerializer { MaxJsonLength = int.MaxValue };
            result  = serializer.Deserialize<IepPlanGenerateResult>(record.PlanJson);
            request = serializer.Deserialize<Pep3IepPlanGenerateRequest>(record.RequestJson);
        }
    }
}
