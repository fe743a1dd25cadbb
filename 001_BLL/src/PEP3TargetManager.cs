/*
 * Forwards PEP3 test item queries to a PEP3TargetService that each manager creates for itself,
 * returning its lists unchanged with no filtering or checks here.
 */
using DAL;
using Models;
using System.Collections.Generic;


namespace BLL
{
    /// <summary>
    /// PEP3测试项表业务逻辑层
    /// </summary>
    public class PEP3TargetManager
    {
        /// <summary>
        /// Created with the manager, so each PEP3TargetManager holds its own service object.
        /// </summary>
        private PEP3TargetService pep3targetService = new PEP3TargetService();

        public List<PEP3Target> GetAllPEP3Target(int AssessmentId)
        {
            return pep3targetService.GetAllPEP3Target(AssessmentId);
        }

        public List<PEP3Target> GetZeroPEP3Target(string TargetField)
        {
            return pep3targetService.GetZeroPEP3Target(TargetField);
        }

        public List<PEP3Target> GetOtherPEP3Target(int AssessmentId)
        {
            return pep3targetService.GetOtherPEP3Target(AssessmentId);
        }
    }
}
