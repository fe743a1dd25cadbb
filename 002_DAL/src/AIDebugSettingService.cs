/*
 * Reads and updates the AI debug-log switch, which is kept in the single AIDebugSetting row with
 * ID=1. Get returns a disabled default stamped with the current time when that row is missing.
 * SetDebugLog only updates the row and never inserts it. IsDebugEnabled reads just one column and
 * returns false when no row exists.
 */
using System;
using System.Data.SqlClient;
using Models;

namespace DAL
{
    public class AIDebugSettingService
    {
        /// 取得目前開關狀態（永遠只有 ID=1 這筆）
        public AIDebugSetting Get()
        {
            string Sql = "SELECT ID, EnableDebugLog, UpdatedAt FROM AIDebugSetting WHERE ID=1";
            SqlDataReader dr = SQLHelper.GetReader(Sql);
            AIDebugSetting Setting = new AIDebugSetting
            {
                ID             = 1,
                EnableDebugLog = false,
                UpdatedAt      = DateTime.Now
            };
            if (dr.Read())
            {
                Setting.ID             = Convert.ToInt32(dr["ID"]);
                Setting.EnableDebugLog = Convert.ToBoolean(dr["EnableDebugLog"]);
                Setting.UpdatedAt      = Convert.ToDateTime(dr["UpdatedAt"]);
            }
            dr.Close();
            return Setting;
        }

        /// 切換開關
        public int SetDebugLog(bool enabled)
        {
            // If no row has ID=1, nothing is written. The returned int comes from
            // SQLHelper.Update.
            string Sql = "UPDATE AIDebugSetting SET EnableDebugLog=@V, UpdatedAt=@Now WHERE ID=1";
            SqlParameter[] Params =
            {
                new SqlParameter("@V",   enabled),
                new SqlParameter("@Now", DateTime.Now)
            };
            return SQLHelper.Update(Sql, Params);
        }

        /// 快速判斷是否開啟（AI 呼叫前使用，只查一欄）
        public bool IsDebugEnabled()
        {
            string Sql = "SELECT EnableDebugLog FROM AIDebugSetting WHERE ID=1";
            object raw = SQLHelper.GetSingleResult(Sql);
            return raw != null && Convert.ToBoolean(raw);
        }
    }
}
