/*
 * Manages person records in an SQLite database through TGMTsqlite, along with each person's image
 * folder under Program.saveDir. The static lookups build SQL with EscapeSql applied to string
 * values and load a DataSet. They turn the first row of its first table into a Person, or return
 * null when the load gives null or no rows. GetNextPersonID derives the next ID from the highest
 * stored one. MergePerson folds one person into another: it moves files, sums counts, repoints
 * appear records, deletes the source and reloads Program.faceBank. The single instance caches an
 * index read from the User table when it is built.
 */
using System;
using System.Windows.Forms;
using TGMTcs;

namespace SmartEye
{
    internal class PersonMgr
    {
        /// <summary>
        /// Created lazily by GetInstance; the private constructor leaves GetInstance as the only
        /// way to get an instance.
        /// </summary>
        private static PersonMgr m_instance = null;
        /// <summary>
        /// Filled once at construction from GetPersonIdx; it stays 0 when the query finds nothing.
        /// </summary>
        int m_personIdx = 0;

        public static PersonMgr GetInstance()
        {
            if (m_instance == null)
                m_instance = new PersonMgr();
            return m_instance;
        }    

        private PersonMgr()
        {
            // Queries the database, so the first GetInstance call needs TGMTsqlite to be ready.
            m_personIdx = GetPersonIdx();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Hara
        /// becomes O''Hara; null becomes "", so a null ID matches personID=''.
        /// </summary>
        internal static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
   
        void UpdatePerson(string personID)
        {
            // The yyyy-MM-dd HH:mm:ss format sorts as text in time order; rows with isDeleted='1'
            // are left untouched.
            var str = String.Format("UPDATE Person set timeUpdate='{0}' where personID='{1}' and isDeleted='0'",
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                EscapeSql(personID));
            TGMTsqlite.GetInstance().ExecuteNonQuery(str);

        }
        void GetLastTimeAppear(string personID)
        {
            var str = String.Format("select timeUpdate from Person where personID='{0}' and isDeleted='0'",
                EscapeSql(personID));
            var dataSet = TGMTsqlite.GetInstance().LoadData(str);
            if (dataSet == null)
                return;
            var dataTable = dataSet.Tables[0];
            int rowCount = dataTable.Rows.Count;
        }

        /// <summary>
        /// Returns the personID of the User row whose email is 'admin', or 0 when the load returns
        /// null or no row matches; int.Parse throws FormatException on a non-numeric value.
        /// </summary>
        public int GetPersonIdx()
        {            
            var str = "select personID from User where email='admin' and isDeleted='0'";
            var dataSet = TGMTsqlite.GetInstance().LoadData(str);
            if (dataSet == null)
                return 0;
            var dataTable = dataSet.Tables[0];
            if (dataTable.Rows.Count == 0)
            {
                return 0;
            }
            else
            {
                return int.Parse(dataTable.Rows[0][0].ToString());
            }
        }

        void UpdatePersonID(int personID)
        {
            // Unlike GetPersonIdx, this filter has no isDeleted condition, so every User row with
            // that email is updated.
            string str = String.Format("UPDATE User set personID='{0}' where email='admin'",
                personID);
            TGMTsqlite.GetInstance().ExecuteNonQuery(str);
        }

        /// <summary>
        /// Exact match on personID among non-deleted rows; MergePerson relies on the null result to
        /// detect a missing source or target.
        /// </summary>
        public static Person GetPerson(string personID)
        {
            var str = String.Format("select * from Person where personID='{0}' and isDeleted='0'", EscapeSql(personID));
            var dataSet = TGMTsqlite.GetInstance().LoadData(str);
            if (dataSet == null)
                return null;
            var dataTable = dataSet.Tables[0];
            if (dataTable.Rows.Count == 0)
                return null;
            else
                return new Person(dataTable.Rows[0]);
        }

        public static Person FindPerson(string search)
        {
            search = EscapeSql(search);
            // Substring match on CCCD, CMND, phone, fullName_ascii or personID; with no ORDER BY,
            // which of several matching rows comes back first is up to SQLite.
            var str = String.Format("select * from Person where (CCCD like '%"+search+"%'"+
                "or CMND like '%" + search + "%'" +
                "or phone like '%" + search + "%'" +
                "or fullName_ascii like '%" + search + "%'" +
                "or personID like '%" + search + "%'" +
                ") and isDeleted='0'"
                ,
                 0);
            var dataSet = TGMTsqlite.GetInstance().LoadData(str);
            if (dataSet == null)
                return null;
            var dataTable = dataSet.Tables[0];
            if (dataTable.Rows.Count == 0)
                return null;
            else
                return new Person(dataTable.Rows[0]);
        }

        public static Person FindPersonByCCCD(string CCCD)//tim kiếm nguòi = cccd
        {
            // Exact CCCD match among non-deleted rows; returns the first row or null.
            var str = String.Format("select * from Person where CCCD='"+EscapeSql(CCCD)+"' and isDeleted='0'", 0);
            var dataSet = TGMTsqlite.GetInstance().LoadData(str);
            if (dataSet == null)
                return null;
            var dataTable = dataSet.Tables[0];
            if (dataTable.Rows.Count == 0)
                return null;
            else
                return new Person(dataTable.Rows[0]);
        }


        public static string GetNextPersonID()
        {
            // Orders by the text of the ID, which agrees with numeric order only while every ID
            // has the same width.
            var str = "select personID from Person where isDeleted='0'order by personID desc limit 1";
            var dataSet = TGMTsqlite.GetInstance().LoadData(str);
            if (dataSet == null)
                return "P0001";

            var dataTable = dataSet.Tables[0];
            if (dataTable.Rows.Count == 0)
                return "P0001";
            else
            {
                // Example: top row "P0042" loses its P, giving 42, then 43, formatted as "P0043";
                // an empty table or a failed load gives "P0001".
                var idNumber = int.Parse(dataTable.Rows[0][0].ToString().Replace("P", ""));
                idNumber += 1;
                return "P" + string.Format("{0:0000}", idNumber);
            }
        }
        public static void MergePerson(string sourceID, string targetID)
        {
            var sourcePerson = GetPerson(sourceID);
            var targetPerson = GetPerson(targetID);
            // Both IDs must resolve; otherwise an error box is shown and nothing on disk or in the
            // database is changed.
            if (sourcePerson == null)
            {
                MessageBox.Show("Không tìm thấy: " + sourceID,
                   "Lỗi",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
                return;
            }
            if (targetPerson == null)
            {
                MessageBox.Show("Không tìm thấy: " + targetID,
                     "Lỗi",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Error);
                return;
            }
            // saveDir ends with a separator, so the ID is appended straight to it.
            string sourceDir = Program.saveDir + sourceID + System.IO.Path.DirectorySeparatorChar;
            string targetDir = Program.saveDir + targetID + System.IO.Path.DirectorySeparatorChar;
            // The target's appear subfolder is created before any file is moved into the target
            // tree.
            if (!System.IO.Directory.Exists(targetDir + "appear"))
                System.IO.Directory.CreateDirectory(targetDir + "appear");

            // Recursive listing; GetFiles throws DirectoryNotFoundException if the source folder
            // does not exist.
            string[] childFiles = System.IO.Directory.GetFiles(sourceDir, "*.*", System.IO.SearchOption.AllDirectories);
            foreach (var file in childFiles)
            {
                // Any file with "avatar" in its full path goes to the target root renamed
                // <yyyy-MM-dd.HH-mm-ss>_<name><ext>, so it does not collide with the target's own
                // avatar.
                if (file.Contains("avatar"))
                {
                    string fileName = System.IO.Path.GetFileNameWithoutExtension(file);
                    string ext = System.IO.Path.GetExtension(file);
                    string newName = DateTime.Now.ToString("yyyy-MM-dd.HH-mm-ss") + "_" + fileName + ext;
                    string targetPath = System.IO.Path.Combine(targetDir, newName);
                    System.IO.File.Move(file, targetPath);
                }
                else
                {
                    // Other files keep their relative layout by swapping the ID in the path; an
                    // existing destination is deleted first because File.Move throws when the
                    // destination exists.
                    string targetPath = file.Replace(sourceID, targetID);
                    if (System.IO.File.Exists(targetPath))
                    {
                        System.IO.File.Delete(targetPath);
                    }
                    System.IO.File.Move(file, targetPath);
                }
            }
            // Counts only top-level files; when none remain, the folder and any remaining
            // subfolders are removed recursively.
            if (System.IO.Directory.GetFiles(sourceDir).Length == 0)
            {
                System.IO.Directory.Delete(sourceDir, true);
            }
            // Counts are summed and saved before the appear records are repointed.
            targetPerson.count += sourcePerson.count;
            targetPerson.Save();
            var sourceAppears = AppearMgr.GetListAppear(sourceID);
            if(sourceAppears !=null)
            {
                foreach (var item in sourceAppears)
                {
                    item.personID = targetID;
                    // Image and frame paths are rewritten with the same substitution used for the
                    // moved files, so they point at the new locations.
                    item.imagePath = item.imagePath.Replace(sourceID, targetID);
                    item.framePath = item.framePath.Replace(sourceID, targetID);
                    item.Save();
                }
            }
            // The source is deleted last, then the face bank is reloaded from saveDir so
            // recognition sees the merged folders.
            sourcePerson.Delete();
            Program.faceBank.LoadFaceList(Program.saveDir);
        }
    }
}
