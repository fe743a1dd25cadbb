/*
 * Manages prompt templates, each with a TemplateType and an IsActive flag, in
 * AIPlanPromptTemplate. Every read method selects the same twelve columns and shares Map. Insert,
 * Update and SetActive call ClearAllActive before a template is made active, which keeps a single
 * active template per type when the type is known. GetActive and GetActiveByType then pick one
 * active row per type, with GetActive fixed to 'IEP_PLAN'. Insert returns the new ID, and Update
 * increments VersionNo in SQL instead of taking it from the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Models;

namespace DAL
{
    public class AIPlanPromptTemplateService
    {
        /// 取得所有範本（管理介面用）
        public List<AIPlanPromptTemplate> GetAll()
        {
            // Active templates are listed first, and within each group the most recently updated
            // come first.
            string Sql = @"SELECT ID, TemplateName, TemplateType, SystemPrompt, ContextPrompt,
                                  RulesPrompt, OutputSchema, VersionNo, IsActive, Remark, CreatedAt, UpdatedAt
                           FROM AIPlanPromptTemplate
                           ORDER BY IsActive DESC, UpdatedAt DESC";
            SqlDataReader dr = SQLHelper.GetReader(Sql);
            List<AIPlanPromptTemplate> list = new List<AIPlanPromptTemplate>();
            while (dr.Read()) { list.Add(Map(dr)); }
            dr.Close();
            return list;
        }

        /// 取得啟用中的範本，找不到則回傳 null
        public AIPlanPromptTemplate GetActive()
        {
            // If more than one row of the type is active, for example rows changed outside these
            // methods, the one with the latest UpdatedAt wins.
            string Sql = @"SELECT TOP 1 ID, TemplateName, TemplateType, SystemPrompt, ContextPrompt,
                                  RulesPrompt, OutputSchema, VersionNo, IsActive, Remark, CreatedAt, UpdatedAt
                           FROM AIPlanPromptTemplate
                           WHERE IsActive=1 AND TemplateType='IEP_PLAN'
                           ORDER BY UpdatedAt DESC";
            SqlDataReader dr = SQLHelper.GetReader(Sql);
            AIPlanPromptTemplate Result = null;
            if (dr.Read()) { Result = Map(dr); }
            dr.Close();
            return Result;
        }

        /// 依類型取得啟用中的範本
        public AIPlanPromptTemplate GetActiveByType(string templateType)
        {
            // A null templateType compiles to TemplateType=NULL, which matches no row, so the
            // result is null.
            string Sql = @"SELECT TOP 1 ID, TemplateName, TemplateType, SystemPrompt, ContextPrompt,
                                  RulesPrompt, OutputSchema, VersionNo, IsActive, Remark, CreatedAt, UpdatedAt
                           FROM AIPlanPromptTemplate
                           WHERE IsActive=1 AND TemplateType=@TemplateType
                           ORDER BY UpdatedAt DESC";
            SqlDataReader dr = SQLHelper.GetReader(Sql, new SqlParameter("@TemplateType", templateType));
            AIPlanPromptTemplate Result = null;
            if (dr.Read()) { Result = Map(dr); }
            dr.Close();
            return Result;
        }

        /// 以ID查詢單筆
        public AIPlanPromptTemplate GetById(int id)
        {
            string Sql = @"SELECT ID, TemplateName, TemplateType, SystemPrompt, ContextPrompt,
                                  RulesPrompt, OutputSchema, VersionNo, IsActive, Remark, CreatedAt, UpdatedAt
                           FROM AIPlanPromptTemplate WHERE ID=@ID";
            SqlDataReader dr = SQLHelper.GetReader(Sql, new SqlParameter("@ID", id));
            AIPlanPromptTemplate Result = null;
            if (dr.Read()) { Result = Map(dr); }
            dr.Close();
            return Result;
        }

        /// 新增
        public int Insert(AIPlanPromptTemplate m)
        {
            // Deactivation runs before the insert. If the insert then fails, the type is left with
            // no active template. A null type is cleared and stored as the default 'IEP_PLAN'.
            if (m.IsActive) { ClearAllActive(m.TemplateType ?? "IEP_PLAN"); }
            // SCOPE_IDENTITY returns the identity created by this batch as a numeric value, which
            // is why the result goes through Convert.ToInt32 below.
            string Sql = @"INSERT INTO AIPlanPromptTemplate
                           (TemplateName,TemplateType,SystemPrompt,ContextPrompt,RulesPrompt,OutputSchema,
                            VersionNo,IsActive,Remark,CreatedAt,UpdatedAt)
                           VALUES(@TemplateName,@TemplateType,@SystemPrompt,@ContextPrompt,@RulesPrompt,@OutputSchema,
                            @VersionNo,@IsActive,@Remark,@CreatedAt,@UpdatedAt);
                           SELECT SCOPE_IDENTITY();";
            // The 'IEP_PLAN' default here matches the type passed to ClearAllActive above.
            // VersionNo is stored as the caller gives it, unlike Update.
            SqlParameter[] Params =
            {
                new SqlParameter("@TemplateName",  m.TemplateName),
                new SqlParameter("@TemplateType",  m.TemplateType  ?? "IEP_PLAN"),
                new SqlParameter("@SystemPrompt",  m.SystemPrompt  ?? ""),
                new SqlParameter("@ContextPrompt", m.ContextPrompt ?? ""),
                new SqlParameter("@RulesPrompt",   m.RulesPrompt   ?? ""),
                new SqlParameter("@OutputSchema",  m.OutputSchema  ?? ""),
                new SqlParameter("@VersionNo",     m.VersionNo),
                new SqlParameter("@IsActive",      m.IsActive),
                new SqlParameter("@Remark",        (object)m.Remark ?? DBNull.Value),
                new SqlParameter("@CreatedAt",     DateTime.Now),
                new SqlParameter("@UpdatedAt",     DateTime.Now)
            };
            object result = SQLHelper.GetSingleResult(Sql, Params);
            // Returns 0 when no value comes back.
            return result != null ? Convert.ToInt32(result) : 0;
        }

        /// 更新（系統範本也可改內容）
        public int Update(AIPlanPromptTemplate m)
        {
            // The clear uses the caller's TemplateType, not the stored one, and the UPDATE never
            // changes the stored type. A null or blank TemplateType clears active flags on every
            // template of every type. The row itself is cleared too, then set back by
            // IsActive=@IsActive.
            if (m.IsActive) { ClearAllActive(m.TemplateType); }
            // VersionNo always increases by one per call, whatever m.VersionNo holds. For example,
            // a stored 3 becomes 4.
            string Sql = @"UPDATE AIPlanPromptTemplate SET
                           TemplateName=@TemplateName, SystemPrompt=@SystemPrompt, ContextPrompt=@ContextPrompt,
                           RulesPrompt=@RulesPrompt, OutputSchema=@OutputSchema,
                           VersionNo=VersionNo+1, IsActive=@IsActive, Remark=@Remark, UpdatedAt=@UpdatedAt
                           WHERE ID=@ID";
            SqlParameter[] Params =
            {
                new SqlParameter("@ID",            m.ID),
                new SqlParameter("@TemplateName",  m.TemplateName),
                new SqlParameter("@SystemPrompt",  m.SystemPrompt  ?? ""),
                new SqlParameter("@ContextPrompt", m.ContextPrompt ?? ""),
                new SqlParameter("@RulesPrompt",   m.RulesPrompt   ?? ""),
                new SqlParameter("@OutputSchema",  m.OutputSchema  ?? ""),
                new SqlParameter("@IsActive",      m.IsActive),
                new SqlParameter("@Remark",       (object)m.Remark ?? DBNull.Value),
                new SqlParameter("@UpdatedAt",     DateTime.Now)
            };
            return SQLHelper.Update(Sql, Params);
        }

        /// 設定為啟用（同類別只能一個）
        public int SetActive(int id)
        {
            // The stored row is loaded so the clear below uses the type saved in the table rather
            // than a value from the caller.
            var target = GetById(id);
            // An unknown ID changes nothing and returns 0.
            if (target == null) return 0;
            // This also clears the target row, which the UPDATE below sets back to 1. A blank
            // stored type clears every type.
            ClearAllActive(target.TemplateType);
            // UpdatedAt is refreshed so this row sorts first under the UpdatedAt DESC ordering of
            // GetActive and GetActiveByType.
            string Sql = "UPDATE AIPlanPromptTemplate SET IsActive=1, UpdatedAt=@Now WHERE ID=@ID";
            SqlParameter[] Params =
            {
                new SqlParameter("@ID",  id),
                new SqlParameter("@Now", DateTime.Now)
            };
            return SQLHelper.Update(Sql, Params);
        }

        /// 刪除（系統範本也允許刪除）
        public int Delete(int id)
        {
            // Deleting the active template leaves its type with no active row, and GetActive or
            // GetActiveByType then return null for that type.
            string Sql = "DELETE FROM AIPlanPromptTemplate WHERE ID=@ID";
            return SQLHelper.Update(Sql, new SqlParameter("@ID", id));
        }

        /// <summary>
        /// Called with no argument, it clears IsActive on all rows.
        /// </summary>
        private void ClearAllActive(string templateType = null)
        {
            // A whitespace-only type takes this branch as well, so it clears all types, not just
            // rows of that type.
            if (string.IsNullOrWhiteSpace(templateType))
            {
                SQLHelper.Update("UPDATE AIPlanPromptTemplate SET IsActive=0");
            }
            else
            {
                SQLHelper.Update(
                    "UPDATE AIPlanPromptTemplate SET IsActive=0 WHERE TemplateType=@T",
                    new SqlParameter("@T", templateType));
            }
        }

        /// <summary>
        /// This needs all twelve columns that every SELECT in this class lists. Text columns that
        /// are NULL become "" through ToString, while Remark keeps null.
        /// </summary>
        private AIPlanPromptTemplate Map(SqlDataReader r) => new AIPlanPromptTemplate
        {
            ID             = Convert.ToInt32(r["ID"]),
            TemplateName   = r["TemplateName"].ToString(),
            TemplateType   = r["TemplateType"].ToString(),
            SystemPrompt   = r["SystemPrompt"].ToString(),
            ContextPrompt  = r["ContextPrompt"].ToString(),
            RulesPrompt    = r["RulesPrompt"].ToString(),
            OutputSchema   = r["OutputSchema"].ToString(),
            VersionNo      = Convert.ToInt32(r["VersionNo"]),
            IsActive       = Convert.ToBoolean(r["IsActive"]),
            Remark         = r["Remark"] == DBNull.Value ? null : r["Remark"].ToString(),
            CreatedAt      = Convert.ToDateTime(r["CreatedAt"]),
            UpdatedAt      = Convert.ToDateTime(r["UpdatedAt"])
        };
    }
}
