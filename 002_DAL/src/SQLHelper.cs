using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    /// <summary>
    /// ADO.NET access to the PEP3 database. Every call opens its own connection, so readers can be
    /// nested and the DAL can be called from worker threads.
    /// </summary>
    public static class SQLHelper
    {
        /// <summary>
        /// The connection string named "Pep3IepDb" in the program's configuration file.
        /// </summary>
        private static string ConnString
        {
            get { return ConfigurationManager.ConnectionStrings["Pep3IepDb"].ConnectionString; }
        }

        private static SqlCommand CreateCommand(SqlConnection conn, string sql, SqlParameter[] parameters)
        {
            SqlCommand cmd = new SqlCommand(sql, conn);
            if (parameters != null)
            {
                cmd.Parameters.AddRange(parameters);
            }
            return cmd;
        }

        /// <summary>
        /// Runs a query; closing the reader closes its connection.
        /// </summary>
        public static SqlDataReader GetReader(string sql, params SqlParameter[] parameters)
        {
            SqlConnection conn = new SqlConnection(ConnString);
            try
            {
                conn.Open();
                SqlCommand cmd = CreateCommand(conn, sql, parameters);
                SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return reader;
            }
            catch
            {
                conn.Close();
                throw;
            }
        }

        /// <summary>
        /// Runs insert, update or delete statements and returns the rows affected.
        /// </summary>
        public static int Update(string sql, params SqlParameter[] parameters)
        {
            return Execute(sql, parameters, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// Returns the first column of the first row: null for no row, DBNull for NULL.
        /// </summary>
        public static object GetSingleResult(string sql, params SqlParameter[] parameters)
        {
            return Execute(sql, parameters, cmd => cmd.ExecuteScalar());
        }

        private static T Execute<T>(string sql, SqlParameter[] parameters, Func<SqlCommand, T> run)
        {
            using (SqlConnection conn = new SqlConnection(ConnString))
            {
                conn.Open();
                using (SqlCommand cmd = CreateCommand(conn, sql, parameters))
                {
                    T result = run(cmd);
                    cmd.Parameters.Clear();
                    return result;
                }
            }
        }

        /// <summary>
        /// Runs an insert batch and returns the new identity it selects or outputs.
        /// </summary>
        public static int UpdateReturnId(string sql, SqlParameter[] parameters)
        {
            return Convert.ToInt32(GetSingleResult(sql, parameters));
        }

        /// <summary>
        /// Runs the same statement once per parameter set in one transaction.
        /// </summary>
        public static bool UpdateByTran(string sql, List<SqlParameter[]> parameterSets)
        {
            List<KeyValuePair<string, SqlParameter[]>> commands = new List<KeyValuePair<string, SqlParameter[]>>();
            foreach (SqlParameter[] parameters in parameterSets)
            {
                commands.Add(new KeyValuePair<string, SqlParameter[]>(sql, parameters));
            }
            return RunInTransaction(commands);
        }

        /// <summary>
        /// Runs each statement with its parameters, in order, in one transaction.
        /// </summary>
        public static bool UpdateByTran(Dictionary<string, SqlParameter[]> sqlAndParams)
        {
            return RunInTransaction(sqlAndParams);
        }

        private static bool RunInTransaction(IEnumerable<KeyValuePair<string, SqlParameter[]>> commands)
        {
            using (SqlConnection conn = new SqlConnection(ConnString))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                try
                {
                    foreach (KeyValuePair<string, SqlParameter[]> item in commands)
                    {
                        using (SqlCommand cmd = CreateCommand(conn, item.Key, item.Value))
                        {
                            cmd.Transaction = tran;
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                        }
                    }
                    tran.Commit();
                    return true;
                }
                catch (Exception)
                {
                    tran.Rollback();
                    return false;
                }
            }
        }
    }
}
