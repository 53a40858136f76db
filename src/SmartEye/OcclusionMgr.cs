/*
 * Keeps a pool of YOLOClassifier instances for occlusion detection that several threads can share.
 * Each reader is paired with an AtomicBool at the same index that marks it idle. Predict polls
 * under _locker until it claims an idle reader, runs the prediction outside the lock, and frees
 * the reader in a finally block. MaxReader grows or shrinks the pool, and Predict keeps waiting
 * until the pool holds at least one reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Drawing;
using TGMT;
using TGMTcs;

namespace SmartEye {
    public class OcclusionMgr {

        /// <summary>
        /// Target pool size; 0 at start and after Reset.
        /// </summary>
        private int _max_reader;
        public  List<YOLOClassifier> _readers = new List<YOLOClassifier>();
        /// <summary>
        /// _frees[i] is true while _readers[i] is idle; the two lists must stay the same length.
        /// </summary>
        public  List<AtomicBool> _frees = new List<AtomicBool>();

        public static object _locker = new object();
        static OcclusionMgr m_instance = null;
        public OcclusionMgr() {
        }

        public static OcclusionMgr GetInstance() {
            if (m_instance == null)
                m_instance = new OcclusionMgr();

            return m_instance;
        }

        /// <summary>
        /// After this, Predict waits until MaxReader is set again; setting it to 1 now passes the
        /// equality check because the stored value is 0.
        /// </summary>
        public void Reset() {
            _readers.Clear();
            _frees.Clear();
            _max_reader = 0;
        }

        /// <summary>
        /// Returns null for a missing file; the bitmap is disposed once Predict returns.
        /// </summary>
        public YOLOobject Detect(string filePath) {
            if (!File.Exists(filePath)) return null;
            using (Bitmap bmp = new Bitmap(filePath))
                return Predict(bmp);
        }

        public YOLOobject Predict(Bitmap bmp) {
            if (bmp == null) return null;

            int readerIndex = -1;
            YOLOClassifier reader = null;
            // Polls every 1 ms while all readers are busy.
            while (reader == null) {
                lock (_locker) {
                    for (int i = 0; i < _frees.Count; i++) {
                        if (_frees[i].Get()) {
                            _frees[i].Set(false);
                            readerIndex = i;
                            reader = _readers[readerIndex];
                            break;
                        }
                    }
                }
                if (reader == null)
                    Thread.Sleep(1);
            }

            try {

                return reader.Predict(bmp);
                
            } finally {
                lock (_locker) {
                    // The bounds check keeps the release from throwing if Reset emptied the lists
                    // during the prediction.
                    if (readerIndex >= 0 && readerIndex < _frees.Count)
                        _frees[readerIndex].Set(true);
                }
            }
        }

        public int MaxReader {
            get { return _max_reader; }
            set {
                // Compared before clamping, so setting 0 while the stored value is 0 returns
                // without creating a reader.
                if (value == _max_reader) return;
                if (value < 1) value = 1;

                lock (_locker) {
                    _max_reader = value;
                    while (_readers.Count < _max_reader) {
                        _readers.Add(new YOLOClassifier(Program.occlusionWeightPath, Program.occlusionClassesPath, Program.classifierInputWidth, Program.classifierInputHeight));
                    }
                    while (_frees.Count < _max_reader) {
                        _frees.Add(new AtomicBool(true));
                    }

                    // Removes only from the end and stops at the first busy reader, so with 4
                    // readers, a new value of 2 and reader 3 busy, none is removed.
                    while (_readers.Count > _max_reader && _frees.Count > _max_reader) {
                        int idx = _readers.Count - 1;
                        if (idx < 0) break;
                        if (!_frees[idx].Get()) return;

                        _readers.RemoveAt(idx);
                        _frees.RemoveAt(idx);
                    }
                }
            }
        }
    }
}
