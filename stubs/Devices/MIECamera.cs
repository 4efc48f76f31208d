// Stand-in for the MIE camera wrapper library (MIECameraWrapperProj): no camera is detected unless a host or test
// attaches one. An attached camera hands out 8-bit frames of its AOI, cut from a frame the host gives (a Bitmap,
// turned to grey), flipped as it was told; it keeps the gain, exposure, AOI and flip values it is set to.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace VisionCommon
{
    public enum ECameraType { CAMERA_CAMERALINK, CAMERA_GIGE, CAMERA_LINE }
}

namespace MIECameraWrapperProj
{
    using VisionCommon;

    public class MIECameraFactorySingleton
    {
        private static readonly MIECameraFactory s_factory = new MIECameraFactory();

        public static MIECameraFactory GetInstance() => s_factory;
    }

    public class MIECameraFactory
    {
        private readonly List<MIECameraWrapper> m_cameras = new List<MIECameraWrapper>();

        public int GetNumberOfDetectedcameras()
        {
            lock (m_cameras) return m_cameras.Count;
        }

        public string GetCameraSerialNumber(int index)
        {
            lock (m_cameras) return m_cameras[index].SerialNumber;
        }

        public MIECameraWrapper OpenCamera(int index)
        {
            lock (m_cameras) return m_cameras[index];
        }

        /// <summary>Used by a host or test to say that a camera is present, seeing <paramref name="frame"/>.</summary>
        public MIECameraWrapper Attach(string serialNumber, int sensorWidth, int sensorHeight, Bitmap frame, ECameraType type = ECameraType.CAMERA_GIGE)
        {
            var camera = new MIECameraWrapper(serialNumber, sensorWidth, sensorHeight, frame, type);
            lock (m_cameras) m_cameras.Add(camera);
            return camera;
        }
    }

    public class MIECameraWrapper
    {
        private readonly byte[] m_sensor;
        private readonly int m_sensorWidth, m_sensorHeight;
        private uint m_aoiX, m_aoiY, m_aoiWidth, m_aoiHeight;
        private IntPtr m_buffer = IntPtr.Zero;
        private int m_bufferSize;
        private readonly ECameraType m_type;

        internal MIECameraWrapper(string serialNumber, int sensorWidth, int sensorHeight, Bitmap frame, ECameraType type)
        {
            m_type = type;
            SerialNumber = serialNumber;
            m_sensorWidth = sensorWidth;
            m_sensorHeight = sensorHeight;
            m_aoiWidth = (uint)sensorWidth;
            m_aoiHeight = (uint)sensorHeight;
            m_sensor = Grey(frame, sensorWidth, sensorHeight);
        }

        public string SerialNumber { get; private set; }
        public uint Gain { get; private set; }
        public float ExposureTime { get; private set; }
        public bool FlipHorizontal { get; private set; }
        public bool FlipVertical { get; private set; }

        public ECameraType GetCameraType() => m_type;

        public Size GetSensorSize() => new Size(m_sensorWidth, m_sensorHeight);

        public void SetGain(uint gain) { Gain = gain; }

        public void SetExposureTime(float exposure) { ExposureTime = exposure; }

        public bool SetFlipHorizontal(bool flip) { FlipHorizontal = flip; return true; }

        public bool SetFlipVertical(bool flip) { FlipVertical = flip; return true; }

        public void GetMinMaxGain(ref double min, ref double max) { min = 0; max = 480; }

        public void GetMinMaxExposure(ref double min, ref double max) { min = 10; max = 1000000; }

        public void SetAOI(uint x, uint y, uint width, uint height)
        {
            if (x + width > m_sensorWidth || y + height > m_sensorHeight || width == 0 || height == 0)
                throw new ArgumentOutOfRangeException(nameof(width), "AOI outside the sensor");
            m_aoiX = x; m_aoiY = y; m_aoiWidth = width; m_aoiHeight = height;
        }

        public void GetAOI(ref uint x, ref uint y, ref uint width, ref uint height)
        {
            x = m_aoiX; y = m_aoiY; width = m_aoiWidth; height = m_aoiHeight;
        }

        /// <summary>Copies the AOI of the current frame into the camera's buffer and points <paramref name="image"/> at it.</summary>
        public bool GrabImage(ref IntPtr image)
        {
            int w = (int)m_aoiWidth, h = (int)m_aoiHeight;
            var rows = new byte[w * h];
            for (int y = 0; y < h; y++)
            {
                int sy = (int)m_aoiY + (FlipVertical ? h - 1 - y : y);
                for (int x = 0; x < w; x++)
                {
                    int sx = (int)m_aoiX + (FlipHorizontal ? w - 1 - x : x);
                    rows[y * w + x] = m_sensor[sy * m_sensorWidth + sx];
                }
            }
            if (m_bufferSize != rows.Length)
            {
                if (m_buffer != IntPtr.Zero) Marshal.FreeHGlobal(m_buffer);
                m_buffer = Marshal.AllocHGlobal(rows.Length);
                m_bufferSize = rows.Length;
            }
            Marshal.Copy(rows, 0, m_buffer, rows.Length);
            image = m_buffer;
            return true;
        }

        private static byte[] Grey(Bitmap frame, int width, int height)
        {
            var pixels = new byte[width * height];
            using (var scaled = new Bitmap(frame, width, height))
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                    {
                        Color c = scaled.GetPixel(x, y);
                        pixels[y * width + x] = (byte)((c.R * 299 + c.G * 587 + c.B * 114) / 1000);
                    }
            return pixels;
        }
    }
}
