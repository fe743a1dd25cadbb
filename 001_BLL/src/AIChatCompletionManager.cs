/*
 * Sends one system-plus-user prompt to an OpenAI-style chat completions endpoint and reads the
 * reply as a server-sent-events stream on a thread-pool thread, pushing text to the caller's
 * callbacks as it arrives. StreamAsync first checks the school's balance and monthly quota, then
 * builds the JSON body. It parses each data line with separate tolerant parsers for usage counts,
 * reasoning text and content text. Whatever the outcome, it prices the reported usage and writes a
 * debug log when debug logging is on; on success it also queues a balance deduction and a monthly
 * accumulation. The caller gets a CancellationTokenSource back at once and cancels through it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using DAL;
using Models;

namespace BLL
{
    /// <summary>
    /// AI 流式调用管理器
    /// 使用 SSE（Server-Sent Events）流式接收模型输出
    /// </summary>
    public class AIChatCompletionManager
    {
        private readonly AIDebugSettingService _debugSettingService = new AIDebugSettingService();
        private readonly AIDebugLogService _debugLogService = new AIDebugLogService();
        /// <summary>
        /// Used for the pre-call balance and quota check and for the deferred deduction after a
        /// successful call.
        /// </summary>
        private readonly AIBillingService _billingService = new AIBillingService();

        /// <summary>首个token超时：30秒内必须收到第一个有效token</summary>
        private const int FirstTokenTimeoutMs = 30_000;

        /// <summary>
        /// 流式发送 Chat Completions 请求
        /// </summary>
        /// <param name="config">AI 模型配置</param>
        /// <param name="systemMsg">系统消息</param>
        /// <param name="userMsg">用户消息</param>
        /// <param name="templateId">模板ID（调试日志用）</param>
        /// <param name="templateVersionNo">模板版本号（调试日志用）</param>
        /// <param name="assessmentId">评估ID（调试日志用）</param>
        /// <param name="onToken">每收到一个 token 时回调（含推理阶段 token，以 &lt;think&gt;/&lt;/think&gt; 包裹）</param>
        /// <param name="onComplete">全部完成时回调</param>
        /// <param name="onError">出错时回调</param>
        /// <param name="emitReasoningTokens">是否将模型推理过程（reasoning_content）也以 token 形式回调，
        /// 并在推理阶段前后插入 &lt;think&gt;/&lt;/think&gt; 标签。默认 false（仅回调正文 content）。</param>
        /// <returns>CancellationTokenSource（调用方可持有并在需要时 Cancel）</returns>
        public CancellationTokenSource StreamAsync(
            AIProviderConfig config,
            string systemMsg,
            string userMsg,
            int templateId,
            int templateVersionNo,
            int assessmentId,
            int schoolId,
            Action<string> onToken,
            Action<string> onComplete,
            Action<string> onError,
            bool emitReasoningTokens = false)
        {
            // Returned to the caller immediately. The worker only polls it between lines, so a
            // cancel takes effect once the next line arrives or a read times out.
            var cts = new CancellationTokenSource();
            // Format "N" gives 32 hex digits without hyphens, and this ID ties the debug log entry
            // to this one call.
            string requestId = Guid.NewGuid().ToString("N");
            // Taken before the work is queued, so the logged duration also includes any wait for a
            // pool thread.
            DateTime startTime = DateTime.Now;

            // Everything from the billing check onward runs on a pool thread, so onToken, onError
            // and onComplete all fire on that thread rather than the caller's.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                // Collects only content text, never reasoning text or think tags. This text is
                // logged as RawResponse and passed to onComplete.
                var sb = new StringBuilder();
                string errorMessage = null;
                bool isSuccess = false;
                // The token counts stay 0 unless a chunk reports usage, and then the last
                // reporting chunk wins. Counts of 0 price the call at nothing and are logged as
                // null.
                int inputTokens = 0;
                int outputTokens = 0;
                try
                {
                    // 预检：余额 & 月限额
                    string checkError = ValidateBillingBeforeCall(schoolId);
                    // A refusal is thrown rather than returned so it follows the normal error
                    // path: onError receives the message and a failed log entry is still written.
                    if (!string.IsNullOrEmpty(checkError))
                        throw new InvalidOperationException(checkError);

                    string requestJson = BuildRequestBody(config, systemMsg, userMsg, stream: true);

                    var request = (HttpWebRequest)WebRequest.Create(config.APIEndpoint);
                    request.Method = "POST";
                    request.ContentType = "application/json; charset=utf-8";
                    request.Headers.Add("Authorization", "Bearer " + config.APIKey);
                    // 首token超时用较大值；后续token间隔用 StreamTimeoutSeconds（默认180秒）
                    int idleTimeoutMs  = (config.StreamTimeoutSeconds > 0 ? config.StreamTimeoutSeconds : 180) * 1000;
                    // The first-token wait is the larger of the 30 s floor and the idle timeout.
                    // For example, StreamTimeoutSeconds = 10 gives an idle timeout of 10000 ms and
                    // a first-token wait of max(30000, 10000) = 30000 ms; with no positive setting
                    // both are 180000 ms.
                    int firstTokenMs   = Math.Max(FirstTokenTimeoutMs, idleTimeoutMs);
                    // Timeout bounds the wait for the request stream and for the response headers,
                    // not the reads of the body.
                    request.Timeout = firstTokenMs;   // 整体连接超时
                    // ReadWriteTimeout 控制流读操作等待时间
                    request.ReadWriteTimeout = idleTimeoutMs;

                    var bodyBytes = Encoding.UTF8.GetBytes(requestJson);
                    // ContentLength is the UTF-8 byte count, not the character count, so prompts
                    // with multi-byte characters are sized by their bytes.
                    request.ContentLength = bodyBytes.Length;
                    using (var reqStream = request.GetRequestStream())
                        reqStream.Write(bodyBytes, 0, bodyBytes.Length);

                    using (var response = (HttpWebResponse)request.GetResponse())
                    using (var rawStream = response.GetResponseStream())
                    using (var reader = new StreamReader(rawStream, Encoding.UTF8))
                    {
                        // 已收到第一个token后切换到空闲超时
                        bool firstTokenReceived = false;
                        // Restarted on every non-empty data line, so it measures the gap since the
                        // last chunk, or since the headers arrived before the first chunk.
                        var firstTokenSw = Stopwatch.StartNew();
                        bool reasoningOpened = false;   // 当前正处于 <think> 思考块内

                        string line;
                        try
                        {
                        // 同步设置底层流的读取超时，确保 reader.ReadLine() 阻塞超时可靠
                        if (rawStream != null && rawStream.CanTimeout)
                            rawStream.ReadTimeout = firstTokenMs;

                        // ReadLine blocks until a full line arrives, and the stream ReadTimeout
                        // interrupts a stalled read. The elapsed checks below only catch lines
                        // that keep arriving without any data payload, such as keep-alive
                        // comments.
                        while ((line = reader.ReadLine()) != null)
                        {
                            // Break leaves the loop normally, so a cancelled call is still marked
                            // successful and is billed for any usage already seen; only onComplete
                            // is held back.
                            if (cts.IsCancellationRequested) break;

                            // 手动检查超时：首token超时用 firstTokenMs，之后用 idleTimeoutMs
                            long elapsed = firstTokenSw.ElapsedMilliseconds;
                            if (!firstTokenReceived && elapsed > firstTokenMs)
                                throw new TimeoutException($"首个Token超时（{firstTokenMs / 1000}s）");
                            if (firstTokenReceived && elapsed > idleTimeoutMs)
                                throw new TimeoutException($"流式接收空闲超时（{idleTimeoutMs / 1000}s）");

                            // Blank separator lines and other SSE fields, such as event: or
                            // comment lines, are skipped without restarting the stopwatch.
                            if (!line.StartsWith("data:"))
                                continue;
                            // Substring(5) drops the "data:" prefix and Trim removes the optional
                            // space, so "data: {...}" yields "{...}".
                            string jsonChunk = line.Substring(5).Trim();
                            // The [DONE] sentinel ends the stream, and falling out of the loop
                            // still runs the closing </think> fallback below.
                            if (jsonChunk == "[DONE]")
                                break;
                            if (string.IsNullOrEmpty(jsonChunk))
                                continue;

                            // 收到第一个 token 后切换到空闲超时
                            if (!firstTokenReceived)
                            {
                                // From here on, blocking reads wait idleTimeoutMs instead of
                                // firstTokenMs. With the defaults both values are 180 s, so only a
                                // positive StreamTimeoutSeconds changes anything.
                                firstTokenReceived = true;
                                if (rawStream != null && rawStream.CanTimeout)
                                    rawStream.ReadTimeout = idleTimeoutMs;
                            }
                            // 重置计时器
                            firstTokenSw.Restart();

                            // 尝试解析 usage（流末块或带 usage 的块）
                            var usageResult = ParseUsage(jsonChunk);
                            // Usage is parsed on every chunk, independently of reasoning and
                            // content parsing, because it may arrive on the final chunk or on any
                            // other. A non-null result overwrites the earlier counts.
                            if (usageResult != null)
                            {
                                inputTokens  = usageResult[0];
                                outputTokens = usageResult[1];
                            }
                            // 解析 reasoning_content（推理阶段 token）
                            string reasoning = ParseReasoningToken(jsonChunk);
                            if (reasoning != null)
                            {
                                // 只有启用 emitReasoningTokens 时才把推理过程推送给调用方
                                if (emitReasoningTokens)
                                {
                                    if (!reasoningOpened)
                                    {
                                        onToken?.Invoke("<think>");
                                        reasoningOpened = true;
                                    }
                                    onToken?.Invoke(reasoning);
                                }
                                // A chunk with reasoning text is never checked for content. With
                                // emitReasoningTokens off, its reasoning text is dropped entirely.
                                continue;
                            }

                            // 解析 content（正式输出 token）
                            string token = ParseContentToken(jsonChunk);
                            // An empty content string is not null, so it is appended and forwarded
                            // to onToken as an empty token.
                            if (token != null)
                            {
                                // 推理阶段刚结束，关闭思考块（仅当上面开过 reasoning 时）
                                if (emitReasoningTokens && reasoningOpened)
                                {
                                    onToken?.Invoke("</think>");
                                    reasoningOpened = false;
                                }

                                sb.Append(token);
                                onToken?.Invoke(token);
                            }
                        }

                            // 兜底：思考块仍未关闭（如只有推理没有正文），补发关闭标签
                            if (emitReasoningTokens && reasoningOpened)
                            {
                                onToken?.Invoke("</think>");
                            }
                        }
                        catch (IOException ioEx)
                        {
                            // An IOException during a cancelled read is rethrown unchanged. Any
                            // other IOException is reported as the timeout of whichever phase was
                            // active, with the original exception kept as the inner exception.
                            if (cts.IsCancellationRequested)
                                throw;
                            // 读取超时或流关闭，视为超时
                            throw new TimeoutException(
                                firstTokenReceived ? $"流式接收空闲超时（{idleTimeoutMs/1000}s）" : $"首个Token超时（{firstTokenMs/1000}s）", ioEx);
                        }
                    }

                    // Reached when the stream ends by [DONE], by end of stream or by cancellation,
                    // without an exception.
                    isSuccess = true;
                }
                catch (Exception ex)
                {
                    errorMessage = ex.Message;
                    // Only the message reaches the caller, and onError fires before the log is
                    // written and before billing is decided.
                    onError?.Invoke(ex.Message);
                }
                finally
                {
                    int durationMs = (int)(DateTime.Now - startTime).TotalMilliseconds;
                    // The cost that follows is computed even for failed calls, from whatever usage
                    // was reported, so the log shows it; charging below requires success.
                    string responseText = sb.ToString();

                    // 计算计费金额
                    decimal billedAmount = CalcBilling(config, inputTokens, outputTokens);

                    // 写调试日志（成功/失败都记录）
                    var log = new AIDebugLog
                    {
                        RequestId = requestId,
                        ConfigId = config.ID,
                        ModelName = config.ModelName ?? "",
                        TemplateId = templateId,
                        TemplateVersionNo = templateVersionNo,
                        AssessmentId = assessmentId,
                        RenderedSystemPrompt = systemMsg,
                        RenderedUserPrompt = userMsg,
                        RawResponse = responseText,
                        IsSuccess = isSuccess,
                        ErrorMessage = errorMessage,
                        DurationMs = durationMs,
                        CreatedAt = startTime,
                        SchoolId = schoolId > 0 ? (int?)schoolId : null,
                        InputTokens = inputTokens > 0 ? (int?)inputTokens : null,
                        OutputTokens = outputTokens > 0 ? (int?)outputTokens : null,
                        BilledAmount = billedAmount > 0 ? (decimal?)billedAmount : null,
                    };
                    // The log entry above stores zero school IDs, token counts and amounts as null
                    // rather than 0. WriteDebugLog swallows its own failures, so logging cannot
                    // stop the billing or onComplete steps that follow.
                    WriteDebugLog(log);

                    // 成功 + 有计费金额 + 有机构ID → 扣费 + 累计月度
                    if (isSuccess && billedAmount > 0 && schoolId > 0)
                    {
                        // The deduction and the monthly accumulation run as a separate pool item
                        // with exceptions ignored, so onComplete does not wait for them and
                        // billing errors never reach the caller.
                        ThreadPool.QueueUserWorkItem(__ =>
                        {
                            try
                            {
                                _billingService.DeductBalance(schoolId, billedAmount);
                                _billingService.UpsertMonthly(schoolId, billedAmount);
                            }
                            catch { }
                        });
                    }

                    // onComplete receives only content text, and it is skipped for cancelled calls
                    // even though they were logged and billed as successful.
                    if (isSuccess && !cts.IsCancellationRequested)
                        onComplete?.Invoke(responseText);
                }
            });

            return cts;
        }

        /// <summary>
        /// 构建 OpenAI Chat Completions 请求 JSON
        /// </summary>
        private string BuildRequestBody(AIProviderConfig config, string systemMsg, string userMsg, bool stream)
        {
            // MaxJsonLength is raised to int.MaxValue so that long prompts stay within the
            // serializer's length limit.
            var serializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };

            var messages = new object[]
            {
                new Dictionary<string, string> { { "role", "system" }, { "content", systemMsg } },
                new Dictionary<string, string> { { "role", "user" },   { "content", userMsg   } }
            };

            // Temperature is cast to double for serialization. StreamAsync always passes stream as
            // true.
            var body = new Dictionary<string, object>
            {
                { "model",       config.ModelName    },
                { "stream",      stream              },
                { "temperature", (double)config.Temperature },
                { "messages",    messages            }
            };
            // max_tokens is sent only for positive values, so a value of 0 leaves the length limit
            // to the endpoint.
            if (config.MaxTokens > 0)
                body["max_tokens"] = config.MaxTokens;

            return serializer.Serialize(body);
        }

        /// <summary>
        /// 解析流式响应中的正文 token（delta.content）
        /// 返回 null 表示该行不是有效数据行
        /// </summary>
        private string ParseContentToken(string dataJson)
        {
            // A missing choices, first-choice, delta or content level, or a JSON error, yields
            // null, which the stream loop treats as no content. Only the first choice is read.
            try
            {
                var serializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
                var obj = serializer.Deserialize<Dictionary<string, object>>(dataJson);
                if (obj == null || !obj.ContainsKey("choices"))
                    return null;

                var choices = obj["choices"] as System.Collections.ArrayList;
                if (choices == null || choices.Count == 0)
                    return null;

                var firstChoice = choices[0] as Dictionary<string, object>;
                if (firstChoice == null || !firstChoice.ContainsKey("delta"))
                    return null;

                var delta = firstChoice["delta"] as Dictionary<string, object>;
                if (delta == null) return null;

                if (!delta.ContainsKey("content"))
                    return null;

                object contentObj = delta["content"];
                if (contentObj == null) return null;
                return contentObj.ToString();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 解析推理阶段 token（delta.reasoning_content 或 delta.reasoning）
        /// 返回 null 表示该块不含推理内容
        /// </summary>
        private string ParseReasoningToken(string dataJson)
        {
            try
            {
                var serializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
                var obj = serializer.Deserialize<Dictionary<string, object>>(dataJson);
                if (obj == null || !obj.ContainsKey("choices"))
                    return null;

                var choices = obj["choices"] as System.Collections.ArrayList;
                if (choices == null || choices.Count == 0)
                    return null;

                var firstChoice = choices[0] as Dictionary<string, object>;
                if (firstChoice == null || !firstChoice.ContainsKey("delta"))
                    return null;

                var delta = firstChoice["delta"] as Dictionary<string, object>;
                if (delta == null) return null;

                // reasoning_content takes precedence over reasoning. A null or empty value for
                // either counts as absent, unlike content, where empty strings pass through.
                if (delta.ContainsKey("reasoning_content") && !string.IsNullOrEmpty(delta["reasoning_content"]?.ToString()))
                    return delta["reasoning_content"].ToString();

                if (delta.ContainsKey("reasoning") && !string.IsNullOrEmpty(delta["reasoning"]?.ToString()))
                    return delta["reasoning"].ToString();

                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Inserts only when the debug setting is on, so with it off a call leaves no log while
        /// billing still proceeds. Any exception, including one from reading the setting, is
        /// swallowed.
        /// </summary>
        private void WriteDebugLog(AIDebugLog log)
        {
            try
            {
                if (_debugSettingService.IsDebugEnabled())
                    _debugLogService.Insert(log);
            }
            catch { }
        }

        /// <summary>
        /// 尝试从流式块的 JSON 中读取 usage 字段（prompt_tokens / completion_tokens）。
        /// 两者均为 0 或不存在时返回 null。
        /// </summary>
        private static int[] ParseUsage(string dataJson)
        {
            // Returns [input, output], with a missing count becoming 0: usage with only
            // completion_tokens 42 gives [0, 42], while both counts zero or absent gives null, so
            // StreamAsync keeps its earlier counts. Values that Convert cannot turn into int end
            // in the catch and also give null.
            try
            {
                var serializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
                var obj = serializer.Deserialize<Dictionary<string, object>>(dataJson);
                if (obj == null || !obj.ContainsKey("usage")) return null;
                var usage = obj["usage"] as Dictionary<string, object>;
                if (usage == null) return null;
                int input  = usage.ContainsKey("prompt_tokens")     ? Convert.ToInt32(usage["prompt_tokens"])     : 0;
                int output = usage.ContainsKey("completion_tokens") ? Convert.ToInt32(usage["completion_tokens"]) : 0;
                return (input == 0 && output == 0) ? null : new[] { input, output };
            }
            catch { return null; }
        }

        /// <summary>按模型千token单价计算费用</summary>
        private static decimal CalcBilling(AIProviderConfig config, int inputTokens, int outputTokens)
        {
            // Prices are per 1000 tokens. For example, 1500 input tokens at 0.002 plus 500 output
            // tokens at 0.006 gives 0.003 + 0.003 = 0.006, and dividing by 1000m keeps the
            // arithmetic in decimal.
            if (inputTokens <= 0 && outputTokens <= 0)
                return 0m;
            decimal input  = inputTokens  / 1000m * config.InputPricePerKToken;
            decimal output = outputTokens / 1000m * config.OutputPricePerKToken;
            return input + output;
        }

        /// <summary>
        /// 调用前预检：余额不足 或 月消费已达限额 → 返回错误信息，否则返回 null（允许调用）
        /// </summary>
        private string ValidateBillingBeforeCall(int schoolId)
        {
            if (schoolId <= 0) return null; // 无机构ID时不做校验

            // Any balance of zero or below blocks the call, however small the call would be.
            decimal balance = _billingService.GetBalance(schoolId);
            if (balance <= 0m)
                return "机构AI余额不足，请先充值后再调用。";

            // A negative quota skips the monthly check. A quota of 0 blocks the call whenever
            // recorded spend is 0 or more.
            decimal quota = _billingService.GetMonthlyQuota(schoolId);
            if (quota >= 0m)
            {
                decimal soFar = _billingService.GetMonthlySpent(schoolId);
                // Spend is read with the default month argument. The comparison includes equality,
                // so a quota of 50 with 50.0000 already spent is refused.
                if (soFar >= quota)
                    return $"本月AI消费已达上限（已消费 {soFar:F4} 元 / 限额 {quota:F4} 元），请调整月限额后再调用。";
            }
            return null;
        }
    }
}
