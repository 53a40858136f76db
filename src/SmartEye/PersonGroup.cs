/*
 * One person group row holding a name, ignore and warning flags, a color text and a sound path.
 * Save inserts when id is 0 and takes the new id from last_insert_rowid; otherwise it updates the
 * row by id.
 */
using System;
using System.Data;
using TGMTcs;

namespace SmartEye
{
    public class PersonGroup
    {
        public int id = 0;
        public string name = "";
        public bool ignore = false;
        public bool warning = false;
        public string color = "";
        public string soundPath = "";

        public PersonGroup()
        {
        }

        public PersonGroup(DataRow row)
        {
            // int.Parse throws when the id column is not an integer.
            id = int.Parse(row["id"].ToString());
            name = row["name"].ToString();
            // A flag is true only for the exact text "1". Save writes the flags as 1 or 0, so they
            // round-trip.
            ignore = row["ignore"].ToString() == "1";
            warning = row["warning"].ToString() == "1";
            color = row["color"].ToString();
            soundPath = row["soundPath"].ToString();
        }

        public void Save()
        {
            string str;
            if (id == 0)
            {
                str = "INSERT INTO PersonGroup (name, ignore, warning, color, soundPath) VALUES ('{1}', '{2}', '{3}', '{4}', '{5}'); select last_insert_rowid()";
            }
            else
            {
                str = "UPDATE PersonGroup set name='{1}', ignore='{2}', warning='{3}', color='{4}', soundPath='{5}' where id='{0}'";
            }
            str = String.Format(str,
                id,
                PersonMgr.EscapeSql(name),
                ignore ? 1 : 0,
                warning ? 1 : 0,
                PersonMgr.EscapeSql(color),
                PersonMgr.EscapeSql(soundPath));
            var dataSet = TGMTsqlite.GetInstance().LoadData(str);
            // A null result leaves id at 0.
            if (id == 0 && dataSet != null)
            {
                id = int.Parse(dataSet.Tables[0].Rows[0][0].ToString());
            }
        }
    }
}
