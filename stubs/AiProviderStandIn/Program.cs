// STAND-IN FOR THE AI PROVIDER, not part of the product and no model. No AI provider can be reached on these
// machines, so this small HTTP server on 127.0.0.1 answers the POST that AIChatCompletionManager sends as an
// OpenAI-style streaming endpoint: "data:" lines with content pieces (reasoning first for the goal review),
// a usage chunk of its own with token counts computed from the text sizes, then "data: [DONE]".
// Each reply is built from what the prompt carries: the stage is recognised from the output shape the
// template asks for, and the JSON is filled from the prompt's own data (domains, goals, months, schedule).
//
// Usage: AiProviderStandIn --port 18080
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace AiProviderStandIn;

public static class Program
{
    public static int Main(string[] args)
    {
        int port = 18080;
        for (int i = 0; i + 1 < args.Length; i += 2)
            if (args[i] == "--port") port = int.Parse(args[i + 1]);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"AI provider stand-in listening on 127.0.0.1:{port}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    private static void Serve(TcpClient client)
    {
        using (client)
        using (var stream = client.GetStream())
        {
            try
            {
                var headers = ReadHeaders(stream);
                if (headers == null) return;
                if (headers.TryGetValue("expect", out var expect) && expect.Contains("100-continue", StringComparison.OrdinalIgnoreCase))
                    Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                // Only a body with Content-Length is read; a chunked request body is not decoded
                // here, though an HTTP server would accept one.
                int length = headers.TryGetValue("content-length", out var cl) ? int.Parse(cl) : 0;
                var body = new byte[length];
                int read = 0;
                while (read < length)
                {
                    int n = stream.Read(body, read, length - read);
                    if (n == 0) return;
                    read += n;
                }
                string system, user;
                try
                {
                    // Only the content of the first two messages is read; model, temperature and
                    // any further messages are ignored. The OpenAI chat completions endpoint, by
                    // contrast, requires a model and uses the whole message list.
                    var messages = JsonNode.Parse(Encoding.UTF8.GetString(body))["messages"].AsArray();
                    system = (string)messages[0]["content"];
                    user = (string)messages[1]["content"];
                }
                catch (Exception)
                {
                    // Errors go out as a plain-text body here, whereas the OpenAI API answers
                    // errors with a JSON error object.
                    Write(stream, "HTTP/1.1 400 Bad Request\r\nContent-Type: text/plain\r\nContent-Length: 20\r\nConnection: close\r\n\r\nrequest not readable");
                    return;
                }
                var (reasoning, content) = Replies.Build(user);
                Write(stream, "HTTP/1.1 200 OK\r\nContent-Type: text/event-stream\r\nCache-Control: no-cache\r\nConnection: close\r\n\r\n");
                if (reasoning != null) Event(stream, new JsonObject { ["choices"] = Choice("reasoning_content", reasoning) });
                // Content is sent in fixed 60-character pieces, so 130 characters go out as 60, 60
                // and 10. A real stream splits by the model's tokens, and each real chunk also
                // carries id, object, created and model fields that these events leave out.
                for (int i = 0; i < content.Length; i += 60)
                {
                    Event(stream, new JsonObject { ["choices"] = Choice("content", content.Substring(i, Math.Min(60, content.Length - i))) });
                }
                Event(stream, new JsonObject
                {
                    ["choices"] = new JsonArray(),
                    ["usage"] = new JsonObject { ["prompt_tokens"] = (system.Length + user.Length) / 2 + 1, ["completion_tokens"] = content.Length / 2 + 1 }
                });
                Write(stream, "data: [DONE]\n\n");
            }
            catch (IOException) { }
        }
    }

    private static JsonArray Choice(string key, string text) =>
        new JsonArray(new JsonObject { ["index"] = 0, ["delta"] = new JsonObject { [key] = text } });

    private static void Event(Stream stream, JsonNode node) =>
        Write(stream, "data: " + node.ToJsonString(new JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }) + "\n\n");

    private static void Write(Stream stream, string text)
    {
        var bytes = Encoding.UTF8.GetBytes(text);
        stream.Write(bytes, 0, bytes.Length);
        stream.Flush();
    }

    private static Dictionary<string, string> ReadHeaders(Stream stream)
    {
        var sb = new StringBuilder();
        while (!sb.ToString().EndsWith("\r\n\r\n"))
        {
            int b = stream.ReadByte();
            if (b < 0) return null;
            sb.Append((char)b);
        }
        var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (var line in sb.ToString().Split("\r\n").Skip(1))
        {
            int colon = line.IndexOf(':');
            if (colon > 0) headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
        }
        return headers;
    }
}

