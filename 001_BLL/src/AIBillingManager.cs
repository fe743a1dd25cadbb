/*
 * Provides per-school AI billing operations (balance, monthly quota and spend, recharges, and
 * recharge and monthly history) by forwarding each call unchanged to a billing data service. It
 * adds one query that filters recent debug call logs by school. Both services are created per
 * manager instance, and the manager keeps no other state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL;
using Models;

namespace BLL
{
    public class AIBillingManager
    {
        private readonly AIBillingService _billingService = new AIBillingService();
        private readonly AIDebugLogService _debugLogService = new AIDebugLogService();

        public decimal GetBalance(int schoolId)
            => _billingService.GetBalance(schoolId);

        public decimal GetMonthlyQuota(int schoolId)
            => _billingService.GetMonthlyQuota(schoolId);

        public void SetMonthlyQuota(int schoolId, decimal quota)
            => _billingService.SetMonthlyQuota(schoolId, quota);

        public void ClearMonthlyQuota(int schoolId)
            => _billingService.ClearMonthlyQuota(schoolId);

        /// <summary>
        /// A null month is passed through as is, so the billing service decides which month it
        /// means.
        /// </summary>
        public decimal GetMonthlySpent(int schoolId, string month = null)
            => _billingService.GetMonthlySpent(schoolId, month);

        public void Recharge(int schoolId, decimal amount)
            => _billingService.Recharge(schoolId, amount);

        /// <summary>带操作人记录的充值</summary>
        public void RechargeWithLog(int schoolId, decimal amount, string operatorName)
            => _billingService.RechargeWithLog(schoolId, amount, operatorName);

        public List<AIRechargeLog> GetRechargeLogs(int schoolId, int topRows = 100)
            => _billingService.GetRechargeLogs(schoolId, topRows);

        public List<AIRechargeLog> GetAllRechargeLogs(int topRows = 300)
            => _billingService.GetAllRechargeLogs(topRows);

        public List<AIBillingMonthly> GetMonthlyList(int schoolId, int topMonths = 12)
            => _billingService.GetMonthlyList(schoolId, topMonths);

        public List<AIBillingMonthly> GetAllSchoolMonthly(string month = null)
            => _billingService.GetAllSchoolMonthly(month);

        /// <summary>按机构查询最近N天的调用日志（从已有日志中过滤）</summary>
        public List<AIDebugLog> GetRecentLogsBySchool(int schoolId, int days = 31, int maxRows = 200)
        {
            var to   = DateTime.Now;
            // Math.Abs makes a negative days value still look back in time: days = -7 gives the
            // same seven-day window as days = 7.
            var from = to.AddDays(-Math.Abs(days));
            // The page is fetched across all schools and filtered afterwards, so the fetch size is
            // padded. For example, maxRows = 200 asks for 600 rows, and maxRows = 50 still asks
            // for the floor of 300.
            var all  = _debugLogService.GetPage(from, to, Math.Max(maxRows * 3, 300));
            // Entries without a school ID are dropped, and the rest are sorted newest first before
            // being trimmed to maxRows.
            return all.Where(x => x.SchoolId.HasValue && x.SchoolId.Value == schoolId)
                      .OrderByDescending(x => x.CreatedAt)
                      .Take(maxRows)
                      .ToList();
        }
    }
}
