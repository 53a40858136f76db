/*
 * Starts the program from a written config.ini and checks that each setting reaches Program's
 * fields and the main window, and that the face threshold follows percent. It also checks that
 * views are made only for enabled cameras, each reading the test picture.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SmartEye.UC;
using Xunit;

namespace SmartEye.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartReadsConfigAndStartsEnabledCameras()
        {
            Ui.NewFolder();
            // NewFolder runs first with no lines so that Ui.Dir exists for the picture; the config
            // is appended afterwards with the picture's path.
            string picture = Ui.Picture("cam.png", 320, 240, (new Rectangle(100, 60, 100, 100), Color.Blue));
            Ui.Config(
                "title=Cổng chính", "numResult=7", "percent=81", "detectMode=manual", "hotKey=117", "minRectScore=0.55",
                "checkOcclusion=true", "enablePOSTrequest=true", "postURL=http://localhost:1/api",
                "num_camera=3",
                "camera_0=" + picture, "camera_0_enable=true", "camera_0_type=Camera",
                "camera_1=" + picture, "camera_1_enable=false",
                "camera_2=" + picture, "camera_2_enable=true", "camera_2_name=Cửa sau", "camera_2_resolution=1920x1080");
            FormMain form = Ui.Restart();

            Assert.Equal("Cổng chính", Program.title);
            Assert.Equal("Cổng chính", Ui.Run(() => form.Text));
            Assert.Equal(7, Program.numResult);
            Assert.Equal(81, Program.percent);
            Assert.Equal(81, Program.faceBank.threshold);
            Assert.Equal("manual", Program.detectMode);
            // 117 is the numeric value of Keys.F6.
            Assert.Equal(Keys.F6, Program.hotKey);
            Assert.Equal(0.55f, Program.minRectScore);
            Assert.True(Program.enablePOSTrequest);
            Assert.Equal("http://localhost:1/api", Program.postURL);
            Assert.Equal(3, Program.cameraConfigs.Count);
            Assert.Equal("Cửa sau", Program.cameraConfigs[2].name);
            Assert.Equal("1920x1080", Program.cameraConfigs[2].resolution);
            Assert.False(Program.cameraConfigs[1].enable);
            Assert.Equal(3, OcclusionMgr.GetInstance().MaxReader);

            List<CameraView> views = Ui.Get<List<CameraView>>(form, "_cameraViews");
            // Camera 1 is disabled, so only cameras 0 and 2 get views.
            Assert.Equal(new[] { 0, 2 }, views.Select(v => v._camID));
            // The labels are read on the UI thread and polled until each shows the picture's own
            // 320x240 size, including camera 2 despite its configured 1920x1080.
            Ui.WaitFor(() => Ui.Run(() => views.All(v => v.Controls.Find("lbl_ID", true)[0].Text.Contains("(320x240)"))));
            Ui.StopProgram();
        }
    }
}
