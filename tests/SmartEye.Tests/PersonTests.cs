/*
 * Checks person management through the running program's dialogs and data layer. It covers
 * importing persons from an Excel sheet, remembering import choices, merging one person into
 * another, deleting samples and saving edits, refusing missing input, and the records that
 * recognition reads and writes. Each test starts a fresh folder and program and seeds persons with
 * NewPerson and one-colour pictures with Sample; where samples matter it then reloads the face
 * bank, so Match can tell which person and sample a colour is recognised as. Dialog answers are
 * registered before the action that opens them, results are captured into locals inside the
 * callbacks, and the asserts run after the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using OfficeOpenXml;
using SmartEye.UC;
using TGMTcontrols;
using TGMTcontrols.Controls;
using TGMTcs;
using Xunit;

namespace SmartEye.Tests
{
    public class PersonTests
    {
        /// <summary>
        /// Select box names in the order in which Choose assigns column indices: ID, full name,
        /// department, position and image path.
        /// </summary>
        static readonly string[] Columns = { "cb_ID", "cb_fullName", "cb_department", "cb_position", "cb_imagePath" };

        // Opens the import dialog from the main window's Import button; act fills and uses it.
        static void Import(FormMain form, Action<PopupImport> act)
        {
            // Registered before the click, so act runs on the popup once it is shown.
            Ui.WhenShown(act);
            Ui.Run(() => Ui.Get<ToolStripButton>(form, "btn_import").PerformClick());
        }

        static void Choose(PopupImport popup, string path, params int[] columns)
        {
            Ui.Get<BrowseFile>(popup, "txt_filePath").Text = path;
            // columns[i] is a zero-based sheet column for Columns[i], so 1 means column B; passing
            // fewer numbers leaves the later boxes as they were.
            for (int i = 0; i < columns.Length; i++)
                Ui.Get<SelectBox>(popup, Columns[i]).SelectedIndices = new List<int> { columns[i] };
        }

        static long Count(string sql)
        {
            // SQLite returns count(*) as a 64-bit integer, hence the cast to long; sql is the rest
            // of the query, a table name with an optional where clause.
            return (long)TGMTsqlite.GetInstance().LoadData("select count(*) from " + sql).Tables[0].Rows[0][0];
        }

        // A one-colour picture at Program.saveDir/file.
        static string Sample(string file, Color color)
        {
            // The folder under saveDir must exist before Ui.Picture writes into it; the returned
            // path is what the tests later check or delete.
            Directory.CreateDirectory(Path.Combine(Ui.Dir, Program.saveDir, Path.GetDirectoryName(file)));
            return Ui.Picture(Path.Combine(Program.saveDir, file), 40, 40, (new Rectangle(0, 0, 40, 40), color));
        }

        static Person NewPerson(string id, string name, int count, string avatar = "")
        {
            // fullName_ascii is lower-cased and then stripped of accents, matching what import and
            // save store, e.g. "nguyen van duc".
            var person = new Person { personID = id, fullName = name, fullName_ascii = TGMTutil.RemoveVNaccent(name.ToLower()), count = count, avatar = avatar };
            person.Save();
            return person;
        }

        // "personID:sample" that the face bank matches a one-colour face with.
        static string Match(Color color)
        {
            using (var bmp = new Bitmap(40, 40))
            {
                using (var g = Graphics.FromImage(bmp))
                    g.Clear(color);
                // Recognize on a 40x40 face of one colour; the personID and imagePath of the
                // result show which stored sample it matched.
                var facial = Program.faceBank.Recognize(bmp, false, false);
                return facial.personID + ":" + facial.imagePath;
            }
        }

        [Fact]
        public void ImportExcelMakesPersonsWithGroupAndSamples()
        {
            Ui.NewFolder();
            FormMain form = Ui.Restart();
            Directory.CreateDirectory(Path.Combine(Ui.Dir, "excel", "anh"));
            // Pictures that the sheet refers to by paths relative to the workbook's folder.
            Ui.Picture("excel/anh/red.png", 60, 60, (new Rectangle(0, 0, 60, 60), Color.Red));
            Ui.Picture("excel/anh/blue.png", 60, 60, (new Rectangle(0, 0, 60, 60), Color.Blue));
            Ui.Picture("excel/anh/green.png", 60, 60, (new Rectangle(0, 0, 60, 60), Color.Lime));
            string xlsx = Path.Combine(Ui.Dir, "excel", "ds.xlsx");
            using (var package = new ExcelPackage())
            {
                var sheet = package.Workbook.Worksheets.Add("DS");
                // Row 4 repeats CCCD 001 with another department and row 5 has no name; the
                // results below come only from rows 2 and 3.
                object[][] rows =
                {
                    new object[] { "STT", "CCCD", "Họ và tên", "Phòng ban", "Chức vụ", "Ảnh" },
                    new object[] { 1, "001", "Nguyễn Văn Đức", "Kế toán", "NV", "anh/red.png" },
                    new object[] { 2, "002", "Trần Thị Bình", "Kế toán", "TP", "anh/blue.png" },
                    new object[] { 3, "001", "Lê Văn Cường", "Bảo vệ", "NV", "anh/green.png" },
                    new object[] { 4, "004", "", "Bảo vệ", "NV", "anh/green.png" },
                };
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        sheet.Cells[r + 1, c + 1].Value = rows[r][c];
                package.SaveAs(new FileInfo(xlsx));
            }

            string lastMessage = null;
            PopupImport shown = null;
            Exception secondClick = null;
            // The callback reads the popup's own status text at the moment the final message box
            // opens, which is the last row message at that point.
            Func<string> done = Ui.AnswerMessageBox(DialogResult.OK, () => lastMessage = Ui.Get<ToolStripStatusLabel>(shown, "lbl_message").Text);
            Import(form, popup =>
            {
                shown = popup;
                Choose(popup, xlsx, 1, 2, 3, 4, 5);
                Ui.Get<DefaultButton>(popup, "btn_import").PerformClick();
                // A second click straight after the first; Record.Exception keeps anything thrown
                // so the assert below can show that nothing was.
                secondClick = Record.Exception(() => Ui.Get<DefaultButton>(popup, "btn_import").PerformClick());  // still importing
            });

            // Two new persons and no update: the row with the repeated CCCD neither adds nor
            // changes anyone.
            Assert.Equal("Đã import thành công 2 người mới và cập nhật 0 người có sẵn", done());
            // Sheet row 5, the row with the empty name, counting the header as row 1.
            Assert.Equal("Bỏ qua dòng 5 vì thiếu dữ liệu", lastMessage);
            Assert.Null(secondClick);
            Assert.Equal(2, Count("Person"));
            // A single group: the repeated row's department does not become a group.
            Assert.Equal(1, Count("PersonGroup"));
            PersonGroup group = PersonGroupMgr.FindPersonGroup("Kế toán");
            Person duc = PersonMgr.FindPersonByCCCD("001");
            Person binh = PersonMgr.FindPersonByCCCD("002");
            // Duc keeps his own name and group, so the repeated 001 row did not overwrite him.
            Assert.Equal(("Nguyễn Văn Đức", "nguyen van duc", group.id, "Kế toán"), (duc.fullName, duc.fullName_ascii, duc.personGroup_id, duc.personGroup));
            Assert.Equal(group.id, binh.personGroup_id);
            Assert.NotEqual(duc.personID, binh.personID);
            foreach (Person person in new[] { duc, binh })
            {
                // Each imported person gets a folder named after personID under saveDir with
                // exactly one copied picture, and avatar is that picture's path relative to
                // saveDir.
                Assert.StartsWith(person.personID + Path.DirectorySeparatorChar, person.avatar);
                Assert.Single(Directory.GetFiles(Path.Combine(Program.saveDir, person.personID)));
                Assert.True(File.Exists(Path.Combine(Program.saveDir, person.avatar)));
            }
            // The red sample is recognised as Duc without a reload, so the import also added it to
            // the face bank.
            Assert.Equal(duc.personID + ":" + duc.avatar, Match(Color.Red));
            Ui.StopProgram();
        }

        [Fact]
        public void ImportRemembersChoicesAndRefusesMissingFile()
        {
            Ui.NewFolder();
            FormMain form = Ui.Restart();
            // Saving -1 clears the remembered choice in all five boxes, so only this test's picks
            // show up.
            foreach (string column in Columns)
                TGMTregistry.GetInstance().SaveValue("PopupImport" + column, -1);
            string missing = Path.Combine(Ui.Dir, "none.xlsx");
            Func<string> refused = null;
            Import(form, popup =>
            {
                // Only ID and full name are chosen, as columns B and C.
                Choose(popup, missing, 1, 2);
                refused = Ui.AnswerMessageBox(DialogResult.OK);
                Ui.Get<DefaultButton>(popup, "btn_import").PerformClick();
                popup.Close();
            });
            Assert.Equal("File không tồn tại, vui lòng chọn lại file excel", refused());
            Assert.Equal(0, Count("Person"));

            object remembered = null;
            Import(form, popup =>
            {
                remembered = (Ui.Get<BrowseFile>(popup, "txt_filePath").Text, Ui.Get<SelectBox>(popup, "cb_ID").Text,
                    Ui.Get<SelectBox>(popup, "cb_fullName").Text, Ui.Get<SelectBox>(popup, "cb_department").Text);
                popup.Close();
            });
            // On reopening, the path and the two picks come back even though the import was
            // refused; department, cleared to -1, is empty.
            Assert.Equal((missing, "B", "C", ""), remembered);
            Ui.StopProgram();
        }

        [Fact]
        public void MergeFromPopupPersonMovesSamplesAndAppears()
        {
            Ui.NewFolder();
            Ui.Restart();
            // P0001 has a red a.png and a yellow appearance crop; P0002 has its own lime a.png and
            // a blue b.png, so both persons hold a sample named a.png.
            Person source = NewPerson("P0001", "Nguyễn Văn An", 2, Path.Combine("P0001", "a.png"));
            NewPerson("P0002", "Trần Thị Bình", 3, Path.Combine("P0002", "b.png"));
            Sample(Path.Combine("P0001", "a.png"), Color.Red);
            Sample(Path.Combine("P0001", "appear", "t_face.png"), Color.Yellow);
            Sample(Path.Combine("P0002", "a.png"), Color.Lime);
            Sample(Path.Combine("P0002", "b.png"), Color.Blue);
            new Appear { personID = "P0001", imagePath = Path.Combine("P0001", "appear", "t_face.png"), framePath = Path.Combine("P0001", "appear", "t_frame.jpg"), percent = 88 }.Save();
            // Reloaded so that the face bank knows these files before the merge.
            Program.faceBank.LoadFaceList(Program.saveDir);

            object typed = null, found = null;
            Func<string> done = null;
            DialogResult afterMerge = DialogResult.None;
            Ui.WhenShown<PopupPerson>(popup =>
            {
                popup.DialogResult = DialogResult.None;  // Mono keeps the result of the last dialog
                Ui.Get<Button>(popup, "btn_merge").PerformClick();
                afterMerge = popup.DialogResult;  // the person is gone: the popup closes itself
                if (afterMerge == DialogResult.None)
                    popup.Close();
            });
            Ui.WhenShown<FormMergePerson>(merge =>
            {
                var search = Ui.Get<RoundedTextBox>(merge, "txt_search");
                var canMerge = Ui.Get<DefaultButton>(merge, "btn_merge");
                // Text is set directly; the letter key must leave both the text and the disabled
                // merge button unchanged.
                search.Text = "tran thi";  // typed: a letter key searches nothing, Enter does
                Ui.Call(search, "OnKeyUp", new KeyEventArgs(Keys.I));
                typed = (search.Text, canMerge.Enabled);
                Ui.Call(search, "OnKeyUp", new KeyEventArgs(Keys.Enter));
                // After Enter the search box shows the found ID P0002, the left side keeps P0001,
                // and the found person's name and avatar are filled in.
                found = (Ui.Get<RoundedTextBox>(merge, "txt_id1").Text, search.Text,
                    Ui.Get<RoundedTextBox>(merge, "txt_name2").Text, Ui.Get<PictureBox>(merge, "pic_avatar2").Image != null);
                done = Ui.AnswerMessageBox(DialogResult.OK);
                canMerge.PerformClick();
            });
            // ShowDialog returns only after both dialogs' callbacks have run, so every local is
            // set before the asserts.
            Assert.Equal(DialogResult.Cancel, Ui.Run(() => PopupPerson.GetInstance().ShowDialog(source)));

            Assert.Equal(("tran thi", false), typed);
            Assert.Equal(("P0001", "P0002", "Trần Thị Bình", true), found);
            Assert.Equal(DialogResult.Cancel, afterMerge);
            Assert.Equal("Gộp P0001 vào P0002 thành công", done());
            // The source folder is gone, its appearance crop now lies under P0002, and P0002's
            // b.png is kept.
            Assert.False(Directory.Exists(Path.Combine(Program.saveDir, "P0001")));
            Assert.True(File.Exists(Path.Combine(Program.saveDir, "P0002", "appear", "t_face.png")));
            Assert.True(File.Exists(Path.Combine(Program.saveDir, "P0002", "b.png")));
            // The red sample now matches P0002 under the path P0002/a.png, even though P0002
            // already had an a.png.
            Assert.Equal("P0002:" + Path.Combine("P0002", "a.png"), Match(Color.Red));
            Assert.Null(PersonMgr.GetPerson("P0001"));
            // The counts add up: 2 + 3 = 5.
            Assert.Equal(5, PersonMgr.GetPerson("P0002").count);
            Assert.Empty(AppearMgr.GetListAppear("P0001"));
            Appear appear = Assert.Single(AppearMgr.GetListAppear("P0002"));
            // The appearance row keeps its percent, and both of its paths are rewritten from P0001
            // to P0002.
            Assert.Equal((Path.Combine("P0002", "appear", "t_face.png"), Path.Combine("P0002", "appear", "t_frame.jpg"), 88f),
                (appear.imagePath, appear.framePath, appear.percent));
            Ui.StopProgram();
        }

        [Fact]
        public void PopupPersonDeletesSampleAndSaves()
        {
            Ui.NewFolder();
            Ui.Restart();
            Person person = NewPerson("P0001", "Nguyễn Văn An", 1);
            // Only the two pictures directly in P0001 become samples; the crop in appear and
            // notes.txt are not listed, which is why the dialog shows 2.
            string red = Sample(Path.Combine("P0001", "s1.png"), Color.Red);
            Sample(Path.Combine("P0001", "s2.png"), Color.DarkRed);
            Sample(Path.Combine("P0001", "appear", "x_face.png"), Color.Red);
            File.WriteAllText(Path.Combine(Program.saveDir, "P0001", "notes.txt"), "");
            Program.faceBank.LoadFaceList(Program.saveDir);

            object shown = null;
            int left = 0;
            Func<string> asked = Ui.AnswerMessageBox(DialogResult.Yes);
            Ui.WhenShown<PopupPerson>(popup =>
            {
                var samples = Ui.Get<FlowLayoutPanel>(popup, "pnSamples").Controls;
                shown = (Ui.Get<TextBox>(popup, "txt_personID").Text, Ui.Get<TextBox>(popup, "txt_fullName").Text, samples.Count);
                // A sample's framePath ends with its file name, which picks out the red s1.
                UCsample sample = samples.OfType<UCsample>().Single(s => s.framePath.EndsWith("s1.png"));
                Ui.Get<DangerButton>(sample, "btn_delete").PerformClick();
                // -1 records that the deleted sample's control was not disposed; otherwise the
                // panel's remaining count is taken.
                left = sample.IsDisposed ? samples.Count : -1;
                // The padded name checks trimming on save: it is stored as "Lê Thị Hoa", with "le
                // thi hoa" as ascii.
                Ui.Get<TextBox>(popup, "txt_fullName").Text = " Lê Thị Hoa ";
                Ui.Get<TextBox>(popup, "txt_CCCD").Text = "0123";
                Ui.Get<TextBox>(popup, "txt_phone").Text = "0909";
                Ui.Get<Button>(popup, "btn_save").PerformClick();
            });

            Assert.Equal(DialogResult.OK, Ui.Run(() => PopupPerson.GetInstance().ShowDialog(person)));
            Assert.Equal(("P0001", "Nguyễn Văn An", 2), shown);
            Assert.Equal("Bạn có chắc chắn muốn xóa không?", asked());
            Assert.Equal(1, left);
            Assert.False(File.Exists(red));
            // With s1 deleted, red now matches the dark red s2, so the face bank dropped the
            // deleted sample.
            Assert.Equal("P0001:" + Path.Combine("P0001", "s2.png"), Match(Color.Red));
            Person saved = PersonMgr.GetPerson("P0001");
            Assert.Equal(("Lê Thị Hoa", "le thi hoa", "0123", "0909"), (saved.fullName, saved.fullName_ascii, saved.CCCD, saved.phone));
            // One row for P0001: saving updates the person instead of adding a second row.
            Assert.Equal(1, Count("Person where personID='P0001'"));
            Ui.StopProgram();
        }

        [Fact]
        public void PersonDialogsRefuseWhatIsMissing()
        {
            Ui.NewFolder();
            Ui.Restart();
            Person person = NewPerson("P0001", "Nguyễn Văn An", 1);
            string kept = Sample(Path.Combine("P0001", "s1.png"), Color.Red);
            string gone = Sample(Path.Combine("P0001", "s2.png"), Color.Blue);
            Person other = NewPerson("P0002", "Trần Thị Bình", 1, Path.Combine("P0002", "b.png"));
            Sample(other.avatar, Color.Lime);
            Ui.WhenShown<FormMergePerson>(merge => merge.Close());
            // GetInstance returns one shared dialog, so showing it for P0002 leaves that avatar
            // loaded for the check at the end.
            Ui.Run(() => FormMergePerson.GetInstance().ShowDialog(other));  // the merge dialog last showed an avatar

            var texts = new List<string>();
            bool canMerge = true;
            object shownAfter = null;
            Ui.WhenShown<PopupPerson>(popup =>
            {
                var samples = Ui.Get<FlowLayoutPanel>(popup, "pnSamples").Controls.OfType<UCsample>().ToList();
                // Answering No must leave kept on disk.
                Func<string> no = Ui.AnswerMessageBox(DialogResult.No);
                Ui.Get<DangerButton>(samples.Single(s => kept.EndsWith(s.framePath)), "btn_delete").PerformClick();
                texts.Add(no());
                File.Delete(gone);
                Func<string> missing = null;
                // Yes confirms the delete; the confirm box's callback then arms an OK answer for
                // the next box, whose text says the file is missing.
                Ui.AnswerMessageBox(DialogResult.Yes, () => missing = Ui.AnswerMessageBox(DialogResult.OK));
                Ui.Get<DangerButton>(samples.Single(s => gone.EndsWith(s.framePath)), "btn_delete").PerformClick();
                texts.Add(missing());
                // Opens the merge dialog for P0001 from the popup.
                Ui.Get<Button>(popup, "btn_merge").PerformClick();
                popup.Close();
            });
            Ui.WhenShown<FormMergePerson>(merge =>
            {
                // A successful search for P0002 first, so the failed searches below must clear
                // what it showed.
                Ui.Get<RoundedTextBox>(merge, "txt_search").Text = "P0002";
                Ui.Get<DefaultButton>(merge, "btn_searchCCCD").PerformClick();
                // A blank query and an unknown one each give their own message.
                foreach (string search in new[] { " ", "zzz" })
                {
                    Ui.Get<RoundedTextBox>(merge, "txt_search").Text = search;
                    Func<string> box = Ui.AnswerMessageBox(DialogResult.OK);
                    Ui.Get<DefaultButton>(merge, "btn_searchCCCD").PerformClick();
                    texts.Add(box());
                }
                // Merge stays disabled after a failed search.
                canMerge = Ui.Get<DefaultButton>(merge, "btn_merge").Enabled;
                shownAfter = (Ui.Get<PictureBox>(merge, "pic_avatar1").Image, Ui.Get<RoundedTextBox>(merge, "txt_name2").Text,
                    Ui.Get<PictureBox>(merge, "pic_avatar2").Image);
                merge.Close();
            });
            Ui.Run(() => PopupPerson.GetInstance().ShowDialog(person));

            Assert.Equal(new[] { "Bạn có chắc chắn muốn xóa không?", "Không tìm thấy ảnh để xóa",
                "Vui lòng nhập thông tin để tìm kiếm", "Không tìm thấy người này trong hệ thống" }, texts);
            Assert.True(File.Exists(kept));
            Assert.False(canMerge);
            Assert.Equal(((Image)null, "", (Image)null), shownAfter);  // neither the last person's avatar nor the last one found
            Ui.StopProgram();
        }

        // What UCresultWPF's Recognize reads and writes: the group's rules, the session time, the history.
        [Fact]
        public async Task RecognitionDataKeepsGroupRulesSessionAndHistory()
        {
            Ui.NewFolder();
            Ui.Restart();
            // ignore, warning, color and soundPath are the group rules that recognition reads;
            // reading them back checks that each column round-trips.
            var group = new PersonGroup { name = "Cấm", ignore = true, warning = true, color = "#FF0000", soundPath = "a.wav" };
            group.Save();
            PersonGroup read = PersonGroupMgr.GetPersonGroup(group.id);
            Assert.Equal(("Cấm", true, true, "#FF0000", "a.wav"), (read.name, read.ignore, read.warning, read.color, read.soundPath));

            var person = new Person { personID = "P0007", personGroup_id = group.id };
            person.Save();
            DateTime seen = new DateTime(2024, 7, 4, 14, 6, 5);
            person.lastAppear = seen;
            person.count++;
            // Saving again after changing lastAppear and count updates the same row; Count of 1
            // below proves there is no second row.
            person.Save();
            Person stored = PersonMgr.GetPerson("P0007");
            Assert.Equal((seen, 1, group.id), (stored.lastAppear, stored.count, stored.personGroup_id));
            Assert.Equal(1, Count("Person"));

            var appear = new Appear { personID = "P0007", percent = 71.5f, timeAppear = seen };
            // Save sets the Appear id, which the listed row must match along with its percent and
            // time.
            appear.Save();
            Appear listed = Assert.Single(AppearMgr.GetListAppear("P0007"));
            Assert.Equal((appear.id, 71.5f, seen), (listed.id, listed.percent, listed.timeAppear));

            // the greeting's name goes to the speech service as a JSON string
            var listener = new HttpListener();
            // PlayTts posts to this local address; the listener answers 500, so the call fails
            // only after the body has been captured.
            listener.Prefixes.Add("http://127.0.0.1:23333/");
            listener.Start();
            Task<string> request = Task.Run(() =>
            {
                HttpListenerContext context = listener.GetContext();
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                context.Response.StatusCode = 500;
                context.Response.Close();
                return body;
            });
            // A name with quotes and a backslash; the call must throw on the 500 reply.
            await Assert.ThrowsAnyAsync<Exception>(() => TTS.GetInstance().PlayTts("Bé \"Na\" \\"));
            listener.Stop();
            // JObject.Parse succeeds only if the quotes and the backslash were escaped; the text
            // is the greeting, the name as given and a full stop.
            Assert.Equal("Xin chào Bé \"Na\" \\.", (string)JObject.Parse(await request)["text"]);
            Ui.StopProgram();
        }
    }
}
