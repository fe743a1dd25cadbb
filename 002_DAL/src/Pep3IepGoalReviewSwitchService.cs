/*
 * Reads and writes the single settings row, ID 1, of Pep3IepGoalReviewSwitch, which turns goal
 * review on or off. Both Get and IsEnabled treat a missing row as enabled. SetEnabled only updates
 * that row and never creates it, so it returns 0 when the row is absent.
 */
using System;
using System.Data.SqlClient;
using Models;

namespace DAL
{
    public class Pep3IepGoalReviewSwitchService
    {
        public Pep3IepGoalReviewSwitch Get()
        {
            SqlDataReader reader = SQLHelper.GetReader(
                "SELECT ID, EnableGoalReview, UpdatedAt FROM Pep3IepGoalReviewSwitch WHERE ID=1"
            );
            Pep3IepGoalReviewSwitch result = new Pep3IepGoalReviewSwitch();
            // These defaults stay in place when row 1 is missing: enabled, with the current
            // application time as UpdatedAt.
            result.ID = 1; result.EnableGoalReview = true; result.UpdatedAt = DateTime.Now;
            if (reader.Read())
            {
                result.ID = Convert.ToInt32(reader["ID"]);
                result.EnableGoalReview = Convert.ToBoolean(reader["EnableGoalReview"]);
                result.UpdatedAt = Convert.ToDateTime(reader["UpdatedAt"]);
            }
            reader.Close();
            return result;
        }

        public int SetEnabled(bool enabled)
        {
            return SQLHelper.Update(
                "UPDATE Pep3IepGoalReviewSwitch SET EnableGoalReview=@V, UpdatedAt=@Now WHERE ID=1",
                new SqlParameter("@V", enabled),
                new SqlParameter("@Now", DateTime.Now)
            );
        }

        public bool IsEnabled()
        {
            object result = SQLHelper.GetSingleResult(
                "SELECT EnableGoalReview FROM Pep3IepGoalReviewSwitch WHERE ID=1"
            );
            return result == null || Convert.ToBoolean(result);
        }
    }
}