/// <summary>Builds the JSON answer of each stage from the data in the prompt.</summary>
public static class Replies
{
    public static (string reasoning, string content) Build(string user)
    {
        var parts = user.Split("\n\n---\n\n");
        string schema = parts.Length > 2 ? parts[2] : "";
        var context = new Dictionary<string, string>();
        foreach (var line in parts[0].Split('\n'))
        {
            int eq = line.IndexOf('=');
            if (eq > 0) context[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
        }
        var plan = Json(context, "PlanConstraintJson") as JsonObject ?? new JsonObject();
        int months = (int?)plan["PlanDurationMonths"] ?? 1;
        JsonNode answer;
        string reasoning = null;
        if (schema.Contains("\"DomainReviews\""))
        {
            reasoning = "逐领域核对目标的适龄性与可测量性，并估算训练负荷。";
            answer = GoalReview(Json(context, "DomainGoalsJson") as JsonArray ?? new JsonArray(), months);
        }
        else if (schema.Contains("\"DomainAdvices\""))
            answer = Advice(Json(context, "GoalReviewSummaryJson") as JsonArray ?? new JsonArray());
        else if (schema.Contains("\"Weeks\""))
            answer = Month(int.Parse(context.GetValueOrDefault("MonthIndex", "1")), Json(context, "DomainMonthPlansJson") as JsonArray ?? new JsonArray(), plan);
        else if (schema.Contains("\"Issues\""))
            answer = Qa(Json(context, "ProgressSummaryJson") as JsonArray ?? new JsonArray(), months);
        else if (schema.Contains("\"TeachingMethod\""))
        {
            string field = context.GetValueOrDefault("CurrentFieldName", "");
            answer = DomainPlan(field, GoalsOf(Json(context, "GeneratedGoalsJson") as JsonArray, field), months);
        }
        else answer = new JsonObject();
        string json = answer.ToJsonString(new JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
        return (reasoning, "```json\n" + json + "\n```");
    }

    private static JsonNode Json(Dictionary<string, string> context, string key)
    {
        try { return context.TryGetValue(key, out var text) ? JsonNode.Parse(text) : null; }
        catch (JsonException) { return null; }
    }

    private static List<string> Strings(JsonNode node) =>
        node is JsonArray a ? a.Where(x => x != null).Select(x => (string)x).ToList() : new List<string>();

    private static JsonArray Array(IEnumerable<string> items) => new JsonArray(items.Select(s => (JsonNode)s).ToArray());

    /// <summary>The goals of a field, from reviewed goals (FinalTargetSkills) or from the selected goals (Goals[].CdContent).</summary>
    private static List<string> GoalsOf(JsonArray domains, string field)
    {
        var domain = domains?.FirstOrDefault(d => (string)d?["FieldName"] == field);
        if (domain == null) return new List<string>();
        if (domain["FinalTargetSkills"] is JsonArray final) return Strings(final);
        return (domain["Goals"] as JsonArray ?? new JsonArray()).Select(g => (string)g["CdContent"]).ToList();
    }

    private static JsonObject GoalReview(JsonArray domains, int months)
    {
        var reviews = new JsonArray();
        int total = 0;
        foreach (var d in domains)
        {
            string field = (string)d["FieldName"];
            var goals = d["Goals"] as JsonArray ?? new JsonArray();
            total += goals.Count;
            var rows = new JsonArray();
            foreach (var g in goals)
            {
                rows.Add(new JsonObject
                {
                    ["Selected"] = true, ["FinalTarget"] = (string)g["CdContent"], ["RawStudyTopic"] = (string)g["CdStudy"],
                    ["RawProject"] = (string)g["CdProject"], ["RawTarget"] = (string)g["CdContent"], ["ReviewOpinion"] = "保留", ["Reason"] = "目标适龄且可观察测量"
                });
            }
            var contents = goals.Select(g => (string)g["CdContent"]).ToList();
            reviews.Add(new JsonObject
            {
                ["FieldName"] = field, ["ReviewRows"] = rows, ["TransformNotes"] = new JsonArray(),
                ["FinalTargetSkills"] = Array(contents), ["SelectedCdContents"] = Array(contents),
                ["DomainGoalAssembleData"] = new JsonObject { ["BaselineAnchors"] = Array(new[] { field + "现有基础能力" }), ["SummaryAnchors"] = Array(new[] { field + "本周期重点" }) }
            });
        }
        // Training load: at most eight goals a month can be trained in the plan period.
        bool passed = domains.Count > 0 && total <= months * 8;
        return new JsonObject
        {
            ["DomainReviews"] = reviews,
            ["GlobalReview"] = new JsonObject { ["DistributionCheck"] = $"共{domains.Count}个领域", ["LoadCheck"] = $"共{total}个目标，计划{months}个月", ["AdjustmentSummary"] = "目标保持原样" },
            ["PipelineGate"] = new JsonObject { ["GatePassed"] = passed, ["GateReason"] = passed ? "目标数量与计划期相符" : $"目标数量（{total}）超过{months}个月计划期可承载的训练负荷" }
        };
    }

    private static JsonObject DomainPlan(string field, List<string> goals, int months)
    {
        if (goals.Count == 0) goals.Add(field + "基础能力巩固");
        var tasks = new JsonArray();
        for (int i = 0; i < goals.Count; i++)
        {
            tasks.Add(new JsonObject
            {
                ["TaskName"] = $"{field}训练任务{i + 1}", ["TaskGoalLink"] = goals[i],
                ["SpecificItems"] = Array(new[] { goals[i] + "：桌面练习", goals[i] + "：情境练习" }),
                ["OperationSteps"] = Array(new[] { "示范", "辅助练习", "独立完成" }), ["Materials"] = "图卡、教具"
            });
        }
        var monthly = new JsonArray();
        for (int m = 1; m <= months; m++)
        {
            string goal = goals[(m - 1) % goals.Count];
            monthly.Add(new JsonObject
            {
                ["MonthIndex"] = m, ["MonthGoal"] = goal,
                ["GoalChecklists"] = new JsonArray(new JsonObject { ["Goal"] = goal, ["Checklist"] = Array(new[] { goal + "（辅助下完成）", goal + "（独立完成）" }) }),
                ["TargetCriteria"] = "连续3次正确率达80%", ["DataRequirement"] = "每次训练记录正确率", ["ReviewNote"] = "月末复核"
            });
        }
        return new JsonObject
        {
            ["FieldName"] = field,
            ["DomainGoal"] = new JsonObject { ["BaselineSkills"] = field + "现有基础能力", ["TargetSkills"] = Array(goals), ["GoalSummary"] = $"本周期{field}共{goals.Count}个目标" },
            ["TrainingContent"] = tasks,
            ["TeachingMethod"] = new JsonObject { ["PrimaryMethod"] = "回合式教学", ["PromptStrategy"] = "由多到少的提示", ["ReinforcementPlan"] = "代币强化", ["GeneralizationApproach"] = "家庭与课堂泛化" },
            ["TrainingAdvice"] = new JsonObject { ["ClinicalNotes"] = "", ["ParentGuidance"] = "", ["AdjustmentTriggers"] = "", ["RiskAndFallback"] = "" },
            ["MonthlyPlan"] = monthly
        };
    }

    private static JsonObject Advice(JsonArray domains)
    {
        var advices = new JsonArray();
        foreach (var d in domains)
        {
            string field = (string)d["FieldName"];
            advices.Add(new JsonObject
            {
                ["FieldName"] = field, ["ClinicalNotes"] = field + "训练中注意情绪与注意力状态",
                ["ParentGuidance"] = "家长在日常生活中练习" + field + "目标", ["AdjustmentTriggers"] = "连续两周无进步时调整目标",
                ["RiskAndFallback"] = "出现抗拒时降低难度"
            });
        }
        return new JsonObject { ["DomainAdvices"] = advices };
    }

    private static JsonObject Month(int month, JsonArray domainPlans, JsonObject plan)
    {
        int minutes = (int?)plan["MinutesPerSession"] ?? 40;
        var weeks = new JsonArray();
        for (int w = 1; w <= 4; w++)
        {
            var content = new JsonArray();
            var refs = new List<string>();
            int seq = 1;
            foreach (var d in domainPlans)
            {
                if (d?["MonthPlan"] is not JsonObject mp) continue;
                foreach (var gc in mp["GoalChecklists"] as JsonArray ?? new JsonArray())
                {
                    var checklist = Strings(gc["Checklist"]);
                    content.Add(new JsonObject { ["Seq"] = seq++, ["Domain"] = (string)d["FieldName"], ["Goal"] = (string)gc["Goal"], ["Checklist"] = Array(checklist) });
                    refs.AddRange(checklist.Take(1));
                }
            }
            weeks.Add(new JsonObject
            {
                ["WeekIndex"] = w, ["TrainingContent"] = content,
                ["Activities"] = new JsonArray(new JsonObject { ["Name"] = $"第{w}周游戏活动", ["Form"] = "个训（游戏活动）", ["Minutes"] = minutes, ["ChecklistRefs"] = Array(refs) }),
                ["CoverageNote"] = $"覆盖本月{content.Count}项目标"
            });
        }
        return new JsonObject { ["MonthIndex"] = month, ["Weeks"] = weeks };
    }

    private static JsonObject Qa(JsonArray schedule, int months)
    {
        var issues = new JsonArray();
        for (int m = 1; m <= months; m++)
        {
            var month = schedule.FirstOrDefault(x => (int?)x?["MonthIndex"] == m);
            var weeks = month?["Weeks"] as JsonArray;
            string problem = month == null ? "缺少本月进度安排"
                : weeks == null || weeks.Count == 0 ? "本月没有周安排"
                : weeks.Any(w => (w?["TrainingContent"] as JsonArray)?.Count is null or 0) ? "有的周没有训练内容" : null;
            if (problem != null) issues.Add(new JsonObject { ["MonthIndex"] = m, ["Feedback"] = $"第{m}月：{problem}，请补齐四周的训练内容。" });
        }
        return new JsonObject
        {
            ["Passed"] = issues.Count == 0,
            ["Conclusion"] = issues.Count == 0 ? "各月进度安排完整" : $"{issues.Count}个月的进度安排不完整",
            ["Issues"] = issues
        };
    }
}
