/*
 * Runs an AI pipeline that turns an assessment into a training plan, in up to four stages: an
 * optional goal review, then the domain plans and overall advice, then one progress plan per
 * month, then a QA check that can send flagged months back for one more generation. GenerateAsync
 * copies its arguments and callbacks into a fresh GenerationRun and queues Execute on the thread
 * pool. Each stage starts its tasks on their own threads and joins them before the next stage, and
 * a shared semaphore limits how many AI calls run at once. The finished result, or a null result
 * with a reason, goes back through OnCompleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web.Script.Serialization;
using DAL;
using Models;

namespace BLL
{
    /// <summary>
    /// AI IEP 方案生成流水线：目标审查 → 各领域方案（最多3个同时进行）与整体训练建议 → 逐月训练进度 → 进度校验（QA）。
    /// Each run keeps its state in its own GenerationRun object, so the form may start a new run (the
    /// automatic retry) from inside the completion callback of the previous one.
    /// </summary>
    public class Pep3IepPlanGenerationManager
    {
        /// <summary>
        /// The same number sizes each run's semaphore and is the floor set for the per-host
        /// connection limit, so every allowed call gets its own connection.
        /// </summary>
        private const int MaxParallelCalls = 3;
        private const string GoalReviewTaskName = "目标审查";
        private const string AdviceTaskName = "整体训练建议";
        private const string QaTaskName = "训练进度校验（QA）";

        private static string MonthTaskName(int month)
        {
            return "训练进度（第" + month + "月）";
        }

        /// <summary>
        /// Starts a run on worker threads and returns at once. onlyDomains null means a full run;
        /// otherwise only the named tasks run and existingResult supplies the rest of the plan.
        /// </summary>
        public CancellationTokenSource GenerateAsync(
            int assessmentId,
            List<EvaluationResults> evaluationResults,
            decimal monthAge,
            int individualSessionsPerDay,
            int groupSessionsPerDay,
            int minutesPerSession,
            Action<string> onToken,
            Action<IepPlanGenerateResult, Pep3IepPlanGenerateRequest, string> onCompleted,
            Action<string> onError,
            Action<string, int, int> onDomainProgress,
            Action<List<string>> onPlanCreated,
            Action<string, int, int> onDomainCompleted,
            Action<int, int> onDomainTokenCount,
            List<string> onlyDomains,
            Action<string, int, int, bool, string> onDomainResult,
            IepPlanGenerateResult existingResult,
            Action<string> onGoalReviewStream,
            Func<IepGoalReviewResult, bool> onGoalReviewCompleted)
        {
            // HttpWebRequest allows two connections per host by default; three calls must really run.
            if (ServicePointManager.DefaultConnectionLimit < MaxParallelCalls)
                ServicePointManager.DefaultConnectionLimit = MaxParallelCalls;
            // The caller keeps this source and cancels it to stop the run; every wait and join in
            // the run observes its token.
            var cts = new CancellationTokenSource();
            var run = new GenerationRun
            {
                AssessmentId = assessmentId,
                EvaluationResults = evaluationResults,
                MonthAge = monthAge,
                IndividualSessionsPerDay = individualSessionsPerDay,
                GroupSessionsPerDay = groupSessionsPerDay,
                MinutesPerSession = minutesPerSession,
                OnToken = onToken,
                OnCompleted = onCompleted,
                OnError = onError,
                OnDomainProgress = onDomainProgress,
                OnPlanCreated = onPlanCreated,
                OnDomainCompleted = onDomainCompleted,
                OnDomainTokenCount = onDomainTokenCount,
                OnlyDomains = onlyDomains,
                OnDomainResult = onDomainResult,
                ExistingResult = existingResult,
                OnGoalReviewStream = onGoalReviewStream,
                OnGoalReviewCompleted = onGoalReviewCompleted,
                Token = cts.Token
            };
            // The work is queued and this method returns at once, so every callback arrives on a
            // worker thread and never on the caller's thread.
            ThreadPool.QueueUserWorkItem(_ => run.Execute());
            return cts;
        }

        /// <summary>The QA stage's answer (the model returns this shape).</summary>
        public class IepProgressQaResult
        {
            public bool Passed { get; set; }
            public string Conclusion { get; set; }
            public List<IepProgressQaIssue> Issues { get; set; }
        }

        public class IepProgressQaIssue
        {
            public int MonthIndex { get; set; }
            public string Feedback { get; set; }
        }

        /// <summary>One generation run: its arguments, callbacks and the pieces it has produced.</summary>
        private class GenerationRun
        {
            /// <summary>
            /// Run arguments are set once in GenerateAsync before Execute is queued, and they are
            /// only read after that.
            /// </summary>
            public int AssessmentId;
            public List<EvaluationResults> EvaluationResults;
            public decimal MonthAge;
            public int IndividualSessionsPerDay, GroupSessionsPerDay, MinutesPerSession;
            public Action<string> OnToken, OnError, OnGoalReviewStream;
            public Action<IepPlanGenerateResult, Pep3IepPlanGenerateRequest, string> OnCompleted;
            public Action<string, int, int> OnDomainProgress, OnDomainCompleted;
            public Action<List<string>> OnPlanCreated;
            public Action<int, int> OnDomainTokenCount;
            public List<string> OnlyDomains;
            public Action<string, int, int, bool, string> OnDomainResult;
            public IepPlanGenerateResult ExistingResult;
            public Func<IepGoalReviewResult, bool> OnGoalReviewCompleted;
            public CancellationToken Token;

            /// <summary>
            /// These helpers belong to this run alone, so a run started from another run's callback
            /// has its own slots, lock, task list and warnings.
            /// </summary>
            private readonly Pep3IepPlanPromptManager _prompts = new Pep3IepPlanPromptManager();
            private readonly AIChatCompletionManager _chat = new AIChatCompletionManager();
            private readonly JavaScriptSerializer _json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
            /// <summary>
            /// Only this many RunTask bodies can be between Wait and Release at one time, however
            /// many threads have been started.
            /// </summary>
            private readonly SemaphoreSlim _slots = new SemaphoreSlim(MaxParallelCalls);
            /// <summary>
            /// Guards newDomains, schedule and _warnings, which task threads write at the same
            /// time.
            /// </summary>
            private readonly object _lock = new object();
            private AIProviderConfig _config;
            private Pep3IepPlanGenerateRequest _request;
            /// <summary>
            /// The ordered task names; a task's index here plus one is the position reported to the
            /// form, and the index also keys the token counts.
            /// </summary>
            private List<string> _tasks;
            /// <summary>
            /// Each failure is added as "task: message", and the whole list becomes
            /// AssemblyWarnings or, when nothing usable was produced, the stop reason.
            /// </summary>
            private readonly List<string> _warnings = new List<string>();

            public void Execute()
            {
                try
                {
                    Run();
                }
                catch (OperationCanceledException)
                {
                    // Cancelled by the user: the run stops without a callback.
                }
                catch (Exception ex)
                {
                    // An error that comes from a cancelled run is not reported, so the form hears
                    // nothing after it cancels.
                    if (!Token.IsCancellationRequested) Safe(() => OnError?.Invoke(ex.Message));
                }
            }

            private void Run()
            {
                try
                {
                    // Failing to find a provider or to build the request context goes through
                    // OnError and ends the run before OnPlanCreated, so the form never gets a task
                    // list.
                    _config = new AIProviderConfigManager().GetActiveConfig();
                    if (_config == null)
                        throw new InvalidOperationException("没有已启用的AI服务配置，请在AI配置中启用一个配置。");
                    _request = new Pep3IepPlanContextBuilder().Build(AssessmentId, EvaluationResults, MonthAge);
                }
                catch (Exception ex)
                {
                    Safe(() => OnError?.Invoke(ex.Message));
                    return;
                }
                _request.IndividualSessionsPerDay = IndividualSessionsPerDay;
                _request.GroupSessionsPerDay = GroupSessionsPerDay;
                _request.MinutesPerSession = MinutesPerSession;

                // A non-null OnlyDomains marks a retry, and retries never run the goal review;
                // they reuse the choices saved by the last review instead.
                bool retry = OnlyDomains != null;
                bool goalReview = !retry && new AIPlanManageManager().GetGoalReviewEnabled();
                var domainNames = _request.DomainGoals.Select(d => d.FieldName).ToList();
                // Months are numbered from 1; for example a PlanDurationMonths of 3 gives tasks
                // for months 1, 2 and 3, and 0 gives no month tasks.
                var monthNumbers = Enumerable.Range(1, _request.PlanDurationMonths).ToList();
                _tasks = new List<string>();
                if (goalReview) _tasks.Add(GoalReviewTaskName);
                _tasks.AddRange(domainNames.Where(Wanted));
                if (Wanted(AdviceTaskName)) _tasks.Add(AdviceTaskName);
                _tasks.AddRange(monthNumbers.Select(MonthTaskName).Where(Wanted));
                if (Wanted(QaTaskName)) _tasks.Add(QaTaskName);
                // The form gets a copy, so nothing it does to the list can shift the positions
                // computed from _tasks.
                Safe(() => OnPlanCreated?.Invoke(new List<string>(_tasks)));

                // 1. goal review, or on a retry the goals reviewed last time
                List<IepGeneratedDomainGoal> reviewedGoals = null;
                if (goalReview)
                {
                    string stopReason;
                    reviewedGoals = RunGoalReview(out stopReason);
                    if (reviewedGoals == null)
                    {
                        // A null result with a cancelled token becomes an
                        // OperationCanceledException, which Execute swallows; otherwise the form
                        // gets OnCompleted with no plan and the stop reason.
                        Token.ThrowIfCancellationRequested();
                        Safe(() => OnCompleted?.Invoke(null, _request, stopReason));
                        return;
                    }
                }
                else if (retry)
                {
                    var latest = new Pep3IepGoalReviewRecordService().GetLatestByAssessment(AssessmentId);
                    if (latest != null && !string.IsNullOrWhiteSpace(latest.FinalSelectedJson))
                        reviewedGoals = _json.Deserialize<List<IepGeneratedDomainGoal>>(latest.FinalSelectedJson);
                }
                // Every reviewed domain is summarised for the advice prompt with GatePassed true;
                // with no reviewed goals the advice prompt gets null.
                string reviewSummaryJson = reviewedGoals == null ? null : _json.Serialize(reviewedGoals.Select(g => new IepGoalReviewSummaryItem
                {
                    FieldName = g.FieldName,
                    SelectedCdContents = g.FinalTargetSkills,
                    FinalTargetSkills = g.FinalTargetSkills,
                    GatePassed = true
                }).ToList());

                // 2. domain plans and the overall advice, at most three calls at a time
                var newDomains = new Dictionary<string, IepDomainPlan>();
                IepAdviceResult advice = null;
                var work = new List<Thread>();
                // Each wanted domain gets its own thread and receives only its own reviewed goals,
                // serialised as a list.
                foreach (var field in domainNames.Where(Wanted))
                {
                    string fieldName = field;
                    string goalsJson = reviewedGoals == null ? null
                        : _json.Serialize(reviewedGoals.Where(g => g.FieldName == fieldName).ToList());
                    work.Add(Start(fieldName, () =>
                    {
                        string system, user;
                        _prompts.Render(_prompts.GetActiveTemplate(), _request, out system, out user, true, fieldName, goalsJson);
                        var plan = Call<IepDomainPlan>(fieldName, _prompts.GetActiveTemplate(), system, user, false);
                        // The field name is set from the task rather than taken from the reply, so
                        // merging by name below always matches.
                        plan.FieldName = fieldName;
                        lock (_lock) newDomains[fieldName] = plan;
                    }));
                }
                if (Wanted(AdviceTaskName))
                {
                    work.Add(Start(AdviceTaskName, () =>
                    {
                        string system, user;
                        var template = _prompts.GetActiveAdviceTemplate();
                        _prompts.RenderAdvice(template, _request, out system, out user, reviewSummaryJson);
                        advice = Call<IepAdviceResult>(AdviceTaskName, template, system, user, false);
                    }));
                }
                // All domain and advice threads finish before the months start, because every
                // month prompt needs the full domain list.
                Join(work);

                // the plan's domains: this run's plans over the existing ones, in request order
                var domains = domainNames
                    .Select(n => newDomains.ContainsKey(n) ? newDomains[n] : ExistingResult?.Domains?.FirstOrDefault(d => d?.FieldName == n))
                    .Where(d => d != null)
                    .ToList();
                // Advice from this run replaces the earlier patches completely; a domain with no
                // matching patch keeps whatever TrainingAdvice it already had.
                var advices = advice?.DomainAdvices ?? ExistingResult?.AdvicePatches;
                if (advices != null)
                {
                    foreach (var domain in domains)
                    {
                        var patch = advices.FirstOrDefault(a => a?.FieldName == domain.FieldName);
                        if (patch != null)
                            domain.TrainingAdvice = new IepTrainingAdvice { ClinicalNotes = patch.ClinicalNotes, ParentGuidance = patch.ParentGuidance, AdjustmentTriggers = patch.AdjustmentTriggers, RiskAndFallback = patch.RiskAndFallback };
                    }
                }

                // 3. the training progress of each month, from the domains' monthly plans
                var schedule = new Dictionary<int, IepProgressMonthPlan>();
                // The schedule starts from the existing months and the months generated below
                // overwrite them, so a retry of month 2 keeps every other month as it was.
                foreach (var month in ExistingResult?.TrainingProgressSchedule ?? new List<IepProgressMonthPlan>())
                    if (month != null) schedule[month.MonthIndex] = month;
                work.Clear();
                foreach (int m in monthNumbers.Where(m => Wanted(MonthTaskName(m))))
                {
                    int month = m;
                    work.Add(Start(MonthTaskName(month), () =>
                    {
                        // The first pass passes null feedback; only the QA stage passes text here.
                        var plan = GenerateMonth(MonthTaskName(month), domains, month, null);
                        lock (_lock) schedule[month] = plan;
                    }));
                }
                Join(work);

                // 4. the QA check of the whole schedule; a month it flags is generated once more with its feedback
                if (Wanted(QaTaskName))
                {
                    RunTask(QaTaskName, () =>
                    {
                        string system, user;
                        var template = _prompts.GetActiveProgressQaTemplate();
                        _prompts.RenderProgressQa(template, _request, schedule.Values.OrderBy(x => x.MonthIndex).ToList(), out system, out user);
                        var qa = Call<IepProgressQaResult>(QaTaskName, template, system, user, false);
                        // A passing check ends the task successfully and leaves the schedule
                        // unchanged.
                        if (qa.Passed) return;
                        // Issues for months outside the plan are ignored, and all feedback for the
                        // same month is joined with newlines so that each month is regenerated at
                        // most once.
                        foreach (var issue in (qa.Issues ?? new List<IepProgressQaIssue>()).Where(i => monthNumbers.Contains(i.MonthIndex)).GroupBy(i => i.MonthIndex))
                        {
                            int month = issue.Key;
                            string feedback = string.Join("\n", issue.Select(i => i.Feedback));
                            string name = MonthTaskName(month);
                            // The rerun is reported at the month's own position when the month is
                            // in this run's task list, and at the QA position otherwise; for
                            // example, with tasks [review, A, B, advice, month 1, month 2, month
                            // 3, QA], month 2 reports position 6.
                            int position = _tasks.IndexOf(name) >= 0 ? _tasks.IndexOf(name) + 1 : _tasks.IndexOf(QaTaskName) + 1;
                            // The QA task keeps its slot while each regeneration takes a second
                            // one, and the regenerations run one after another.
                            RunTask(name + "重新生成", position, () =>
                            {
                                var plan = GenerateMonth(name, domains, month, feedback);
                                lock (_lock) schedule[month] = plan;
                            });
                        }
                        // Even after the flagged months are regenerated, the QA task is reported
                        // as failed with the model's conclusion, and that message ends up in the
                        // warnings.
                        throw new InvalidOperationException(string.IsNullOrWhiteSpace(qa.Conclusion) ? "训练进度校验未通过" : qa.Conclusion);
                    });
                }
                Token.ThrowIfCancellationRequested();

                // 5. assembly; the form saves the plan
                foreach (var name in domainNames.Where(n => domains.All(d => d.FieldName != n)))
                    _warnings.Add("缺少领域方案：" + name);
                foreach (int m in monthNumbers.Where(m => !schedule.ContainsKey(m)))
                    _warnings.Add("缺少训练进度：" + MonthTaskName(m));
                if (advices == null) _warnings.Add("缺少整体训练建议");
                // An advice-only retry may have no domains and still succeeds; its result carries
                // only AdvicePatches, with Domains and the schedule left null.
                bool adviceOnly = retry && newDomains.Count == 0 && advice != null && OnlyDomains.All(n => n == AdviceTaskName);
                if (domains.Count == 0 && !adviceOnly)
                {
                    // With no domains, the reason is every warning joined together, or a fixed
                    // message when there are no warnings.
                    string reason = _warnings.Count > 0 ? string.Join("；", _warnings) : "没有生成任何内容";
                    Safe(() => OnCompleted?.Invoke(null, _request, reason));
                    return;
                }
                var result = new IepPlanGenerateResult
                {
                    Domains = adviceOnly ? null : domains,
                    TrainingProgressSchedule = adviceOnly ? null : schedule.Values.OrderBy(x => x.MonthIndex).ToList(),
                    AdvicePatches = advices,
                    AssemblyMeta = new IepAssemblyMeta { ProgressSourceRequestIds = new List<string>(), AssemblyWarnings = _warnings }
                };
                Safe(() => OnCompleted?.Invoke(result, _request, null));
            }

            /// <summary>
            /// With no OnlyDomains every task is wanted; otherwise only names that match exactly,
            /// so month and QA names must match the generated names.
            /// </summary>
            private bool Wanted(string taskName)
            {
                return OnlyDomains == null || OnlyDomains.Contains(taskName);
            }

            private IepProgressMonthPlan GenerateMonth(string taskName, List<IepDomainPlan> domains, int month, string qaFeedback)
            {
                string system, user;
                var template = _prompts.GetActiveProgressMonthTemplate();
                _prompts.RenderProgressMonth(template, _request, domains, month, qaFeedback, out system, out user);
                var plan = Call<IepProgressMonthPlan>(taskName, template, system, user, false);
                // The month index is set from the argument rather than trusted from the reply,
                // because it is the key in schedule.
                plan.MonthIndex = month;
                return plan;
            }

            /// <summary>Stage one: the goal review. Returns the reviewed goals, or null with the reason the run stops.</summary>
            private List<IepGeneratedDomainGoal> RunGoalReview(out string stopReason)
            {
                List<IepGeneratedDomainGoal> goals = null;
                string reason = null;
                // RunTask returns the body's exception message, which becomes part of the stop
                // reason unless the body already set a more specific one.
                string failure = RunTask(GoalReviewTaskName, () =>
                {
                    string system, user;
                    var template = _prompts.GetActiveGoalReviewTemplate();
                    _prompts.RenderGoalReview(template, _request, out system, out user);
                    string text = Stream(GoalReviewTaskName, template, system, user, true);
                    var review = Parse<IepGoalReviewResult>(text);
                    var records = new Pep3IepGoalReviewRecordService();
                    // The review is stored before the user is asked to confirm it, so a review
                    // that is rejected or fails its gate is still recorded.
                    int recordId = records.Insert(new Pep3IepGoalReviewRecord
                    {
                        AssessmentId = AssessmentId,
                        ReviewTemplateName = template.TemplateName,
                        ReviewJson = ExtractJson(text),
                        ReviewPassed = review.PipelineGate != null && review.PipelineGate.GatePassed
                    });
                    bool confirmed = false;
                    // No callback counts as confirmation; a callback that throws counts as a
                    // refusal.
                    try { confirmed = OnGoalReviewCompleted == null || OnGoalReviewCompleted(review); }
                    catch (Exception) { confirmed = false; }
                    Token.ThrowIfCancellationRequested();
                    if (!confirmed)
                    {
                        reason = "目标审查未确认，已停止生成。";
                        throw new InvalidOperationException(reason);
                    }
                    // A missing PipelineGate does not block the run; only an explicit failed gate
                    // does.
                    if (review.PipelineGate != null && !review.PipelineGate.GatePassed)
                    {
                        reason = "目标审查未通过：" + review.PipelineGate.GateReason;
                        throw new InvalidOperationException(review.PipelineGate.GateReason);
                    }
                    // Only the rows left selected in the dialog give the domain its final targets.
                    var reviewed = (review.DomainReviews ?? new List<IepDomainReview>()).Select(d => new IepGeneratedDomainGoal
                    {
                        FieldName = d.FieldName,
                        FinalTargetSkills = d.ReviewRows != null && d.ReviewRows.Count > 0
                            ? d.ReviewRows.Where(r => r.Selected && !string.IsNullOrWhiteSpace(r.FinalTarget)).Select(r => r.FinalTarget).ToList()
                            : d.FinalTargetSkills ?? new List<string>(),
                        BaselineAnchors = d.DomainGoalAssembleData?.BaselineAnchors,
                        SummaryAnchors = d.DomainGoalAssembleData?.SummaryAnchors
                    }).ToList();
                    // The final selection is saved before ReviewPassed is set to true; a later
                    // retry reads FinalSelectedJson back as its reviewed goals.
                    records.UpdateFinalSelected(recordId, _json.Serialize(reviewed), "");
                    records.UpdateReviewPassed(recordId, true);
                    goals = reviewed;
                });
                // On success the caller ignores this value because the goals are not null.
                stopReason = reason ?? "目标审查失败：" + failure;
                return goals;
            }

            private Thread Start(string taskName, Action body)
            {
                // Background threads do not keep the process alive if the program exits during a
                // run.
                var thread = new Thread(() => RunTask(taskName, body)) { IsBackground = true };
                thread.Start();
                return thread;
            }

            private void Join(List<Thread> threads)
            {
                foreach (var thread in threads) thread.Join();
                // Threads are joined before cancellation is checked, so no task thread is still
                // writing shared results when the run unwinds.
                Token.ThrowIfCancellationRequested();
            }

            private string RunTask(string taskName, Action body)
            {
                // A name missing from _tasks gives position 0.
                return RunTask(taskName, _tasks.IndexOf(taskName) + 1, body);
            }

            /// <summary>
            /// Runs one task: progress, outcome and completion callbacks with its 1-based position.
            /// Returns the failure reason, or null when the task succeeded.
            /// </summary>
            private string RunTask(string taskName, int position, Action body)
            {
                int total = _tasks.Count;
                // Waiting for a slot observes the token, so a cancelled run does not keep waiting
                // for a free slot.
                _slots.Wait(Token);
                try
                {
                    // After cancellation a task returns null without any progress, result or
                    // completion callback, so the form sees nothing more.
                    if (Token.IsCancellationRequested) return null;
                    Safe(() => OnDomainProgress?.Invoke(taskName, position, total));
                    string failure = null;
                    try { body(); }
                    catch (Exception ex) { failure = ex.Message; }
                    if (Token.IsCancellationRequested) return null;
                    // The failure is recorded before the callbacks fire, so the warnings already
                    // include it when the form hears the result.
                    if (failure != null) lock (_lock) _warnings.Add(taskName + "：" + failure);
                    Safe(() => OnDomainResult?.Invoke(taskName, position, total, failure == null, failure));
                    Safe(() => OnDomainCompleted?.Invoke(taskName, position, total));
                    return failure;
                }
                finally
                {
                    _slots.Release();
                }
            }

            private T Call<T>(string taskName, AIPlanPromptTemplate template, string system, string user, bool reasoning)
            {
                return Parse<T>(Stream(taskName, template, system, user, reasoning));
            }

            /// <summary>One AI call through AIChatCompletionManager, waited for; cancelling the run cancels it.</summary>
            private string Stream(string taskName, AIPlanPromptTemplate template, string system, string user, bool reasoning)
            {
                // A regenerated month counts its tokens on its original row, and an unknown name
                // falls back to row 0.
                int index = Math.Max(0, _tasks.IndexOf(taskName.Replace("重新生成", "")));
                int chars = 0;
                string text = null, error = null;
                using (var done = new ManualResetEventSlim(false))
                {
                    var call = _chat.StreamAsync(_config, system, user, template.ID, template.VersionNo, _request.AssessmentId, _request.SchoolId,
                        token =>
                        {
                            // Counts are the running character total of the reply, kept with
                            // Interlocked because the provider may call back on other threads.
                            int count = Interlocked.Add(ref chars, (token ?? "").Length);
                            Safe(() => OnToken?.Invoke(token));
                            // Only reasoning calls, which here means the goal review, also stream
                            // to the review view.
                            if (reasoning) Safe(() => OnGoalReviewStream?.Invoke(token));
                            Safe(() => OnDomainTokenCount?.Invoke(index, count));
                        },
                        complete => { text = complete; Set(done); },
                        err => { error = err; Set(done); },
                        reasoning);
                    try
                    {
                        done.Wait(Token);
                    }
                    catch (OperationCanceledException)
                    {
                        // The wait is cancelled first and then the call itself, and the exception
                        // is rethrown so the task unwinds as cancelled.
                        call.Cancel();
                        throw;
                    }
                }
                // A reported error takes priority over any text received; a null reply becomes an
                // empty string, which Parse then rejects because it has no JSON.
                if (error != null) throw new InvalidOperationException(error);
                return text ?? "";
            }

            private static void Set(ManualResetEventSlim done)
            {
                // A completion that arrives after the wait has ended and the event has been
                // disposed is ignored rather than thrown on the provider's thread.
                try { done.Set(); } catch (ObjectDisposedException) { }
            }

            private T Parse<T>(string text)
            {
                string json = ExtractJson(text);
                if (json == null) throw new InvalidOperationException("返回内容中没有JSON");
                try
                {
                    // JavaScriptSerializer reports malformed JSON as an ArgumentException, which
                    // is rewrapped so every parse failure is an InvalidOperationException whose
                    // message becomes the task's failure reason.
                    T value = _json.Deserialize<T>(json);
                    if (value == null) throw new InvalidOperationException("返回内容为空");
                    return value;
                }
                catch (ArgumentException ex)
                {
                    throw new InvalidOperationException("返回内容无法解析：" + ex.Message);
                }
            }

            /// <summary>The JSON object in a reply: from the first '{' to the last '}', fences and words around it ignored.</summary>
            private static string ExtractJson(string text)
            {
                int start = (text ?? "").IndexOf('{');
                int end = (text ?? "").LastIndexOf('}');
                // For example, "Here it is: {\"a\":{\"b\":1}} done" gives {"a":{"b":1}}, while a
                // reply with no '{', or with its last '}' before its first '{', gives null.
                return start < 0 || end < start ? null : text.Substring(start, end - start + 1);
            }

            /// <summary>Callbacks handed to worker threads must never throw.</summary>
            private static void Safe(Action callback)
            {
                // Exceptions thrown by the form's handlers are swallowed, so a failing UI callback
                // cannot fail the task or the run.
                try { callback(); }
                catch (Exception) { }
            }
        }
    }
}
