/*
 * Business layer over ChildDevelopmentService for looking up child development curriculum entries
 * in three ways: by domain scores and month age, by field and age range, or by a set of encodings.
 * Most methods forward straight to the service. GetIEPByEncodings reuses the encoding lookup, then
 * merges entries that share a field and study into one numbered item for IEP display.
 */
namespace BLL
{
    using System.Collections.Generic;
    using DAL;
    using Models;

    /// <summary>
    /// ChildDevelopmentManager
    /// </summary>
    public class ChildDevelopmentManager
    {
        /// <summary>
        /// 定义访问数据库的对象
        /// </summary>
        private ChildDevelopmentService childdevelopmentService = new ChildDevelopmentService();


        /// <summary>
        /// 开发课程筛选
        /// </summary>
        /// <param name="cvp">口头表达</param>
        /// <param name="el">书面表达</param>
        /// <param name="rl">社会理解</param>
        /// <param name="fm">精细技能</param>
        /// <param name="gm">粗大动作</param>
        /// <param name="sr">个人自理</param>
        /// <param name="psc">问题行为</param>
        /// <param name="monthLength">月龄</param>
        /// <returns>列表</returns>
        public List<Models.ChildDevelopment> GetAllChildDevelopment(decimal cvp, decimal el, decimal rl, decimal fm, decimal gm, decimal sr, decimal psc, int monthLength)
        {
            return this.childdevelopmentService.GetAllChildDevelopment(cvp, el, rl, fm, gm, sr, psc, monthLength);
        }

        /// <summary>
        /// IEP目标课程筛选
        /// </summary>
        /// <param name="FieldName">项目代码</param>
        /// <param name="monthBegin">月龄起始</param>
        /// <param name="monthEnd">月龄结束</param>
        /// <returns>列表</returns>
        public List<Models.ChildDevelopment> GetAllChildDevelopment(string FieldName, int monthBegin, int monthEnd)
        {
            return this.childdevelopmentService.GetAllChildDevelopment(FieldName, monthBegin, monthEnd);
        }

        /// <summary>
        /// 根据编码查询对象 
        /// </summary>   
        /// <param name="cdEncodings">以“|”分隔的编码</param>
        /// <returns>返回对象实体</returns>
        public List<Models.ChildDevelopment> GetChildDevelopmentByEncodings(string cdEncodings)
        {
            return this.childdevelopmentService.GetChildDevelopmentByEncodings(cdEncodings);
        }

        /// <summary>
        /// Builds new objects rather than editing the service's list, and keeps the groups in order
        /// of first appearance. Each group takes CdId, CdEncoding, BeginMonthAge and IsSelected
        /// from its first entry.
        /// </summary>
        public List<Models.ChildDevelopment> GetIEPByEncodings(string cdEncodings)
        {
            List<Models.ChildDevelopment> cds = this.childdevelopmentService.GetChildDevelopmentByEncodings(cdEncodings);
            List<Models.ChildDevelopment> groupedCds = new List<ChildDevelopment>();
            foreach (var item in cds)
            {
                // A linear search over the groups built so far. The grouping key is the pair
                // CdField plus CdStudy, compared with ==.
                var group = groupedCds.Find(x => x.CdField == item.CdField && x.CdStudy == item.CdStudy);
                if (group != null)
                {
                    // The next number is one more than the count of non-empty CRLF-separated lines
                    // already in the group. For example, after "1. [A] x" and "2. [B]y" the third
                    // entry gets 3. An entry whose own content holds CRLF raises the count by more
                    // than one.
                    var lineCount = group.CdContent.Split(new string[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries).Length;
                    group.CdContent += string.Format("\r\n{0}. [{1}]{2}",lineCount+1, item.CdProject, item.CdContent);
                    continue;
                }
                var child = new ChildDevelopment
                {
                    CdId = item.CdId,
                    CdEncoding = item.CdEncoding,
                    CdField = item.CdField,
                    CdStudy = item.CdStudy,
                    CdContent = "1. [" + item.CdProject + "] " + item.CdContent,
                    BeginMonthAge = item.BeginMonthAge,
                    IsSelected = item.IsSelected
                };
                groupedCds.Add(child);
            }
            return groupedCds;
        }
    }
}
