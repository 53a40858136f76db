/*
 * Looks up one person group by id or by name through the shared LoadPersonGroup. It returns null
 * when LoadData gives null or no rows; otherwise it builds the group from the first row, so a
 * duplicated name yields the first match.
 */
using System;
using TGMTcs;

namespace SmartEye
{
    public class PersonGroupMgr
    {
        public static PersonGroup GetPersonGroup(int id)
        {
            return LoadPersonGroup(String.Format("select * from PersonGroup where id='{0}'", id));
        }

        public static PersonGroup FindPersonGroup(string name)
        {
            return LoadPersonGroup(String.Format("select * from PersonGroup where name='{0}'", PersonMgr.EscapeSql(name)));
        }

        static PersonGroup LoadPersonGroup(string str)
        {
            var dataSet = TGMTsqlite.GetInstance().LoadData(str);
            if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                return null;
            return new PersonGroup(dataSet.Tables[0].Rows[0]);
        }
    }
}
