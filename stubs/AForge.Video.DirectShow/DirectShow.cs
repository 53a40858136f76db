// Stand-in for AForge.Video.DirectShow (webcams through DirectShow; not served here).
// DirectShow does not exist off Windows: FilterInfoCollection lists no video input device,
// and a VideoCaptureDevice offers no capability.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace AForge.Video
{
    // AForge.Video must exist for `using AForge.Video;`; a namespace needs a type to exist.
    internal static class NamespaceMarker
    {
    }
}

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        // DirectShow's CLSID_VideoInputDeviceCategory.
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        public string Name { get; private set; }
        public string MonikerString { get; private set; }

        internal FilterInfo(string name, string monikerString)
        {
            Name = name;
            MonikerString = monikerString;
        }
    }

    public class FilterInfoCollection : IEnumerable<FilterInfo>
    {
        private readonly List<FilterInfo> _filters = new List<FilterInfo>();

        // No DirectShow here, so no filter of any category is found.
        public FilterInfoCollection(Guid category)
        {
        }

        public int Count
        {
            get { return _filters.Count; }
        }

        public FilterInfo this[int index]
        {
            get { return _filters[index]; }
        }

        public IEnumerator<FilterInfo> GetEnumerator()
        {
            return _filters.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class VideoCapabilities
    {
        public Size FrameSize { get; private set; }
        public int MaximumFrameRate { get; private set; }

        internal VideoCapabilities(Size frameSize, int maximumFrameRate)
        {
            FrameSize = frameSize;
            MaximumFrameRate = maximumFrameRate;
        }
    }

    public class VideoCaptureDevice
    {
        // No DirectShow here, so the moniker opens nothing.
        public VideoCaptureDevice(string monikerString)
        {
        }

        // No DirectShow here, so the device offers no capability.
        public VideoCapabilities[] VideoCapabilities
        {
            get { return new VideoCapabilities[0]; }
        }
    }
}
