/*
 * Holds three independent switches for the optional appendices of an IEP plan PDF export. A new
 * instance has all three off, while All() returns one with every appendix turned on.
 */
namespace BLL
{
    /// <summary>
    /// PEP3 IEP 计划 PDF 导出：可选附录（批量、单条历史共用）
    /// </summary>
    public class IepPlanExportOptions
    {
        /// <summary>各能力领域：技能现状、相关目标辅助点</summary>
        public bool IncludeDomainDetails { get; set; }

        /// <summary>年度目标与治疗服务矩阵、逐月行为目标与活动节点</summary>
        public bool IncludeMonthlyPlan { get; set; }

        /// <summary>年度/月度效果评估安排</summary>
        public bool IncludeProgressSchedule { get; set; }

        /// <summary>启用导出可选附录时的默认内容</summary>
        public static IepPlanExportOptions All()
        {
            return new IepPlanExportOptions
            {
                IncludeDomainDetails = true,
                IncludeMonthlyPlan = true,
                IncludeProgressSchedule = true
            };
        }
    }
}
