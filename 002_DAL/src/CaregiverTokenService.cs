/*
 * Manages access tokens in Pep3CaregiverToken that let a caregiver open an assessment.
 * GenerateToken inserts an active, uncompleted row with a random token and an expiry a set number
 * of days ahead. ValidateToken reads that row, decides whether it may still be used, raises its
 * access count and picks a message through GetValidationMessage. CloseToken, CloseAllTokens,
 * MarkAsCompleted and ReactivateToken change the IsActive and IsCompleted flags that validation
 * checks, and GetActiveToken returns the newest open token for an assessment. Each public method
 * rewraps errors in a plain Exception that carries only the original message.
 */
using System;
using System.Data.SqlClient;
using Models;

namespace DAL
{
    public class CaregiverTokenService
    {
        // ==================== 生成访问令牌 ====================
        public string GenerateToken(int assessmentId, int userId, int validDays = 7)
        {
            try
            {
                string token = Guid.NewGuid().ToString("N"); // 32位无横线GUID

                // Both dates come from the database clock, so validDays 7 puts ExpiryDate exactly
                // seven days after CreatedDate. A value of zero makes ExpiryDate equal to the
                // creation time, so ValidateToken treats the token as expired almost at once. New
                // rows start with IsActive 1, IsCompleted 0 and AccessCount 0, which is the state
                // ValidateToken accepts.
                string sql = @"
                    INSERT INTO Pep3CaregiverToken 
                    (AssessmentId, Token, CreatedDate, ExpiryDate, IsActive, IsCompleted, CreatedBy, AccessCount)
                    VALUES (@AssessmentId, @Token, GETDATE(), DATEADD(DAY, @ValidDays, GETDATE()), 1, 0, @UserId, 0)";

                SqlParameter[] parameters = new SqlParameter[]
                {
                    new SqlParameter("@AssessmentId", assessmentId),
                    new SqlParameter("@Token", token),
                    new SqlParameter("@ValidDays", validDays),
                    new SqlParameter("@UserId", userId)
                };

                SQLHelper.Update(sql, parameters);
                // This is the only place the caller receives the token, and every later method
                // finds the row by this exact string.
                return token;
            }
            catch (Exception ex)
            {
                // Only the message text survives; the caught exception is not attached as
                // InnerException, so its stack trace is lost.
                throw new Exception($"生成访问令牌失败：{ex.Message}");
            }
        }

