using System;
using System.Collections.Generic;

namespace Models
{
    //============================================AI服务商配置表
    /// <summary>
    /// AI服务商配置表
    /// </summary>
    [Serializable]
    public class AIProviderConfig
    {
        /// <summary>
        /// Identity key of the provider configuration.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// AI服务商名称
        /// </summary>
        public string ProviderName { get; set; }

        /// <summary>
        /// API端点URL
        /// </summary>
        public string APIEndpoint { get; set; }

        /// <summary>
        /// API密钥
        /// </summary>
        public string APIKey { get; set; }

        /// <summary>
        /// 模型名称
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// 最大Token数
        /// </summary>
        public int MaxTokens { get; set; }

        /// <summary>
        /// 温度参数
        /// </summary>
        public decimal Temperature { get; set; }

        /// <summary>
        /// 配置描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// 是否禁用模型思考模式（部分中转站支持此开关）
        /// </summary>
        public bool DisableThinking { get; set; }

        /// <summary>
        /// 流式读取全程超时秒数；0=不限时
        /// </summary>
        public int StreamTimeoutSeconds { get; set; }

        /// <summary>
        /// 每千 token 输入计费单价（元）
        /// </summary>
        public decimal InputPricePerKToken { get; set; }

        /// <summary>
        /// 每千 token 输出计费单价（元）
        /// </summary>
        public decimal OutputPricePerKToken { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime UpdatedAt { get; set; }

        /// <summary>
        /// 获取网页中需要的掩码Key
        /// </summary>
        public string MaskedApiKey
        {
            // Produces the key text shown on the web page, never the full key. A blank or
            // whitespace key gives an empty string, the exact value "sk-mock-key" gives a
            // mock-mode label, and anything else keeps at most the first 10 characters followed by
            // "...".
            get
            {
                if (string.IsNullOrWhiteSpace(APIKey))
                {
                    return string.Empty;
                }

                // This exact, case-sensitive comparison is the only way a key is labelled as mock
                // mode. A key with surrounding spaces does not match and falls through to normal
                // masking.
                if (APIKey == "sk-mock-key")
                {
                    return "Mock 模式";
                }

                // Math.Min guards Substring against keys shorter than 10 characters. For example,
                // "abc" becomes "abc...", so a short key is shown in full apart from the suffix.
                return APIKey.Substring(0, Math.Min(10, APIKey.Length)) + "...";
            }
        }

        public string ActiveText
        {
            get
            {
                // Display text only, derived from IsActive.
                return IsActive ? "已启用" : "未启用";
            }
        }
    }

    //============================================AI调试日志表
    /// <summary>
    /// AI调试日志表
    /// </summary>
    [Serializable]
    public class AIDebugLog
    {
        /// <summary>
        /// RequestId ties a log row to one AI call, and IEPAssemblyMeta stores such IDs as its
        /// source references.
        /// </summary>
        public int ID { get; set; }
        public string RequestId { get; set; }
        public int ConfigId { get; set; }
        public string ModelName { get; set; }
        public int TemplateId { get; set; }
        public string TemplateType { get; set; }
        public int TemplateVersionNo { get; set; }
        public int AssessmentId { get; set; }
        public string RenderedSystemPrompt { get; set; }
        public string RenderedUserPrompt { get; set; }
        public string RawResponse { get; set; }
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }
        public int DurationMs { get; set; }
        public DateTime CreatedAt { get; set; }
        /// <summary>
        /// 调用时所属机构（null=v5 升级前旧数据）
        /// </summary>
        public int? SchoolId { get; set; }
        /// <summary>
        /// 本次调用 input token 数
        /// </summary>
        public int? InputTokens { get; set; }
        /// <summary>
        /// 本次调用 output token 数
        /// </summary>
        public int? OutputTokens { get; set; }
        /// <summary>
        /// 本次调用计费金额（失败时 null）
        /// </summary>
        public decimal? BilledAmount { get; set; }

        public string StatusText
        {
            get
            {
                // The text reflects IsSuccess only, even when ErrorMessage is empty.
                return IsSuccess ? "成功" : "失败";
            }
        }
    }

    //============================================AI余额与扣费
    /// <summary>
    /// 机构月度账单
    /// </summary>
    [Serializable]
    public class AIBillingMonthly
    {
        public int ID { get; set; }
        /// <summary>
        /// Each row is one school's running total for the single month named in BillingMonth.
        /// </summary>
        public int SchoolId { get; set; }
        /// <summary>
        /// 格式 "yyyy-MM"
        /// </summary>
        public string BillingMonth { get; set; }
        public int TotalCalls { get; set; }
        /// <summary>
        /// TotalAmount is in the same currency unit (元) as BilledAmount on AIDebugLog and AIBalance
        /// on SchoolInfo.
        /// </summary>
        public decimal TotalAmount { get; set; }
        public DateTime UpdatedAt { get; set; }
    }

    /// <summary>
    /// 余额充值记录
    /// </summary>
    [Serializable]
    public class AIRechargeLog
    {
        public int ID { get; set; }
        public int SchoolId { get; set; }
        /// <summary>
        /// 充值金额（负数表示扣除）
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// BalanceBefore and BalanceAfter are snapshots taken when the row is written. For a
        /// consistent row, BalanceAfter = BalanceBefore + Amount, for example 100 + (-20) = 80 when
        /// Amount is a deduction.
        /// </summary>
        public decimal BalanceBefore { get; set; }
        public decimal BalanceAfter { get; set; }
        /// <summary>
        /// 操作员姓名快照
        /// </summary>
        public string OperatorName { get; set; }
        public DateTime CreatedAt { get; set; }
    }

