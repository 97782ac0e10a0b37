/*
 * Exposes a native device manager for enumerating and naming video and audio devices, adjusting
 * volumes, showing camera preview and property windows, running an audio loopback test, reading
 * local IPv4 and IPv6 addresses, reporting a version and playing a local wave file. Every instance
 * works through one static handle, so initialize must succeed once before any other call reaches
 * native code. Each method checks that handle first and returns 0, false or nothing without
 * calling native code when it is zero. unInitialize releases the handle and resets it to zero,
 * which lets initialize run again.
 */
using System;
using System.Text;

namespace PortSIP
{
    class DeviceManager
    {
        /// <summary>
        /// Shared by all instances, and zero means not initialized; calling unInitialize on any
        /// instance disables every other instance too.
        /// </summary>
        private static IntPtr _deviceManagerHandle;
        	public DeviceManager()
        	{
                // The shared handle is kept, so a new instance uses the manager that another
                // instance initialized.
        	}

            public bool initialize()
            {
                // A second call while the handle is live returns false and keeps the existing
                // handle, so false can mean either already initialized or failure.
                if (_deviceManagerHandle != IntPtr.Zero)
                    return false;

                _deviceManagerHandle = PortSIP_NativeMethods.Device_initialize();
                // When the native call yields zero, the field stays zero, so every later call is a
                // no-op and initialize can be retried.
                if (_deviceManagerHandle == IntPtr.Zero)
                    return false;
                else
                    return true;
            }
            public void unInitialize()
            {

                // The native release gets only a non-zero handle, and a repeated unInitialize
                // makes no native call.
                if (_deviceManagerHandle != IntPtr.Zero)
                    PortSIP_NativeMethods.Device_unInitialize(_deviceManagerHandle);

                // Resetting here re-arms initialize and makes every other method take its
                // early-return branch.
                _deviceManagerHandle = IntPtr.Zero;
            }

            public int getVideoDeviceNums()
            {
                // With no handle this returns 0, which looks the same as having no video devices.
                if (_deviceManagerHandle == IntPtr.Zero)
                    return 0;

                return PortSIP_NativeMethods.Device_getVideoDeviceNums(_deviceManagerHandle);
            }

            /// <summary>
            /// The native call writes the name into the caller's StringBuilder, with deviceLength
            /// passed alongside it; false comes back when uninitialized, otherwise the native
            /// result.
            /// </summary>
            public bool getVideoDeviceName(int deviceId, StringBuilder deviceName, int deviceLength)
            {
                if (_deviceManagerHandle == IntPtr.Zero)
                    return false;

                return PortSIP_NativeMethods.Device_getVideoDeviceName(_deviceManagerHandle,
                                                                        deviceId,
                                                                        deviceName,
                                                                        deviceLength);
            }

            /// <summary>
            /// When uninitialized, this returns without showing anything and gives no sign that it
            /// did nothing.
            /// </summary>
            public void showCameraPropertyWindow(IntPtr parentWindow, int deviceId)
            {
                if (_deviceManagerHandle == IntPtr.Zero)
                    return;

                PortSIP_NativeMethods.Device_showCameraPropertyWindow(_deviceManagerHandle, parentWindow, deviceId);
            }

            /// <summary>
            /// Preview goes into the given window at the rectangle x, y, width, height; false when
            /// uninitialized, otherwise whatever the native call reports.
            /// </summary>
            public bool startVideoPreview(IntPtr hwnd, int deviceId, int x, int y, int width, int height)
            {
                if (_deviceManagerHandle == IntPtr.Zero)
                    return false;

                return PortSIP_NativeMethods.Device_startVideoPreview(_deviceManagerHandle,
                                                                    hwnd,
                                                                    deviceId,
                                                                    x,
                                                                    y,
                                                                    width,
                                                                    height);
            }

            public void stopVideoPreview()
            {
                // Stopping with no handle does nothing, so it can be called during teardown after
                // unInitialize.
                if (_deviceManagerHandle == IntPtr.Zero)
                    return;

                PortSIP_NativeMethods.Device_stopVideoPreview(_deviceManagerHandle);
            }

            public int getAudioInputDeviceNums()
            {
                // As with video, 0 here can mean either uninitialized or no input devices.
                if (_deviceManagerHandle == IntPtr.Zero)
                    return 0;

                return PortSIP_NativeMethods.Device_getAudioInputDeviceNums(_deviceManagerHandle);
            }

            public int getAudioOutputDeviceNums()
            {
                if (_deviceManagerHandle == IntPtr.Zero)
                    return 0;

                return PortSIP_NativeMethods.Device_getAudioOutputDeviceNums(_deviceManagerHandle);
            }