        // ==================== 验证令牌 ====================
        public TokenValidationResult ValidateToken(string token, string ipAddress = null)
        {
            try
            {
                // The row is found by exact token match; when no row matches, the method falls
                // through to the not-found result at the end.
                string sql = @"
                    SELECT AssessmentId, IsActive, IsCompleted, ExpiryDate, AccessCount 
                    FROM Pep3CaregiverToken 
                    WHERE Token = @Token";

                SqlParameter[] parameters = new SqlParameter[]
                {
                    new SqlParameter("@Token", token)
                };

                using (SqlDataReader reader = SQLHelper.GetReader(sql, parameters))
                {
                    if (reader.Read())
                    {
                        // Columns are read by ordinal in the SELECT order, so reordering the
                        // query's columns breaks these reads.
                        int assessmentId = reader.GetInt32(0);
                        bool isActive = reader.GetBoolean(1);
                        bool isCompleted = reader.GetBoolean(2);
                        // A NULL ExpiryDate never counts as expired below. When present, it was
                        // written by the database clock but is compared with the application's
                        // DateTime.Now.
                        DateTime? expiryDate = reader.IsDBNull(3) ? null : (DateTime?)reader.GetDateTime(3);
                        int accessCount = reader.GetInt32(4);

                        // 检查是否过期
                        bool isExpired = expiryDate.HasValue && expiryDate.Value < DateTime.Now;

                        // 检查访问次数（防止滥用）
                        bool isOverLimit = accessCount > 100; // 可根据需要调整

                        // All four checks must pass. For example, an active, uncompleted,
                        // unexpired token with AccessCount 100 is still valid, because the limit
                        // test is strictly greater than 100, while one with 101 is not.
                        bool isValid = isActive && !isCompleted && !isExpired && !isOverLimit;

                        // 如果令牌有效，更新访问统计
                        if (isActive && !isCompleted && !isExpired)
                        {
                            // The condition above leaves out the limit check, so each call on a
                            // token already over 100 still raises AccessCount and LastAccessDate.
                            // ISNULL keeps the first recorded IP address and never stores later
                            // callers' addresses.
                            string updateSql = @"
                                UPDATE Pep3CaregiverToken 
                                SET AccessCount = AccessCount + 1, 
                                    LastAccessDate = GETDATE(),
                                    IPAddress = ISNULL(IPAddress, @IPAddress)
                                WHERE Token = @Token";

                            SqlParameter[] updateParams = new SqlParameter[]
                            {
                                new SqlParameter("@Token", token),
                                new SqlParameter("@IPAddress", (object)ipAddress ?? DBNull.Value)
                            };

                            try
                            {
                                SQLHelper.Update(updateSql, updateParams);
                                // This keeps the returned AccessCount equal to the stored value
                                // after the increment. isValid was computed from the count before
                                // this call, so the call that moves the count from 100 to 101
                                // still reports valid.
                                accessCount++; // 更新本地值
                            }
                            catch (Exception)
                            {
                                // 更新访问统计失败不影响验证结果
                            }
                        }

                        // The message comes from the same flags; GetValidationMessage decides
                        // which reason wins when several apply.
                        return new TokenValidationResult
                        {
                            IsValid = isValid,
                            AssessmentId = assessmentId,
                            IsCompleted = isCompleted,
                            IsActive = isActive,
                            IsExpired = isExpired,
                            AccessCount = accessCount,
                            Message = GetValidationMessage(isActive, isCompleted, isExpired, isOverLimit)
                        };
                    }
                }

                // This is reached only when no row has this token; AssessmentId and AccessCount
                // keep their default values.
                return new TokenValidationResult
                {
                    IsValid = false,
                    Message = "令牌不存在"
                };
            }
            catch (Exception ex)
            {
                throw new Exception($"验证令牌失败：{ex.Message}");
            }
        }

        // ==================== 获取验证消息 ====================
        private string GetValidationMessage(bool isActive, bool isCompleted, bool isExpired, bool isOverLimit)
        {
            // Checks run in a fixed priority: closed beats completed, completed beats expired, and
            // expired beats over the limit. For example, a token that is both closed and expired
            // reports only that it was closed.
            if (!isActive)
                return "此链接已被管理员关闭";
            if (isCompleted)
                return "您已完成填写，感谢您的配合";
            if (isExpired)
                return "此链接已过期";
            if (isOverLimit)
                return "此链接访问次数过多，已被锁定";
            return "链接有效";
        }

        // ==================== 关闭令牌 ====================
        public void CloseToken(string token, int userId)
        {
            try
            {
                // There is no IsActive filter, so closing an already closed token overwrites its
                // ClosedDate and ClosedBy. The affected row count is not checked, so an unknown
                // token passes without error.
                string sql = @"
                    UPDATE Pep3CaregiverToken 
                    SET IsActive = 0, ClosedDate = GETDATE(), ClosedBy = @UserId
                    WHERE Token = @Token";

                SqlParameter[] parameters = new SqlParameter[]
                {
                    new SqlParameter("@Token", token),
                    new SqlParameter("@UserId", userId)
                };

                SQLHelper.Update(sql, parameters);
            }
            catch (Exception ex)
            {
                throw new Exception($"关闭令牌失败：{ex.Message}");
            }
        }

