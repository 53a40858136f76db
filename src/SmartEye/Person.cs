/*
 * One enrolled person in the Person table, keyed by personID and deleted softly through an
 * isDeleted flag. The DataRow constructor reads a row. Save inserts when PersonMgr.GetPerson
 * returns null for the id and updates otherwise, always stamping timeUpdate with the current time.
 * Delete only sets isDeleted to 1.
 */
using System;
using System.Data;
using TGMTcs;

namespace SmartEye
{
    public class Person
    {
        public string personID = "";
        public string fullName = "";
        public string fullName_ascii = "";
        public string CCCD = "";
        public string CMND = "";
        public string phone = "";
        public string avatar = "";
        public int count = 0;
        public DateTime lastAppear = DateTime.MinValue;
        public int personGroup_id = 0;
        public string personGroup = "";

        public Person()
        {
        }

        public Person(DataRow row)
        {
            personID = row["personID"].ToString();
            fullName = row["fullName"].ToString();
            fullName_ascii = row["fullName_ascii"].ToString();
            CCCD = row["CCCD"].ToString();
            CMND = row["CMND"].ToString();
            phone = row["phone"].ToString();
            avatar = row["avatar"].ToString();
            int.TryParse(row["count"].ToString(), out count);
            // A failed parse leaves DateTime.MinValue, and Save writes that back as empty text, so
            // a row with an empty lastAppear keeps it empty.
            DateTime.TryParse(row["lastAppear"].ToString(), out lastAppear);
            int.TryParse(row["personGroup_id"].ToString(), out personGroup_id);
            personGroup = row["personGroup"].ToString();
        }

        public void Save()
        {
            string str;
            if (PersonMgr.GetPerson(personID) == null)
            {
                // New rows are written with isDeleted 0.
                str = "INSERT INTO Person (personID, fullName, fullName_ascii, CCCD, CMND, phone, avatar, count, lastAppear, personGroup_id, personGroup, timeUpdate, isDeleted) " +
                    "VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', '0')";
            }
            else
            {
                // personID is the key, so it is not changed here, and only rows with isDeleted 0
                // are updated.
                str = "UPDATE Person set fullName='{1}', fullName_ascii='{2}', CCCD='{3}', CMND='{4}', phone='{5}', avatar='{6}', count='{7}', lastAppear='{8}', " +
                    "personGroup_id='{9}', personGroup='{10}', timeUpdate='{11}' where personID='{0}' and isDeleted='0'";
            }
            str = String.Format(str,
                PersonMgr.EscapeSql(personID),
                PersonMgr.EscapeSql(fullName),
                PersonMgr.EscapeSql(fullName_ascii),
                PersonMgr.EscapeSql(CCCD),
                PersonMgr.EscapeSql(CMND),
                PersonMgr.EscapeSql(phone),
                PersonMgr.EscapeSql(avatar),
                count,
                lastAppear == DateTime.MinValue ? "" : lastAppear.ToString("yyyy-MM-dd HH:mm:ss"),
                personGroup_id,
                PersonMgr.EscapeSql(personGroup),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            TGMTsqlite.GetInstance().ExecuteNonQuery(str);
        }

        public void Delete()
        {
            // Marks every row with this personID as deleted; no row is removed.
            var str = String.Format("UPDATE Person set isDeleted='1' where personID='{0}'", PersonMgr.EscapeSql(personID));
            TGMTsqlite.GetInstance().ExecuteNonQuery(str);
        }
    }
}