            /// <summary>
            /// Follows the same buffer contract as getVideoDeviceName, but for audio input devices.
            /// </summary>
            public bool getAudioInputDeviceName(int deviceId, StringBuilder deviceName, int deviceLength)
            {

                if (_deviceManagerHandle == IntPtr.Zero)
                    return false;

                return PortSIP_NativeMethods.Device_getAudioInputDeviceName(_deviceManagerHandle, 
                                                                            deviceId, 
                                                                            deviceName, 
                                                                            deviceLength);
            }

            /// <summary>
            /// Follows the same buffer contract for audio output devices.
            /// </summary>
            public bool getAudioOutputDeviceName(int deviceId, StringBuilder deviceName, int deviceLength)
            {

                if (_deviceManagerHandle == IntPtr.Zero)
                    return false;

                return PortSIP_NativeMethods.Device_getAudioOutputDeviceName(_deviceManagerHandle, 
                                                                            deviceId, 
                                                                            deviceName,
                                                                            deviceLength);
            }

            public int getAudioInputVolume(int deviceId)
            {

                // A returned 0 cannot be told apart from a device whose volume really is 0.
                if (_deviceManagerHandle == IntPtr.Zero)
                    return 0;

                return PortSIP_NativeMethods.Device_getAudioInputVolume(_deviceManagerHandle, deviceId);
            }

            public int getAudioOutputVolume(int deviceId)
            {

                if (_deviceManagerHandle == IntPtr.Zero)
                    return 0;

                return PortSIP_NativeMethods.Device_getAudioOutputVolume(_deviceManagerHandle, deviceId);
            }

            public void setAudioInputVolume(int deviceId, int volume)
            {

                // Volume changes are silently dropped when uninitialized, so the caller gets no
                // error.
                if (_deviceManagerHandle == IntPtr.Zero)
                    return;

                PortSIP_NativeMethods.Device_setAudioInputVolume(_deviceManagerHandle, deviceId, volume);
            }

            public void setAudioOutputVolume(int deviceId, int volume)
            {
                if (_deviceManagerHandle == IntPtr.Zero)
                    return;

                PortSIP_NativeMethods.Device_setAudioOutputVolume(_deviceManagerHandle, deviceId, volume);
            }

            /// <summary>
            /// Starts a test that links the given input device to the given output device;
            /// stopAudioPlayLoopbackTest ends it, and both do nothing without a handle.
            /// </summary>
            public void startAudioPlayLoopbackTest(int inputDeviceID, int outputDeviceId)
            {
                if (_deviceManagerHandle == IntPtr.Zero)
                    return;

                PortSIP_NativeMethods.Device_startAudioPlayLoopbackTest(_deviceManagerHandle,
                                                                        inputDeviceID,
                                                                        outputDeviceId);
            }

            public void stopAudioPlayLoopbackTest()
            {
                if (_deviceManagerHandle == IntPtr.Zero)
                    return;

                PortSIP_NativeMethods.Device_stopAudioPlayLoopbackTest(_deviceManagerHandle);
            }

            /// <summary>
            /// index selects which local IPv4 address is written into the buffer; false when
            /// uninitialized, otherwise the native result.
            /// </summary>
            public bool getLocalIP(int index, StringBuilder ip, int ipLength)
            {
                if (_deviceManagerHandle == IntPtr.Zero)
                    return false;

                return PortSIP_NativeMethods.Device_getLocalIP(_deviceManagerHandle, index, ip, ipLength);
            }

            /// <summary>
            /// Works the same way as getLocalIP, for IPv6 addresses.
            /// </summary>
            public bool getLocalIP6(int index, StringBuilder ip, int ipLength)
            {
                if (_deviceManagerHandle == IntPtr.Zero)
                    return false;

                return PortSIP_NativeMethods.Device_getLocalIP6(_deviceManagerHandle, index, ip, ipLength);
            }

            public void getVersion(out int majorVersion, out int minorVersion)
            {
                if (_deviceManagerHandle == IntPtr.Zero)
                {
                    // C# requires both out parameters to be assigned before returning, so 0.0 is
                    // reported as the version when there is no handle.
                    majorVersion = 0;
                    minorVersion = 0;
                    return;
                }

                PortSIP_NativeMethods.Device_getVersion(_deviceManagerHandle, out majorVersion, out minorVersion);
            }

            /// <summary>
            /// All five arguments are passed unchanged to native code; playAsSync, loop and
            /// loopInterval are interpreted there, and nothing is played when uninitialized.
            /// </summary>
            public void playLocalWaveFile(int playDeviceId, String waveFile, bool playAsSync, bool loop, int loopInterval)
            {
                if (_deviceManagerHandle == IntPtr.Zero)
                    return;

                PortSIP_NativeMethods.Device_playLocalWaveFile(_deviceManagerHandle,
                                                                playDeviceId,
                                                                waveFile,
                                                                playAsSync,
                                                                loop,
                                                                loopInterval);
            }
    }
}
