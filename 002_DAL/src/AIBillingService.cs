/*
 * Reads and writes a school's AI money state in SQL Server through SQLHelper: the AIBalance and
 * AIMonthlyQuota columns of SchoolInfo, per-month totals in AIBillingMonthly, and top-up entries
 * in AIRechargeLog. Balance changes are single relative UPDATE statements (AIBalance plus or minus
 * an amount), so the database does the arithmetic on the current stored value. UpsertMonthly,
 * GetMonthlySpent and GetAllSchoolMonthly all build the month key as a "yyyy-MM" string from the
 * local clock, so they address the same rows. No method here both deducts and records usage, so a
 * caller charging a school calls DeductBalance and UpsertMonthly separately.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Models;

namespace DAL
{
    /// <summary>
    /// 学校AI账单数据库服务
    /// 依赖表：SchoolInfo（追加AIBalance列）、AIBillingMonthly（月度汇总）
    /// 余额单位：元（人民币）
    /// </summary>
    public class AIBillingService
    {
        // ====== 余额操作 ======

        /// <summary>
        /// 从学校账户扣减AI费用（余额扣减）
        /// </summary>
        public bool DeductBalance(int schoolId, decimal amount)
        {
            // Zero or negative amounts return true at once without touching the database, so
            // callers see a no-op charge as a success.
            if (amount <= 0) return true;

            // The subtraction happens inside SQL against the stored value, e.g. a balance of 50
            // and an amount of 12.5 leave 37.5 without reading the balance first.
            string sql = @"UPDATE SchoolInfo
                           SET AIBalance = AIBalance - @Amount
                           WHERE SchoolId = @SchoolId";

            SqlParameter[] parameters =
            {
                    new SqlParameter("@SchoolId", schoolId),
                    new SqlParameter("@Amount",   amount)
                };

            // A positive result from SQLHelper.Update counts as success; an unknown SchoolId
            // matches no row and yields false.
            return SQLHelper.Update(sql, parameters) > 0;
        }

        /// <summary>
        /// 为学校充值（增加余额）
        /// </summary>
        public void Recharge(int schoolId, decimal amount)
        {
            // Non-positive amounts are ignored silently; unlike DeductBalance, nothing tells the
            // caller whether a row was changed.
            if (amount <= 0) return;

            string sql = @"UPDATE SchoolInfo SET AIBalance = AIBalance + @Amount WHERE SchoolId = @SchoolId";

            SqlParameter[] parameters =
            {
                new SqlParameter("@SchoolId", schoolId),
                new SqlParameter("@Amount",   amount)
            };

            // The result of SQLHelper.Update is discarded, so a missing school goes unnoticed.
            SQLHelper.Update(sql, parameters);
        }

        /// <summary>
        /// 为学校充值（增加余额并写入充值日志）
        /// </summary>
        public void RechargeWithLog(int schoolId, decimal amount, string operatorName)
        {
            // Same guard as Recharge: zero or negative top-ups write neither the balance nor a log
            // row.
            if (amount <= 0) return;

            // The balance before the change is read into @Before inside the same batch and
            // transaction as the UPDATE and INSERT, so the logged BalanceBefore and BalanceAfter
            // (@Before + @Amount) describe this top-up, e.g. 20 before and 30 added gives 20 and
            // 50.
            string sql = @"
                BEGIN TRAN;
                DECLARE @Before DECIMAL(12,4);
                SELECT @Before = AIBalance FROM SchoolInfo WHERE SchoolId = @SchoolId;
                UPDATE SchoolInfo SET AIBalance = AIBalance + @Amount WHERE SchoolId = @SchoolId;
                INSERT INTO dbo.AIRechargeLog (SchoolId, Amount, BalanceBefore, BalanceAfter, OperatorName, CreatedAt)
                VALUES (@SchoolId, @Amount, @Before, @Before + @Amount, @OperatorName, GETDATE());
                COMMIT;";

            SqlParameter[] parameters =
            {
                new SqlParameter("@SchoolId", schoolId),
                new SqlParameter("@Amount", amount),
                new SqlParameter("@OperatorName", operatorName ?? string.Empty)
            };

            // A null operatorName is sent as an empty string, so OperatorName in the log is never
            // written as NULL by this method.
            SQLHelper.Update(sql, parameters);
        }

        /// <summary>
        /// Returns up to topRows log rows for one school, newest first by CreatedAt; the row cap is
        /// passed as a parameter to TOP.
        /// </summary>
        public List<AIRechargeLog> GetRechargeLogs(int schoolId, int topRows = 100)
        {
            string sql = @"SELECT TOP (@Top) ID, SchoolId, Amount, BalanceBefore, BalanceAfter, OperatorName, CreatedAt
                           FROM dbo.AIRechargeLog
                           WHERE SchoolId = @SchoolId
                           ORDER BY CreatedAt DESC";

            SqlParameter[] parameters =
            {
                new SqlParameter("@Top", topRows),
                new SqlParameter("@SchoolId", schoolId)
            };

            // ReadRechargeLogs takes over the reader and disposes it, so this method doesn't close
            // it.
            return ReadRechargeLogs(SQLHelper.GetReader(sql, parameters));
        }

        /// <summary>
        /// Same as GetRechargeLogs but across all schools, with a larger default cap of 300 rows.
        /// </summary>
        public List<AIRechargeLog> GetAllRechargeLogs(int topRows = 300)
        {
            string sql = @"SELECT TOP (@Top) ID, SchoolId, Amount, BalanceBefore, BalanceAfter, OperatorName, CreatedAt
                           FROM dbo.AIRechargeLog
                           ORDER BY CreatedAt DESC";

            SqlParameter[] parameters = { new SqlParameter("@Top", topRows) };
            return ReadRechargeLogs(SQLHelper.GetReader(sql, parameters));
        }

        /// <summary>
        /// Shared mapper for both log queries; the column names read here must match the SELECT
        /// lists of GetRechargeLogs and GetAllRechargeLogs.
        /// </summary>
        private static List<AIRechargeLog> ReadRechargeLogs(SqlDataReader reader)
        {
            List<AIRechargeLog> logs = new List<AIRechargeLog>();
            // The using block disposes the reader even if a conversion below throws, e.g.
            // Convert.ToDecimal on a NULL BalanceBefore.
            using (reader)
            {
                while (reader.Read())
                {
                    logs.Add(new AIRechargeLog
                    {
                        ID = Convert.ToInt32(reader["ID"]),
                        SchoolId = Convert.ToInt32(reader["SchoolId"]),
                        Amount = Convert.ToDecimal(reader["Amount"]),
                        BalanceBefore = Convert.ToDecimal(reader["BalanceBefore"]),
                        BalanceAfter = Convert.ToDecimal(reader["BalanceAfter"]),
                        OperatorName = reader["OperatorName"].ToString(),
                        CreatedAt = Convert.ToDateTime(reader["CreatedAt"])
                    });
                }
            }
            return logs;
        }

        /// <summary>
        /// 查询学校余额
        /// </summary>
        public decimal GetBalance(int schoolId)
        {
            // ISNULL turns a NULL AIBalance into 0 in SQL; a missing school returns no row, which
            // the check below also maps to 0.
            string sql = "SELECT ISNULL(AIBalance, 0) FROM SchoolInfo WHERE SchoolId = @SchoolId";
            SqlParameter p = new SqlParameter("@SchoolId", schoolId);
            object result = SQLHelper.GetSingleResult(sql, p);
            if (result != null && result != DBNull.Value)
                return Convert.ToDecimal(result);
            // Both an unknown SchoolId and a NULL balance end up as 0, so callers can't tell them
            // apart from a real zero balance.
            return 0;
        }

        // ====== 月度额度操作 ======

        /// <summary>
        /// 查询当月月度额度，返回-1表示未设置（无限制）
        /// </summary>
        public decimal GetMonthlyQuota(int schoolId)
        {
            // No ISNULL here: the NULL has to reach C# so that it can be told apart from a stored
            // 0.
            string sql = "SELECT AIMonthlyQuota FROM SchoolInfo WHERE SchoolId = @SchoolId";
            SqlParameter p = new SqlParameter("@SchoolId", schoolId);
            object result = SQLHelper.GetSingleResult(sql, p);
            if (result != null && result != DBNull.Value)
                return Convert.ToDecimal(result);
            return -1; // NULL表示无限制
        }

        /// <summary>
        /// 设置学校月度AI额度（元）
        /// </summary>
        public void SetMonthlyQuota(int schoolId, decimal quota)
        {
            // Negative quotas are clamped to 0, so -1 (the "not set" result of GetMonthlyQuota)
            // can only come from a NULL column, as written by ClearMonthlyQuota.
            if (quota < 0) quota = 0;
            string sql = @"UPDATE SchoolInfo
                           SET AIMonthlyQuota = @Quota
                           WHERE SchoolId = @SchoolId";
            SqlParameter[] p =
            {
                new SqlParameter("@SchoolId", schoolId),
                new SqlParameter("@Quota",    quota)
            };
            SQLHelper.Update(sql, p);
        }

        /// <summary>
        /// 重置为不限额（NULL）
        /// </summary>
        public void ClearMonthlyQuota(int schoolId)
        {
            string sql = @"UPDATE SchoolInfo
                           SET AIMonthlyQuota = NULL
                           WHERE SchoolId = @SchoolId";
            // After this, GetMonthlyQuota returns -1 for the school.
            SQLHelper.Update(sql, new SqlParameter("@SchoolId", schoolId));
        }

        // ====== 月度汇总操作 ======

        /// <summary>
        /// 更新月度账单汇总（存在则累加，不存在则新建）
        /// </summary>
        public void UpsertMonthly(int schoolId, decimal amount)
        {
            // The key is four-digit year, hyphen, two-digit month from the server's local clock;
            // the zero padding makes keys sort by time as plain strings, which GetMonthlyList
            // relies on.
            string month = DateTime.Now.ToString("yyyy-MM");

            // MERGE keeps one row per school and month: a match adds 1 call and the amount, e.g. 3
            // calls and 1.20 become 4 calls and 1.50 after an amount of 0.30; no match inserts the
            // row with 1 call and the amount.
            string sql = @"
                MERGE dbo.AIBillingMonthly AS T
                USING (SELECT @SchoolId AS SchoolId, @Month AS BillingMonth) AS S
                    ON T.SchoolId = S.SchoolId AND T.BillingMonth = S.BillingMonth
                WHEN MATCHED THEN
                    UPDATE SET TotalCalls  = T.TotalCalls  + 1,
                               TotalAmount = T.TotalAmount + @Amount,
                               UpdatedAt   = GETDATE()
                WHEN NOT MATCHED THEN
                    INSERT (SchoolId, BillingMonth, TotalCalls, TotalAmount, UpdatedAt)
                    VALUES (@SchoolId, @Month, 1, @Amount, GETDATE());";

            SqlParameter[] parameters =
            {
                new SqlParameter("@SchoolId", schoolId),
                new SqlParameter("@Month",    month),
                new SqlParameter("@Amount",   amount)
            };

            // Each call counts as one call even when amount is 0.
            SQLHelper.Update(sql, parameters);
        }

        /// <summary>
        /// 查询当月已消费金额
        /// </summary>
        public decimal GetMonthlySpent(int schoolId, string month = null)
        {
            // A null or empty month falls back to the current month in the same format
            // UpsertMonthly writes.
            if (string.IsNullOrEmpty(month))
                month = DateTime.Now.ToString("yyyy-MM");

            string sql = @"SELECT ISNULL(TotalAmount, 0) FROM dbo.AIBillingMonthly
                           WHERE SchoolId = @SchoolId AND BillingMonth = @Month";

            SqlParameter[] parameters =
            {
                    new SqlParameter("@SchoolId", schoolId),
                    new SqlParameter("@Month",    month)
                };

            object result = SQLHelper.GetSingleResult(sql, parameters);
            // No row for that school and month means nothing was recorded, which is returned as 0.
            if (result != null && result != DBNull.Value)
                return Convert.ToDecimal(result);
            return 0;
        }

        /// <summary>
        /// 查询学校月度账单列表（按月倒序）
        /// </summary>
        public List<AIBillingMonthly> GetMonthlyList(int schoolId, int topMonths = 12)
        {
            // ORDER BY BillingMonth DESC sorts the "yyyy-MM" strings, which gives newest month
            // first because of the fixed-width format.
            string sql = @"SELECT TOP (@Top) ID, SchoolId, BillingMonth, TotalCalls, TotalAmount, UpdatedAt
                           FROM dbo.AIBillingMonthly
                           WHERE SchoolId = @SchoolId
                           ORDER BY BillingMonth DESC";

            SqlParameter[] parameters =
            {
                    new SqlParameter("@Top",      topMonths),
                    new SqlParameter("@SchoolId", schoolId)
                };

            // The reader is closed explicitly after the loop instead of by a using block.
            SqlDataReader reader = SQLHelper.GetReader(sql, parameters);
            List<AIBillingMonthly> list = new List<AIBillingMonthly>();

            while (reader.Read())
            {
                list.Add(new AIBillingMonthly
                {
                    ID = Convert.ToInt32(reader["ID"]),
                    SchoolId = Convert.ToInt32(reader["SchoolId"]),
                    BillingMonth = reader["BillingMonth"].ToString(),
                    TotalCalls = Convert.ToInt32(reader["TotalCalls"]),
                    TotalAmount = Convert.ToDecimal(reader["TotalAmount"]),
                    UpdatedAt = Convert.ToDateTime(reader["UpdatedAt"])
                });
            }

            reader.Close();
            return list;
        }

        /// <summary>
        /// 查询平台所有学校当月账单（管理员总览）
        /// </summary>
        public List<AIBillingMonthly> GetAllSchoolMonthly(string month = null)
        {
            // Defaults to the current month, matching the key format of UpsertMonthly.
            if (string.IsNullOrEmpty(month))
                month = DateTime.Now.ToString("yyyy-MM");

            // Not limited by TOP: returns every school that has a row for the month, highest
            // TotalAmount first.
            string sql = @"SELECT ID, SchoolId, BillingMonth, TotalCalls, TotalAmount, UpdatedAt
                           FROM dbo.AIBillingMonthly
                           WHERE BillingMonth = @Month
                           ORDER BY TotalAmount DESC";

            SqlParameter[] parameters = { new SqlParameter("@Month", month) };
            SqlDataReader reader = SQLHelper.GetReader(sql, parameters);
            List<AIBillingMonthly> list = new List<AIBillingMonthly>();

            while (reader.Read())
            {
                list.Add(new AIBillingMonthly
                {
                    ID = Convert.ToInt32(reader["ID"]),
                    SchoolId = Convert.ToInt32(reader["SchoolId"]),
                    BillingMonth = reader["BillingMonth"].ToString(),
                    TotalCalls = Convert.ToInt32(reader["TotalCalls"]),
                    TotalAmount = Convert.ToDecimal(reader["TotalAmount"]),
                    UpdatedAt = Convert.ToDateTime(reader["UpdatedAt"])
                });
            }

            reader.Close();
            return list;
        }
    }
}
