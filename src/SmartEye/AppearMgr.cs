/*
 * Loads every sighting stored for one person, ordered by id so the list follows insertion order,
 * and turns each row into an Appear.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TGMTcs;

namespace SmartEye
{
    public class AppearMgr
    {
        public static List<Appear> GetListAppear(string personID)
        {
            var str = String.Format("select * from Appear where personID='{0}' order by id", PersonMgr.EscapeSql(personID));
            var dataSet = TGMTsqlite.GetInstance().LoadData(str);
            // Returns null, not an empty list, when LoadData gives null. A person with no rows
            // gets an empty list.
            if (dataSet == null)
                return null;
            List<Appear> list = new List<Appear>();
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                list.Add(new Appear(row));
            }
            return list;
        }
    }
}
