/*
 * Holds one detected face: its crops, boxes, facial data, score and camera index, as plain data.
 */
using FacialSDK;
using System.Drawing;
using System.Drawing.Imaging;

namespace SmartEye
{
    public class WaitingFace
    {
        public Bitmap bmpFace;
        public Bitmap bmpFrame;
        public Rectangle rect;
        public Rectangle rectExpanded;
        public Facial facial;
        public float score;
        public int camIdx;
    }
}
