/*
 * Stores AI provider settings (endpoint, key, model, token limit, temperature, timeout and
 * per-thousand-token prices) in the AIProviderConfig table. InsertConfig, UpdateConfig and
 * SetActive each clear IsActive on other rows before writing a row that is active. SetActive does
 * both steps in one transaction, while InsertConfig and UpdateConfig issue the clearing UPDATE as
 * its own statement before the write. GetActiveConfig returns the flagged row updated last, and
 * both readers fill missing optional columns with fixed defaults, so a NULL timeout or price never
 * reaches callers.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Models;

namespace DAL
{
    /// <summary>
    /// AI供应商配置数据库服务
    /// </summary>
    public class AIProviderConfigService
    {
        /// <summary>
        /// 获取所有供应商配置（按UpdatedAt倒序）
        /// </summary>
        public List<AIProviderConfig> GetAllConfigs()
        {
            // UpdatedAt DESC puts recently edited or deactivated rows first; ID DESC breaks ties
            // between rows with the same timestamp.
            string sql = @"SELECT ID, ProviderName, APIEndpoint, APIKey, ModelName, MaxTokens,
                                  Temperature, Description, IsActive, DisableThinking, StreamTimeoutSeconds,
                                  InputPricePerKToken, OutputPricePerKToken, CreatedAt, UpdatedAt
                           FROM AIProviderConfig
                           ORDER BY UpdatedAt DESC, ID DESC";

            SqlDataReader reader = SQLHelper.GetReader(sql);
            List<AIProviderConfig> list = new List<AIProviderConfig>();

            while (reader.Read())
            {
                // NULL ModelName and Description become empty strings, a NULL StreamTimeoutSeconds
                // becomes 180, and NULL prices become 0.001 and 0.002; columns without a DBNull
                // check must be non-NULL or Convert throws.
                list.Add(new AIProviderConfig
                {
                    ID = Convert.ToInt32(reader["ID"]),
                    ProviderName = reader["ProviderName"].ToString(),
                    APIEndpoint = reader["APIEndpoint"].ToString(),
                    APIKey = reader["APIKey"].ToString(),
                    ModelName = reader["ModelName"] == DBNull.Value ? string.Empty : reader["ModelName"].ToString(),
                    MaxTokens = Convert.ToInt32(reader["MaxTokens"]),
                    Temperature = Convert.ToDecimal(reader["Temperature"]),
                    Description = reader["Description"] == DBNull.Value ? string.Empty : reader["Description"].ToString(),
                    IsActive = Convert.ToBoolean(reader["IsActive"]),
                    DisableThinking = Convert.ToBoolean(reader["DisableThinking"]),
                    StreamTimeoutSeconds = reader["StreamTimeoutSeconds"] == DBNull.Value ? 180 : Convert.ToInt32(reader["StreamTimeoutSeconds"]),
                    InputPricePerKToken = reader["InputPricePerKToken"] == DBNull.Value ? 0.001m : Convert.ToDecimal(reader["InputPricePerKToken"]),
                    OutputPricePerKToken = reader["OutputPricePerKToken"] == DBNull.Value ? 0.002m : Convert.ToDecimal(reader["OutputPricePerKToken"]),
                    CreatedAt = Convert.ToDateTime(reader["CreatedAt"]),
                    UpdatedAt = Convert.ToDateTime(reader["UpdatedAt"])
                });
            }

            // The reader is closed explicitly, not through using, so an exception in the loop
            // skips this line.
            reader.Close();
            return list;
        }

        /// <summary>
        /// 获取当前启用的配置（只返回IsActive=1的记录）
        /// </summary>
        public AIProviderConfig GetActiveConfig()
        {
            // If more than one row is flagged active, TOP 1 with this ordering picks the most
            // recently updated one, then the highest ID.
            string sql = @"SELECT TOP 1 ID, ProviderName, APIEndpoint, APIKey, ModelName, MaxTokens,
                                  Temperature, Description, IsActive, DisableThinking, StreamTimeoutSeconds,
                                  InputPricePerKToken, OutputPricePerKToken, CreatedAt, UpdatedAt
                           FROM AIProviderConfig
                           WHERE IsActive=1
                           ORDER BY UpdatedAt DESC, ID DESC";

            SqlDataReader reader = SQLHelper.GetReader(sql);
            // Stays null when no row is active, e.g. after the active config is deleted or updated
            // with IsActive set to false.
            AIProviderConfig config = null;

            if (reader.Read())
            {
                // This mapping repeats the one in GetAllConfigs, defaults included; changes to
                // columns or defaults have to be made in both.
                config = new AIProviderConfig
                {
                    ID = Convert.ToInt32(reader["ID"]),
                    ProviderName = reader["ProviderName"].ToString(),
                    APIEndpoint = reader["APIEndpoint"].ToString(),
                    APIKey = reader["APIKey"].ToString(),
                    ModelName = reader["ModelName"] == DBNull.Value ? string.Empty : reader["ModelName"].ToString(),
                    MaxTokens = Convert.ToInt32(reader["MaxTokens"]),
                    Temperature = Convert.ToDecimal(reader["Temperature"]),
                    Description = reader["Description"] == DBNull.Value ? string.Empty : reader["Description"].ToString(),
                    IsActive = Convert.ToBoolean(reader["IsActive"]),
                    DisableThinking = Convert.ToBoolean(reader["DisableThinking"]),
                    StreamTimeoutSeconds = reader["StreamTimeoutSeconds"] == DBNull.Value ? 180 : Convert.ToInt32(reader["StreamTimeoutSeconds"]),
                    InputPricePerKToken = reader["InputPricePerKToken"] == DBNull.Value ? 0.001m : Convert.ToDecimal(reader["InputPricePerKToken"]),
                    OutputPricePerKToken = reader["OutputPricePerKToken"] == DBNull.Value ? 0.002m : Convert.ToDecimal(reader["OutputPricePerKToken"]),
                    CreatedAt = Convert.ToDateTime(reader["CreatedAt"]),
                    UpdatedAt = Convert.ToDateTime(reader["UpdatedAt"])
                };
            }

            reader.Close();
            return config;
        }

        /// <summary>
        /// 新增配置
        /// </summary>
        public int InsertConfig(AIProviderConfig model)
        {
            // Only an active new row clears the others; an inactive insert leaves the current
            // active config in place.
            if (model.IsActive)
                ClearAllActive();

            string sql = @"INSERT INTO AIProviderConfig
                           (ProviderName, APIEndpoint, APIKey, ModelName, MaxTokens, Temperature,
                            Description, IsActive, DisableThinking, StreamTimeoutSeconds,
                            InputPricePerKToken, OutputPricePerKToken, CreatedAt, UpdatedAt)
                           VALUES
                           (@ProviderName, @APIEndpoint, @APIKey, @ModelName, @MaxTokens, @Temperature,
                            @Description, @IsActive, @DisableThinking, @StreamTimeoutSeconds,
                            @InputPricePerKToken, @OutputPricePerKToken, GETDATE(), GETDATE())";

            // Blank or whitespace ModelName and Description are stored as NULL, which the readers
            // turn back into empty strings.
            SqlParameter[] parameters =
            {
                new SqlParameter("@ProviderName", model.ProviderName),
                new SqlParameter("@APIEndpoint", model.APIEndpoint),
                new SqlParameter("@APIKey", model.APIKey),
                new SqlParameter("@ModelName", string.IsNullOrWhiteSpace(model.ModelName) ? (object)DBNull.Value : model.ModelName),
                new SqlParameter("@MaxTokens", model.MaxTokens),
                new SqlParameter("@Temperature", model.Temperature),
                new SqlParameter("@Description", string.IsNullOrWhiteSpace(model.Description) ? (object)DBNull.Value : model.Description),
                new SqlParameter("@IsActive", model.IsActive),
                new SqlParameter("@DisableThinking", model.DisableThinking),
                new SqlParameter("@StreamTimeoutSeconds", model.StreamTimeoutSeconds),
                new SqlParameter("@InputPricePerKToken",  model.InputPricePerKToken),
                new SqlParameter("@OutputPricePerKToken", model.OutputPricePerKToken)
            };

            // Returns what SQLHelper.Update gives for the INSERT; the statement selects no
            // identity, so the new ID is not available from here.
            return SQLHelper.Update(sql, parameters);
        }

        /// <summary>
        /// 更新配置
        /// </summary>
        public int UpdateConfig(AIProviderConfig model)
        {
            // The edited row's own ID is excluded so that its current flag is not cleared before
            // the update below rewrites it.
            if (model.IsActive)
                ClearAllActive(model.ID);

            // Every column is overwritten from the model, so the caller must pass a fully
            // populated object; UpdatedAt is refreshed, which moves the row to the top of
            // GetAllConfigs.
            string sql = @"UPDATE AIProviderConfig
                           SET ProviderName=@ProviderName,
                               APIEndpoint=@APIEndpoint,
                               APIKey=@APIKey,
                               ModelName=@ModelName,
                               MaxTokens=@MaxTokens,
                               Temperature=@Temperature,
                               Description=@Description,
                               IsActive=@IsActive,
                               DisableThinking=@DisableThinking,
                               StreamTimeoutSeconds=@StreamTimeoutSeconds,
                               InputPricePerKToken=@InputPricePerKToken,
                               OutputPricePerKToken=@OutputPricePerKToken,
                               UpdatedAt=GETDATE()
                           WHERE ID=@ID";

            SqlParameter[] parameters =
            {
                new SqlParameter("@ID", model.ID),
                new SqlParameter("@ProviderName", model.ProviderName),
                new SqlParameter("@APIEndpoint", model.APIEndpoint),
                new SqlParameter("@APIKey", model.APIKey),
                new SqlParameter("@ModelName", string.IsNullOrWhiteSpace(model.ModelName) ? (object)DBNull.Value : model.ModelName),
                new SqlParameter("@MaxTokens", model.MaxTokens),
                new SqlParameter("@Temperature", model.Temperature),
                new SqlParameter("@Description", string.IsNullOrWhiteSpace(model.Description) ? (object)DBNull.Value : model.Description),
                new SqlParameter("@IsActive", model.IsActive),
                new SqlParameter("@DisableThinking", model.DisableThinking),
                new SqlParameter("@StreamTimeoutSeconds", model.StreamTimeoutSeconds),
                new SqlParameter("@InputPricePerKToken",  model.InputPricePerKToken),
                new SqlParameter("@OutputPricePerKToken", model.OutputPricePerKToken)
            };

            return SQLHelper.Update(sql, parameters);
        }

        /// <summary>
        /// 删除配置（硬删除）
        /// </summary>
        public int DeleteConfig(int id)
        {
            string sql = "DELETE FROM AIProviderConfig WHERE ID=@ID";
            SqlParameter[] parameters = { new SqlParameter("@ID", id) };
            return SQLHelper.Update(sql, parameters);
        }

        /// <summary>
        /// 设为启用（互斥：其他配置全部置非启用）
        /// </summary>
        public int SetActive(int id)
        {
            // Both statements run in one transaction through UpdateByTran, so a failure in either
            // leaves the previous active row untouched. Statement order matters: clearing the
            // other active rows first, then setting the target, leaves exactly one active row. The
            // dictionary keys are the SQL texts, so the two statements must stay textually distinct.
            var sqlDir = new Dictionary<string, SqlParameter[]>();
            // As in ClearAllActive, inactive rows keep their UpdatedAt; nothing is cleared for an
            // unknown ID.
            sqlDir.Add(
                "UPDATE AIProviderConfig SET IsActive=0, UpdatedAt=GETDATE() WHERE IsActive=1 AND ID<>@ID AND EXISTS (SELECT 1 FROM AIProviderConfig WHERE ID=@ID)",
                new SqlParameter[] { new SqlParameter("@ID", id) });
            // Refreshing UpdatedAt on the target also puts it first in GetAllConfigs and in
            // GetActiveConfig's ordering.
            sqlDir.Add(
                "UPDATE AIProviderConfig SET IsActive=1, UpdatedAt=GETDATE() WHERE ID=@ID",
                new SqlParameter[] { new SqlParameter("@ID", id) });
            // Returns 1 when the transaction commits, even if no row has the given ID. In that
            // case the active config stays as it was.
            return SQLHelper.UpdateByTran(sqlDir) ? 1 : 0;
        }

        // ====== 私有辅助 ======

        private void ClearAllActive()
        {
            // Only rows that are currently active get a new UpdatedAt; inactive rows keep their
            // timestamps and sort order.
            SQLHelper.Update("UPDATE AIProviderConfig SET IsActive=0, UpdatedAt=GETDATE() WHERE IsActive=1");
        }

        /// <summary>
        /// Overload used by UpdateConfig: same clearing, but the row with exceptId keeps its flag.
        /// </summary>
        private void ClearAllActive(int exceptId)
        {
            string sql = "UPDATE AIProviderConfig SET IsActive=0, UpdatedAt=GETDATE() WHERE IsActive=1 AND ID<>@ID";
            SqlParameter[] parameters = { new SqlParameter("@ID", exceptId) };
            SQLHelper.Update(sql, parameters);
        }
    }
}
