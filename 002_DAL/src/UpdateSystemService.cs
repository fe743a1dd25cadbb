/*
 * Reads the newest update setting for a named system and inserts one login log row, both through
 * SQLHelper with parameterised SQL.
 */
using System;
using System.Data.SqlClient;
using Models;

namespace DAL
{
    public class UpdateSystemService
    {
        /// <summary>
        /// 按系统名称读取更新设置
        /// </summary>
        public UpdateSystem GetUpdateSystem(string SystemName)
        {
            // Several rows may share a system name; the highest UpdateSystemID is taken as the
            // current setting.
            string sql = @"SELECT TOP 1 UpdateSystemID, SystemName, LastVesion, AutoUpdate, DownPath
                           FROM UpdateSystem WHERE SystemName=@SystemName ORDER BY UpdateSystemID DESC";
            using (SqlDataReader reader = SQLHelper.GetReader(sql, new SqlParameter("@SystemName", SystemName)))
            {
                // An unknown system name gives null, so callers must check for it before reading
                // the setting.
                if (!reader.Read())
                {
                    return null;
                }
                // NULL text columns come back as empty strings, because DBNull.ToString returns an
                // empty string.
                return new UpdateSystem
                {
                    UpdateSystemID = Convert.ToInt32(reader["UpdateSystemID"]),
                    SystemName = reader["SystemName"].ToString(),
                    LastVesion = reader["LastVesion"].ToString(),
                    AutoUpdate = Convert.ToInt32(reader["AutoUpdate"]),
                    DownPath = reader["DownPath"].ToString()
                };
            }
        }

        /// <summary>
        /// 添加登录日志
        /// </summary>
        public int InsertUserLoginLog(UserLoginLog model)
        {
            string sql = @"INSERT INTO UserLoginLog(MachinetId, SoftName, UserName, BeginDate, LastLoginName, LastLoginIP, LastLoginDate, NormalUsage)
                           VALUES (@MachinetId, @SoftName, @UserName, @BeginDate, @LastLoginName, @LastLoginIP, @LastLoginDate, @NormalUsage)";
            // Null fields are sent as DBNull.Value, because a parameter whose value is null is
            // sent with no value and the insert fails instead of storing NULL.
            SqlParameter[] param = new SqlParameter[] {
                new SqlParameter("@MachinetId", (object)model.MachinetId ?? DBNull.Value),
                new SqlParameter("@SoftName", (object)model.SoftName ?? DBNull.Value),
                new SqlParameter("@UserName", (object)model.UserName ?? DBNull.Value),
                new SqlParameter("@BeginDate", model.BeginDate),
                new SqlParameter("@LastLoginName", (object)model.LastLoginName ?? DBNull.Value),
                new SqlParameter("@LastLoginIP", (object)model.LastLoginIP ?? DBNull.Value),
                new SqlParameter("@LastLoginDate", (object)model.LastLoginDate ?? DBNull.Value),
                new SqlParameter("@NormalUsage", (object)model.NormalUsage ?? DBNull.Value),
            };
            // The result is the row count of the single-row insert, so 1 means the log was
            // written.
            return SQLHelper.Update(sql, param);
        }
    }
}
