/*
 * Checks the HTML plan renderer and the prompt template renderer without a database. OneDomain
 * builds a minimal result with one domain and one target skill. The renderer tests cover escaping,
 * line breaks, the activity line and how section numbers follow the export options. The prompt
 * test covers placeholder filling and rejection.
 */
using System;
using System.Collections.Generic;
using BLL;
using Models;
using Xunit;

namespace Pep3IepSystem.Tests
{
    public class RendererRulesTests
    {
        /// <summary>
        /// Only FieldName and one target skill are set; every other part of the plan is left unset.
        /// </summary>
        private static IepPlanGenerateResult OneDomain(string fieldName, string goal)
        {
            return new IepPlanGenerateResult
            {
                Domains = new List<IepDomainPlan>
                {
                    new IepDomainPlan
                    {
                        FieldName = fieldName,
                        DomainGoal = new IepDomainGoalSection { TargetSkills = new List<string> { goal } }
                    }
                }
            };
        }

        [Fact]
        public void PartialSelectionRenumbersSectionsAndEscapesText()
        {
            var result = OneDomain("认知<A&B>", "指认\n颜色");
            var activity = new IepProgressActivity { Name = "配对", Form = "个训<b>游戏</b>", Minutes = 20 };
            result.TrainingProgressSchedule = new List<IepProgressMonthPlan> { new IepProgressMonthPlan { MonthIndex = 1, Weeks = new List<IepProgressWeekPlan> { new IepProgressWeekPlan { WeekIndex = 1, Activities = new List<IepProgressActivity> { activity } } } } };
            var html = new IepPlanHtmlRenderer().Render(result, null,
                new IepPlanExportOptions { IncludeDomainDetails = true, IncludeProgressSchedule = true });

            // Plan text is HTML-escaped, while a newline inside a skill becomes <br>. The activity
            // line joins name, form and minutes.
            Assert.Contains("■ 认知&lt;A&amp;B&gt;", html);
            Assert.Contains("指认<br>颜色", html);
            Assert.Contains("配对（个训&lt;b&gt;游戏&lt;/b&gt;·20分钟）", html);
            // With only details and schedule selected, sections are renumbered: advice becomes the
            // fourth, and the monthly plan section is dropped.
            Assert.Contains("四、训练建议", html);
            Assert.DoesNotContain("月计划", html);
        }

        [Fact]
        public void FullSelectionKeepsFixedNumbering()
        {
            // Without options every section is included, so numbering stays fixed, from the domain
            // goal as first to the monthly plan as fifth.
            var html = new IepPlanHtmlRenderer().Render(OneDomain("认知", "x"), null);

            Assert.Contains("一、领域目标", html);
            Assert.Contains("五、月计划", html);
        }

        [Fact]
        public void PromptRenderRejectsUnknownPlaceholderAndFillsKnownOnes()
        {
            var manager = new Pep3IepPlanPromptManager();
            var request = new Pep3IepPlanGenerateRequest();
            var bad = new AIPlanPromptTemplate { ContextPrompt = "{{ChildProfileJson}} {{Unknown}}", RulesPrompt = "R", OutputSchema = "S" };
            // One unknown placeholder is enough to throw, even beside a known one, and the message
            // names it.
            var ex = Assert.Throws<InvalidOperationException>(() => manager.Render(bad, request, out _, out _));
            Assert.Contains("{{Unknown}}", ex.Message);

            var good = new AIPlanPromptTemplate { SystemPrompt = "sys", ContextPrompt = "字段={{CurrentFieldName}}，{{ CurrentFieldName }}", RulesPrompt = "R", OutputSchema = "S" };
            manager.Render(good, request, out string system, out string user, currentFieldName: "认知");
            Assert.Equal("sys", system);
            // Placeholders match with or without inner spaces. The user message is context, rules
            // and schema joined by a blank line, three dashes and a blank line.
            Assert.Equal("字段=认知，认知\n\n---\n\nR\n\n---\n\nS", user);
        }
    }
}
