/*
 * Passes evaluation record saves and reads straight to a service, and builds an assessment's
 * result summary. GetEvaluationResults takes the service's rows and sets each known project's
 * Order from GetEvaluationOrder. It adds a zero-filled row for any of the ten projects the service
 * did not return, then sorts by Order, so callers see every project in a fixed sequence.
 */
using DAL;
using Models;
using System.Collections.Generic;
using System.Linq;

namespace BLL
{
    /// <summary>
    /// PEP3评估业务逻辑层
    /// </summary>
    public class Pep3EvaluationRecordManager
    {
        private Pep3EvaluationRecordService pep3evaluationrecordService = new Pep3EvaluationRecordService();

        public bool InsertOrUpdateRecord(List<Pep3EvaluationRecord> RecordList)
        {
            return pep3evaluationrecordService.InsertOrUpdateRecord(RecordList);
        }

        public List<Pep3EvaluationRecord> GetAllPep3EvaluationRecord(int AssessmentId)
        {
            return pep3evaluationrecordService.GetAllPep3EvaluationRecord(AssessmentId);
        }

        public List<Pep3EvaluationRecord> GetAllPep3EvaluationRecord(int AssessmentId, int PePage)
        {
            return pep3evaluationrecordService.GetAllPep3EvaluationRecord(AssessmentId, PePage);
        }

        /// <summary>
        /// Rows whose Project matches no dictionary key keep whatever Order the service gave them
        /// and are sorted among the others by that value.
        /// </summary>
        public List<EvaluationResults> GetEvaluationResults(int AssessmentId)
        {
            List<EvaluationResults> evaluationResults = pep3evaluationrecordService.GetEvaluationResults(AssessmentId);
            foreach (var order in GetEvaluationOrder())
            {
                // Only the first row with a matching Project gets the order; a later duplicate
                // keeps its own.
                var itemData = evaluationResults.FirstOrDefault(x => x.Project == order.Key);
                if (itemData == null)
                {
                    // Example: if the service returns no "小肌肉" row, a row with zero counts and
                    // Order 4 is added here.
                    evaluationResults.Add(new EvaluationResults{
                        Project = order.Key,
                        ByNumbers = 0,
                        PartialPassingNumbers = 0,
                        OriginalScore = 0,
                        Order = order.Value
                    });
                }
                else
                {
                    itemData.Order = order.Value;
                }
            }
            return evaluationResults.OrderBy(b => b.Order).ToList();
        }

        private Dictionary<string, int> GetEvaluationOrder()
        {
            return new Dictionary<string, int>
            {
                { "认知（语言|语前）", 1 },
                { "语言表达", 2 },
                { "语言理解", 3 },
                { "小肌肉", 4 },
                { "大肌肉", 5 },
                { "模仿(视觉|动作)", 6 },
                { "情感表达", 7 },
                { "社交互动", 8 },
                { "行为特征—非语言", 9 },
                { "行为特征—语言", 10 }
            };
        }
    }
}
