/*
 * Runs one form that asks a background generation manager for a per-task plan, shows live progress
 * in an embedded browser, and then previews, saves or exports the finished plan. StartGenerate
 * passes the manager a chain of callbacks, each of which moves its UI work onto the UI thread and
 * updates shared tracking state indexed by a task's position in _domainNames; RenderProgressHtml
 * turns that state into the progress page. When a run ends with failures, a full run retries them
 * once automatically, and any retry run merges its new domains and month rows into the existing
 * _currentResult by FieldName and MonthIndex. An optional goal review step streams thinking text
 * into a temporary caption box, then blocks on a confirmation dialog before generation continues.
 * The managers are created lazily by EnsureManagers, and the PDF font zoom is kept in the current
 * user's registry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BLL;
using Models;

namespace Pep3IepSystem
{
    /// <summary>
    /// PEP-3 IEP 计划生成器。
    /// </summary>
    public class FrmIepPlanGenerator : Form
    {
        private Pep3IepPlanGenerationManager _manager;  // 延迟初始化，设计器访问时为 null
        /// <summary>
        /// Turns the current result and request into HTML for the preview pane and for the print
        /// fallback in btnExport_Click; it stays null until EnsureManagers runs.
        /// </summary>
        private IepPlanHtmlRenderer          _htmlRenderer;
        /// <summary>
        /// Writes PDF files on a thread-pool thread in btnExport_Click, used only when
        /// IepPlanPdfRenderer.FindWkhtmltopdf finds a converter.
        /// </summary>
        private IepPlanPdfRenderer           _pdfRenderer;
        /// <summary>
        /// Lists, loads, restores and saves stored plans, and reports whether the goal review step
        /// is enabled for a new full run.
        /// </summary>
        private AIPlanManageManager          _planManager;

        // 延迟初始化：避免设计器访问 new BLL.* 导致设计器崩溃
        private void EnsureManagers()
        {
            // Only _manager is checked, so the four managers must always be created together.
            if (_manager != null) return;
            // Each object is built with its parameterless constructor and none is disposed or
            // recreated by this form, so one set serves every generation, export and save for the
            // life of the form.
            _manager      = new Pep3IepPlanGenerationManager();
            _htmlRenderer = new IepPlanHtmlRenderer();
            _pdfRenderer  = new IepPlanPdfRenderer();
            _planManager  = new AIPlanManageManager();
        }
        /// <summary>
        /// The three inputs are set only by the parameterized constructor and passed unchanged to
        /// every GenerateAsync call; the parameterless constructor leaves them at 0, null and 0.
        /// </summary>
        private readonly int _assessmentId;
        private readonly List<EvaluationResults> _evaluationList;
        /// <summary>
        /// Shown cut to whole months in lblPlanInfo through an int cast, e.g. 47.8 is shown as 47.
        /// </summary>
        private readonly decimal _monthAge;

        /// <summary>
        /// The plan shown in the preview; export and save read it, the advice-patch path edits its
        /// domains in place, and a retry run replaces it with a merged copy.
        /// </summary>
        private IepPlanGenerateResult    _currentResult;
        /// <summary>
        /// Request that produced _currentResult; a retry run keeps this request and adopts the
        /// newly built one only while this is still null.
        /// </summary>
        private Pep3IepPlanGenerateRequest _currentRequest;
        /// <summary>
        /// Source returned by GenerateAsync; btnCancel_Click cancels it and each new run overwrites
        /// it.
        /// </summary>
        private CancellationTokenSource _cts;
        /// <summary>
        /// Running count of token characters, added with Interlocked in the token callback and
        /// reset to 0 by every StartGenerate, retry runs included, so status text reports only the
        /// latest run.
        /// </summary>
        private int _receivedChars;

        // ── 并行进度跟踪 ──────────────────────────────────────────
        private List<string>         _domainNames;
        /// <summary>
        /// onDomainProgress removes an index from this set when that task restarts, and
        /// onDomainCompleted puts it back while dropping it from the active set.
        /// </summary>
        private HashSet<int>         _completedDomainIndices;  // 已完成领域索引
        /// <summary>
        /// Filled at completion from _domainActiveChars, so it keeps the last streamed count;
        /// RenderProgressHtml shows it on finished and failed rows.
        /// </summary>
        private Dictionary<int,int>  _domainCharCounts;         // 各领域生成字符数（已完成的）
        /// <summary>
        /// For an active task a value of 0 renders the thinking tag and any positive value renders
        /// the generating tag with a live count.
        /// </summary>
        private int[]                _domainActiveChars;        // 正在生成中各领域的实时字符数
        /// <summary>
        /// Environment.TickCount of the last page push per task; 0 means nothing was pushed yet,
        /// which makes the next count trigger a full page render instead of a script update.
        /// </summary>
        private int[]                _domainTokenLastUpdateTick; // 每领域上次推送 UI 的时间戳（ms，用于节流）
        /// <summary>
        /// Tasks that reported progress and have not completed; its size is the in-progress number
        /// in the status label.
        /// </summary>
        private HashSet<int>         _activeDomainIndices;
        /// <summary>
        /// Active tasks whose reported name marks them as a rerun; while this set is non-empty the
        /// labels use the rerun wording.
        /// </summary>
        private HashSet<int>         _retryingDomainIndices;
        /// <summary>
        /// Tasks whose latest onDomainResult reported failure; it drives the retry button, the
        /// failure dialog and the automatic retry.
        /// </summary>
        private HashSet<int>         _failedDomainIndices;
        /// <summary>
        /// Failure text per task index; onDomainResult stores a fixed default text when the manager
        /// gives none.
        /// </summary>
        private Dictionary<int,string> _failedDomainReasons;
        /// <summary>
        /// Counts automatic retries inside one full run; only a non-retry StartGenerate resets it.
        /// </summary>
        private int                  _autoRetryRounds;

        private string _currentDomainLabel = "";
        /// <summary>
        /// True while InitPdfZoomControl sets the zoom box, so the ValueChanged handler does not
        /// write back the value that was just read.
        /// </summary>
        private bool _loadingPdfZoom;
        /// <summary>
        /// Key under HKEY_CURRENT_USER that stores the zoom as an invariant-culture string such as
        /// 1.3.
        /// </summary>
        private const string PdfZoomRegPath = @"Software\Pep3IepSystem\AIPlan";
        private const string PdfZoomRegName = "PdfFontZoom";
        /// <summary>
        /// With the value 1, a full run retries its failed tasks automatically once; failures left
        /// after that wait for the manual retry button.
        /// </summary>
        private const int MaxAutoRetryRounds = 1;

        /// <summary>
        /// Leaves the assessment fields at their defaults; the Load handler returns early in design
        /// mode, so this path never creates managers there.
        /// </summary>
        public FrmIepPlanGenerator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the inputs; nothing is read from storage until the Load event.
        /// </summary>
        public FrmIepPlanGenerator(int assessmentId, List<EvaluationResults> evaluationList, decimal monthAge)
        {
            InitializeComponent();
            _assessmentId   = assessmentId;
            _evaluationList = evaluationList;
            _monthAge       = monthAge;
        }

        private void FrmIepPlanGenerator_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;  // 设计器模式直接返回，防止闪退
            // Managers must exist before TryLoadLastSavedPlan, which uses _planManager and
            // _htmlRenderer without calling EnsureManagers itself.
            EnsureManagers();
            // Defaults are set first so TryLoadLastSavedPlan, which runs last, can replace them
            // with the settings of a restored plan.
            nudIndividual.Value = 1;
            nudGroup.Value      = 1;
            nudMinutes.Value    = 40;
            InitPdfZoomControl();
            // Sets the idle button states before any plan is known: generate on, cancel and save
            // off, retry off because no failures are recorded.
            SetGenerating(false);
            LoadPlanInfoLabel();
            TryLoadLastSavedPlan();
        }

        /// <summary>
        /// Removes the caption text box built in StartGenerate; when its parent is a Panel the
        /// whole panel is removed and disposed, which disposes the box with it, otherwise only the
        /// box is removed and disposed. A null box is ignored, so callers pass the field and null
        /// it afterwards.
        /// </summary>
        private void RemoveGoalReviewCaptionBox(Control captionBox)
        {
            if (captionBox == null)
                return;

            Control host = captionBox.Parent;
            if (host is Panel)
            {
                if (host.Parent != null)
                    host.Parent.Controls.Remove(host);
                host.Dispose();
                return;
            }

            if (captionBox.Parent != null)
                captionBox.Parent.Controls.Remove(captionBox);
            captionBox.Dispose();
        }

        private void InitPdfZoomControl()
        {
            // Raised before the assignment so the ValueChanged save is skipped; the finally clears
            // it even if reading or assigning throws.
            _loadingPdfZoom = true;
            try
            {
                // The renderer's default goes through the same clamp and rounding, so the value
                // assigned below is always inside the box's range.
                decimal defaultZoom = NormalizePdfZoom((decimal)IepPlanPdfRenderer.DefaultPdfZoom);
                decimal savedZoom = LoadPdfZoomFromRegistry(defaultZoom);
                nudPdfZoom.Value = savedZoom;
            }
            finally
            {
                _loadingPdfZoom = false;
            }
        }

        /// <summary>
        /// Clamps to the zoom box range (1.0 to 4.0 in InitializeComponent) and rounds to one
        /// decimal with midpoints away from zero, e.g. 0.5 becomes 1.0, 1.25 becomes 1.3 and 9
        /// becomes 4.0.
        /// </summary>
        private decimal NormalizePdfZoom(decimal zoom)
        {
            if (zoom < nudPdfZoom.Minimum)
                zoom = nudPdfZoom.Minimum;
            if (zoom > nudPdfZoom.Maximum)
                zoom = nudPdfZoom.Maximum;
            return Math.Round(zoom, 1, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// A missing key, a missing value, unparsable text or any exception returns defaultZoom; a
        /// parsed value is clamped and rounded by NormalizePdfZoom before use.
        /// </summary>
        private decimal LoadPdfZoomFromRegistry(decimal defaultZoom)
        {
            try
            {
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(PdfZoomRegPath, false))
                {
                    if (key == null)
                        return defaultZoom;

                    object value = key.GetValue(PdfZoomRegName, null);
                    if (value == null)
                        return defaultZoom;

                    decimal zoom;
                    string text = Convert.ToString(value);
                    // The invariant parse matches the format SavePdfZoomToRegistry writes; the
                    // current-culture parse accepts text in the local format, e.g. 1,3 under a
                    // culture that uses a decimal comma.
                    if (decimal.TryParse(text, System.Globalization.NumberStyles.Number,
                        System.Globalization.CultureInfo.InvariantCulture, out zoom)
                        || decimal.TryParse(text, out zoom))
                    {
                        return NormalizePdfZoom(zoom);
                    }
                }
            }
            catch
            {
            }

            return defaultZoom;
        }

        /// <summary>
        /// Writes the zoom as text with exactly one decimal in invariant culture, e.g. 2 becomes
        /// 2.0; CreateSubKey opens or creates the key, and any registry error is ignored so the
        /// setting is simply not kept.
        /// </summary>
        private void SavePdfZoomToRegistry(decimal zoom)
        {
            try
            {
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(PdfZoomRegPath))
                {
                    if (key == null)
                        return;
                    key.SetValue(PdfZoomRegName,
                        zoom.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture),
                        Microsoft.Win32.RegistryValueKind.String);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Persists each user change of the zoom box; the value is normalized first so the stored
        /// text parses back inside the range.
        /// </summary>
        private void domaniUpdown_ValueChanged(object sender, EventArgs e)
        {
            if (_loadingPdfZoom)
                return;
            SavePdfZoomToRegistry(NormalizePdfZoom(nudPdfZoom.Value));
        }

        /// <summary>
        /// Builds the header line from the stored assessment; the end date is the start date plus
        /// IEPType months, e.g. an IEPType of 6 puts it six months after the start, and a date
        /// shows the placeholder text when a value it needs is null.
        /// </summary>
        private void LoadPlanInfoLabel()
        {
            try
            {
                EnsureManagers();
                Pep3AssessmentManager assessmentManager = new Pep3AssessmentManager();
                Pep3Assessment assessment = assessmentManager.GetPep3AssessmentById(_assessmentId);
                // An unknown assessment id leaves the label at its designer text.
                if (assessment == null) return;

                string childName  = assessment.StudentName ?? "";
                string iepStart   = assessment.IEPBeginDate.HasValue ? assessment.IEPBeginDate.Value.ToString("yyyy-MM-dd") : "（未设置）";
                string iepEnd     = assessment.IEPBeginDate.HasValue && assessment.IEPType.HasValue ? assessment.IEPBeginDate.Value.AddMonths(assessment.IEPType.Value).ToString("yyyy-MM-dd") : "（未设置）";
                // monthSpan falls back to 0 when IEPType is null, while the end date then shows
                // the placeholder.
                int    monthSpan  = assessment.IEPType.HasValue ? assessment.IEPType.Value : 0;

                lblPlanInfo.Text = string.Format(
                    "儿童：{0}　　月龄：{1}月　　IEP周期：{2} 至 {3}（{4}个月）",
                    childName, (int)_monthAge, iepStart, iepEnd, monthSpan);
            }
            catch (Exception ex)
            {
                // Any lookup failure is shown in the label rather than thrown out of the Load
                // handler.
                lblPlanInfo.Text = "计划信息加载失败：" + ex.Message;
            }
        }

        /// <summary>启动时自动加载最近一次保存的计划并显示，无需重新生成。</summary>
        private void TryLoadLastSavedPlan()
        {
            try
            {
                // Only the first entry of the returned list is restored, and the list count is
                // reported to the user as the number of versions.
                var list = _planManager.GetPlanList(_assessmentId);
                if (list == null || list.Count == 0) return;

                var record = _planManager.GetPlanById(list[0].ID);
                if (record == null) return;

                IepPlanGenerateResult   result;
                Pep3IepPlanGenerateRequest req;
                // RestorePlan rebuilds the result and request from the stored record through its
                // out parameters.
                _planManager.RestorePlan(record, out result, out req);
                _currentResult  = result;
                _currentRequest = req;

                // 回填节次设置
                if (_currentRequest != null)
                {
                    // Stored session settings are clamped into each box's range first, because
                    // setting a NumericUpDown value outside Minimum..Maximum throws; e.g. a stored
                    // 12 individual sessions becomes 8.
                    nudIndividual.Value = Math.Max(nudIndividual.Minimum,
                        Math.Min(nudIndividual.Maximum, _currentRequest.IndividualSessionsPerDay));
                    nudGroup.Value      = Math.Max(nudGroup.Minimum,
                        Math.Min(nudGroup.Maximum, _currentRequest.GroupSessionsPerDay));
                    nudMinutes.Value    = Math.Max(nudMinutes.Minimum,
                        Math.Min(nudMinutes.Maximum, _currentRequest.MinutesPerSession));
                }

                // Rendered without export options, unlike the print path in btnExport_Click;
                // export is enabled so the restored plan can be printed at once.
                string html = _htmlRenderer.Render(_currentResult, _currentRequest);
                webPreview.DocumentText = html;
                btnExport.Enabled   = true;
                btnSavePlan.Enabled = false; // 已保存，无需再次保存
                lblStatus.Text = "已加载历史计划：" + list[0].PlanTitle + "（共 " + list.Count.ToString() + " 个版本）。可直接导出或重新生成。";
            }
            catch { /* 加载失败不影响正常使用 */ }
        }

        // ── 生成 ──────────────────────────────────────────────────

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // Always a full run: no task filter, no existing result, and tracking state is reset.
            StartGenerate();
        }

        /// <summary>
        /// 启动生成。重试失败领域时传入 onlyDomains/isRetryMissing，
        /// 并将 _currentResult 作为已有结果传入，完成后合并结果。
        /// </summary>
        private void StartGenerate(List<string> onlyDomains = null, bool isRetryMissing = false)
        {
            // Session settings are read from the boxes once here, so changing them during a run
            // has no effect on it.
            EnsureManagers();
            int individual = (int)nudIndividual.Value;
            int group      = (int)nudGroup.Value;
            int minutes    = (int)nudMinutes.Value;

            SetGenerating(true);
            // Cleared even on retry runs, so the final character count in status text covers only
            // this run.
            _receivedChars = 0;

            // 重置进度跟踪（重试失败领域时保留原有状态）
            if (!isRetryMissing)
            {
                // A full run clears all tracking state so onPlanCreated starts fresh; a retry run
                // keeps failed indices, names and reasons so the progress page and the merge still
                // see the earlier run.
                _autoRetryRounds = 0;
                _domainNames = null;
                _completedDomainIndices = null;
                _domainCharCounts = null;
                _domainActiveChars = null;
                _domainTokenLastUpdateTick = null;
                _activeDomainIndices = null;
                _retryingDomainIndices = null;
                _failedDomainIndices = null;
                _failedDomainReasons = null;
            }

            // Goal review applies only to full runs and only when the plan manager reports it
            // enabled; retry runs build no caption box and count tokens from the start.
            bool goalReviewExpected = !isRetryMissing && _planManager.GetGoalReviewEnabled();
            // 目标审查环节：复刻单域生成模式下的悬浮标题栏 + 思考区
            TextBox txtGoalReviewCaptions = null;
            // 思考内容测串：累积原始 token，每次全量解析 <think> 内容
            string goalReviewThinkStream = string.Empty;
            // 控制 progress 计数器生成时机：
            // - 若启用目标审查（非重试批次）：在思考结束后再让 progress 显示"生成中"
            // - 若关闭目标审查（或重试失败领域批次）：立即允许显示关联计数
            int goalReviewCounterReady = (!goalReviewExpected) ? 1 : 0;
            // The character count appears in the status text only when tokens will be counted from
            // the beginning.
            lblStatus.Text = goalReviewCounterReady == 1 ? "正在生成… 已接收 0 字符" : "正在生成…";
            bool goalReviewThinkClosed = false;     // 思考结束标志
            // 速度限制：已显示文本长度、及最后一次 UI 刷新时间
            int goalReviewThinkShownLength = 0;
            int goalReviewCaptionLastTick = 0;
            // 目标审查阶段已接收字符会被消息框合计到。用于去掉消息框字符数
            int goalReviewDomainCounterOffset = -1;

            if (goalReviewExpected)
            {
                // 复刻单域生成模式下的悬浮标题栏 + 可滑到的思考区
                Invoke((MethodInvoker)(() =>
                {
                    // Invoke runs this block synchronously, so txtGoalReviewCaptions is set before
                    // GenerateAsync is called and every callback sees the box.
                    Panel goalReviewCaptionPanel = new Panel();
                    goalReviewCaptionPanel.Dock = DockStyle.Top;
                    // A 44-pixel strip docked at the top of the browser's parent, painted in the
                    // parent's colour so only the text stands out.
                    goalReviewCaptionPanel.Height = 44;
                    goalReviewCaptionPanel.Padding = new Padding(12, 0, 12, 0);
                    goalReviewCaptionPanel.BackColor = webPreview.Parent != null
                        ? webPreview.Parent.BackColor
                        : this.BackColor;

                    txtGoalReviewCaptions = new TextBox();
                    txtGoalReviewCaptions.Dock = DockStyle.Fill;
                    txtGoalReviewCaptions.Multiline = true;
                    txtGoalReviewCaptions.ReadOnly = true;
                    txtGoalReviewCaptions.BorderStyle = BorderStyle.None;
                    txtGoalReviewCaptions.Font = new System.Drawing.Font("宋体", 10f);
                    txtGoalReviewCaptions.BackColor = goalReviewCaptionPanel.BackColor;
                    txtGoalReviewCaptions.ForeColor = System.Drawing.Color.Black;
                    txtGoalReviewCaptions.ScrollBars = ScrollBars.Vertical;
                    txtGoalReviewCaptions.WordWrap = true;

                    goalReviewCaptionPanel.Controls.Add(txtGoalReviewCaptions);
                    webPreview.Parent.Controls.Add(goalReviewCaptionPanel);
                    webPreview.Parent.Controls.SetChildIndex(goalReviewCaptionPanel, 0);
                }));
            }

            // Arguments are positional: the callbacks follow the manager's parameter order, with
            // the two data arguments, onlyDomains and the existing result, placed between them.
            _cts = _manager.GenerateAsync(
                _assessmentId,
                _evaluationList,
                _monthAge,
                individual,
                group,
                minutes,
                // onToken（原始 token 串）：累积统计接收字符数
                token =>
                {
                    // While goal review thinking is still open, tokens are not added to the run
                    // total, so the received count starts from zero once thinking ends.
                    if (Volatile.Read(ref goalReviewCounterReady) == 0)
                    {
                        // 尚友计数器会在思考结束后被重置
                        return;
                    }

                    int tokenLen = (token ?? "").Length;
                    if (tokenLen <= 0)
                    {
                        return;
                    }

                    // Interlocked.Add returns the new total, captured in chars before marshaling
                    // so each page update shows the number from its own token.
                    int chars = Interlocked.Add(ref _receivedChars, tokenLen);
                    Invoke((MethodInvoker)(() =>
                    {
                        try
                        {
                            // Calls the updateRecvChars script emitted by RenderProgressHtml; the
                            // null check and empty catch cover pages without that script, such as
                            // a wait page.
                            webPreview.Document?.InvokeScript("updateRecvChars", new object[] { chars.ToString() });
                        }
                        catch { }
                    }));
                },
                // onCompleted
                (result, builtRequest, error) =>
                {
                    // The caption box is removed first so it never outlives the run, whether the
                    // result arrived or not.
                    Invoke((MethodInvoker)(() =>
                    {
                        // 清理目标审查输出框
                        if (txtGoalReviewCaptions != null)
                        {
                            RemoveGoalReviewCaptionBox(txtGoalReviewCaptions);
                            txtGoalReviewCaptions = null;
                        }

                        // SetGenerating(false) turns save off; each success path below turns it
                        // back on.
                        SetGenerating(false);
                        if (result != null)
                        {
                            // A result carrying only advice patches and no domains updates advice
                            // on the domains already shown instead of replacing the plan; when
                            // nothing is shown yet it falls through to the normal path.
                            if (result.AdvicePatches != null && result.AdvicePatches.Count > 0)
                            {
                                if (result.Domains == null || result.Domains.Count == 0)
                                {
                                    if (_currentResult?.Domains != null)
                                    {
                                        // Patches are keyed by FieldName, so a domain without a
                                        // matching patch keeps its advice; two patches with the
                                        // same FieldName make ToDictionary throw.
                                        var patchMap = result.AdvicePatches
                                            .Where(a => !string.IsNullOrWhiteSpace(a?.FieldName))
                                            .ToDictionary(a => a.FieldName);
                                        foreach (IepDomainPlan domainItem in _currentResult.Domains)
                                        {
                                            IepDomainAdvice patch;
                                            if (domainItem != null &&
                                                !string.IsNullOrWhiteSpace(domainItem.FieldName) &&
                                                patchMap.TryGetValue(domainItem.FieldName, out patch))
                                            {
                                                // The advice object is replaced as a whole with the
                                                // patch's four fields rather than merged field by
                                                // field.
                                                domainItem.TrainingAdvice = new IepTrainingAdvice
                                                {
                                                    ClinicalNotes = patch.ClinicalNotes,
                                                    ParentGuidance = patch.ParentGuidance,
                                                    AdjustmentTriggers = patch.AdjustmentTriggers,
                                                    RiskAndFallback = patch.RiskAndFallback
                                                };
                                            }
                                        }

                                        string patchedHtml = _htmlRenderer.Render(_currentResult, _currentRequest);
                                        webPreview.DocumentText = patchedHtml;
                                        btnExport.Enabled = true;
                                        btnSavePlan.Enabled = true;
                                        btnRetryMissing.Enabled = (_failedDomainIndices != null && _failedDomainIndices.Count > 0);
                                        lblStatus.Text = "训练建议已更新，共 " + _currentResult.Domains.Count.ToString() + " 个领域，" + _receivedChars.ToString() + " 字符。";
                                        return;
                                    }
                                }
                            }

                            // 仅在失败环节重试模式下保留旧数据，避免已生成领域被覆盖
                            if (isRetryMissing && _currentResult != null && _currentResult.Domains != null)
                            {
                                // Old domains go into the map first and new ones overwrite them by
                                // FieldName, so domains not retried survive and retried ones are
                                // replaced; entries with a blank FieldName are dropped on both
                                // sides.
                                var mergedDomainMap = new Dictionary<string, IepDomainPlan>();
                                foreach (IepDomainPlan oldDomain in _currentResult.Domains)
                                {
                                    if (oldDomain != null && !string.IsNullOrWhiteSpace(oldDomain.FieldName))
                                        mergedDomainMap[oldDomain.FieldName] = oldDomain;
                                }

                                if (result.Domains != null)
                                {
                                    foreach (IepDomainPlan newDomain in result.Domains)
                                    {
                                        if (newDomain == null || string.IsNullOrWhiteSpace(newDomain.FieldName))
                                            continue;

                                        IepDomainPlan oldDomain;
                                        if (mergedDomainMap.TryGetValue(newDomain.FieldName, out oldDomain))
                                        {
                                            // 重试批次的领域详情保留原有丰富内容；若新领域详情教学意见为空，则回填。
                                            if (oldDomain?.TrainingAdvice != null)
                                            {
                                                // New advice counts as empty only when it is null or
                                                // all four texts are blank; only then is the old
                                                // advice carried over, so a retried domain with just
                                                // ClinicalNotes set keeps its own advice.
                                                if (newDomain.TrainingAdvice == null ||
                                                    (string.IsNullOrWhiteSpace(newDomain.TrainingAdvice.ClinicalNotes) &&
                                                     string.IsNullOrWhiteSpace(newDomain.TrainingAdvice.ParentGuidance) &&
                                                     string.IsNullOrWhiteSpace(newDomain.TrainingAdvice.AdjustmentTriggers) &&
                                                     string.IsNullOrWhiteSpace(newDomain.TrainingAdvice.RiskAndFallback)))
                                                {
                                                    newDomain.TrainingAdvice = oldDomain.TrainingAdvice;
                                                }
                                            }
                                        }

                                        mergedDomainMap[newDomain.FieldName] = newDomain;
                                    }
                                }

                                // Dictionary order is unspecified, so domains are re-sorted by
                                // their position in the request's DomainGoals; IndexOf gives -1
                                // for a name not in that list, which sorts such domains first.
                                List<IepDomainPlan> mergedDomains = mergedDomainMap.Values.ToList();
                                if (_currentRequest != null && _currentRequest.DomainGoals != null)
                                {
                                    List<string> goalOrder = _currentRequest.DomainGoals
                                        .Select(x => x.FieldName)
                                        .ToList();
                                    mergedDomains = mergedDomains
                                        .OrderBy(x => goalOrder.IndexOf(x.FieldName))
                                        .ToList();
                                }

                                // Month rows merge the same way by MonthIndex, new over old,
                                // keeping only indices above 0, then sort ascending; e.g. old
                                // months 1 to 6 plus a retried month 3 give six rows with the new
                                // month 3.
                                var mergedProgressMap = new Dictionary<int, IepProgressMonthPlan>();
                                foreach (IepProgressMonthPlan oldMonth in (_currentResult.TrainingProgressSchedule ?? new List<IepProgressMonthPlan>()))
                                {
                                    if (oldMonth != null && oldMonth.MonthIndex > 0)
                                        mergedProgressMap[oldMonth.MonthIndex] = oldMonth;
                                }
                                foreach (IepProgressMonthPlan newMonth in (result.TrainingProgressSchedule ?? new List<IepProgressMonthPlan>()))
                                {
                                    if (newMonth != null && newMonth.MonthIndex > 0)
                                        mergedProgressMap[newMonth.MonthIndex] = newMonth;
                                }

                                // A fresh result object is built, so only domains, the progress
                                // schedule and AssemblyMeta carry over, with the new AssemblyMeta
                                // taking precedence when present.
                                _currentResult = new IepPlanGenerateResult
                                {
                                    Domains = mergedDomains,
                                    TrainingProgressSchedule = mergedProgressMap.Values
                                        .OrderBy(x => x.MonthIndex)
                                        .ToList(),
                                    AssemblyMeta = result.AssemblyMeta ?? _currentResult.AssemblyMeta
                                };
                            }
                            else
                            {
                                // A full run replaces both the result and the request with what
                                // the manager built.
                                _currentResult  = result;
                                _currentRequest = builtRequest;
                            }
                            // In a retry run the earlier request is kept; the built one is used
                            // only when there was none.
                            if (_currentRequest == null)
                                _currentRequest = builtRequest;

                            string html = _htmlRenderer.Render(_currentResult, _currentRequest);
                            webPreview.DocumentText = html;
                            btnExport.Enabled   = true;
                            btnSavePlan.Enabled = true;
                            // Failures come from the tracking set filled by onDomainResult, not
                            // from the result object.
                            int failedCount = _failedDomainIndices != null ? _failedDomainIndices.Count : 0;
                            if (failedCount > 0)
                            {
                                var failedDomainIndices = _failedDomainIndices ?? new HashSet<int>();
                                // Indices outside _domainNames are skipped and names are
                                // de-duplicated, so failedCount and the number of listed names can
                                // differ.
                                var failedDomainNames = failedDomainIndices
                                    .Where(i => _domainNames != null && i >= 0 && i < _domainNames.Count)
                                    .Select(i => _domainNames[i])
                                    .Distinct()
                                    .ToList();
                                var failedReasonLines = failedDomainIndices
                                    .Where(i => _domainNames != null && i >= 0 && i < _domainNames.Count)
                                    .Select(i =>
                                    {
                                        string reason = null;
                                        if (_failedDomainReasons != null && _failedDomainReasons.ContainsKey(i))
                                            reason = _failedDomainReasons[i];
                                        return "- " + _domainNames[i] + "：" +
                                               (string.IsNullOrWhiteSpace(reason) ? "返回后解析失败" : reason);
                                    })
                                    .Distinct()
                                    .ToList();

                                // Automatic retry follows only a full run, at most
                                // MaxAutoRetryRounds times, and only when at least one failed
                                // index resolves to a name.
                                if (!isRetryMissing &&
                                    _autoRetryRounds < MaxAutoRetryRounds &&
                                    failedDomainNames.Count > 0)
                                {
                                    _autoRetryRounds++;
                                    var autoRetryDomains = failedDomainNames.ToList();
                                    var domainGoalSet = new HashSet<string>(
                                        (_currentRequest?.DomainGoals ?? new List<Pep3IepDomainGoal>())
                                            .Where(x => !string.IsNullOrWhiteSpace(x.FieldName))
                                            .Select(x => x.FieldName));
                                    bool hasValidDomainFailure = autoRetryDomains.Any(x => domainGoalSet.Contains(x));
                                    // When a failed name is one of the request's domain goals and
                                    // the plan has the 整体训练建议 task, that task is put first in the
                                    // retry list so it is rebuilt with the retried domains.
                                    if ((_domainNames != null && _domainNames.Contains("整体训练建议"))
                                        && hasValidDomainFailure
                                        && !autoRetryDomains.Contains("整体训练建议"))
                                    {
                                        autoRetryDomains.Insert(0, "整体训练建议");
                                    }

                                    lblStatus.Text = "检测到 " + failedCount.ToString() + " 个失败环节，正在自动重试失败环节…";
                                    // The retry starts from inside this callback with
                                    // isRetryMissing true, so tracking state and the current
                                    // result are kept and merged; returning here skips the failure
                                    // dialog for this round.
                                    StartGenerate(autoRetryDomains, true);
                                    return;
                                }

                                // Manual path: retry is enabled and a warning lists each failed
                                // name with its reason, or only a count when no name could be
                                // resolved.
                                btnRetryMissing.Enabled = true;
                                lblStatus.Text = "生成完成（含失败环节 " + failedCount.ToString() + " 个），已生成 " + _currentResult.Domains.Count.ToString() + " 个领域，" + _receivedChars.ToString() + " 字符。可点击“仅重试失败环节”。";

                                string failedListText = (failedDomainNames.Count > 0)
                                    ? string.Join("、", failedDomainNames)
                                    : ("共 " + failedCount.ToString() + " 个环节");
                                string failedReasonText = (failedReasonLines.Count > 0)
                                    ? string.Join("\n", failedReasonLines)
                                    : "- 未记录具体原因";

                                MessageBox.Show(
                                    "以下环节生成失败：" + failedListText + "\n\n" +
                                    "失败原因：\n" + failedReasonText + "\n\n" +
                                    "已为你保留已成功内容。\n" +
                                    "可点击“仅重试失败环节”，仅重跑失败环节并补齐完整计划。",
                                    "生成完成（存在失败环节）",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                            }
                            else
                            {
                                // No failures are recorded, so the retry button is turned off.
                                btnRetryMissing.Enabled = false;
                            lblStatus.Text = "生成完成，共 " + _currentResult.Domains.Count.ToString() + " 个领域，"
                                             + _receivedChars.ToString() + " 字符。可保存或打印导出PDF。";
                            }
                            return;
                        }

                        // A failed retry run keeps the plan already shown and turns retry back on
                        // instead of replacing the preview with the error page.
                        if (isRetryMissing && _currentResult != null)
                        {
                            btnRetryMissing.Enabled = true;
                            lblStatus.Text = "失败环节补生成失败：" + error;
                            MessageBox.Show("失败环节补生成失败：" + error, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        lblStatus.Text = "生成失败：" + error;
                        // A failed full run replaces the preview with an error page; a null error
                        // shows a fixed unknown-error text.
                        ShowWaitPage("生成失败：" + (error ?? "未知错误") + "\n\n请检查日志后重试。");
                    }));
                },
                err =>
                {
                    // Separate error callback: it stops the run and reports, leaves the preview as
                    // it was, and turns retry on only if failures were recorded.
                    Invoke((MethodInvoker)(() =>
                    {
                        SetGenerating(false);
                        btnRetryMissing.Enabled = (_failedDomainIndices != null && _failedDomainIndices.Count > 0);
                        lblStatus.Text = "错误：" + err;
                        MessageBox.Show("生成失败：" + err, "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }));
                },
                // onDomainProgress：idx = current-1
                (domainName, current, total) =>
                {
                    // The manager counts tasks from 1 and the tracking collections from 0, so task
                    // 3 of 10 is index 2.
                    int idx = current - 1;
                    Invoke((MethodInvoker)(() =>
                    {
                        // A task counts as a rerun when its reported name contains 重新生成 or 重跑;
                        // this only changes its tag and the label wording.
                        bool isRetryTask = !string.IsNullOrWhiteSpace(domainName)
                            && (domainName.Contains("重新生成") || domainName.Contains("重跑"));
                        // A (re)started task leaves the completed and failed sets and joins the
                        // active set, so a rerun of a failed task shows as in progress again.
                        _completedDomainIndices?.Remove(idx);
                        _failedDomainIndices?.Remove(idx);
                        _activeDomainIndices?.Add(idx);
                        if (isRetryTask)
                            _retryingDomainIndices?.Add(idx);
                        else
                            _retryingDomainIndices?.Remove(idx);
                        int active  = _activeDomainIndices?.Count ?? 0;
                        int done    = _completedDomainIndices?.Count ?? 0;
                        int retrying = _retryingDomainIndices?.Count ?? 0;
                        // e.g. 2 active, 3 done and 10 in total give the parallel label with 2 in
                        // progress and 3/10 done.
                        string label = retrying > 0
                            ? "正在重新生成（" + retrying.ToString() + " 个进行中，已完成 " + done.ToString() + "/" + total.ToString() + "）"
                            : "正在并行完成任务（" + active.ToString() + " 个进行中，已完成 "
                              + done.ToString() + "/" + total.ToString() + "）";
                        _currentDomainLabel = label;
                        // The whole page is re-rendered here, which resets script-updated counts
                        // to what the tracking arrays hold.
                        webPreview.DocumentText = RenderProgressHtml();
                        lblStatus.Text = label + "…";
                    }));
                },
                // onPlanCreated(domainNames)
                domainNames =>
                {
                    // Runs once the manager has split the work into named tasks; whenever it runs
                    // it replaces every tracking collection, sized to the task count, so indices
                    // from an earlier run are forgotten.
                    Invoke((MethodInvoker)(() =>
                    {
                        _domainNames = domainNames;
                        _completedDomainIndices = new HashSet<int>();
                        _domainCharCounts = new Dictionary<int, int>();
                        _domainActiveChars = new int[domainNames.Count];
                        _domainTokenLastUpdateTick = new int[domainNames.Count];
                        _activeDomainIndices = new HashSet<int>();
                        _retryingDomainIndices = new HashSet<int>();
                        _failedDomainIndices = new HashSet<int>();
                        _failedDomainReasons = new Dictionary<int, string>();
                        btnRetryMissing.Enabled = false;
                        webPreview.DocumentText = RenderProgressHtml();
                        lblStatus.Text = "已创建计划，共 " + domainNames.Count.ToString() + " 个任务，开始并行完成任务（最多3个同时进行）…";
                    }));
                },
                // onDomainCompleted：idx = current-1，total 为领域数
                (domainName, current, total) =>
                {
                    Invoke((MethodInvoker)(() =>
                    {
                        // The latest streamed count becomes the task's final count; an index
                        // outside the live array skips that step but the task is still marked
                        // completed.
                        int idx = current - 1;
                        // 保存该领域实际生成字符数
                        if (_domainCharCounts != null && _domainActiveChars != null && idx < _domainActiveChars.Length)
                            _domainCharCounts[idx] = _domainActiveChars[idx];
                        _activeDomainIndices?.Remove(idx);
                        _retryingDomainIndices?.Remove(idx);
                        _completedDomainIndices?.Add(idx);
                        int done = _completedDomainIndices?.Count ?? 0;
                        // The callback's total is used only when no task list exists.
                        int cnt  = _domainNames?.Count ?? total;
                        int active = _activeDomainIndices?.Count ?? 0;
                        int retrying = _retryingDomainIndices?.Count ?? 0;
                        // With nothing active the label becomes a plain done-of-total count, e.g.
                        // 4/10.
                        string label = active > 0
                            ? (retrying > 0
                                ? "正在重新生成（" + retrying.ToString() + " 个进行中，已完成 " + done.ToString() + "/" + cnt.ToString() + "）"
                                : "正在并行完成任务（" + active.ToString() + " 个进行中，已完成 "
                                  + done.ToString() + "/" + cnt.ToString() + "）")
                            : "生成中，已完成 " + done.ToString() + "/" + cnt.ToString() + " 个任务";
                        _currentDomainLabel = label;
                        lblStatus.Text = label + "…";
                        webPreview.DocumentText = RenderProgressHtml();
                    }));
                },
                // onDomainTokenCount(idx, totalChars)：节流到 150ms 更新
                (idx, chars) =>
                {
                    // This callback writes the arrays without marshaling. A null array, which
                    // appears after a cancel or before the plan is created, makes it return. The
                    // arrays are read once, so a cancel that clears the fields meanwhile cannot
                    // null them under the writes below.
                    var activeChars = _domainActiveChars;
                    var lastUpdateTicks = _domainTokenLastUpdateTick;
                    if (activeChars == null || idx >= activeChars.Length) return;

                    // 目标审查环节（domain 0）需去掉前置已接收字符
                    // 让进度条、已接收字符数重新从 0 记入
                    if (goalReviewExpected && idx == 0)
                    {
                        // Until thinking ends, task 0 is held at 0 so its row keeps the thinking
                        // tag.
                        if (Volatile.Read(ref goalReviewCounterReady) == 0)
                        {
                            // 思考阶段不统计；保持当前显示为空
                            activeChars[idx] = 0;
                            return;
                        }
                        // The first count after thinking ends is shown as 1 and later counts shift
                        // by the same offset, e.g. a first report of 520 sets the offset to 519
                        // and shows 1, then 600 shows 81.
                        if (goalReviewDomainCounterOffset < 0)
                        {
                            // 矫正首次统计：需剔除前面已累积的总计数
                            goalReviewDomainCounterOffset = Math.Max(0, chars - 1);
                        }
                        chars = Math.Max(0, chars - goalReviewDomainCounterOffset);
                    }

                    activeChars[idx] = chars;
                    int tick = Environment.TickCount;
                    int last = lastUpdateTicks != null ? lastUpdateTicks[idx] : 0;
                    // A task that has never pushed re-renders the whole page, which creates its
                    // dc- span; later pushes are limited to one per 150 ms per task and only
                    // update that span by script.
                    bool isFirstToken = (last == 0);
                    if (isFirstToken || (tick - last) >= 150)
                    {
                        if (lastUpdateTicks != null) lastUpdateTicks[idx] = tick;
                        int charsSnap = chars; int idxSnap = idx;
                        int total = _domainNames?.Count ?? 1;
                        bool isGoalReview = goalReviewExpected && idxSnap == 0;
                        // The bar script is called only for goal review, whose share of one task
                        // grows with chars over 8000, capped at 95 percent, e.g. 4000 chars with
                        // 10 tasks gives 5 percent.
                        double pct = isGoalReview
                            ? Math.Min(chars / 8000.0, 0.95) * 100.0 / total
                            : (_completedDomainIndices?.Count ?? 0) * 100.0 / total;
                        double pctSnap = pct;
                        bool firstSnap = isFirstToken;
                        // BeginInvoke does not wait for the UI, so the token thread is not held up
                        // by page updates; the snapshot locals keep each queued update at the
                        // values of its own call.
                        this.BeginInvoke((MethodInvoker)(() =>
                        {
                            try
                            {
                                if (firstSnap)
                                {
                                    webPreview.DocumentText = RenderProgressHtml();
                                }
                                else
                                {
                                    webPreview.Document?.InvokeScript("updateDomainChars", new object[] { idxSnap.ToString(), charsSnap.ToString() });
                                    if (isGoalReview)
                                    {
                                        webPreview.Document?.InvokeScript("updateProgFill", new object[] { ((int)pctSnap).ToString() });
                                    }
                                }
                            }
                            catch { }
                        }));
                    }
                },
                // onlyDomains：仅生成指定环节（null 表示全部）
                onlyDomains,
                // onDomainResult
                (domainName, current, total, success, failedReason) =>
                {
                    Invoke((MethodInvoker)(() =>
                    {
                        int idx = current - 1;
                        // Created lazily so a result can still be recorded before onPlanCreated or
                        // after a cancel has cleared the collections.
                        if (_failedDomainIndices == null) _failedDomainIndices = new HashSet<int>();
                        if (_failedDomainReasons == null) _failedDomainReasons = new Dictionary<int, string>();
                        // Success clears an earlier failure of the same task, so a successful
                        // rerun drops it from later retry lists.
                        if (success)
                        {
                            _failedDomainIndices.Remove(idx);
                            if (_failedDomainReasons.ContainsKey(idx))
                                _failedDomainReasons.Remove(idx);
                        }
                        else
                        {
                            _failedDomainIndices.Add(idx);
                            _failedDomainReasons[idx] = string.IsNullOrWhiteSpace(failedReason)
                                ? "返回后解析失败"
                                : failedReason;
                        }
                        webPreview.DocumentText = RenderProgressHtml();
                    }));
                },
                // existingResult: 重试失败环节时传入已有成功内容
                isRetryMissing ? _currentResult : null,
                // onGoalReviewStream：目标审查环节专属回调
                // 累积思考内容，每次全量重新解析 <think> 区，逐步更新标题栏显示
                token =>
                {
                    // 重试失败环节或无思考内容时，丢弃
                    if (isRetryMissing || string.IsNullOrEmpty(token))
                        return;

                    // 思考已结束：后续 token 不再写入
                    if (goalReviewThinkClosed)
                        return;

                    // 累积原始 token（含 <think> 标记），统一解析
                    goalReviewThinkStream += token;
                    // The whole stream is parsed on every token because the think markers can
                    // arrive split across tokens.
                    bool thinkClosed;
                    string thinkContent = ExtractThinkContent(goalReviewThinkStream, out thinkClosed);

                    if ((!string.IsNullOrEmpty(thinkContent)) &&
                        txtGoalReviewCaptions != null && !txtGoalReviewCaptions.IsDisposed)
                    {
                        // 速度限制：避免极速 token 导致 TextBox 无限刷新
                        int now = Environment.TickCount;
                        // Trim can shorten the extracted text, so the shown length is clamped to
                        // keep Substring in range.
                        if (goalReviewThinkShownLength > thinkContent.Length)
                            goalReviewThinkShownLength = thinkContent.Length;

                        // Caption updates happen at most once per 120 ms while thinking and each
                        // reveals at most 12 more characters, e.g. 30 shown of 100 becomes 42;
                        // when thinking closes the rest is shown at once.
                        if (thinkClosed || (now - goalReviewCaptionLastTick) >= 120)
                        {
                            goalReviewCaptionLastTick = now;
                            int visibleTarget = thinkClosed
                                ? thinkContent.Length
                                : Math.Min(thinkContent.Length, goalReviewThinkShownLength + 12);
                            goalReviewThinkShownLength = visibleTarget;
                            string visibleThink = thinkContent.Substring(0, goalReviewThinkShownLength);

                            // The box is read and changed only inside Invoke, and it may have been
                            // removed meanwhile, hence the disposal check.
                            Invoke((MethodInvoker)(() =>
                            {
                                if (txtGoalReviewCaptions != null && !txtGoalReviewCaptions.IsDisposed)
                                {
                                    txtGoalReviewCaptions.Text = NormalizeCaptionWhitespace(visibleThink);
                                    txtGoalReviewCaptions.SelectionStart = txtGoalReviewCaptions.TextLength;
                                    txtGoalReviewCaptions.ScrollToCaret();
                                }
                            }));
                        }
                    }

                    // 若思考已结束、强制追加最终结果并清此流
                    if (thinkClosed)
                    {
                        // Both flags flip once: later stream tokens are ignored, and
                        // goalReviewCounterReady is set with Interlocked so the token callbacks
                        // start counting from here.
                        goalReviewThinkClosed = true;
                        Interlocked.Exchange(ref goalReviewCounterReady, 1);
                        Invoke((MethodInvoker)(() =>
                        {
                            if (txtGoalReviewCaptions != null && !txtGoalReviewCaptions.IsDisposed)
                            {
                                // 把思考区清为"内容已结束"通知
                                txtGoalReviewCaptions.Text = "思考已结束，正在进行目标审查，请稍后...";
                                txtGoalReviewCaptions.SelectionStart = txtGoalReviewCaptions.TextLength;
                                txtGoalReviewCaptions.ScrollToCaret();
                            }

                            // 思考结束时，目标审查环节计数器置 1，使其显示为"生成中"
                            if (_domainActiveChars != null
                                && _domainActiveChars.Length > 0
                                && _domainActiveChars[0] == 0)
                            {
                                _domainActiveChars[0] = 1;
                            }

                            webPreview.DocumentText = RenderProgressHtml();
                        }));
                    }
                },
                // onGoalReviewCompleted：目标审查确认钩子（阻塞调用）
                // 复刻单域生成时的统一目标审查确认界面
                (reviewResult) =>
                {
                    // This hook blocks until the user answers: Invoke waits for the modal
                    // confirmation, and only an OK result returns true to the manager.
                    bool confirmed = false;
                    Invoke((MethodInvoker)(() =>
                    {
                        // 清理目标审查输出框
                        if (txtGoalReviewCaptions != null)
                        {
                            RemoveGoalReviewCaptionBox(txtGoalReviewCaptions);
                            txtGoalReviewCaptions = null;
                        }

                        // 弹出（方向二：AI 生成后确认）
                        DialogResult dr = FrmGoalReviewConfirm.ShowConfirmation(reviewResult, this);
                        confirmed = (dr == DialogResult.OK);
                    }));
                    return confirmed;
                });
        }

        /// <summary>
        /// 从原始 token 流中提取 &lt;think&gt;...&lt;/think&gt; 内容。
        /// 若已经出现结束标记、thinkClosed 为 true 并返回标记内的内容；
        /// 若尚未结束、返回当前已接收的思考内容，thinkClosed 为 false。
        /// 若 &lt;think&gt; 后直接出现 JSON 起始符，也视为思考已结束。
        /// </summary>
        private static string ExtractThinkContent(string rawText, out bool thinkClosed)
        {
            // Examples: <think>ab</think>{ returns ab with thinkClosed true; <think>ab{c returns
            // ab with thinkClosed true; <think>ab returns ab with thinkClosed false; text without
            // <think> returns null.
            thinkClosed = false;
            if (string.IsNullOrWhiteSpace(rawText)) return null;

            // Markers are matched case-insensitively, and only the first open marker counts.
            int thinkOpenIdx = rawText.IndexOf("<think>", StringComparison.OrdinalIgnoreCase);
            if (thinkOpenIdx < 0) return null;

            int contentStart = thinkOpenIdx + "<think>".Length;
            int thinkCloseIdx = rawText.IndexOf("</think>", contentStart, StringComparison.OrdinalIgnoreCase);

            if (thinkCloseIdx >= 0)
            {
                thinkClosed = true;
                return rawText.Substring(contentStart, thinkCloseIdx - contentStart).Trim();
            }

            // 尚未关闭：输出当前接收到的思考内容，并查找后续是否有 JSON 起始边界
            string tailContent = rawText.Substring(contentStart);
            // Any brace or bracket after the open marker ends the thinking, including one written
            // inside the thinking text itself.
            int jsonStart = FindJsonStartIndex(tailContent);
            if (jsonStart >= 0)
            {
                // 思考区后跟 JSON → 思考已结束，但此刻 JSON 尚不完整
                // 我们只返回此刻让内容截至 JSON 开始
                thinkClosed = true;
                return tailContent.Substring(0, jsonStart).Trim();
            }

            return tailContent.Trim();
        }

        /// <summary>
        /// 从文本中查找 JSON 开始边界（'{' 或 '['）
        /// </summary>
        private static int FindJsonStartIndex(string text)
        {
            // Returns the index of the first { or [, or -1 for null, empty or text without either.
            if (string.IsNullOrEmpty(text)) return -1;
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                if (ch == '{' || ch == '[')
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 标准化目标审查思考文本的空白，避免控制输出宽度大小
        /// </summary>
        private static string NormalizeCaptionWhitespace(string input)
        {
            // Each run of whitespace, line breaks and tabs included, becomes one space and the
            // ends are trimmed, e.g. a, two line breaks, two spaces and b become a b; null or
            // empty gives an empty string.
            if (string.IsNullOrEmpty(input)) return string.Empty;
            var sb = new StringBuilder(input.Length);
            bool previousWhiteSpace = false;
            for (int i = 0; i < input.Length; i++)
            {
                char ch = input[i];
                if (char.IsWhiteSpace(ch))
                {
                    if (!previousWhiteSpace)
                    {
                        sb.Append(' ');
                        previousWhiteSpace = true;
                    }
                }
                else
                {
                    sb.Append(ch);
                    previousWhiteSpace = false;
                }
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Retries only failed tasks named as a domain goal, a monthly progress unit, the progress
        /// QA check or 整体训练建议; other failed names are dropped from the list.
        /// </summary>
        private void btnRetryMissing_Click(object sender, EventArgs e)
        {
            if (_domainNames == null || _failedDomainIndices == null || _failedDomainIndices.Count == 0)
            {
                MessageBox.Show("当前没有失败环节可重试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var retryDomains = _failedDomainIndices
                .Where(i => i >= 0 && i < _domainNames.Count)
                .Select(i => _domainNames[i])
                .Distinct()
                .ToList();
            // Checked before filtering; the same name also passes the filter below.
            bool hasGoalReviewFailure = retryDomains.Contains("整体训练建议");
            // 训练进度按月生成时，失败单元名为“训练进度（第X月）”，需一并纳入重试
            var domainGoalSet = new HashSet<string>(
                (_currentRequest?.DomainGoals ?? new List<Pep3IepDomainGoal>())
                    .Where(x => !string.IsNullOrWhiteSpace(x.FieldName))
                    .Select(x => x.FieldName));
            // A monthly unit is a name starting with 训练进度（第 that also contains 月.
            Func<string, bool> isProgressUnit = x =>
                !string.IsNullOrWhiteSpace(x) && x.StartsWith("训练进度（第") && x.Contains("月");
            bool hasProgressQaFailure = retryDomains.Contains("训练进度校验（QA）");
            retryDomains = retryDomains
                .Where(x => x == "整体训练建议" || domainGoalSet.Contains(x) || isProgressUnit(x) || x == "训练进度校验（QA）")
                .ToList();
            bool hasValidDomainFailure = retryDomains.Any(x => domainGoalSet.Contains(x));
            bool hasProgressUnit = retryDomains.Any(x => isProgressUnit(x));
            // As in the automatic retry, 整体训练建议 is put first when a domain goal failed and the
            // plan has that task.
            if ((_domainNames != null && _domainNames.Contains("整体训练建议"))
                && hasValidDomainFailure
                && !retryDomains.Contains("整体训练建议"))
            {
                retryDomains.Insert(0, "整体训练建议");
            }
            // When the filtered list holds no kind that can run alone, a message asks for a full
            // rerun and nothing starts.
            if (!hasValidDomainFailure && !hasGoalReviewFailure && !hasProgressUnit && !hasProgressQaFailure)
            {
                MessageBox.Show("失败环节为目标审查（先导环节），无法单独重试，请点击“重新生成”执行全量重跑。", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Runs as a retry: tracking state and _currentResult are kept so the new output merges
            // into them.
            StartGenerate(retryDomains, true);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel only signals the source; the collections are cleared at once so later
            // token-count callbacks return early, and SetGenerating then sees no failures and
            // turns retry off.
            _cts?.Cancel();
            _domainNames            = null;
            _completedDomainIndices = null;
            _domainCharCounts       = null;
            _domainActiveChars      = null;
            _domainTokenLastUpdateTick = null;
            _activeDomainIndices    = null;
            _retryingDomainIndices  = null;
            _failedDomainIndices    = null;
            _failedDomainReasons    = null;
            SetGenerating(false);
            // The preview shows a wait page afterwards, although _currentResult still holds any
            // earlier plan.
            ShowWaitPage("已取消生成。");
            lblStatus.Text = "已取消";
        }

        // ── 打印/导出 ──────────────────────────────────────────────

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Nothing happens until a plan has been generated or restored.
            if (_currentResult == null) return;
            EnsureManagers();
            IepPlanExportOptions exportOptions = BuildExportOptions();
            if (!exportOptions.IncludeDomainDetails &&
                !exportOptions.IncludeMonthlyPlan &&
                !exportOptions.IncludeProgressSchedule)
            {
                MessageBox.Show("请至少勾选一项导出内容（领域详情、月计划、训练进度安排）。",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The PDF path runs whenever the wkhtmltopdf converter is found; otherwise the plan
            // goes to the browser's print preview.
            if (IepPlanPdfRenderer.FindWkhtmltopdf() != null)
            {
                string childName = _currentRequest?.ChildProfile?.ChildName ?? "IEP计划";
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.Title    = "导出 PDF";
                    sfd.Filter   = "PDF 文件 (*.pdf)|*.pdf";
                    // Default name is the child name, _PEP3_IEP_ and the plan start date as
                    // yyyyMMdd, or no date when there is no request.
                    sfd.FileName = childName + "_PEP3_IEP_"
                                   + (_currentRequest != null ? _currentRequest.PlanStartDate.ToString("yyyyMMdd") : "")
                                   + ".pdf";
                    sfd.DefaultExt = "pdf";
                    if (sfd.ShowDialog() != DialogResult.OK) return;

                    lblStatus.Text = "正在生成 PDF，请稍候…";
                    btnExport.Enabled = false;

                    // Path, plan, request and zoom are copied into locals so the worker uses the
                    // values from the moment of the click.
                    string savePath = sfd.FileName;
                    var result  = _currentResult;
                    var request = _currentRequest;
                    decimal zoom = NormalizePdfZoom(nudPdfZoom.Value);
                    double pdfZoom = decimal.ToDouble(zoom);

                    ThreadPool.QueueUserWorkItem(_ =>
                    {
                        // ExportPdf runs on a thread-pool thread and returns null on success or an
                        // error text; only the Invoke block touches controls.
                        string err = _pdfRenderer.ExportPdf(result, request, savePath, pdfZoom, exportOptions);
                        Invoke((MethodInvoker)(() =>
                        {
                            btnExport.Enabled = true;
                            if (err == null)
                            {
                                lblStatus.Text = "PDF 已导出：" + savePath;
                                if (MessageBox.Show("PDF 已生成，是否立即打开？", "导出成功",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                {
                                    // The saved path is handed to Process.Start to open the new
                                    // file.
                                    Process.Start(savePath);
                                }
                            }
                            else
                            {
                                lblStatus.Text = "PDF 导出失败";
                                MessageBox.Show("导出失败：" + err, "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }));
                    });
                }
            }
            else
            {
                try
                {
                    // The print fallback renders with the export options, so unchecked sections
                    // are left out, and the preview keeps that HTML afterwards.
                    string printHtml = _htmlRenderer.Render(_currentResult, _currentRequest, exportOptions);
                    webPreview.DocumentText = printHtml;
                    webPreview.ShowPrintPreviewDialog();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("打印失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        // ── 保存计划 ──────────────────────────────────────────────

        private void btnSavePlan_Click(object sender, EventArgs e)
        {
            // Both the result and its request are needed to save.
            if (_currentResult == null || _currentRequest == null) return;
            try
            {
                // SavePlan returns the stored id; when it throws, save stays enabled so the user
                // can try again.
                int id = _planManager.SavePlan(_currentResult, _currentRequest);
                btnSavePlan.Enabled = false; // 保存成功后禁用，防止重复点击
                lblStatus.Text = "计划已保存，ID=" + id.ToString() + "。可打印导出 PDF。";
                MessageBox.Show("计划已成功保存！", "保存成功",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // ── 工具方法 ──────────────────────────────────────────────

        private IepPlanExportOptions BuildExportOptions()
        {
            // The three check boxes map one to one onto the options; btnExport_Click rejects the
            // case where all are off.
            return new IepPlanExportOptions
            {
                IncludeDomainDetails = chkExportDomainDetails.Checked,
                IncludeMonthlyPlan = chkExportMonthlyPlan.Checked,
                IncludeProgressSchedule = chkExportProgressSchedule.Checked
            };
        }

        /// <summary>
        /// Save is always turned off here and turned back on by the completion paths; export is
        /// turned off only when a run starts and otherwise left as it was.
        /// </summary>
        private void SetGenerating(bool generating)
        {
            btnGenerate.Enabled   = !generating;
            btnCancel.Enabled     = generating;
            btnSavePlan.Enabled   = false;
            // Retry needs an idle form and at least one recorded failure.
            btnRetryMissing.Enabled = !generating && (_failedDomainIndices != null && _failedDomainIndices.Count > 0);
            if (generating)
            {
                btnExport.Enabled = false;
            }
        }

        /// <summary>
        /// The message is HTML-encoded, so error text shows literally and its line breaks render as
        /// spaces.
        /// </summary>
        private void ShowWaitPage(string msg)
        {
            webPreview.DocumentText = "<html><body style='font-family:Microsoft YaHei;padding:40px;color:#555'>"
                + "<h2>" + System.Web.HttpUtility.HtmlEncode(msg) + "</h2>"
                + "</body></html>";
        }

        /// <summary>
        /// 渲染多领域并行生成进度页面。
        /// 每个领域显示：状态符号（对勾/叉号/序号）、领域名、当前已接收字数、徽章。
        /// 生成中领域显示三动画点 `...`；外层只保留一条整体进度条。
        /// JS 函数 updateRecvChars(n) / updateDomainChars(idx,n) / updateProgFill(pct) 由 Invoke 调用。
        /// </summary>
        private string RenderProgressHtml()
        {
            // Counts come from the tracking collections; with no task list the page shows zero
            // tasks and an empty table.
            int total = _domainNames != null ? _domainNames.Count : 0;
            int completed = _completedDomainIndices != null ? _completedDomainIndices.Count : 0;
            int failed = (_failedDomainIndices != null ? _failedDomainIndices.Count : 0);
            // Failures are subtracted from the completed count, e.g. 6 completed with 2 failed
            // shows 4 successful.
            int success = completed - failed;
            // Integer percent rounded down, e.g. 3 of 7 gives 42.
            int pct   = total > 0 ? (completed * 100 / total) : 0;

            var sb = new StringBuilder();
            sb.Append("<!DOCTYPE html><html><head><meta charset='utf-8'>");
            sb.Append("<meta http-equiv='X-UA-Compatible' content='IE=edge'>");
            sb.Append("<style>");
            sb.Append("body{font-family:'Microsoft YaHei',SimSun,sans-serif;font-size:13px;color:#222;margin:20px 28px;line-height:1.7}");
            sb.Append(".page-title{font-size:18px;font-weight:bold;color:#1a4fa8;border-bottom:2px solid #3a7bd5;padding-bottom:6px;margin-bottom:4px}");
            sb.Append(".page-sub{font-size:12px;color:#666;margin-bottom:16px}");
            sb.Append(".prog-wrap{background:#dde8f8;height:10px;border-radius:5px;margin-bottom:20px}");
            sb.Append(".prog-fill{background:#3a7bd5;height:10px;border-radius:5px}");
            sb.Append("table{width:100%;border-collapse:collapse}");
            sb.Append("td{padding:7px 10px;vertical-align:middle}");
            sb.Append(".tr-done td{background:#f0fdf4}.tr-failed td{background:#fff1f2}.tr-active td{background:#fffbeb;font-weight:bold}.tr-wait td{background:#f9fafb}");
            sb.Append("tr{border-bottom:1px solid #e8eef4}");
            sb.Append("@-ms-keyframes blink{0%,100%{opacity:1}50%{opacity:.35}}@keyframes blink{0%,100%{opacity:1}50%{opacity:.35}}");
            sb.Append("@-ms-keyframes dot-fade{0%,60%,100%{opacity:0}30%{opacity:1}}@keyframes dot-fade{0%,60%,100%{opacity:0}30%{opacity:1}}");
            sb.Append(".td-num{width:36px;text-align:center;font-size:12px;font-weight:bold;color:#3a7bd5}");
            sb.Append(".td-num-done{color:#16a34a}.td-num-failed{color:#dc2626}.td-num-active{color:#d97706}.td-num-wait{color:#b0bec5}");
            sb.Append(".td-name{font-size:13px}.td-name-done{color:#15803d}.td-name-failed{color:#b91c1c}.td-name-active{color:#b45309}.td-name-wait{color:#64748b}");
            sb.Append(".td-tag{width:80px;text-align:right;padding-right:12px;white-space:nowrap}");
            sb.Append(".tag-done{background:#dcfce7;color:#15803d;border-radius:3px;padding:1px 8px;font-size:11px}");
            sb.Append(".tag-failed{background:#fee2e2;color:#b91c1c;border-radius:3px;padding:1px 8px;font-size:11px;border:1px solid #fecaca}");
            sb.Append(".tag-active{background:#fef9c3;color:#b45309;border-radius:3px;padding:1px 8px;font-size:11px;border:1px solid #fde68a;  -ms-animation:blink 1.4s ease-in-out infinite;animation:blink 1.4s ease-in-out infinite}");
            sb.Append(".tag-think{background:#ede9fe;color:#6d28d9;border-radius:3px;padding:1px 8px;font-size:11px;border:1px solid #c4b5fd;  -ms-animation:blink 1.4s ease-in-out infinite;animation:blink 1.4s ease-in-out infinite}");
            sb.Append(".dot{-ms-animation:dot-fade 1.4s ease-in-out infinite;animation:dot-fade 1.4s ease-in-out infinite}");
            sb.Append(".dot2{-ms-animation-delay:.28s;animation-delay:.28s}.dot3{-ms-animation-delay:.56s;animation-delay:.56s}");
            sb.Append(".footer{margin-top:14px;border-top:1px solid #dde8f8;padding-top:10px;display:table;width:100%}");
            sb.Append(".foot-l{display:table-cell;font-size:12px;color:#666}.foot-r{display:table-cell;text-align:right;font-size:13px;font-weight:bold;color:#1a4fa8}");
            sb.Append("</style></head><body>");
            // The recv-chars span starts empty and is filled later by updateRecvChars.
            sb.AppendFormat("<div class='page-title'>正在生成 IEP 计划</div><div class='page-sub'>共 {0} 个任务，AI 并行完成任务（最多3个同时进行），完成后自动显示完整计划&nbsp;&nbsp;<span id='recv-chars' style='font-size:12px;color:#3a7bd5;font-weight:normal'></span></div>", total);
            sb.AppendFormat("<div class='prog-wrap'><div id='prog-fill' class='prog-fill' style='width:{0}%'></div></div>", pct);
            sb.Append("<table>");
            if (_domainNames != null)
            {
                for (int i = 0; i < _domainNames.Count; i++)
                {
                    bool isQaTask = !string.IsNullOrWhiteSpace(_domainNames[i]) && _domainNames[i].Contains("校验（QA）");
                    bool isCompleted = _completedDomainIndices != null && _completedDomainIndices.Contains(i);
                    bool isActive    = _activeDomainIndices != null && _activeDomainIndices.Contains(i);
                    bool isRetrying  = _retryingDomainIndices != null && _retryingDomainIndices.Contains(i);
                    bool isFailed    = _failedDomainIndices != null && _failedDomainIndices.Contains(i);
                    // Row state checks failed first, then completed, then active, so a failed task
                    // never shows as in progress.
                    string trCls  = isFailed ? "tr-failed" : (isCompleted ? "tr-done" : (isActive ? "tr-active" : "tr-wait"));
                    string numCls = isFailed ? "td-num td-num-failed" : (isCompleted ? "td-num td-num-done" : (isActive ? "td-num td-num-active" : "td-num td-num-wait"));
                    string nameCls= isFailed ? "td-name td-name-failed" : (isCompleted ? "td-name td-name-done" : (isActive ? "td-name td-name-active" : "td-name td-name-wait"));
                    // Failed QA check tasks show ! instead of a cross, and waiting or active rows
                    // show their 1-based number.
                    string numTxt = isFailed ? (isQaTask ? "!" : "&#10007;") : (isCompleted ? "&#10003;" : (i+1).ToString());
                    // 活跃且尚未收到字符时显示"思考中"，之后显示"生成中"
                    int curChars = (isActive && _domainActiveChars != null && i < _domainActiveChars.Length) ? _domainActiveChars[i] : 0;
                    // Thinking means active, not a rerun and no characters yet; goal review's task
                    // 0 is set to 1 when its thinking ends so it switches to generating.
                    bool isThinking = isActive && !isRetrying && (curChars == 0);
                    string tagTxt = isFailed
                        ? (isQaTask ? "<span class='tag-failed'>! 校验未通过</span>" : "<span class='tag-failed'>&#10007; 失败</span>")
                        : (isCompleted
                            ? "<span class='tag-done'>&#10003; 已完成</span>"
                            : (isActive
                                ? (isRetrying
                                    ? "<span class='tag-active'>&#10227; 重新生成中<span class='dot'>.</span><span class='dot dot2'>.</span><span class='dot dot3'>.</span></span>"
                                    : (isThinking
                                        ? "<span class='tag-think'>&#8230; 思考中<span class='dot'>.</span><span class='dot dot2'>.</span><span class='dot dot3'>.</span></span>"
                                        : "<span class='tag-active'>&#9654; 生成中<span class='dot'>.</span><span class='dot dot2'>.</span><span class='dot dot3'>.</span></span>"))
                                : ""));
                    // 领域名 + 字符数显示（活跃域用 JS 可更新的 span.count）
                    string nameEsc = System.Web.HttpUtility.HtmlEncode(_domainNames[i]);
                    // Active rows always get the dc-{index} span, even when empty, because
                    // updateDomainChars looks it up by id.
                    if (isActive)
                    {
                        // 活跃域：始终给予 JS 更新用的 span（id="dc-{idx}"，三动画点已在 tagTxt 中更新）
                        if (curChars > 0)
                            nameEsc += "&nbsp;&nbsp;<span id='dc-" + i.ToString() + "' style='font-size:11px;color:#b45309;font-weight:normal'>"
                                       + (isRetrying ? "正在重新接收 " : "正在接收 ") + curChars.ToString() + " 字</span>";
                        else
                            nameEsc += "&nbsp;&nbsp;<span id='dc-" + i.ToString() + "' style='font-size:11px;color:#b45309;font-weight:normal'></span>";
                    }
                    else if (isFailed && _domainCharCounts != null && _domainCharCounts.ContainsKey(i) && _domainCharCounts[i] > 0)
                    {
                        nameEsc += "&nbsp;&nbsp;<span style='font-size:11px;color:#b91c1c;font-weight:normal'>"
                                   + (isQaTask ? "校验返回 " : "失败前接收 ") + _domainCharCounts[i].ToString() + " 字</span>";
                    }
                    else if (isCompleted && _domainCharCounts != null && _domainCharCounts.ContainsKey(i) && _domainCharCounts[i] > 0)
                    {
                        nameEsc += "&nbsp;&nbsp;<span style='font-size:11px;color:#6b9e6b;font-weight:normal'>已生成 " + _domainCharCounts[i].ToString() + " 字</span>";
                    }
                    if (isFailed && _failedDomainReasons != null && _failedDomainReasons.ContainsKey(i)
                        && !string.IsNullOrWhiteSpace(_failedDomainReasons[i]))
                    {
                        nameEsc += "<br><span style='font-size:11px;color:#b91c1c;font-weight:normal'>"
                                   + (isQaTask ? "校验结论：" : "失败原因：")
                                   + System.Web.HttpUtility.HtmlEncode(_failedDomainReasons[i])
                                   + "</span>";
                    }
                    sb.AppendFormat("<tr class='{0}'>", trCls);
                    sb.AppendFormat("<td class='{0}'>{1}</td>", numCls, numTxt);
                    sb.AppendFormat("<td class='{0}'>{1}</td>", nameCls, nameEsc);
                    sb.AppendFormat("<td class='td-tag'>{0}</td>", tagTxt);
                    sb.Append("</tr>");
                }
            }
            sb.Append("</table>");
            sb.AppendFormat("<div class='footer'><div class='foot-l'>成功 {0} 个，未通过/失败 {1} 个，剩余 {2} 个</div><div class='foot-r'>{0} / {2}</div></div>", success, failed, total);
            // These functions are the targets of InvokeScript; each returns quietly when its
            // element is missing.
            sb.Append("<script>"
                      + "function updateRecvChars(n){var el=document.getElementById('recv-chars');if(el)el.innerText='已接收 '+n+' 字';}"
                      + "function updateDomainChars(idx,n){var el=document.getElementById('dc-'+idx);if(el)el.innerText='正在接收 '+n+' 字';}"
                      + "function updateProgFill(pct){var el=document.getElementById('prog-fill');if(el)el.style.width=pct+'%';}"
                      + "</script>");
            sb.Append("</body></html>");
            return sb.ToString();
        }

        // ── 控件声明 ──────────────────────────────────────────────
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes the designer container, then the base form with its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        { if (disposing && components != null) components.Dispose(); base.Dispose(disposing); }

        private Panel       pnlTop;
        private Label       lblPlanInfo;
        private Label       lblIndiv;
        private Label       lblGroup;
        private Label       lblMins;
        private Label       lblPdfZoom;
        private CheckBox    chkExportDomainDetails;
        private CheckBox    chkExportMonthlyPlan;
        private CheckBox    chkExportProgressSchedule;
        private NumericUpDown nudIndividual;
        private NumericUpDown nudGroup;
        private NumericUpDown nudMinutes;
        /// <summary>
        /// Range 1.0 to 4.0 in steps of 0.1, starting at 1.3 until the registry value replaces it.
        /// </summary>
        private NumericUpDown nudPdfZoom;
        private Button      btnGenerate;
        private Button      btnCancel;
        private Button      btnRetryMissing;
        private Button      btnExport;
        private Button      btnSavePlan;
        private Label       lblStatus;
        /// <summary>
        /// One browser serves the progress page, the plan preview and the print fallback;
        /// ScriptErrorsSuppressed keeps script errors from opening dialogs.
        /// </summary>
        private WebBrowser  webPreview;

        /// <summary>
        /// Builds the layout: a top panel with the session boxes (individual and group 0 to 8,
        /// minutes 20 to 120), the action buttons and three export check boxes that start checked,
        /// over a browser that fills the rest; cancel, retry, export and save start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTop   = new System.Windows.Forms.Panel();
            this.lblPlanInfo = new System.Windows.Forms.Label();
            this.lblIndiv        = new System.Windows.Forms.Label();
            this.nudIndividual   = new System.Windows.Forms.NumericUpDown();
            this.lblGroup        = new System.Windows.Forms.Label();
            this.nudGroup        = new System.Windows.Forms.NumericUpDown();
            this.lblMins         = new System.Windows.Forms.Label();
            this.nudMinutes      = new System.Windows.Forms.NumericUpDown();
            this.btnGenerate     = new System.Windows.Forms.Button();
            this.btnCancel       = new System.Windows.Forms.Button();
            this.btnRetryMissing = new System.Windows.Forms.Button();
            this.chkExportDomainDetails = new System.Windows.Forms.CheckBox();
            this.chkExportMonthlyPlan = new System.Windows.Forms.CheckBox();
            this.chkExportProgressSchedule = new System.Windows.Forms.CheckBox();
            this.lblPdfZoom    = new System.Windows.Forms.Label();
            this.nudPdfZoom  = new System.Windows.Forms.NumericUpDown();
            this.btnExport       = new System.Windows.Forms.Button();
            this.btnSavePlan     = new System.Windows.Forms.Button();
            this.lblStatus       = new System.Windows.Forms.Label();
            this.webPreview      = new System.Windows.Forms.WebBrowser();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIndividual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPdfZoom)).BeginInit();
            this.SuspendLayout();
            // pnlTop
            this.pnlTop.Controls.Add(this.lblPlanInfo);
            this.pnlTop.Controls.Add(this.lblIndiv);
            this.pnlTop.Controls.Add(this.nudIndividual);
            this.pnlTop.Controls.Add(this.lblGroup);
            this.pnlTop.Controls.Add(this.nudGroup);
            this.pnlTop.Controls.Add(this.lblMins);
            this.pnlTop.Controls.Add(this.nudMinutes);
            this.pnlTop.Controls.Add(this.btnGenerate);
            this.pnlTop.Controls.Add(this.btnCancel);
            this.pnlTop.Controls.Add(this.btnRetryMissing);
            this.pnlTop.Controls.Add(this.chkExportDomainDetails);
            this.pnlTop.Controls.Add(this.chkExportMonthlyPlan);
            this.pnlTop.Controls.Add(this.chkExportProgressSchedule);
            this.pnlTop.Controls.Add(this.lblPdfZoom);
            this.pnlTop.Controls.Add(this.nudPdfZoom);
            this.pnlTop.Controls.Add(this.btnExport);
            this.pnlTop.Controls.Add(this.btnSavePlan);
            this.pnlTop.Controls.Add(this.lblStatus);
            this.pnlTop.Dock     = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name     = "pnlTop";
            this.pnlTop.Size     = new System.Drawing.Size(1100, 80);
            this.pnlTop.TabIndex = 1;
            // lblPlanInfo - 计划信息居左突出
            this.lblPlanInfo.Font      = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.lblPlanInfo.ForeColor = System.Drawing.Color.Navy;
            this.lblPlanInfo.Location  = new System.Drawing.Point(8, 10);
            this.lblPlanInfo.Name      = "lblPlanInfo";
            this.lblPlanInfo.Size      = new System.Drawing.Size(743, 20);
            this.lblPlanInfo.TabIndex  = 0;
            this.lblPlanInfo.Text      = "正在加载计划信息…";
            // lblIndiv
            this.lblIndiv.AutoSize  = true;
            this.lblIndiv.Location  = new System.Drawing.Point(8, 46);
            this.lblIndiv.Name      = "lblIndiv";
            this.lblIndiv.Size      = new System.Drawing.Size(83, 12);
            this.lblIndiv.TabIndex  = 1;
            this.lblIndiv.Text      = "个训节次/天：";
            // nudIndividual
            this.nudIndividual.Location = new System.Drawing.Point(97, 43);
            this.nudIndividual.Maximum  = new decimal(new int[] {8, 0, 0, 0});
            this.nudIndividual.Name     = "nudIndividual";
            this.nudIndividual.Size     = new System.Drawing.Size(55, 21);
            this.nudIndividual.TabIndex = 2;
            this.nudIndividual.Value    = new decimal(new int[] {1, 0, 0, 0});
            // lblGroup
            this.lblGroup.AutoSize  = true;
            this.lblGroup.Location  = new System.Drawing.Point(162, 46);
            this.lblGroup.Name      = "lblGroup";
            this.lblGroup.Size      = new System.Drawing.Size(83, 12);
            this.lblGroup.TabIndex  = 3;
            this.lblGroup.Text      = "组训节次/天：";
            // nudGroup
            this.nudGroup.Location = new System.Drawing.Point(251, 43);
            this.nudGroup.Maximum  = new decimal(new int[] {8, 0, 0, 0});
            this.nudGroup.Name     = "nudGroup";
            this.nudGroup.Size     = new System.Drawing.Size(55, 21);
            this.nudGroup.TabIndex = 4;
            this.nudGroup.Value    = new decimal(new int[] {1, 0, 0, 0});
            // lblMins
            this.lblMins.AutoSize  = true;
            this.lblMins.Location  = new System.Drawing.Point(318, 46);
            this.lblMins.Name      = "lblMins";
            this.lblMins.Size      = new System.Drawing.Size(101, 12);
            this.lblMins.TabIndex  = 5;
            this.lblMins.Text      = "每节时长(分钟)：";
            // nudMinutes
            this.nudMinutes.Location = new System.Drawing.Point(427, 43);
            this.nudMinutes.Maximum  = new decimal(new int[] {120, 0, 0, 0});
            this.nudMinutes.Minimum  = new decimal(new int[] {20, 0, 0, 0});
            this.nudMinutes.Name     = "nudMinutes";
            this.nudMinutes.Size     = new System.Drawing.Size(60, 21);
            this.nudMinutes.TabIndex = 6;
            this.nudMinutes.Value    = new decimal(new int[] {40, 0, 0, 0});
            // btnGenerate - 开始生成计划
            this.btnGenerate.BackColor = System.Drawing.Color.SteelBlue;
            this.btnGenerate.Font      = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.btnGenerate.ForeColor = System.Drawing.Color.White;
            this.btnGenerate.Location  = new System.Drawing.Point(500, 40);
            this.btnGenerate.Name      = "btnGenerate";
            this.btnGenerate.Size      = new System.Drawing.Size(130, 28);
            this.btnGenerate.TabIndex  = 7;
            this.btnGenerate.Text      = "▶ 开始生成计划";
            this.btnGenerate.UseVisualStyleBackColor = false;
            this.btnGenerate.Click     += new System.EventHandler(this.btnGenerate_Click);
            // btnCancel
            this.btnCancel.Enabled  = false;
            this.btnCancel.Location = new System.Drawing.Point(638, 40);
            this.btnCancel.Name     = "btnCancel";
            this.btnCancel.Size     = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text     = "■ 取消";
            this.btnCancel.Click    += new System.EventHandler(this.btnCancel_Click);
            // btnRetryMissing
            this.btnRetryMissing.Enabled = false;
            this.btnRetryMissing.Location = new System.Drawing.Point(726, 40);
            this.btnRetryMissing.Name = "btnRetryMissing";
            this.btnRetryMissing.Size = new System.Drawing.Size(120, 28);
            this.btnRetryMissing.TabIndex = 12;
            this.btnRetryMissing.Text = "仅重试失败环节";
            this.btnRetryMissing.Click += new System.EventHandler(this.btnRetryMissing_Click);
            // chkExportDomainDetails
            this.chkExportDomainDetails.AutoSize = true;
            this.chkExportDomainDetails.Checked = true;
            this.chkExportDomainDetails.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExportDomainDetails.Location = new System.Drawing.Point(854, 12);
            this.chkExportDomainDetails.Name = "chkExportDomainDetails";
            this.chkExportDomainDetails.Size = new System.Drawing.Size(72, 16);
            this.chkExportDomainDetails.TabIndex = 15;
            this.chkExportDomainDetails.Text = "领域详情";
            this.chkExportDomainDetails.UseVisualStyleBackColor = true;
            // chkExportMonthlyPlan
            this.chkExportMonthlyPlan.AutoSize = true;
            this.chkExportMonthlyPlan.Checked = true;
            this.chkExportMonthlyPlan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExportMonthlyPlan.Location = new System.Drawing.Point(932, 12);
            this.chkExportMonthlyPlan.Name = "chkExportMonthlyPlan";
            this.chkExportMonthlyPlan.Size = new System.Drawing.Size(60, 16);
            this.chkExportMonthlyPlan.TabIndex = 16;
            this.chkExportMonthlyPlan.Text = "月计划";
            this.chkExportMonthlyPlan.UseVisualStyleBackColor = true;
            // chkExportProgressSchedule
            this.chkExportProgressSchedule.AutoSize = true;
            this.chkExportProgressSchedule.Checked = true;
            this.chkExportProgressSchedule.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExportProgressSchedule.Location = new System.Drawing.Point(992, 12);
            this.chkExportProgressSchedule.Name = "chkExportProgressSchedule";
            this.chkExportProgressSchedule.Size = new System.Drawing.Size(96, 16);
            this.chkExportProgressSchedule.TabIndex = 17;
            this.chkExportProgressSchedule.Text = "训练进度安排";
            this.chkExportProgressSchedule.UseVisualStyleBackColor = true;
            // lblPdfZoom
            this.lblPdfZoom.AutoSize  = true;
            this.lblPdfZoom.Location  = new System.Drawing.Point(974, 47);
            this.lblPdfZoom.Name      = "lblPdfZoom";
            this.lblPdfZoom.Size      = new System.Drawing.Size(53, 12);
            this.lblPdfZoom.TabIndex  = 13;
            this.lblPdfZoom.Text      = "字体缩放";
            // nudPdfZoom
            this.nudPdfZoom.DecimalPlaces = 1;
            this.nudPdfZoom.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudPdfZoom.Location = new System.Drawing.Point(1031, 43);
            this.nudPdfZoom.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudPdfZoom.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPdfZoom.Name = "nudPdfZoom";
            this.nudPdfZoom.Size = new System.Drawing.Size(57, 21);
            this.nudPdfZoom.TabIndex = 14;
            this.nudPdfZoom.Value = new decimal(new int[] { 13, 0, 0, 65536 });
            this.nudPdfZoom.ValueChanged += new System.EventHandler(this.domaniUpdown_ValueChanged);
            // btnExport
            this.btnExport.Enabled  = false;
            this.btnExport.Location = new System.Drawing.Point(757, 6);
            this.btnExport.Name     = "btnExport";
            this.btnExport.Size     = new System.Drawing.Size(89, 28);
            this.btnExport.TabIndex = 9;
            this.btnExport.Text     = "打印/导出PDF";
            this.btnExport.Click    += new System.EventHandler(this.btnExport_Click);
            // btnSavePlan
            this.btnSavePlan.BackColor = System.Drawing.Color.SeaGreen;
            this.btnSavePlan.Enabled   = false;
            this.btnSavePlan.ForeColor = System.Drawing.Color.White;
            this.btnSavePlan.Location  = new System.Drawing.Point(854, 39);
            this.btnSavePlan.Name      = "btnSavePlan";
            this.btnSavePlan.Size      = new System.Drawing.Size(100, 28);
            this.btnSavePlan.TabIndex  = 10;
            this.btnSavePlan.Text      = "✓ 保存计划";
            this.btnSavePlan.UseVisualStyleBackColor = false;
            this.btnSavePlan.Click     += new System.EventHandler(this.btnSavePlan_Click);
            // lblStatus
            this.lblStatus.ForeColor = System.Drawing.Color.DimGray;
            this.lblStatus.Location  = new System.Drawing.Point(8, 10);
            this.lblStatus.Name      = "lblStatus";
            this.lblStatus.Size      = new System.Drawing.Size(750, 20);
            this.lblStatus.TabIndex  = 11;
            this.lblStatus.Visible   = false;
            // webPreview
            this.webPreview.Dock               = System.Windows.Forms.DockStyle.Fill;
            this.webPreview.Location           = new System.Drawing.Point(0, 80);
            this.webPreview.Name               = "webPreview";
            this.webPreview.ScriptErrorsSuppressed = true;
            this.webPreview.Size               = new System.Drawing.Size(1100, 700);
            this.webPreview.TabIndex           = 0;
            // FrmIepPlanGenerator
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode       = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize          = new System.Drawing.Size(1100, 780);
            this.Controls.Add(this.webPreview);
            this.Controls.Add(this.pnlTop);
            this.MinimumSize         = new System.Drawing.Size(800, 600);
            this.Name                = "FrmIepPlanGenerator";
            this.StartPosition       = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text                = "AI 生成教育计划（PEP-3版）";
            this.Load               += new System.EventHandler(this.FrmIepPlanGenerator_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIndividual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPdfZoom)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
