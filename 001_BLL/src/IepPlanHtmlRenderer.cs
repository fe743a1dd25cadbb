/*
 * Builds one complete HTML document for a generated IEP plan. It writes a fixed stylesheet, then
 * an optional header taken from the request's child profile, then sections for each domain, and
 * finally a plan-wide training schedule. The export flags decide which blocks appear and whether
 * section headings keep their fixed numbers or are renumbered in output order. Free-text values go
 * through HtmlEncode, which escapes markup characters and turns line breaks into <br>. The method
 * only returns a string; IepPlanPdfRenderer adds print styles before </head> and converts that
 * string to PDF.
 */
using System.Collections.Generic;
using System.Text;
using Models;

namespace BLL
{
    // IEP方案HTML渲染器：将 IepPlanGenerateResult 转换为符合需求文件格式的 HTML
    public class IepPlanHtmlRenderer
    {
        /// <summary>
        /// Convenience overload. Passing null options makes the full overload fall back to
        /// IepPlanExportOptions.All(), so every section is rendered.
        /// </summary>
        public string Render(IepPlanGenerateResult result, Pep3IepPlanGenerateRequest request)
        {
            return Render(result, request, null);
        }

        // 支持导出选项：按所选内容渲染，取消选中的章节不输出
        public string Render(IepPlanGenerateResult result, Pep3IepPlanGenerateRequest request, IepPlanExportOptions options)
        {
            // A null result gives a short paragraph instead of a document, so callers still
            // receive a string. This string has no html or body wrapper.
            if (result == null) return "<p>无生成结果。</p>";

            var opt = options ?? IepPlanExportOptions.All();
            bool incDomain = opt.IncludeDomainDetails;
            bool incMonth = opt.IncludeMonthlyPlan;
            bool incSchedule = opt.IncludeProgressSchedule;
            bool incAnyDomain = incDomain || incMonth;  // 是否输出"■ 领域名"大标题
            // 仅当三项全选时才用固定序号标题；选中部分则按输出顺序重新编号
            bool allSelected = incDomain && incMonth && incSchedule;
            string secGoal = "一、领域目标", secContent = "二、总体训练内容", secMeth = "三、训练方法", secAdv = "四、训练建议",
                   secMonth = "五、月计划", secSchedule = "六、训练进度安排（每月四周）";
            // Example: with only the monthly plan and the schedule selected, n starts at 1, so the
            // titles become "一、月计划" and "二、训练进度安排（每月四周）". With domain details and the schedule
            // selected, the four domain titles take 一 to 四 and the schedule takes 五. Titles of
            // unselected sections keep their defaults but are never written.
            if (!allSelected)
            {
                int n = 1;
                if (incDomain)
                {
                    secGoal = ToChineseSectionTitle(n++, "领域目标");
                    secContent = ToChineseSectionTitle(n++, "总体训练内容");
                    secMeth = ToChineseSectionTitle(n++, "训练方法");
                    secAdv = ToChineseSectionTitle(n++, "训练建议");
                }
                if (incMonth) secMonth = ToChineseSectionTitle(n++, "月计划");
                if (incSchedule) secSchedule = ToChineseSectionTitle(n++, "训练进度安排（每月四周）");
            }

            var sb = new StringBuilder();
            // Class names in this stylesheet (iep-header, month-card, progress-week,
            // section-months and others) are matched by the markup below and by the print rules
            // IepPlanPdfRenderer injects. Renaming one means changing every place that uses it.
            sb.Append(@"<!DOCTYPE html><html><head><meta charset='utf-8'>
<style>
    body{font-family:'SimSun','宋体',serif;font-size:13px;color:#222;margin:16px 24px;line-height:1.7}
    h1{font-family:'Microsoft YaHei','微软雅黑',sans-serif;font-size:18px;border-bottom:2px solid #3a7bd5;padding-bottom:6px;margin-top:24px;color:#1a4fa8}
    h2{font-family:'Microsoft YaHei','微软雅黑',sans-serif;font-size:15px;margin-top:16px;color:#2c5fa8;border-left:4px solid #3a7bd5;padding-left:8px}
    h3{font-family:'Microsoft YaHei','微软雅黑',sans-serif;font-size:13px;margin-top:12px;color:#444}
  table{border-collapse:collapse;width:100%;margin-top:8px;font-size:12px}
  th{background:#dde8f8;color:#1a4fa8;padding:5px 8px;border:1px solid #b0c8e8;text-align:left}
  td{padding:4px 8px;border:1px solid #d0d8e8;vertical-align:top}
  tr:nth-child(even) td{background:#f5f8ff}
  .tag{display:inline-block;background:#e8f0ff;border-radius:3px;padding:1px 6px;margin:1px;font-size:11px;color:#1a4fa8}
  .section{background:#fff;border:none;padding:12px 0;margin-bottom:12px}
  .info-row{display:flex;gap:32px;flex-wrap:wrap;background:#f0f4fa;padding:8px 12px;border-radius:4px}
  .info-item{min-width:140px} .info-label{color:#666;font-size:11px} .info-value{font-weight:bold}
  ol{margin:4px 0;padding-left:20px} li{margin:2px 0}
  .steps-list li{background:#fafbff;border-left:3px solid #7aa6e0;padding:3px 6px;margin:3px 0;list-style:none}
  .specific-item{font-size:12px;color:#333;padding:2px 0}
  .month-grid{display:grid;grid-template-columns:repeat(2,1fr);gap:8px;margin-top:8px}
  .month-card{border:1px solid #b0c8e8;border-radius:4px;overflow:hidden}
  .month-no{background:#3a7bd5;color:#fff;font-weight:bold;padding:4px 10px;font-size:12px}
  .month-body{padding:6px 10px;font-size:12px}
  .month-body p{margin:3px 0;line-height:1.5}
  .month-body b{color:#2c5fa8;font-size:11px;white-space:nowrap}
    .progress-month{border:1px solid #b0c8e8;border-radius:4px;margin:8px 0;overflow:hidden}
    .progress-title{background:#3a7bd5;color:#fff;font-weight:bold;padding:4px 10px;font-size:12px}
    .progress-body{padding:8px 10px;font-size:12px}
    .progress-week{background:#f5f8ff;border-left:3px solid #7aa6e0;padding:6px;margin:6px 0}
    .progress-week p{margin:3px 0}
  .iep-header{text-align:center;margin-bottom:18px}
    .iep-title{font-family:'Microsoft YaHei','微软雅黑',sans-serif;font-size:20px;font-weight:bold;color:#1a4fa8;margin-bottom:4px}
    .iep-period{font-family:'Microsoft YaHei','微软雅黑',sans-serif;font-size:14px;color:#2c5fa8;margin-bottom:4px}
  .iep-meta{font-size:13px;color:#444;margin-bottom:2px}
  .iep-sessions{font-size:12px;color:#666;margin-bottom:10px}
  .iep-divider{border:none;border-top:2px solid #3a7bd5;margin:8px 0 18px}
</style></head><body>");
            // 按每日训练次数生成描述，如"个训 2 节＋组训 1 节"
            // 文件头部：个案与机构信息
            var profile = request?.ChildProfile;
            // The header is written only when both the request and its ChildProfile are non-null.
            // Because of the ?. above, a null request skips the header instead of throwing.
            if (profile != null)
            {
                var sessionsDesc = "";
                // Example: with 2 individual sessions, 1 group session and 30 minutes per session,
                // the text is "个训 2 节＋组训 1 节，每节 30 分钟". The "＋" is added only when an individual
                // part comes before it. With both counts at zero, only "，每节 30 分钟" remains.
                if (request.IndividualSessionsPerDay > 0) sessionsDesc += "个训 " + request.IndividualSessionsPerDay + " 节";
                if (request.GroupSessionsPerDay > 0) sessionsDesc += (sessionsDesc.Length > 0 ? "＋" : "") + "组训 " + request.GroupSessionsPerDay + " 节";
                sessionsDesc += "，每节 " + request.MinutesPerSession + " 分钟";

                // A blank gender, birth date, assessment date or school name is shown as "未填写"
                // instead of leaving an empty slot.
                var genderText = string.IsNullOrWhiteSpace(profile.Gender) ? "未填写" : profile.Gender;
                var birthText = string.IsNullOrWhiteSpace(profile.BirthDate) ? "未填写" : profile.BirthDate;
                var assessText = string.IsNullOrWhiteSpace(profile.AssessmentDate) ? "未填写" : profile.AssessmentDate;
                var schoolText = string.IsNullOrWhiteSpace(request.SchoolName) ? "未填写" : request.SchoolName;

                // Free-text values pass through HtmlEncode; dates, durations and month age are formatted
                // values and are inserted as they are.
                sb.AppendFormat(@"<div class='iep-header'><div class='iep-title'>{0}个别化教育计划（IEP）</div><div class='iep-period'>{1} 至 {2}（{3} 个月）</div><div class='iep-meta'>性别：{4}，出生日期：{5}（ {6} 月），评估日期：{7}，机构名称：{8}</div><div class='iep-sessions'>训练形式：{9}</div></div>",
                    HtmlEncode(profile.ChildName),
                    request.PlanStartDate.ToString("yyyy-MM-dd"),
                    request.PlanEndDate.ToString("yyyy-MM-dd"),
                    request.PlanDurationMonths,
                    HtmlEncode(genderText),
                    HtmlEncode(birthText),
                    profile.AgeMonths,
                    HtmlEncode(assessText),
                    HtmlEncode(schoolText),
                    HtmlEncode(sessionsDesc));
            }

            // When there is no domain list, the document is closed here and returned. The progress
            // schedule is then skipped too, even when it is selected and present.
            if (result.Domains == null) { sb.Append("</body></html>"); return sb.ToString(); }

            foreach (var domain in result.Domains)
            {
                // The "■" domain heading appears when either domain details or the monthly plan is
                // selected. A monthly-only export therefore still shows which domain each month
                // grid belongs to.
                if (incAnyDomain)
                    sb.AppendFormat("<h1>■ {0}</h1>", HtmlEncode(domain.FieldName));

                if (incDomain)
                {
                    // 一、领域目标
                    sb.Append("<div class='section'><h2>" + HtmlEncode(secGoal) + "</h2>");
                    // When DomainGoal is null, only the section heading is written. A null
                    // TargetSkills still produces an empty list element.
                    if (domain.DomainGoal != null)
                    {
                        if (!string.IsNullOrWhiteSpace(domain.DomainGoal.BaselineSkills))
                            sb.AppendFormat("<p><b>基础技能：</b>{0}</p>", HtmlEncode(domain.DomainGoal.BaselineSkills));
                        sb.Append("<p><b>本周期目标：</b></p><ul>");
                        foreach (var goal in domain.DomainGoal.TargetSkills ?? new List<string>())
                            sb.AppendFormat("<li class='tag'>{0}</li>", HtmlEncode(goal));
                        sb.Append("</ul>");
                        if (!string.IsNullOrWhiteSpace(domain.DomainGoal.GoalSummary))
                            sb.AppendFormat("<p><b>总体描述：</b>{0}</p>", HtmlEncode(domain.DomainGoal.GoalSummary));
                    }
                    sb.Append("</div>");

                    // 二、总体训练内容
                    sb.Append("<div class='section'><h2>" + HtmlEncode(secContent) + "</h2>");
                    // ti is a 1-based task number that restarts for each domain. It is used as the
                    // h3 prefix, for example "1. ".
                    int ti = 0;
                    foreach (var task in domain.TrainingContent ?? new List<IepTrainingTask>())
                    {
                        ti++;
                        sb.AppendFormat("<br><h3>{0}. {1}</h3>", ti, HtmlEncode(task.TaskName));
                        // The goal-link line and the materials line are always written. HtmlEncode
                        // turns null into "", so a missing value leaves only the label.
                        sb.AppendFormat("<p style='color:#666;font-size:11px'>对应目标：{0}</p>", HtmlEncode(task.TaskGoalLink));
                        // For a null list, `?.Count > 0` compares null with 0, which is false.
                        // Null and empty lists both skip the block.
                        if (task.SpecificItems?.Count > 0)
                        {
                            sb.Append("<p><b>本周期训练项目清单：</b></p><ul>");
                            foreach (var item in task.SpecificItems)
                                sb.AppendFormat("<li class='specific-item'>{0}</li>", HtmlEncode(item));
                            sb.Append("</ul>");
                        }
                        if (task.OperationSteps?.Count > 0)
                        {
                            sb.Append("<p><b>操作步骤：</b></p><ol class='steps-list'>");
                            foreach (var step in task.OperationSteps)
                                sb.AppendFormat("<li>{0}</li>", HtmlEncode(step));
                            sb.Append("</ol>");
                        }
                        sb.AppendFormat("<p><b>所需材料：</b>{0}</p>", HtmlEncode(task.Materials));
                    }
                    sb.Append("</div>");

                    // 三、训练方法
                    sb.Append("<div class='section'><h2>" + HtmlEncode(secMeth) + "</h2>");
                    // RenderLabelValue drops blank values, so only the method fields that are
                    // filled in appear. A null TeachingMethod leaves just the heading.
                    if (domain.TeachingMethod != null)
                    {
                        var m = domain.TeachingMethod;
                        RenderLabelValue(sb, "主要教学方法", m.PrimaryMethod);
                        RenderLabelValue(sb, "提示阶梯策略", m.PromptStrategy);
                        RenderLabelValue(sb, "强化计划", m.ReinforcementPlan);
                        RenderLabelValue(sb, "泛化安排", m.GeneralizationApproach);
                    }
                    sb.Append("</div>");

                    // 四、训练建议
                    sb.Append("<div class='section'><h2>" + HtmlEncode(secAdv) + "</h2>");
                    // Works like the method section: four optional labelled paragraphs, each
                    // skipped when its value is blank.
                    if (domain.TrainingAdvice != null)
                    {
                        var m = domain.TrainingAdvice;
                        RenderLabelValue(sb, "注意事项", m.ClinicalNotes);
                        RenderLabelValue(sb, "家长指导建议", m.ParentGuidance);
                        RenderLabelValue(sb, "计划调整触发条件", m.AdjustmentTriggers);
                        RenderLabelValue(sb, "常见挑战与应对", m.RiskAndFallback);
                    }
                    sb.Append("</div>");
                }

                // The month section has the extra class section-months. The injected print rules
                // use it to let this section break across pages while each month-card stays whole.
                // Cards fill a two-column grid in list order and show MonthIndex as given, not
                // their position in the list.
                if (incMonth)
                {
                    // 五、月计划
                    sb.Append("<div class='section section-months'><h2>" + HtmlEncode(secMonth) + "</h2><div class='month-grid'>");
                    foreach (var m in domain.MonthlyPlan ?? new List<IepMonthPlan>())
                    {
                        sb.AppendFormat("<div class='month-card'><div class='month-no'>第{0}月</div><div class='month-body'>", m.MonthIndex);
                        sb.AppendFormat("<p><b>本月目标：</b>{0}</p>", HtmlEncode(m.MonthGoal));
                        // The month goal is always printed. The criteria, data requirement and
                        // review lines appear only when they are not blank.
                        if (!string.IsNullOrWhiteSpace(m.TargetCriteria))
                            sb.AppendFormat("<p><b>达标标准：</b>{0}</p>", HtmlEncode(m.TargetCriteria));
                        if (!string.IsNullOrWhiteSpace(m.DataRequirement))
                            sb.AppendFormat("<p><b>数据记录：</b>{0}</p>", HtmlEncode(m.DataRequirement));
                        if (!string.IsNullOrWhiteSpace(m.ReviewNote))
                            sb.AppendFormat("<p><b>月末回顾：</b>{0}</p>", HtmlEncode(m.ReviewNote));
                        sb.Append("</div></div>");
                    }
                    sb.Append("</div></div>");
                }
            }

            // The schedule covers the whole plan, not one domain, so it is rendered once after the
            // domain loop. It is written only when selected and non-empty. Its own "■" h1 heading
            // makes it start on a new page in the PDF.
            if (incSchedule && result.TrainingProgressSchedule != null && result.TrainingProgressSchedule.Count > 0)
            {
                sb.Append("<h1>■ 训练进度安排</h1>");
                sb.Append("<div class='section'><h2>" + HtmlEncode(secSchedule) + "</h2>");
                foreach (var month in result.TrainingProgressSchedule)
                {
                    sb.Append("<div class='progress-month'>");
                    sb.AppendFormat("<div class='progress-title'>第{0}月</div>", month.MonthIndex);
                    sb.Append("<div class='progress-body'>");
                    // A null Weeks list gives an empty month box.
                    foreach (var week in month.Weeks ?? new List<IepProgressWeekPlan>())
                    {
                        sb.Append("<div class='progress-week'>");
                        sb.AppendFormat("<p><b>第{0}周</b></p>", week.WeekIndex);

                        // 一、训练内容（IEP领域目标映射）
                        var tc = week.TrainingContent ?? new List<IepProgressContentItem>();
                        // Each content item prints as Seq, then the domain in brackets, then the
                        // goal. Seq is printed as given and is not renumbered here.
                        if (tc.Count > 0)
                        {
                            sb.Append("<p><b>一、训练内容</b></p>");
                            foreach (var c in tc)
                            {
                                sb.AppendFormat("<p>{0}.[{1}]{2}：</p>", c.Seq, HtmlEncode(c.Domain), HtmlEncode(c.Goal));  // 序号+领域+目标标题
                                if (c.Checklist != null && c.Checklist.Count > 0)
                                {
                                    sb.Append("<ul>");
                                    foreach (var ck in c.Checklist) sb.AppendFormat("<li>{0}</li>", HtmlEncode(ck));  // 具体项目
                                    sb.Append("</ul>");
                                }
                            }
                        }

                        // 二、活动安排（排班本身）
                        var acts = week.Activities ?? new List<IepProgressActivity>();
                        if (acts.Count > 0)
                        {
                            sb.Append("<p><b>二、活动安排</b></p>");
                            sb.Append("<ol>");
                            foreach (var a in acts)
                            {
                                var meta = new List<string>();
                                if (!string.IsNullOrWhiteSpace(a.Form)) meta.Add(HtmlEncode(a.Form.Trim()));   // 形式如"个训（游戏活动）"
                                // Minutes of zero or less are left out. Example: Form " 个训 " with
                                // 20 minutes gives "（个训·20分钟）". With neither value set, metaText
                                // is empty.
                                if (a.Minutes > 0) meta.Add(a.Minutes + "分钟");
                                // Middle-dot-joined metadata, for example "（个训（游戏活动）·20分钟）". The
                                // form is escaped when it is added.
                                string metaText = meta.Count > 0 ? "（" + string.Join("·", meta) + "）" : "";
                                // Checklist references are joined with "；" before encoding, so two
                                // references a and b give "——完成：a；b".
                                string refText = a.ChecklistRefs != null && a.ChecklistRefs.Count > 0
                                    ? "——完成：" + HtmlEncode(string.Join("；", a.ChecklistRefs))
                                    : "";
                                // metaText is already encoded piece by piece and must not be
                                // encoded again. Encoding it twice would make its entities show as
                                // literal text.
                                sb.AppendFormat("<li>{0}{1}{2}</li>", HtmlEncode(a.Name), metaText, refText);
                            }
                            sb.Append("</ol>");
                        }

                        if (!string.IsNullOrWhiteSpace(week.CoverageNote))
                            sb.AppendFormat("<p><b>覆盖说明：</b>{0}</p>", HtmlEncode(week.CoverageNote));

                        sb.Append("</div>");
                    }
                    sb.Append("</div></div>");
                }
                sb.Append("</div>");
            }

            sb.Append("</body></html>");
            return sb.ToString();
        }

        /// <summary>
        /// Writes a bold label and its value as one paragraph, and only when the value is not
        /// blank, so absent fields leave no empty label. Both the label and the value are encoded.
        /// </summary>
        private void RenderLabelValue(StringBuilder sb, string label, string value)
        {
            if (!string.IsNullOrWhiteSpace(value))
                sb.AppendFormat("<p><b>{0}：</b>{1}</p>", HtmlEncode(label), HtmlEncode(value));
        }

        /// <summary>
        /// Example: (3, "训练方法") gives "三、训练方法".
        /// </summary>
        private static string ToChineseSectionTitle(int sectionNo, string title)
        {
            return ToChineseNumber(sectionNo) + "、" + title;
        }

        /// <summary>
        /// Only 1 to 10 map to Chinese numerals; other values fall back to Arabic digits. The
        /// renumbering in Render reaches at most 6.
        /// </summary>
        private static string ToChineseNumber(int n)
        {
            switch (n)
            {
                case 1: return "一";
                case 2: return "二";
                case 3: return "三";
                case 4: return "四";
                case 5: return "五";
                case 6: return "六";
                case 7: return "七";
                case 8: return "八";
                case 9: return "九";
                case 10: return "十";
                default: return n.ToString();
            }
        }

        /// <summary>
        /// Null or empty input gives "", so callers can pass optional fields directly. "&amp;" is
        /// replaced first so the "&amp;" inside "&amp;lt;" and "&amp;gt;" is not escaped again.
        /// "\r\n" is replaced before a lone "\n" or "\r", so a Windows line break becomes one
        /// &lt;br&gt;, not two. The &lt;br&gt; tags are added after escaping, so they stay working
        /// markup.
        /// </summary>
        private static string HtmlEncode(string s)
        {
            if (string.IsNullOrEmpty(s)) return "";
            return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;")
                    .Replace("\r\n", "<br>").Replace("\n", "<br>").Replace("\r", "<br>");
        }
    }
}
