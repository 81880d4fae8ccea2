/*
 * Finds and probes serial ports that belong to a USB serial device. It lists candidate ports from
 * the FTDIBUS enumeration in the Windows registry, checks which one sends the expected keep-alive
 * line, and reads a version string from a port. ScanPortsAsync takes a port list and returns the
 * first port that answers. Each probe opens and closes its port within the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.ObjectModel;
using System.IO.Ports;
using MineTra.TextResources;
using System.Threading.Tasks;

namespace MineTra.Utilities
{
    public static class Icon
    {
        /// <summary>
        /// CheckKeepalive succeeds only when the second line read from the port, after trimming,
        /// equals this text exactly.
        /// </summary>
        static readonly string IconAliveMessage = "INORICON";


        /// <summary>
        /// 获取可用的串口列表
        /// </summary>
        public static ReadOnlyCollection<string> GetPortNames(bool availableOnly = true, ushort usb_vid = 0x0403, ushort usb_pid = 0x6001)
        {
            var portNames = new List<string>();
            var availablePorts = SerialPort.GetPortNames();

            try
            {
                // If the FTDIBUS key is missing, the null key makes the next call throw. The catch
                // then returns every serial port present instead of a filtered list.
                using (var FTDIIN = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\FTDIBUS"))
                {
                    var subKeyNames = FTDIIN.GetSubKeyNames();
                    foreach (var subKeyName in subKeyNames)
                    {
                        // Subkey names are matched by prefix, case ignored, with the ids formatted
                        // as four upper-case hex digits; for example, the defaults give
                        // "VID_0403+PID_6001".
                        if (!subKeyName.StartsWith($"VID_{usb_vid:X4}+PID_{usb_pid:X4}", StringComparison.OrdinalIgnoreCase))
                            continue;
                        var path = $"{Microsoft.Win32.Registry.LocalMachine.Name}\\SYSTEM\\CurrentControlSet\\Enum\\FTDIBUS\\{subKeyName}\\0000\\Device Parameters";
                        var portName = (string)Microsoft.Win32.Registry.GetValue(path, "PortName", null);
                        if (portName is null)
                            continue;
                        // With availableOnly set, ports recorded in the registry but not currently
                        // present are dropped.
                        if (!availableOnly || availablePorts.Contains(portName, StringComparer.OrdinalIgnoreCase))
                        {
                            portNames.Add(portName);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return new ReadOnlyCollection<string>(SerialPort.GetPortNames());
            }
            return new ReadOnlyCollection<string>(portNames);
        }

        public static bool IsPortConnected(string portName)
        {
            return SerialPort.GetPortNames().Contains(portName);
        }


        /// <summary>
        /// 在Windows系统注册表中的键组中根据序列号读取已经连接了的串口，主要是防止用户改名之类的
        /// </summary>
        public static string GetPortNameBySerial()
        {
            var rootPath = $"{Microsoft.Win32.Registry.LocalMachine.Name}\\SYSTEM\\CurrentControlSet\\Enum\\FTDIBUS\\";
            var portNameByBE = (string)Microsoft.Win32.Registry.GetValue(rootPath + "VID_0403+PID_BE10+FTDIIN00A\\0000\\Device Parameters", "PortName", null);
            var portName6001 = (string)Microsoft.Win32.Registry.GetValue(rootPath + "VID_0403+PID_6001+USBIX001A\\0000\\Device Parameters", "PortName", null);
            // The first registry entry takes precedence, and the result is null when neither entry
            // exists.
            return portNameByBE ?? portName6001;
        }


        /// <summary>
        /// 检查当前串口是否是Icon
        /// </summary>
        public static async Task<bool> CheckKeepalive(string portName)
        {
            var output = await Task.Factory.StartNew(() =>
            {
                SerialPort port = null;
                try
                {
                    port = new SerialPort(portName)
                    {
                        ReadTimeout = 250,
                        BaudRate = 38400,
                        RtsEnable = false,
                    };
                    port.Open();
                    // One line is read and discarded, since reading may start in the middle of a
                    // line. A 250 ms timeout on either read throws, so the result is null and the
                    // check reports false.
                    port.ReadLine();
                    return port.ReadLine().Trim(); //The first line may have be broken and we discorded it
                }
                catch (Exception)
                {
                    port?.Close();
                    return null;
                }
                finally
                {
                    port?.Close();
                }
            });
            return output == IconAliveMessage;
        }


        public static async Task<string> ScanPortsAsync(ReadOnlyCollection<string> ports)
        {
            // All checks start as soon as the tasks are created; awaiting them in order only
            // collects the results.
            var tasks = ports.Select(p => CheckKeepalive(p)).ToArray();
            var result = new bool[ports.Count];
            for (int i = 0; i < tasks.Length; i++)
            {
                result[i] = await tasks[i];
            }
            // Returns the first responding port in input order, or null when none responds or the
            // list is empty.
            return ports.Where((o, i) => result[i]).FirstOrDefault();
        }


        public static string QueryVersion(string portName, int maxRetrys = 6)
        {
            var getVersionCommand = "\rVersion\n\n";
            string lastLine = null;
            SerialPort port = new SerialPort(portName)
            {
                StopBits = StopBits.Two,
                BaudRate = 38400,
                ReadTimeout = 250,
                RtsEnable = false,
            };
            try
            {
                port.Open();
                for (int i = 0; i < maxRetrys; i++)
                {
                    // Both calls clear pending input, so the read after the command sees only the
                    // new reply.
                    port.DiscardInBuffer();
                    port.ReadExisting();
                    port.Write(getVersionCommand);
                    var currentLine = port.ReadLine().Trim();
                    // A reply is accepted only when two consecutive reads are identical. For
                    // example, "Ver 1.2.34" read twice yields "1.2.34", while an accepted line
                    // without the d.d.dd pattern yields null. With the default of 6 retries, if no
                    // two consecutive replies match, the result is null.
                    if (currentLine == lastLine)
                    {
                        var match = new Regex(@"\d[.]\d[.]\d{2}").Match(currentLine);
                        return match.Success ? match.Value : null;
                    }
                    else
                    {
                        lastLine = currentLine;
                        continue;
                    }
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                port?.Close();
            }
        }
    }
}
