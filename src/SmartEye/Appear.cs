/*
 * Holds one recorded sighting of a person as a row of the Appear table. The DataRow constructor
 * reads a loaded row, and Save writes the fields back, inserting when id is 0 and updating
 * otherwise. After an insert, Save takes the new row id from the same query, so a later Save
 * updates that row instead of adding another.
 */
using System;
using System.Data;
using TGMTcs;

namespace SmartEye
{
    public class Appear
    {
        public int id = 0;
        public string personID = "";
        public string fullName = "";
        public string imagePath = "";
        public string framePath = "";
        public float percent = 0;
        public DateTime timeAppear = DateTime.Now;
        public int elapsed = 0;

        public Appear()
        {
        }

        public Appear(DataRow row)
        {
            // int.Parse throws when the id column is empty or not an integer. The TryParse calls
            // below do not throw: on bad text they set percent and elapsed to 0 and timeAppear to
            // DateTime.MinValue, replacing the DateTime.Now default.
            id = int.Parse(row["id"].ToString());
            personID = row["personID"].ToString();
            fullName = row["fullName"].ToString();
            imagePath = row["imagePath"].ToString();
            framePath = row["framePath"].ToString();
            float.TryParse(row["percent"].ToString(), out percent);
            DateTime.TryParse(row["timeAppear"].ToString(), out timeAppear);
            int.TryParse(row["elapsed"].ToString(), out elapsed);
        }

        public void Save()
        {
            string str;
            // id 0 marks an unsaved sighting. The INSERT leaves out placeholder {0}, so SQLite
            // assigns the id.
            if (id == 0)
            {
                str = "INSERT INTO Appear (personID, fullName, imagePath, framePath, percent, timeAppear, elapsed) " +
                    "VALUES ('{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}'); select last_insert_rowid()";
            }
            else
            {
                str = "UPDATE Appear set personID='{1}', fullName='{2}', imagePath='{3}', framePath='{4}', percent='{5}', timeAppear='{6}', elapsed='{7}' where id='{0}'";
            }
            // percent is written with the invariant culture, so the decimal point stays a dot
            // whatever the system locale. timeAppear uses the same yyyy-MM-dd HH:mm:ss text that
            // the constructor parses back.
            str = String.Format(str,
                id,
                PersonMgr.EscapeSql(personID),
                PersonMgr.EscapeSql(fullName),
                PersonMgr.EscapeSql(imagePath),
                PersonMgr.EscapeSql(framePath),
                percent.ToString(System.Globalization.CultureInfo.InvariantCulture),
                timeAppear.ToString("yyyy-MM-dd HH:mm:ss"),
                elapsed);
            var dataSet = TGMTsqlite.GetInstance().LoadData(str);
            if (id == 0 && dataSet != null)
            {
                // The appended select last_insert_rowid() returns one row whose first column holds
                // the new id. When LoadData returns null, id stays 0.
                id = int.Parse(dataSet.Tables[0].Rows[0][0].ToString());
            }
        }
    }
}