        // ==================== 关闭测评的所有令牌 ====================
        public void CloseAllTokens(int assessmentId, int userId)
        {
            try
            {
                // The IsActive = 1 filter leaves tokens that were closed earlier with their
                // original ClosedDate and ClosedBy.
                string sql = @"
                    UPDATE Pep3CaregiverToken 
                    SET IsActive = 0, ClosedDate = GETDATE(), ClosedBy = @UserId
                    WHERE AssessmentId = @AssessmentId AND IsActive = 1";

                SqlParameter[] parameters = new SqlParameter[]
                {
                    new SqlParameter("@AssessmentId", assessmentId),
                    new SqlParameter("@UserId", userId)
                };

                SQLHelper.Update(sql, parameters);
            }
            catch (Exception ex)
            {
                throw new Exception($"关闭所有令牌失败：{ex.Message}");
            }
        }

        // ==================== 标记令牌已完成 ====================
        public void MarkAsCompleted(string token)
        {
            try
            {
                // IsActive is left as it is; ValidateToken then rejects the token through its
                // IsCompleted check and stops counting accesses to it.
                string sql = @"
                    UPDATE Pep3CaregiverToken 
                    SET IsCompleted = 1, CompletedDate = GETDATE()
                    WHERE Token = @Token";

                SqlParameter[] parameters = new SqlParameter[]
                {
                    new SqlParameter("@Token", token)
                };

                SQLHelper.Update(sql, parameters);
            }
            catch (Exception ex)
            {
                throw new Exception($"标记完成失败：{ex.Message}");
            }
        }

        // ==================== 获取测评的最新有效令牌 ====================
        public CaregiverTokenInfo GetActiveToken(int assessmentId)
        {
            try
            {
                // Only IsActive is filtered, so the newest active row is returned even when it is
                // expired or completed. Its ExpiryDate and IsCompleted still need checking before
                // the token is treated as usable.
                string sql = @"
                    SELECT TOP 1 TokenId, Token, CreatedDate, ExpiryDate, IsCompleted, AccessCount, LastAccessDate
                    FROM Pep3CaregiverToken 
                    WHERE AssessmentId = @AssessmentId AND IsActive = 1
                    ORDER BY CreatedDate DESC";

                SqlParameter[] parameters = new SqlParameter[]
                {
                    new SqlParameter("@AssessmentId", assessmentId)
                };

                using (SqlDataReader reader = SQLHelper.GetReader(sql, parameters))
                {
                    if (reader.Read())
                    {
                        return new CaregiverTokenInfo
                        {
                            TokenId = reader.GetInt32(0),
                            Token = reader.GetString(1),
                            CreatedDate = reader.GetDateTime(2),
                            ExpiryDate = reader.IsDBNull(3) ? null : (DateTime?)reader.GetDateTime(3),
                            IsCompleted = reader.GetBoolean(4),
                            AccessCount = reader.GetInt32(5),
                            LastAccessDate = reader.IsDBNull(6) ? null : (DateTime?)reader.GetDateTime(6)
                        };
                    }
                }

                // null means the assessment has no active token at all.
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception($"获取令牌信息失败：{ex.Message}");
            }
        }

        // ==================== 重新激活令牌 ====================
        public void ReactivateToken(string token, int userId)
        {
            try
            {
                // This reopens any token, including a completed or closed one, with a fixed
                // seven-day expiry regardless of the validDays first used. AccessCount is not
                // reset, so a token above 100 accesses stays rejected by ValidateToken.
                string sql = @"
                    UPDATE Pep3CaregiverToken 
                    SET IsActive = 1, 
                        IsCompleted = 0, 
                        ExpiryDate = DATEADD(DAY, 7, GETDATE()),
                        CompletedDate = NULL, 
                        ClosedDate = NULL, 
                        ClosedBy = NULL
                    WHERE Token = @Token";

                SqlParameter[] parameters = new SqlParameter[]
                {
                    new SqlParameter("@Token", token)
                };

                SQLHelper.Update(sql, parameters);
            }
            catch (Exception ex)
            {
                throw new Exception($"重新激活令牌失败：{ex.Message}");
            }
        }
    }
}
