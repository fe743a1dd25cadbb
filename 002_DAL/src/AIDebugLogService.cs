/*
 * Writes and reads per-call logs of AI model requests in the AIDebugLog table. Insert stores one
 * row, turning missing prompt, response and model text into empty strings and missing error,
 * school, token and billing values into database NULL. GetPage lists the newest rows in a date
 * range without the large text columns, adding TemplateType through a join on the template table,
 * and maps them with MapSlim. GetById returns one row with the full text through Map.
 * CountOlderThan and DeleteOlderThan use the same strict CreatedAt < cutoff test, so for a given
 * cutoff they target the same rows.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Models;

namespace DAL
{
    public class AIDebugLogService
    {
        /// 寫入一筆呼叫記錄
        public int Insert(AIDebugLog m)
        {
            // The column list and the VALUES list must stay in the same order. Each of the 17
            // columns needs a matching entry in Params below.
            string Sql = @"INSERT INTO AIDebugLog
                (RequestId,ConfigId,ModelName,TemplateId,TemplateVersionNo,AssessmentId,
                 RenderedSystemPrompt,RenderedUserPrompt,RawResponse,IsSuccess,ErrorMessage,DurationMs,CreatedAt,
                 SchoolId,InputTokens,OutputTokens,BilledAmount)
                VALUES(@RequestId,@ConfigId,@ModelName,@TemplateId,@TemplateVersionNo,@AssessmentId,
                 @RenderedSystemPrompt,@RenderedUserPrompt,@RawResponse,@IsSuccess,@ErrorMessage,@DurationMs,@CreatedAt,
                 @SchoolId,@InputTokens,@OutputTokens,@BilledAmount)";
            // ErrorMessage is the only text field stored as NULL when missing; the other text
            // fields become "". The nullable numbers are boxed first: a null int? boxes to null,
            // so ?? picks DBNull.Value, while InputTokens = 350 boxes to 350 and is sent as is.
            SqlParameter[] Params =
            {
                new SqlParameter("@RequestId",           m.RequestId),
                new SqlParameter("@ConfigId",            m.ConfigId),
                new SqlParameter("@ModelName",           m.ModelName           ?? ""),
                new SqlParameter("@TemplateId",          m.TemplateId),
                new SqlParameter("@TemplateVersionNo",   m.TemplateVersionNo),
                new SqlParameter("@AssessmentId",        m.AssessmentId),
                new SqlParameter("@RenderedSystemPrompt",m.RenderedSystemPrompt ?? ""),
                new SqlParameter("@RenderedUserPrompt",  m.RenderedUserPrompt   ?? ""),
                new SqlParameter("@RawResponse",         m.RawResponse          ?? ""),
                new SqlParameter("@IsSuccess",           m.IsSuccess),
                new SqlParameter("@ErrorMessage",        m.ErrorMessage         ?? (object)DBNull.Value),
                new SqlParameter("@DurationMs",          m.DurationMs),
                new SqlParameter("@CreatedAt",           m.CreatedAt),
                new SqlParameter("@SchoolId",            (object)m.SchoolId     ?? DBNull.Value),
                new SqlParameter("@InputTokens",         (object)m.InputTokens  ?? DBNull.Value),
                new SqlParameter("@OutputTokens",        (object)m.OutputTokens ?? DBNull.Value),
                new SqlParameter("@BilledAmount",        (object)m.BilledAmount ?? DBNull.Value),
            };
            // Returns the int that SQLHelper.Update gives back, not the new row's ID. The query
            // has no SCOPE_IDENTITY select.
            return SQLHelper.Update(Sql, Params);
        }

        /// 依日期區間查詢（不含大欄位）
        public List<AIDebugLog> GetPage(DateTime from, DateTime to, int maxRows = 200)
        {
            // 加入 LEFT JOIN AIPlanPromptTemplate 以取得 TemplateType（方便前端過濾）
            string Sql = @"SELECT TOP (@Max) l.ID,l.RequestId,l.ConfigId,l.ModelName,l.TemplateId,l.TemplateVersionNo,
                           l.AssessmentId,l.IsSuccess,l.ErrorMessage,l.DurationMs,l.CreatedAt,
                           l.SchoolId,l.InputTokens,l.OutputTokens,l.BilledAmount,
                           ISNULL(t.TemplateType,'') AS TemplateType
                           FROM AIDebugLog l
                           LEFT JOIN AIPlanPromptTemplate t ON l.TemplateId = t.ID
                           WHERE l.CreatedAt >= @From AND l.CreatedAt <= @To
                           ORDER BY l.CreatedAt DESC";
            // TOP takes the @Max parameter, which is why it is written in parentheses. Both date
            // bounds are inclusive and compare full timestamps. If `to` is a midnight value, rows
            // from later that same day are left out. Rows come newest first, so when more than
            // maxRows match, the oldest rows in the range are the ones dropped.
            SqlDataReader dr = SQLHelper.GetReader(Sql,
                new SqlParameter("@Max",  maxRows),
                new SqlParameter("@From", from),
                new SqlParameter("@To",   to));
            List<AIDebugLog> list = new List<AIDebugLog>();
            // MapSlim must be used here. Map reads RenderedSystemPrompt, RenderedUserPrompt and
            // RawResponse, which this SELECT does not return, and reading a column by a name the
            // reader lacks throws.
            while (dr.Read()) { list.Add(MapSlim(dr)); }
            dr.Close();
            return list;
        }

        /// 單筆查詢（含完整內容）
        public AIDebugLog GetById(int id)
        {
            // This query has no join, so the returned log keeps TemplateType at its default. Map
            // never sets that field.
            string Sql = @"SELECT ID,RequestId,ConfigId,ModelName,TemplateId,TemplateVersionNo,
                           AssessmentId,RenderedSystemPrompt,RenderedUserPrompt,RawResponse,
                           IsSuccess,ErrorMessage,DurationMs,CreatedAt,
                           SchoolId,InputTokens,OutputTokens,BilledAmount
                           FROM AIDebugLog WHERE ID=@ID";
            SqlDataReader dr = SQLHelper.GetReader(Sql, new SqlParameter("@ID", id));
            AIDebugLog Result = null;
            // An unknown id yields null rather than an empty object.
            if (dr.Read()) { Result = Map(dr); }
            dr.Close();
            return Result;
        }

        /// 計算比 cutoff 更舊的記錄數量
        public int CountOlderThan(DateTime cutoff)
        {
            string Sql = "SELECT COUNT(*) FROM AIDebugLog WHERE CreatedAt < @Cutoff";
            object raw = SQLHelper.GetSingleResult(Sql, new SqlParameter("@Cutoff", cutoff));
            // COUNT(*) returns a row even when nothing matches. The null/DBNull guard still maps a
            // missing value to 0.
            return (raw != null && raw != DBNull.Value) ? Convert.ToInt32(raw) : 0;
        }

        /// 刪除比 cutoff 更舊的記錄
        public int DeleteOlderThan(DateTime cutoff)
        {
            // Rows with CreatedAt exactly equal to cutoff are kept, matching CountOlderThan.
            string Sql = "DELETE FROM AIDebugLog WHERE CreatedAt < @Cutoff";
            return SQLHelper.Update(Sql, new SqlParameter("@Cutoff", cutoff));
        }

        /// 輕量 Map：不含 RenderedSystemPrompt / RawResponse 等大欄位，
        /// 但含 TemplateType（由 JOIN 取得）供前端過濾使用
        private AIDebugLog MapSlim(SqlDataReader r) => new AIDebugLog
        {
            ID               = Convert.ToInt32(r["ID"]),
            RequestId        = r["RequestId"].ToString(),
            ConfigId         = Convert.ToInt32(r["ConfigId"]),
            ModelName        = r["ModelName"].ToString(),
            TemplateId       = Convert.ToInt32(r["TemplateId"]),
            TemplateType     = r["TemplateType"].ToString(),
            TemplateVersionNo= Convert.ToInt32(r["TemplateVersionNo"]),
            AssessmentId     = Convert.ToInt32(r["AssessmentId"]),
            IsSuccess        = Convert.ToBoolean(r["IsSuccess"]),
            ErrorMessage     = r["ErrorMessage"] == DBNull.Value ? null : r["ErrorMessage"].ToString(),
            DurationMs       = Convert.ToInt32(r["DurationMs"]),
            CreatedAt        = Convert.ToDateTime(r["CreatedAt"]),
            SchoolId         = r["SchoolId"]     == DBNull.Value ? (int?)null : Convert.ToInt32(r["SchoolId"]),
            InputTokens      = r["InputTokens"]  == DBNull.Value ? (int?)null : Convert.ToInt32(r["InputTokens"]),
            OutputTokens     = r["OutputTokens"] == DBNull.Value ? (int?)null : Convert.ToInt32(r["OutputTokens"]),
            BilledAmount     = r["BilledAmount"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(r["BilledAmount"])
        };

        /// <summary>
        /// This is the full mapping for GetById. The three large text columns go through ToString,
        /// so a database NULL there comes back as "". ErrorMessage keeps null, and the nullable
        /// numbers and BilledAmount map NULL to null.
        /// </summary>
        private AIDebugLog Map(SqlDataReader r) => new AIDebugLog
        {
            ID                    = Convert.ToInt32(r["ID"]),
            RequestId             = r["RequestId"].ToString(),
            ConfigId              = Convert.ToInt32(r["ConfigId"]),
            ModelName             = r["ModelName"].ToString(),
            TemplateId            = Convert.ToInt32(r["TemplateId"]),
            TemplateVersionNo     = Convert.ToInt32(r["TemplateVersionNo"]),
            AssessmentId          = Convert.ToInt32(r["AssessmentId"]),
            RenderedSystemPrompt  = r["RenderedSystemPrompt"].ToString(),
            RenderedUserPrompt    = r["RenderedUserPrompt"].ToString(),
            RawResponse           = r["RawResponse"].ToString(),
            IsSuccess             = Convert.ToBoolean(r["IsSuccess"]),
            ErrorMessage          = r["ErrorMessage"] == DBNull.Value ? null : r["ErrorMessage"].ToString(),
            DurationMs            = Convert.ToInt32(r["DurationMs"]),
            CreatedAt             = Convert.ToDateTime(r["CreatedAt"]),
            SchoolId              = r["SchoolId"]     == DBNull.Value ? (int?)null : Convert.ToInt32(r["SchoolId"]),
            InputTokens           = r["InputTokens"]  == DBNull.Value ? (int?)null : Convert.ToInt32(r["InputTokens"]),
            OutputTokens          = r["OutputTokens"] == DBNull.Value ? (int?)null : Convert.ToInt32(r["OutputTokens"]),
            BilledAmount          = r["BilledAmount"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(r["BilledAmount"])
        };
    }
}
