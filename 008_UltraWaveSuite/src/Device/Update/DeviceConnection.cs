/*
 * Detects whether a device is reachable by trying an SSH login as root with a password. It waits
 * up to a timeout in seconds for that login to succeed. WaitForDevice probes once, then starts a
 * poller thread and a countdown thread. The two threads signal each other and the caller through a
 * pair of TaskCompletionSources. All state is static and shared, so the callbacks and Cancel
 * should be set before WaitForDevice, which clears any earlier cancel.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FSM.DotNetSSH.jsch;
using FSM.DotNetSSH.java.util;

namespace UltraWave_Suite.Device.Update
{
    class DeviceConnection
    {
        /// <summary>
        /// Returns true at once if the first probe succeeds; otherwise blocks until the device
        /// answers (true) or the countdown ends or is cancelled (false).
        /// </summary>
        public static bool WaitForDevice(int timeout, string host, string pwd)
        {
            isCancel = false;
            mTimeOut = timeout;
            mHost = host;
            mPwd = pwd;

            Thread.Sleep(200);
            if (isDeviceConnected(mHost, mPwd) == false)
            {
                if (waitForDevicePowerOn(mTimeOut, mHost, mPwd) == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Counts down once per second, reporting the seconds left before each sleep; with second =
        /// 3 the callback sees 2, 1, 0, and after the third sleep tscTimer is completed. It stops
        /// early without signalling when tsc (device found) is completed, or signals tscTimer when
        /// cancelled.
        /// </summary>
        private static void WaitTimeout(int second, TaskCompletionSource<bool> tsc, TaskCompletionSource<bool> tscTimer)
        {
            int leftTime = second;
            while (Thread.CurrentThread.IsAlive)
            {
                if (tsc != null)
                {
                    if (tsc.Task.IsCompleted)
                    {
                        break;
                    }
                }
                leftTime -= 1;
                if (isCancel == true)
                {
                    tscTimer?.TrySetResult(true);
                    break;
                }
                if (mWaitCallback != null)
                {
                    mWaitCallback(leftTime);
                }
                Thread.Sleep(1000);

                if (leftTime == 0)
                {
                    if (tscTimer != null)
                    {
                        tscTimer.TrySetResult(true);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Runs the poller and the countdown on separate threads. The caller's thread busy-loops,
        /// calling the main callback on every pass until either source completes.
        /// </summary>
        private static bool waitForDevicePowerOn(int timeout, string host, string pwd)
        {
            var _TCS = new TaskCompletionSource<bool>();
            var _TCSTimer = new TaskCompletionSource<bool>();

            Thread thTimeout = new Thread(() => WaitTimeout(timeout, _TCS, _TCSTimer));

            Thread thPowerON = new Thread(() => _waitForDevice(_TCS, _TCSTimer, host, pwd));
            thPowerON.Start();
            thTimeout.Start();

            while (_TCS.Task.IsCompleted == false && _TCSTimer.Task.IsCompleted == false)
            {
                if (mWaitMainCallback != null)
                {
                    mWaitMainCallback();
                }
            }

            // _TCS is only ever set to true, so this is true exactly when the poller found the
            // device.
            return _TCS.Task.IsCompleted && _TCS.Task.Result;
        }

        /// <summary>
        /// Probes every 500 ms. On success it completes both sources so the countdown and the
        /// caller's loop both stop. A probe exception is printed and polling continues.
        /// </summary>
        private static void _waitForDevice(TaskCompletionSource<bool> _TCS, TaskCompletionSource<bool> _TCSTimer, string host, string pwd)
        {
            while (Thread.CurrentThread.IsAlive)
            {
                try
                {
                    if (isDeviceConnected(host, pwd))
                    {
                        _TCS?.TrySetResult(true);
                        _TCSTimer?.TrySetResult(false);
                        break;
                    }
                    if (_TCSTimer.Task.IsCompleted)
                    {
                        break;
                    }
                    Thread.Sleep(500);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// Host key checking is off, so an unknown key does not fail the login. Connect waits up to
        /// 500 ms, and any exception counts as not connected.
        /// </summary>
        public static bool isDeviceConnected(string host, string pwd)
        {
            bool bConnected = false;
            JSch jsch = null;
            Session session = null;
            try
            {
                jsch = new JSch();

                session = jsch.getSession("root", host);
                Hashtable config = new Hashtable();
                config.put("StrictHostKeyChecking", "no");
                session.setConfig(config);

                session.setPassword(pwd);
                session.connect(500);
                bConnected = session.isConnected();
            }
            catch
            {
                bConnected = false;
            }
            finally
            {
                // The session is always disconnected, so a probe never leaves a connection open.
                if (session != null)
                {
                    session.disconnect();
                    session = null;
                }
            }

            return bConnected;
        }

        private static bool isCancel = false;
        /// <summary>
        /// Overwritten on every WaitForDevice call.
        /// </summary>
        private static int mTimeOut = 120;
        private static string mHost = null;
        private static string mPwd = null;
        /// <summary>
        /// Receives the seconds left from the countdown thread, not the caller's thread.
        /// </summary>
        private static DeviceWaitCallback mWaitCallback = null;
        /// <summary>
        /// Invoked repeatedly on the caller's thread while it waits.
        /// </summary>
        private static DeviceMainWaitCallback mWaitMainCallback = null;

        public delegate void DeviceWaitCallback(int second);

        public delegate void DeviceMainWaitCallback();

        public static DeviceConnection.DeviceWaitCallback WaitCallback
        {
            set
            {
                mWaitCallback = value;
            }
        }

        public static DeviceConnection.DeviceMainWaitCallback WaitMainCallback
        {
            set
            {
                mWaitMainCallback = value;
            }
        }

        /// <summary>
        /// Checked once per countdown tick, so cancelling takes effect within about a second.
        /// </summary>
        public static bool Cancel
        {
            set
            {
                isCancel = value;
            }
        }
    }
}
