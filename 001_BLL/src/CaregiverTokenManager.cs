/*
 * Business layer over CaregiverTokenService for the tokens that let a caregiver open the public
 * questionnaire of one assessment. Most methods forward straight to the service. The class adds
 * four things of its own: closing old tokens before a new one is created, rejecting a blank token
 * before validation, turning exceptions from completion into a bool, and building the access URL
 * from a base address and a token.
 */
namespace BLL
{
    using System;
    using DAL;
    using Models;

    /// <summary>
    /// CaregiverTokenManager
    /// </summary>
    public class CaregiverTokenManager
    {
        /// <summary>
        /// 定义访问数据库的对象
        /// </summary>
        private CaregiverTokenService caregiverTokenService = new CaregiverTokenService();

        /// <summary>
        /// 生成新的访问令牌
        /// </summary>
        /// <param name="assessmentId">测评Id</param>
        /// <param name="userId">用户Id</param>
        /// <param name="validDays">有效天数，默认7天</param>
        /// <returns>返回生成的令牌字符串</returns>
        public string GenerateToken(int assessmentId, int userId, int validDays = 7)
        {
            // Open tokens for this assessment and user are closed first. In the reverse order the
            // close call would run after the new token exists and could close it as well.
            this.CloseAllTokens(assessmentId, userId);
            return this.caregiverTokenService.GenerateToken(assessmentId, userId, validDays);
        }

        /// <summary>
        /// 验证令牌有效性
        /// </summary>
        /// <param name="token">令牌</param>
        /// <param name="ipAddress">访问 IP（可选）</param>
        /// <returns>返回验证结果</returns>
        public Models.TokenValidationResult ValidateToken(string token, string ipAddress = null)
        {
            // A null, empty or whitespace token is rejected here without calling the service, and
            // the IP address is not looked at in that case.
            if (string.IsNullOrWhiteSpace(token))
            {
                return new TokenValidationResult { IsValid = false, Message = "令牌不能为空" };
            }

            return this.caregiverTokenService.ValidateToken(token, ipAddress);
        }

        /// <summary>
        /// 关闭令牌（评估师主动操作）
        /// </summary>
        /// <param name="token">令牌</param>
        /// <param name="userId">评估师用户Id</param>
        public void CloseToken(string token, int userId)
        {
            this.caregiverTokenService.CloseToken(token, userId);
        }

        /// <summary>
        /// 关闭某个测评的所有有效令牌（重新生成前调用）
        /// </summary>
        /// <param name="assessmentId">测评Id</param>
        /// <param name="userId">评估师用户Id</param>
        public void CloseAllTokens(int assessmentId, int userId)
        {
            this.caregiverTokenService.CloseAllTokens(assessmentId, userId);
        }

        /// <summary>
        /// 标记令牌为已完成
        /// </summary>
        /// <param name="token">令牌</param>
        /// <returns>是否成功</returns>
        public bool MarkAsCompleted(string token)
        {
            // Any exception from the service, of any type, is swallowed, so false is all the
            // caller learns. True only means that no exception was thrown.
            try
            {
                this.caregiverTokenService.MarkAsCompleted(token);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 获取指定测评的有效令牌信息
        /// </summary>
        /// <param name="assessmentId">测评Id</param>
        /// <returns>返回令牌信息</returns>
        public Models.CaregiverTokenInfo GetActiveToken(int assessmentId)
        {
            return this.caregiverTokenService.GetActiveToken(assessmentId);
        }

        /// <summary>
        /// 重新激活已关闭的令牌
        /// </summary>
        /// <param name="token">令牌</param>
        /// <param name="userId">评估师用户Id</param>
        public void ReactivateToken(string token, int userId)
        {
            this.caregiverTokenService.ReactivateToken(token, userId);
        }

        /// <summary>
        /// 生成完整的访问链接
        /// </summary>
        /// <param name="token">令牌</param>
        /// <param name="baseUrl">网站基础URL，如：http://example.com</param>
        /// <returns>完整的访问链接</returns>
        public string GenerateAccessUrl(string token, string baseUrl)
        {
            // Only the base address is checked. Null or whitespace throws ArgumentException before
            // any string is built.
            if (string.IsNullOrWhiteSpace(baseUrl))
            {
                throw new ArgumentException("baseUrl 不能为空");
            }

            // Trailing slashes are trimmed so the path joins with a single slash. For example,
            // base "site//" with token "abc" gives "site/Public/CaregiverForm.aspx?token=abc".
            baseUrl = baseUrl.TrimEnd('/');
            return $"{baseUrl}/Public/CaregiverForm.aspx?token={token}";
        }
    }
}
