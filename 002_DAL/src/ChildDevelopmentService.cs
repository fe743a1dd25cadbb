/*
 * Reads developmental items from the ChildDevelopment table into ChildDevelopment models through
 * SQLHelper.GetReader, using parameterized queries. One lookup pulls items for seven fixed CdField
 * values, each limited to a BeginMonthAge window that starts at that field's own level. A second
 * lookup pulls one field over an explicit month range, and a third fetches items by a delimited
 * list of CdEncoding codes. All three map rows to models the same way and build the full list
 * before the reader is disposed.
 */
using Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace DAL
{
   public  class ChildDevelopmentService
    {
        public List<ChildDevelopment> GetAllChildDevelopment(decimal cvp,decimal el,decimal rl,decimal fm,decimal gm,decimal sr,decimal psc,int monthLength)
        {
            // The seven OR groups pair each CdField value with its own parameter window, so a
            // single round trip returns items of every field, each filtered by a different start
            // age.
            string sql = @"SELECT CdId,CdEncoding,CdField,CdStudy,CdProject,CdContent,BeginMonthAge FROM ChildDevelopment 
                         WHERE (CdField='认知' AND BeginMonthAge BETWEEN @cvp AND @cvpEnd) 
                         OR   (CdField='语言表达' AND BeginMonthAge BETWEEN @el AND @elEnd)
                         OR   (CdField='语言理解' AND BeginMonthAge BETWEEN @rl AND @rlEnd)
                         OR   (CdField='小肌肉' AND BeginMonthAge BETWEEN @fm AND @fmEnd)
                         OR   (CdField='大肌肉' AND BeginMonthAge BETWEEN @gm AND @gmEnd)
                         OR   (CdField='社交情绪' AND BeginMonthAge BETWEEN @sr AND @srEnd)
                         OR   (CdField='生活自理' AND BeginMonthAge BETWEEN @psc AND @pscEnd)";
            // End values are computed in C# as decimals, so a fractional start such as 12.5 with
            // monthLength 6 yields a fractional end of 17.5.
            SqlParameter[] param = new SqlParameter[]
            {
                 new SqlParameter("@cvp",cvp),
                 new SqlParameter("@cvpEnd",cvp+monthLength-1),
                 new SqlParameter("@el",el),
                 new SqlParameter("@elEnd",el+monthLength-1),
                 new SqlParameter("@rl",rl),
                 new SqlParameter("@rlEnd",rl+monthLength-1),
                 new SqlParameter("@fm",fm),
                 new SqlParameter("@fmEnd",fm+monthLength-1),
                 new SqlParameter("@gm",gm),
                 new SqlParameter("@gmEnd",gm+monthLength-1),
                 new SqlParameter("@sr",sr),
                 new SqlParameter("@srEnd",sr+monthLength-1),
                 new SqlParameter("@psc",psc),
                 new SqlParameter("@pscEnd",psc+monthLength-1)
            };

            using (var reader = SQLHelper.GetReader(sql, param))
            {
                // ToList has to run inside the using block because Select is lazy; returning the
                // bare query would read from the reader after it has been disposed.
                return (reader.Cast<System.Data.IDataRecord>().Select(record => new ChildDevelopment
                {
                    IsSelected = false,
                    CdId = Convert.ToInt32(record["CdId"]),
                    CdEncoding = record["CdEncoding"].ToString(),
                    CdField = record["CdField"].ToString(),
                    CdStudy = record["CdStudy"].ToString(),
                    CdProject = record["CdProject"].ToString(),
                    CdContent = record["CdContent"].ToString(),
                    BeginMonthAge = Convert.ToInt32(record["BeginMonthAge"])
                })).ToList();
            }
        }

        /// <summary>
        /// Uses the same row mapping as the overload above, but for a single CdField with
        /// caller-supplied bounds; both bounds are included, so 12 and 17 return items starting at
        /// months 12 to 17.
        /// </summary>
        public List<ChildDevelopment> GetAllChildDevelopment(string FieldName,int monthBegin,int monthEnd)
        {
            string sql = @"SELECT CdId,CdEncoding,CdField,CdStudy,CdProject,CdContent,BeginMonthAge FROM ChildDevelopment 
                           WHERE CdField=@FieldName AND BeginMonthAge BETWEEN @monthBegin AND @monthEnd ";

            SqlParameter[] param = new SqlParameter[]
            {
                 new SqlParameter("@FieldName",FieldName),
                 new SqlParameter("@monthBegin",monthBegin),
                 new SqlParameter("@monthEnd",monthEnd)
            };

            using (var reader = SQLHelper.GetReader(sql, param))
            {
                return (reader.Cast<System.Data.IDataRecord>().Select(record => new ChildDevelopment
                {
                    IsSelected= false,
                    CdId = Convert.ToInt32(record["CdId"]),
                    CdEncoding = record["CdEncoding"].ToString(),
                    CdField = record["CdField"].ToString(),
                    CdStudy = record["CdStudy"].ToString(),
                    CdProject = record["CdProject"].ToString(),
                    CdContent = record["CdContent"].ToString(),
                    BeginMonthAge = Convert.ToInt32(record["BeginMonthAge"])
                })).ToList();
            }
        }

        public List<ChildDevelopment> GetChildDevelopmentByEncodings(string cdEncodings)
        {
            // Codes may be separated by '|' or by the character with code 1, and each piece
            // becomes its own parameter.
            string[] encodings = cdEncodings.Split(new char[] { '|', (char)1});

            if (encodings.Length == 0)
            {
                return new List<ChildDevelopment>();
            }


            // The IN list is built from placeholder names only, never from the codes themselves.
            // Example: "A01|B02" splits into two pieces and yields IN (@Encoding0, @Encoding1).
            string sql = $@"SELECT CdId, CdEncoding, CdField, CdStudy, CdProject, CdContent, BeginMonthAge 
                   FROM ChildDevelopment 
                   WHERE CdEncoding IN ({string.Join(", ", encodings.Select((_, index) => $"@Encoding{index}"))})";

            List<SqlParameter> sqlParameters = new List<SqlParameter>();

            for (int i = 0; i < encodings.Length; i++)
            {
                // Index i matches the placeholder generated above, and Trim drops surrounding
                // whitespace so that " B02" is matched as B02.
                sqlParameters.Add(new SqlParameter($"@Encoding{i}",encodings[i].Trim()));
            }

            using (var reader = SQLHelper.GetReader(sql, sqlParameters.ToArray()))
            {
                // Unlike the two month-range lookups, this mapping does not assign IsSelected and
                // leaves it at its default.
                return (reader.Cast<System.Data.IDataRecord>().Select(record => new ChildDevelopment
                {
                    CdId = Convert.ToInt32(record["CdId"]),
                    CdEncoding = record["CdEncoding"].ToString(),
                    CdField = record["CdField"].ToString(),
                    CdStudy = record["CdStudy"].ToString(),
                    CdProject = record["CdProject"].ToString(),
                    CdContent = record["CdContent"].ToString(),
                    BeginMonthAge = Convert.ToInt32(record["BeginMonthAge"])
                })).ToList();
            }


        }
    }
}