    //============================================AI调试设置表
    /// <summary>
    /// AI调试设置表
    /// </summary>
    [Serializable]
    public class AIDebugSetting
    {
        public int ID { get; set; }
        public bool EnableDebugLog { get; set; }
        public DateTime UpdatedAt { get; set; }
    }

    //============================================AI生成提示词模板表
    /// <summary>
    /// AI生成提示词模板表
    /// </summary>
    [Serializable]
    public class AIPlanPromptTemplate
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 模板名称
        /// </summary>
        public string TemplateName { get; set; }

        /// <summary>
        /// 模板类型
        /// </summary>
        public string TemplateType { get; set; }

        /// <summary>
        /// 系统提示词
        /// </summary>
        public string SystemPrompt { get; set; }

        /// <summary>
        /// 上下文提示词
        /// </summary>
        public string ContextPrompt { get; set; }

        /// <summary>
        /// 规则提示词
        /// </summary>
        public string RulesPrompt { get; set; }

        /// <summary>
        /// 输出Schema
        /// </summary>
        public string OutputSchema { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        public int VersionNo { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool IsActive { get; set; }

        public string Remark { get; set; }

        public DateTime CreatedAt { get; set; }

        public DateTime UpdatedAt { get; set; }

        public string ActiveText
        {
            get
            {
                // Display text only, derived from IsActive.
                return IsActive ? "已启用" : "未启用";
            }
        }
    }

    //============================================PEP-3 IEP 审核结果模型
    /// <summary>
    /// 审核结果模型
    /// </summary>
    [Serializable]
    public class IepGoalReviewResult
    {
        public List<IepDomainReview> DomainReviews { get; set; }
        public IepGlobalReview GlobalReview { get; set; }
        public IepPipelineGate PipelineGate { get; set; }
    }

    [Serializable]
    public class IepDomainReview
    {
        public string FieldName { get; set; }
        public List<IepGoalReviewRow> ReviewRows { get; set; }
        public List<IepGoalTransformNote> TransformNotes { get; set; }
        public List<string> FinalTargetSkills { get; set; }
        public List<string> SelectedCdContents { get; set; }
        public IepDomainGoalAssembleData DomainGoalAssembleData { get; set; }
    }

    [Serializable]
    public class IepGoalReviewRow
    {
        /// <summary>
        /// Only rows with Selected set contribute their FinalTarget to the domain's final target
        /// skills.
        /// </summary>
        public bool Selected { get; set; }
        public string FinalTarget { get; set; }
        public string RawStudyTopic { get; set; }
        public string RawProject { get; set; }
        public string RawTarget { get; set; }
        public string ReviewOpinion { get; set; }
        public string Reason { get; set; }
    }

    [Serializable]
    public class IepGoalTransformNote
    {
        public string Action { get; set; }
        public List<string> FromTargets { get; set; }
        public string ToFinalTarget { get; set; }
        public string Reason { get; set; }
    }

    [Serializable]
    public class IepDomainGoalAssembleData
    {
        public List<string> BaselineAnchors { get; set; }
        public List<string> SummaryAnchors { get; set; }
    }

    [Serializable]
    public class IepGlobalReview
    {
        public string DistributionCheck { get; set; }
        public string LoadCheck { get; set; }
        public string AdjustmentSummary { get; set; }
    }

    [Serializable]
    public class IepPipelineGate
    {
        /// <summary>
        /// GatePassed decides whether the reviewed goals may go on to plan generation, and
        /// GateReason explains the result.
        /// </summary>
        public bool GatePassed { get; set; }
        public string GateReason { get; set; }
    }

    [Serializable]
    public class IepGeneratedDomainGoal
    {
        public string FieldName { get; set; }
        public List<string> FinalTargetSkills { get; set; }
        public List<string> BaselineAnchors { get; set; }
        public List<string> SummaryAnchors { get; set; }
    }

    [Serializable]
    public class IepGoalReviewSummaryItem
    {
        public string FieldName { get; set; }
        public List<string> SelectedCdContents { get; set; }
        public List<string> FinalTargetSkills { get; set; }
        public bool GatePassed { get; set; }
    }

    //============================================PEP-3 IEP 生成结果模型
    /// <summary>
    /// 生成结果模型
    /// </summary>
    [Serializable]
    public class IepPlanGenerateResult
    {
        public List<IepDomainPlan> Domains { get; set; }
        public List<IepProgressMonthPlan> TrainingProgressSchedule { get; set; }
        public IepAssemblyMeta AssemblyMeta { get; set; }
        public List<IepDomainAdvice> AdvicePatches { get; set; }
    }

    [Serializable]
    public class IepAdviceResult
    {
        public List<IepDomainAdvice> DomainAdvices { get; set; }
    }

    [Serializable]
    public class IepDomainAdvice
    {
        public string FieldName { get; set; }
        public string ClinicalNotes { get; set; }
        public string ParentGuidance { get; set; }
        public string AdjustmentTriggers { get; set; }
        public string RiskAndFallback { get; set; }
    }

    [Serializable]
    public class IepDomainPlan
    {
        public string FieldName { get; set; }
        public IepDomainGoalSection DomainGoal { get; set; }
        public List<IepTrainingTask> TrainingContent { get; set; }
        public IepTeachingMethod TeachingMethod { get; set; }
        public IepTrainingAdvice TrainingAdvice { get; set; }
        public List<IepMonthPlan> MonthlyPlan { get; set; }
    }

    [Serializable]
    public class IepDomainGoalSection
    {
        public string BaselineSkills { get; set; }
        public List<string> TargetSkills { get; set; }
        public string GoalSummary { get; set; }
    }

    [Serializable]
    public class IepTrainingTask
    {
        public string TaskName { get; set; }
        public string TaskGoalLink { get; set; }
        public List<string> SpecificItems { get; set; }
        public List<string> OperationSteps { get; set; }
        public string Materials { get; set; }
    }

    [Serializable]
    public class IepTeachingMethod
    {
        public string PrimaryMethod { get; set; }
        public string PromptStrategy { get; set; }
        public string ReinforcementPlan { get; set; }
        public string GeneralizationApproach { get; set; }
    }

    [Serializable]
    public class IepTrainingAdvice
    {
        public string ClinicalNotes { get; set; }
        public string ParentGuidance { get; set; }
        public string AdjustmentTriggers { get; set; }
        public string RiskAndFallback { get; set; }
    }

    [Serializable]
    public class IepMonthPlan
    {
        /// <summary>
        /// MonthIndex identifies the month within the plan, and TrainingProgressSchedule uses it to
        /// line its months up with MonthlyPlan.
        /// </summary>
        public int MonthIndex { get; set; }
        public string MonthGoal { get; set; }
        public List<IepGoalChecklist> GoalChecklists { get; set; }
        public string TargetCriteria { get; set; }
        public string DataRequirement { get; set; }
        public string ReviewNote { get; set; }
    }

    [Serializable]
    public class IepGoalChecklist
    {
        public string Goal { get; set; }
        public List<string> Checklist { get; set; }
    }

    [Serializable]
    public class IepProgressMonthPlan
    {
        public int MonthIndex { get; set; }
        public List<IepProgressWeekPlan> Weeks { get; set; }
    }

    [Serializable]
    public class IepProgressWeekPlan
    {
        /// <summary>
        /// WeekIndex orders the weeks inside one progress month.
        /// </summary>
        public int WeekIndex { get; set; }
        public List<IepProgressContentItem> TrainingContent { get; set; }
        public List<IepProgressActivity> Activities { get; set; }
        public string CoverageNote { get; set; }
    }

    [Serializable]
    public class IepProgressActivity
    {
        public string Name { get; set; }
        public string Form { get; set; }
        public int Minutes { get; set; }
        /// <summary>
        /// ChecklistRefs point to checklist entries of the same week's TrainingContent items.
        /// </summary>
        public List<string> ChecklistRefs { get; set; }
    }

    [Serializable]
    public class IepProgressContentItem
    {
        public int Seq { get; set; }
        public string Domain { get; set; }
        public string Goal { get; set; }
        public List<string> Checklist { get; set; }
    }

    [Serializable]
    public class IepAssemblyMeta
    {
        /// <summary>
        /// These hold RequestId values of the AI calls whose outputs were assembled into the plan.
        /// </summary>
        public string AdviceSourceRequestId { get; set; }
        public List<string> ProgressSourceRequestIds { get; set; }
        public List<string> AssemblyWarnings { get; set; }
    }

    //============================================IEP 目标审核记录表
    /// <summary>
    /// IEP 目标审核记录表
    /// </summary>
    [Serializable]
    public class Pep3IepGoalReviewRecord
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 评估ID
        /// </summary>
        public int AssessmentId { get; set; }

        /// <summary>
        /// 审核请求ID
        /// </summary>
        public string RequestId { get; set; }

        /// <summary>
        /// 审核模板名称
        /// </summary>
        public string ReviewTemplateName { get; set; }

        /// <summary>
        /// 审核结果JSON
        /// </summary>
        public string ReviewJson { get; set; }

        /// <summary>
        /// 最终确认JSON
        /// </summary>
        public string FinalSelectedJson { get; set; }

        /// <summary>
        /// 是否审核通过
        /// </summary>
        public bool ReviewPassed { get; set; }

        /// <summary>
        /// 审核人
        /// </summary>
        public string Reviewer { get; set; }

        /// <summary>
        /// 审核时间
        /// </summary>
        public DateTime? ReviewedAt { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime UpdatedAt { get; set; }
    }

    //============================================IEP 目标审核功能开关表
    /// <summary>
    /// IEP 目标审核功能开关表
    /// </summary>
    [Serializable]
    public class Pep3IepGoalReviewSwitch
    {
        /// <summary>
        /// 主键ID（固定为1）
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 是否启用目标审核
        /// </summary>
        public bool EnableGoalReview { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime UpdatedAt { get; set; }
    }

    //============================================PEP-3 IEP 生成请求模型
    /// <summary>
    /// PEP-3 IEP 生成请求
    /// </summary>
    [Serializable]
    public class Pep3IepPlanGenerateRequest
    {
        /// <summary>
        /// 评估ID
        /// </summary>
        public int AssessmentId { get; set; }

        /// <summary>
        /// 机构ID
        /// </summary>
        public int SchoolId { get; set; }

        /// <summary>
        /// 机构名称
        /// </summary>
        public string SchoolName { get; set; }

        /// <summary>
        /// 方案开始日期
        /// </summary>
        public DateTime PlanStartDate { get; set; }

        /// <summary>
        /// 方案时长（月数）
        /// </summary>
        public int PlanDurationMonths { get; set; }

        /// <summary>
        /// 方案结束日期
        /// </summary>
        public DateTime PlanEndDate { get; set; }

        /// <summary>
        /// 每天个体训练次数
        /// </summary>
        public int IndividualSessionsPerDay { get; set; }

        /// <summary>
        /// 每天集体训练次数
        /// </summary>
        public int GroupSessionsPerDay { get; set; }

        /// <summary>
        /// 每次训练时长（分钟）
        /// </summary>
        public int MinutesPerSession { get; set; }

        /// <summary>
        /// 儿童基本信息
        /// </summary>
        public Pep3IepChildProfile ChildProfile { get; set; }

        /// <summary>
        /// 评估结果列表
        /// </summary>
        public List<Pep3IepAssessmentResultItem> AssessmentResults { get; set; }

        /// <summary>
        /// 各发展领域目标列表
        /// </summary>
        public List<Pep3IepDomainGoal> DomainGoals { get; set; }
    }

    /// <summary>
    /// 儿童基本信息
    /// </summary>
    [Serializable]
    public class Pep3IepChildProfile
    {
        /// <summary>
        /// 儿童姓名
        /// </summary>
        public string ChildName { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public string Gender { get; set; }

        /// <summary>
        /// 出生日期
        /// </summary>
        public string BirthDate { get; set; }

        /// <summary>
        /// 评估日期
        /// </summary>
        public string AssessmentDate { get; set; }

        /// <summary>
        /// 年龄（月）
        /// </summary>
        public int AgeMonths { get; set; }

        /// <summary>
        /// 评估类型
        /// </summary>
        public string EvaluationType { get; set; }
    }

    /// <summary>
    /// 评估结果项
    /// </summary>
    [Serializable]
    public class Pep3IepAssessmentResultItem
    {
        /// <summary>
        /// 顺序号
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 领域名称
        /// </summary>
        public string DomainName { get; set; }

        /// <summary>
        /// 发展年龄
        /// </summary>
        public int? AgeOfDevelopment { get; set; }

        /// <summary>
        /// 发展水平
        /// </summary>
        public string DevelopmentLevel { get; set; }
    }

    /// <summary>
    /// 领域目标
    /// </summary>
    [Serializable]
    public class Pep3IepDomainGoal
    {
        /// <summary>
        /// 领域字段名
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// 目标列表
        /// </summary>
        public List<Pep3IepGoalItem> Goals { get; set; }
    }

    /// <summary>
    /// 目标项
    /// </summary>
    [Serializable]
    public class Pep3IepGoalItem
    {
        /// <summary>
        /// 课题域
        /// </summary>
        public string CdStudy { get; set; }

        /// <summary>
        /// 子课题域
        /// </summary>
        public string CdProject { get; set; }

        /// <summary>
        /// 课题内容
        /// </summary>
        public string CdContent { get; set; }

        /// <summary>
        /// 起始月龄
        /// </summary>
        public int BeginMonthAge { get; set; }
    }

    //============================================IEP方案记录表
    /// <summary>
    /// IEP方案记录表
    /// </summary>
    [Serializable]
    public class Pep3IepPlanRecord
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 评估ID
        /// </summary>
        public int AssessmentId { get; set; }

        /// <summary>
        /// 儿童姓名
        /// </summary>
        public string ChildName { get; set; }

        /// <summary>
        /// 方案标题
        /// </summary>
        public string PlanTitle { get; set; }

        /// <summary>
        /// 方案JSON
        /// </summary>
        public string PlanJson { get; set; }

        /// <summary>
        /// 请求JSON
        /// </summary>
        public string RequestJson { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime UpdatedAt { get; set; }
    }

    //============================================家长端令牌验证结果
    /// <summary>
    /// 家长端令牌验证结果
    /// </summary>
    [Serializable]
    public class TokenValidationResult
    {
        /// <summary>
        /// 是否合法
        /// </summary>
        public bool IsValid { get; set; }

        /// <summary>
        /// 评估ID
        /// </summary>
        public int AssessmentId { get; set; }

        /// <summary>
        /// 是否已填写
        /// </summary>
        public bool IsCompleted { get; set; }

        /// <summary>
        /// 是否有效
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// 是否过期
        /// </summary>
        public bool IsExpired { get; set; }

        /// <summary>
        /// 访问次数
        /// </summary>
        public int AccessCount { get; set; }

        /// <summary>
        /// 验证消息
        /// </summary>
        public string Message { get; set; }
    }

    //============================================家长端访问令牌信息
    /// <summary>
    /// 家长端访问令牌信息
    /// </summary>
    [Serializable]
    public class CaregiverTokenInfo
    {
        /// <summary>
        /// 令牌ID
        /// </summary>
        public int TokenId { get; set; }

        /// <summary>
        /// 令牌值
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// 过期日期
        /// </summary>
        public DateTime? ExpiryDate { get; set; }

        /// <summary>
        /// 是否已填写
        /// </summary>
        public bool IsCompleted { get; set; }

        /// <summary>
        /// 访问次数
        /// </summary>
        public int AccessCount { get; set; }

        /// <summary>
        /// 最后一次访问日期
        /// </summary>
        public DateTime? LastAccessDate { get; set; }
    }

    //============================================儿童发展课题表
    /// <summary>
    /// 儿童发展课题表
    /// </summary>
    [Serializable]
    public class ChildDevelopment
    {
        /// <summary>
        /// IsSelected defaults to true, so every recommended item starts out selected until it is
        /// explicitly cleared.
        /// </summary>
        public int CdId { get; set; }

        /// <summary>
        /// 课题编码
        /// </summary>
        public string CdEncoding { get; set; }

        /// <summary>
        /// 课题域
        /// </summary>
        public string CdField { get; set; }

        /// <summary>
        /// 课题域
        /// </summary>
        public string CdStudy { get; set; }

        /// <summary>
        /// 课程模块
        /// </summary>
        public string CdProject { get; set; }

        /// <summary>
        /// 课题目标
        /// </summary>
        public string CdContent { get; set; }

        /// <summary>
        /// 起始月龄
        /// </summary>
        public int BeginMonthAge { get; set; }

        /// <summary>
        /// 推荐列表是否选中
        /// </summary>
        public bool IsSelected { get; set; } = true;
    }

    //============================================测评项目表
    /// <summary>
    /// 测评项目表
    /// </summary>
    [Serializable]
    public class EvaluationProject
    {
        /// <summary>
        /// 项目编码
        /// </summary>
        public string PeCode { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string PeProject { get; set; }

        /// <summary>
        /// 操作任务
        /// </summary>
        public string PeTask { get; set; }

        /// <summary>
        /// 道具
        /// </summary>
        public string PeEquipment { get; set; }

        /// <summary>
        /// 施测方法
        /// </summary>
        public string PeMethod { get; set; }

        /// <summary>
        /// 一级关系
        /// </summary>
        public string Pep3Field { get; set; }

        /// <summary>
        /// 评分标准
        /// </summary>
        public string PeStandards { get; set; }

        /// <summary>
        /// 菜单页数
        /// </summary>
        public int? PePage { get; set; }

        /// <summary>
        /// 记分数单元格
        /// </summary>
        public string RecordCell { get; set; }

        /// <summary>
        /// 通过数单元格
        /// </summary>
        public string PerformanceCell { get; set; }

        /// <summary>
        /// 教育建议_PEP-3
        /// </summary>
        public string Pep3EducationPlan { get; set; }

        /// <summary>
        /// 教育建议_ABLLS-R
        /// </summary>
        public string ABLLSREducationPlan { get; set; }

        /// <summary>
        /// 测评记录
        /// </summary>
        public Pep3EvaluationRecord Pep3EvaluationRecord { get; set; }
    }

    //============================================PEP-3评估记录表
    /// <summary>
    /// PEP-3评估记录表
    /// </summary>
    [Serializable]
    public class Pep3EvaluationRecord
    {
        /// <summary>
        /// Identity key of the score row.
        /// </summary>
        public int EvaluationRecordId { get; set; }

        /// <summary>
        /// AssessmentId is nullable, so a score row may exist without being linked to an
        /// assessment.
        /// </summary>
        public int? AssessmentId { get; set; }

        /// <summary>
        /// 评估项代码
        /// </summary>
        public string PeCode { get; set; }

        /// <summary>
        /// 记分数
        /// </summary>
        public int? RecordValue { get; set; }

        /// <summary>
        /// 通过数
        /// </summary>
        public string PerformanceValue { get; set; }

        /// <summary>
        /// 通过数：文本
        /// </summary>
        public string PerformanceText { get; set; }

        /// <summary>
        /// 记分数单元格
        /// </summary>
        public string RecordCell { get; set; }

        /// <summary>
        /// 通过数单元格
        /// </summary>
        public string PerformanceCell { get; set; }
    }

    //============================================评估人员表
    /// <summary>
    /// 评估人员表
    /// </summary>
    [Serializable]
    public class EvaluatorsInfo
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public int EvaluatorsId { get; set; }

        /// <summary>
        /// 机构ID
        /// </summary>
        public int? SchoolId { get; set; }

        /// <summary>
        /// 登录账号
        /// </summary>
        public string LoginName { get; set; }

        /// <summary>
        /// 登录密码
        /// </summary>
        public string PassWord { get; set; }

        /// <summary>
        /// 评估人员姓名
        /// </summary>
        public string EvaluatorsName { get; set; }

        /// <summary>
        /// 操作权限
        /// 1位：新增    2位：删除    4位：修改    8位：查看报告    16位：导出报告    32位：生成IEP
        /// </summary>
        public int Jurisdiction { get; set; }

        /// <summary>
        /// 账户状态
        /// 0：禁用  1：启用--  本人数据权限  2：启用--  机构数据权限  3：启用--  超级管理员
        /// </summary>
        public int? StatusId { get; set; }

        /// <summary>
        /// 累计测评人数
        /// </summary>
        public int? AccumulatedEvaluationTimes { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreationTime { get; set; }

        /// <summary>
        /// 备注信息
        /// </summary>
        public string Remarks { get; set; }

        /// <summary>
        /// 机构表
        /// </summary>
        public SchoolInfo SchoolInfo { get; set; }

        /// <summary>
        /// 账户状态
        /// 0：禁用  1：启用--  本人数据权限  2：启用--  机构数据权限  3：启用--  超级管理员
        /// </summary>
        public string StatusIdName
        {
            // A null StatusId and any value other than 1, 2 or 3 (including 0) both display as 禁用.
            // Adding a new status code therefore needs a new case here, or it will show as
            // disabled.
            get
            {
                if (StatusId != null)
                {
                    switch (StatusId)
                    {
                        case 1:
                            return "启用:本人";
                        case 2:
                            return "启用:机构";
                        case 3:
                            return "管理员";
                        default:
                            return "禁用";
                    }
                }
                // This covers the null case, giving the same 禁用 text as an unknown code.
                return "禁用";
            }
        }

        /// <summary>
        /// 操作权限详细
        /// 1位：新增    2位：删除    4位：修改    8位：查看报告    16位：导出报告    32位：生成IEP
        /// </summary>
        public string JurisdictionName
        {
            // Builds a comma-separated list of the granted permissions, in bit order. Bit i of
            // Jurisdiction maps to jurisdictionList[i], so the array order must match the
            // documented bit values 1, 2, 4, 8, 16, 32. For example, Jurisdiction = 9 (1 + 8)
            // gives "新增测评, 查看报告".
            get
            {
                // The display names follow the same order as the bit flags documented on
                // Jurisdiction.
                string[] jurisdictionList = { "新增测评", "删除测评", "修改测评", "查看报告", "导出报告", "生成IEP" };

                string returnResult = string.Empty;

                // Only the low six bits are read, so any higher bits set in Jurisdiction are
                // ignored, and 0 yields an empty string. Adding a permission means appending its
                // name here, at the index of its new bit.
                for (int i = 0; i < jurisdictionList.Length; i++)
                {
                    int flag = 1 << i;
                    if ((Jurisdiction & flag) != 0)
                    {
                        // The separator is added only before the second and later names, so there
                        // is no leading or trailing comma.
                        if (returnResult.Length > 0)
                        {
                            returnResult += ", ";
                        }
                        returnResult += jurisdictionList[i];
                    }
                }
                return returnResult;
            }
        }
    }

    //============================================PEP-3评估表
    /// <summary>
    /// PEP-3评估表
    /// </summary>
    [Serializable]
    public class Pep3Assessment
    {
        /// <summary>
        /// 评估ID
        /// </summary>
        public int AssessmentId { get; set; }

        /// <summary>
        /// 机构ID
        /// </summary>
        public int SchoolId { get; set; }

        /// <summary>
        /// 学生ID
        /// </summary>
        public int? StudentId { get; set; }

        /// <summary>
        /// 评估人员ID
        /// </summary>
        public int? EvaluatorsId { get; set; }

        /// <summary>
        /// 评估日期
        /// </summary>
        public DateTime? AssessmentDate { get; set; }

        /// <summary>
        /// 评估类型
        /// </summary>
        public string EvaluationType { get; set; }

        /// <summary>
        /// 课程开始日期
        /// </summary>
        public DateTime? IEPBeginDate { get; set; }

        /// <summary>
        /// 课程持续时间类型
        /// </summary>
        public int? IEPType { get; set; }

        /// <summary>
        /// 课程持续时间
        /// </summary>
        public string IEPTypeName
        {
            // Returns an empty string when IEPType is null. Otherwise it treats IEPType as a
            // number of months, so 6 gives "6个月".
            get
            {
                if (IEPType != null)
                {
                    // The unit "个月" is always appended after the number, with no plural or range
                    // handling.
                    return IEPType.Value.ToString() + "个月";
                }
                return "";
            }
        }

        /// <summary>
        /// 下一阶段课程计划
        /// </summary>
        public string IEPContent { get; set; }

        /// <summary>
        /// 是否有 AI 生成的课程计划，0无，1有
        /// </summary>
        public string AIPlanFlag { get; set; }

        /// <summary>
        /// 测评结果数组
        /// </summary>
        public byte[] EvaluationResults { get; set; }

        /// <summary>
        /// 登录账号
        /// </summary>
        public string EvaluatorsName { get; set; }

        /// <summary>
        /// 备注信息
        /// </summary>
        public string EvaluatorsDemo { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        public string AdminName { get; set; }

        /// <summary>
        /// 孩子姓名
        /// </summary>
        public string StudentName { get; set; }

        /// <summary>
        /// 机构名称
        /// </summary>
        public string SchoolName { get; set; }

        /// <summary>
        /// 孩子生日
        /// </summary>
        public DateTime Birthday { get; set; }

        /// <summary>
        /// 孩子性别
        /// </summary>
        public string Gender { get; set; }

        /// <summary>
        /// 测评项目表
        /// </summary>
        public List<EvaluationProject> EvaluationProjectList { get; set; }
    }

    //============================================PEP-3评估结果类
    /// <summary>
    /// PEP-3评估结果类
    /// </summary>
    [Serializable]
    public class EvaluationResults
    {
        /// <summary>
        /// 项目
        /// </summary>
        public string Project { get; set; }

        /// <summary>
        /// 总数
        /// </summary>
        public int ByNumbers { get; set; }

        /// <summary>
        /// 通过数
        /// </summary>
        public int PartialPassingNumbers { get; set; }

        /// <summary>
        /// 得分
        /// </summary>
        public int OriginalScore { get; set; }

        /// <summary>
        /// 标准分
        /// </summary>
        public int StandardScore { get; set; }

        /// <summary>
        /// 发展年龄
        /// </summary>
        public decimal AgeOfDevelopment { get; set; }

        /// <summary>
        /// 发展百分比
        /// </summary>
        public int PercentageLevel { get; set; }

        /// <summary>
        /// 发展层级
        /// </summary>
        public string Developmentlevel
        {
            // Maps PercentageLevel to a band by descending thresholds: 90 and above is 恰当, 75–89
            // is 轻微, 25–74 is 中度, and everything else is 严重. For example, 89 gives 轻微, 74 gives 中度
            // and 24 gives 严重. Negative values and any value below 25 also fall through to 严重,
            // while values above 100 still return 恰当.
            get
            {
                if (PercentageLevel > 89)
                {
                    return "恰当"; //（正常）：在90-100这个区间内，儿童的表现被视为在各项目中表现良好。
                }
                // The "< 90" test is already implied by the earlier return, so the band is decided
                // only by the "> 74" lower bound. Reordering these checks would change which band
                // a boundary value lands in.
                if (PercentageLevel < 90 && PercentageLevel > 74)
                {
                    return "轻微"; //（微小偏差）：在75-89这个区间内，儿童可能在某些方面略低于平均水平。
                }
                if (PercentageLevel < 75 && PercentageLevel > 24)
                {
                    return "中度"; //（中等偏差）：在25-74这个区间内，儿童的表现可能显著低于平均水平，但尚未达到严重的程度。
                }
                return "严重"; //（重度偏差）：在0-24这个区间内，儿童的表现明显低于平均水平。    
            }
        }

        /// <summary>
        /// 级别对应的排序号
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 级别
        /// </summary>
        public string PercentageLevelName { get; set; }
    }

    //============================================PEP-3评估综合类
    /// <summary>
    /// PEP-3评估综合类
    /// </summary>
    [Serializable]
    public class TotalPercentage
    {
        /// <summary>
        /// 领域
        /// </summary>
        public string SynthesisField { get; set; }

        /// <summary>
        /// 得分
        /// </summary>
        public int OriginalScore { get; set; }

        /// <summary>
        /// 标准分
        /// </summary>
        public int Percentage { get; set; }

        /// <summary>
        /// 级别
        /// </summary>
        public string PercentageName { get; set; }
    }

    //============================================PEP-3次测标准对应表
    /// <summary>
    /// PEP-3次测标准对应表
    /// </summary>
    [Serializable]
    public class SecondaryTestScale
    {
        /// <summary>
        /// 领域—对应的是一级关系
        /// </summary>
        public string Pep3Field { get; set; }

        /// <summary>
        /// 年龄
        /// </summary>
        public decimal Age { get; set; }

        /// <summary>
        /// 得分
        /// </summary>
        public int OriginalScore { get; set; }

        /// <summary>
        /// 标准分
        /// </summary>
        public int StandardScore { get; set; }

        /// <summary>
        /// 发展百分比
        /// </summary>
        public int Pep3Percentage { get; set; }

        /// <summary>
        /// 级别
        /// </summary>
        public string Pep3PercentageName { get; set; }
    }

    //============================================PEP-3分数转月龄
    /// <summary>
    /// PEP-3分数转月龄
    /// </summary>
    [Serializable]
    public class OriginalScoreToAge
    {
        /// <summary>
        /// 领域—对应的是一级关系
        /// </summary>
        public string Pep3Field { get; set; }

        /// <summary>
        /// 得分
        /// </summary>
        public int OriginalScore { get; set; }

        /// <summary>
        /// 月龄
        /// </summary>
        public int MonthAge { get; set; }
    }

    //============================================写入Excel表的数据
    /// <summary>
    /// 写入Excel表的数据
    /// </summary>
    [Serializable]
    public class ValueToExcel
    {
        /// <summary>
        /// Excel的单元格
        /// </summary>
        public string CellName { get; set; }

        /// <summary>
        /// 写入Excel的值
        /// </summary>
        public string CellValue { get; set; }

        /// <summary>
        /// Excel中游标光标的样式，（0、全行;1:行首;2:行中;3:行尾;4:日期格式;)
        /// </summary>
        public int styleType { get; set; } = -1;
    }

    //============================================PEP-3家长问卷表
    /// <summary>
    /// PEP-3家长问卷表
    /// </summary>
    [Serializable]
    public class Pep3CaregiverRecord
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public int CaregiverRecordId { get; set; }

        /// <summary>
        /// 评估ID
        /// </summary>
        public int? AssessmentId { get; set; }

        /// <summary>
        /// 问卷编码
        /// </summary>
        public string CaregiverCode { get; set; }

        /// <summary>
        /// 答案值
        /// </summary>
        public string CaregiverValue { get; set; }
    }

    //============================================PEP-3目标表
    /// <summary>
    /// PEP-3目标表
    /// </summary>
    [Serializable]
    public class PEP3Target
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public int PEP3TargetId { get; set; }

        /// <summary>
        /// 目标编码
        /// </summary>
        public string TargetEncoding { get; set; }

        /// <summary>
        /// 领域字段名
        /// </summary>
        public string TargetField { get; set; }

        /// <summary>
        /// 目标代码
        /// </summary>
        public string TargetCode { get; set; }

        /// <summary>
        /// 目标类别
        /// </summary>
        public string TargetClass { get; set; }

        /// <summary>
        /// 起始月龄
        /// </summary>
        public int BeginMonthAge { get; set; }

        /// <summary>
        /// 目标内容详细描述
        /// </summary>
        public string TargetContent { get; set; }

        /// <summary>
        /// 目标领域顺序
        /// </summary>
        public int TargetFieldOrder { get; set; }
    }

    //============================================机构信息表
    /// <summary>
    /// 机构信息表
    /// </summary>
    [Serializable]
    public class SchoolInfo
    {
        /// <summary>
        /// 主键ID
        /// 自增
        /// </summary>
        public int SchoolId { get; set; }

        /// <summary>
        /// 机构名称
        /// </summary>
        public string SchoolName { get; set; }

        /// <summary>
        /// 机构简称
        /// </summary>
        public string SchoolShortName { get; set; }

        /// <summary>
        /// 状态ID
        /// O：停用 1：开通 10：长期 11：80（80）20：免费
        /// </summary>
        public int? StatusId { get; set; }

        /// <summary>
        /// 开启日期
        /// </summary>
        public DateTime? ScBeginDate { get; set; }

        /// <summary>
        /// 截至日期
        /// </summary>
        public DateTime SchEndDate { get; set; }

        /// <summary>
        /// 可评估次数
        /// </summary>
        public int? AssessmentTotal { get; set; }

        /// <summary>
        /// 已评估次数
        /// </summary>
        public int? UsesCount { get; set; }

        /// <summary>
        /// 机构LOGO
        /// </summary>
        public string SchoolLogo { get; set; }

        /// <summary>
        /// 机构促督码
        /// </summary>
        public string SchoolSupervision { get; set; }

        /// <summary>
        /// 最大评估人员数
        /// </summary>
        public int MaxEvaluators { get; set; }

        /// <summary>
        /// 服务器时间
        /// </summary>
        public DateTime SystemTime { get; set; }

        /// <summary>
        /// 机构标语
        /// </summary>
        public string HeardName { get; set; }

        /// <summary>
        /// AI 余额（元）
        /// </summary>
        public decimal AIBalance { get; set; }

        /// <summary>
        /// 月度配额（元）；null=不限
        /// </summary>
        public decimal? AIMonthlyQuota { get; set; }
    }

    //============================================学生基本信息表
    /// <summary>
    /// 学生基本信息表
    /// </summary>
    [Serializable]
    public class StudentInfo
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public int StudentId { get; set; }

        /// <summary>
        /// 机构ID
        /// </summary>
        public int? SchoolId { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string StudentName { get; set; }

        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime Birthday { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public string Gender { get; set; }

        /// <summary>
        /// 学生类型
        /// </summary>
        public string StudentType { get; set; }

        /// <summary>
        /// 家长姓名
        /// </summary>
        public string ParentName { get; set; }

        /// <summary>
        /// 移动电话
        /// </summary>
        public string PhoneNumber { get; set; }

        /// <summary>
        /// 家庭住址
        /// </summary>
        public string HomeAddress { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreationTime { get; set; }

        /// <summary>
        /// 最后一次评估时间
        /// </summary>
        public DateTime? LastEvaluationTime { get; set; }

        /// <summary>
        /// 使用状态
        /// </summary>
        public int? StatusId { get; set; }

        /// <summary>
        /// 备注信息
        /// </summary>
        public string Remarks { get; set; }

        /// <summary>
        /// 使用状态名称
        /// </summary>
        public string StatusName
        {
            // Only StatusId == 1 counts as 开启. Null and every other value, including 0 and 2,
            // display as 关闭.
            get
            {
                if (StatusId != null)
                {
                    if (StatusId.Value == 1)
                    {
                        return "开启";
                    }
                    return "关闭";
                }
                return "关闭";
            }
        }
    }

    //============================================软件更新设置表
    /// <summary>
    /// 软件更新设置表
    /// </summary>
    [Serializable]
    public class UpdateSystem
    {
        /// <summary>
        /// 更新设置表主键ID
        /// 自增
        /// </summary>
        public int UpdateSystemID { get; set; }

        /// <summary>
        /// 软件系统名称
        /// </summary>
        public string SystemName { get; set; }

        /// <summary>
        /// 最新版本编号
        /// </summary>
        public string LastVesion { get; set; }

        /// <summary>
        /// 更新软件方式： 0 需要放回到程序文件夹中启动；1 自动替换程序
        /// </summary>
        public int AutoUpdate { get; set; }

        /// <summary>
        /// 下载路径
        /// </summary>
        public string DownPath { get; set; }
    }

    //============================================软件登陆日志表
    /// <summary>
    /// 软件登陆日志表
    /// </summary>
    [Serializable]
    public class UserLoginLog
    {
        /// <summary>
        /// Identity key of the login log row.
        /// </summary>
        public int UserLoginLogID { get; set; }

        /// <summary>
        /// 登陆的机器ID
        /// </summary>
        public string MachinetId { get; set; }

        /// <summary>
        /// 登陆的软件名称
        /// </summary>
        public string SoftName { get; set; }

        /// <summary>
        /// 登陆账号
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 登陆开始时间
        /// </summary>
        public DateTime BeginDate { get; set; }

        /// <summary>
        /// 上次登陆的账号
        /// </summary>
        public string LastLoginName { get; set; }

        /// <summary>
        /// 上次登陆IP
        /// </summary>
        public string LastLoginIP { get; set; }

        /// <summary>
        /// 上次登陆时间
        /// </summary>
        public DateTime? LastLoginDate { get; set; }

        /// <summary>
        /// 软件登陆次数
        /// </summary>
        public int? NormalUsage { get; set; }
    }
}
