// Stand-in for the PortSIP engine's native device functions (the native library can't be had
// here): one stand-in microphone and one stand-in speaker, no cameras, volumes kept per device.
using System;
using System.Text;

namespace PortSIP
{
    static class PortSIP_NativeMethods
    {
        static readonly int[] inputVolumes = { 32767 };
        static readonly int[] outputVolumes = { 32767 };

        public static IntPtr Device_initialize() { return new IntPtr(1); }
        public static void Device_unInitialize(IntPtr handle) { }
        public static int Device_getVideoDeviceNums(IntPtr handle) { return 0; }
        public static bool Device_getVideoDeviceName(IntPtr handle, int deviceId, StringBuilder deviceName, int deviceLength) { return false; }
        public static void Device_showCameraPropertyWindow(IntPtr handle, IntPtr parentWindow, int deviceId) { }
        public static bool Device_startVideoPreview(IntPtr handle, IntPtr hwnd, int deviceId, int x, int y, int width, int height) { return false; }
        public static void Device_stopVideoPreview(IntPtr handle) { }
        public static int Device_getAudioInputDeviceNums(IntPtr handle) { return inputVolumes.Length; }
        public static int Device_getAudioOutputDeviceNums(IntPtr handle) { return outputVolumes.Length; }

        public static bool Device_getAudioInputDeviceName(IntPtr handle, int deviceId, StringBuilder deviceName, int deviceLength)
        {
            return fillDeviceName(deviceId, inputVolumes, "Stand-in microphone", deviceName);
        }

        public static bool Device_getAudioOutputDeviceName(IntPtr handle, int deviceId, StringBuilder deviceName, int deviceLength)
        {
            return fillDeviceName(deviceId, outputVolumes, "Stand-in speaker", deviceName);
        }

        static bool fillDeviceName(int deviceId, int[] devices, string name, StringBuilder deviceName)
        {
            if (deviceId < 0 || deviceId >= devices.Length)
                return false;
            deviceName.Length = 0;
            deviceName.Append(name);
            return true;
        }

        public static int Device_getAudioInputVolume(IntPtr handle, int deviceId) { return deviceId >= 0 && deviceId < inputVolumes.Length ? inputVolumes[deviceId] : 0; }
        public static int Device_getAudioOutputVolume(IntPtr handle, int deviceId) { return deviceId >= 0 && deviceId < outputVolumes.Length ? outputVolumes[deviceId] : 0; }

        public static void Device_setAudioInputVolume(IntPtr handle, int deviceId, int volume)
        {
            if (deviceId >= 0 && deviceId < inputVolumes.Length)
                inputVolumes[deviceId] = volume;
        }

        public static void Device_setAudioOutputVolume(IntPtr handle, int deviceId, int volume)
        {
            if (deviceId >= 0 && deviceId < outputVolumes.Length)
                outputVolumes[deviceId] = volume;
        }

        public static void Device_startAudioPlayLoopbackTest(IntPtr handle, int inputDeviceID, int outputDeviceId) { }
        public static void Device_stopAudioPlayLoopbackTest(IntPtr handle) { }
        public static bool Device_getLocalIP(IntPtr handle, int index, StringBuilder ip, int ipLength) { return false; }
        public static bool Device_getLocalIP6(IntPtr handle, int index, StringBuilder ip, int ipLength) { return false; }

        /// <summary>
        /// This stub always reports version 0.0, whereas the native engine reports its own version.
        /// </summary>
        public static void Device_getVersion(IntPtr handle, out int majorVersion, out int minorVersion)
        {
            majorVersion = 0;
            minorVersion = 0;
        }

        public static void Device_playLocalWaveFile(IntPtr handle, int playDeviceId, String waveFile, bool playAsSync, bool loop, int loopInterval) { }
    }
}
