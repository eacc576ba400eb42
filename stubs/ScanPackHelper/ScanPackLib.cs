// Stand-in for the scanner controller library (static API). The controller is a device that is not
// on this machine: this plain stand-in is one controller named after this computer, whose sync
// domain can be listed, locked, unlocked and closed, whose files live in a local folder
// (ControllerFolder), whose ports keep the values written to them, and whose motion, laser, job
// definition and vector output calls report success. While a vector dump file is open, output
// calls are written to it as text lines. While its sync domain is open it accepts connections on
// its probe port (127.0.0.1:3333) and closes them when the sync domain closes; it sends no probe
// data. Its enable input is on, as at a station wired and ready. Its in-view and its 2D adapter
// transform (identity until set) keep what is set; initializing it takes the in-view from the
// coordination parameters file copied to it. The transform functions are real math
// (ScanPackLib.Xform.cs).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace ScanPackHelper
{
    public static partial class ScanPackLib
    {
        /// <summary>The handle of the one controller.</summary>
        public const uint ControllerHandle = 1;

        private static readonly object sync = new object();
        private static readonly Stopwatch clock = Stopwatch.StartNew();
        private const float TimePeriod = 0.0001f;
        private static bool open;
        private static bool locked;
        private static bool exiting;
        private static uint units;
        private static string jobDefState = "Stopped";
        private static readonly Dictionary<char, uint> ports = new Dictionary<char, uint>();
        private static readonly Dictionary<string, uint> ids = new Dictionary<string, uint>();
        private static readonly Dictionary<string, Xform_3d_type> xforms = new Dictionary<string, Xform_3d_type>();
        private static Coordination_params_type coordination;
        private static Wobble_params_type wobble;
        private static Laser_params_type laser;
        private static Linesegment_type inView;
        /// <summary>One metre in each of the user units (UserUnits order).</summary>
        private static readonly float[] MetreInUnits = { 1000, 1000000, 39.37008f, 1, 39370.08f, 100, 3.28084f };
        private static StreamWriter vectorDump, pointDump;
        private static TcpListener probeListener;
        private static readonly List<TcpClient> probeClients = new List<TcpClient>();

        /// <summary>The controller's probe port ("scanpack-probe").</summary>
        private const int ProbePort = 3333;

        /// <summary>Name under which the controller's sync domain is listed.</summary>
        public static string ControllerName { get; set; } = Environment.MachineName;

        /// <summary>Local folder that holds the controller's file system ("home" and "config").</summary>
        public static string ControllerFolder { get; set; } = Path.Combine(Path.GetTempPath(), "ScanControllerStandIn");

        private static string HomeFolder => Path.Combine(ControllerFolder, "home");
        private static string ConfigFolder => Path.Combine(ControllerFolder, "config");
        /// <summary>The file that keeps the 2D adapter transform: x and y offset, x and y scale, angle (radians).</summary>
        private static string Adapter2DFile => Path.Combine(ConfigFolder, "Adapter2D.txt");

        /// <summary>An input the controller receives from outside (for example a fieldbus word on port A).</summary>
        public static void SetInputPort(char port, uint value)
        {
            lock (sync) ports[char.ToUpperInvariant(port)] = value;
        }

        /// <summary>The controller's event inputs as it reports them in its status (for example start in bit 2, enable in bit 3).
        /// A station wired and ready has its enable input on.</summary>
        public static uint InputEventStatus { get; set; } = 1u << 3;

        private static bool Valid(uint sdh) => open && sdh == ControllerHandle;

        private static uint Rc(SPK_RC rc) => (uint)rc;

        private static uint Do(uint sdh, Action action = null)
        {
            lock (sync)
            {
                if (!Valid(sdh)) return Rc(SPK_RC.SPK_RC_SCANPACK_NOT_CONNECTED);
                action?.Invoke();
                return Rc(SPK_RC.OK);
            }
        }

        private static void Emit(string line)
        {
            vectorDump?.WriteLine(line);
        }

        #region Library and sync domains

        public static uint InitLaserLIB() => Rc(SPK_RC.OK);

        public static uint spk_close()
        {
            lock (sync) { CloseDumps(); CloseProbePort(); open = false; locked = false; }
            return Rc(SPK_RC.OK);
        }

        public static uint spk_get_sync_domain_names(ref SyncDomainNamesBag bag, uint max_names, ref uint num_names)
        {
            lock (sync)
            {
                bag.sdn = new[] { new SyncDomainName { name = ControllerName, ConnectionStatus = (uint)(locked ? CONNECTION_STATUS.LN_CONNECTED : CONNECTION_STATUS.LN_DISCONNECTED) } };
                num_names = max_names == 0 ? 0u : 1u;
            }
            return Rc(SPK_RC.OK);
        }

        public static uint spk_get_sync_domain(string name, ref uint sdh)
        {
            string n = (name ?? "").Trim().TrimEnd('.');
            if (n.EndsWith(".local", StringComparison.OrdinalIgnoreCase)) n = n.Substring(0, n.Length - 6);
            if (!string.Equals(n, ControllerName, StringComparison.OrdinalIgnoreCase)) return Rc(SPK_RC.ERROR);
            lock (sync) { open = true; sdh = ControllerHandle; OpenProbePort(); }
            return Rc(SPK_RC.OK);
        }

        /// <summary>Listens on the probe port; when another program holds the port, nothing listens here.</summary>
        private static void OpenProbePort()
        {
            if (probeListener != null) return;
            var listener = new TcpListener(IPAddress.Loopback, ProbePort);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            try { listener.Start(); }
            catch (SocketException) { return; }
            probeListener = listener;
            AcceptProbe(listener);
        }

        private static void AcceptProbe(TcpListener listener)
        {
            listener.BeginAcceptTcpClient(ar =>
            {
                TcpClient client;
                try { client = listener.EndAcceptTcpClient(ar); }
                catch (Exception) { return; } // the listener was stopped
                lock (sync)
                {
                    if (probeListener != listener) { client.Close(); return; }
                    probeClients.Add(client);
                }
                AcceptProbe(listener);
            }, null);
        }

        private static void CloseProbePort()
        {
            probeListener?.Stop();
            probeListener = null;
            probeClients.ForEach(c => c.Close());
            probeClients.Clear();
        }

        public static uint spk_get_sync_domain_info(uint sdh, ref SyncDomainInformation info)
        {
            lock (sync)
            {
                if (!Valid(sdh)) return Rc(SPK_RC.SPK_RC_SCANPACK_NOT_CONNECTED);
                Directory.CreateDirectory(HomeFolder);
                Directory.CreateDirectory(ConfigFolder);
                info.m_Name = ControllerName;
                info.m_LaserIpaddress = "127.0.0.1";
                info.m_LaserFileIpaddress = "127.0.0.1";
                info.m_LaserPathHome = HomeFolder;
                info.m_LaserPathConfiguration = ConfigFolder;
            }
            return Rc(SPK_RC.OK);
        }

        public static uint spk_get_sync_domain_status(uint sdh, ref Bridge_status_t status)
        {
            Bridge_status_t s = status;
            uint rc = Do(sdh, () =>
            {
                s = new Bridge_status_t { JobID = Id("job"), ObjectID = Id("object"), FrameID = Frame(), EventStatus = InputEventStatus };
            });
            status = s;
            return rc;
        }

        public static uint spk_lock_sync_domain(uint sdh) => Do(sdh, () => locked = true);

        public static uint spk_unlock_sync_domain(uint sdh) => Do(sdh, () => locked = false);

        public static uint spk_close_sync_domain(uint sdh) => Do(sdh, () => { CloseDumps(); CloseProbePort(); locked = false; open = false; });

        /// <summary>The lock owner as the controller names it: the locking user, or "System Not Locked".</summary>
        public static uint spk_get_lock_owner(uint sdh, ref MessageBag bag, uint length)
        {
            string owner = locked ? Environment.UserName + "@" + Environment.MachineName : "System Not Locked";
            uint rc = Do(sdh);
            if (rc == 0) bag.Message = owner;
            return rc;
        }

        public static uint CheckScanner(string name, ref uint code)
        {
            uint sdh = 0;
            code = 0;
            return spk_get_sync_domain(name, ref sdh);
        }

        public static uint spk_get_outgoing_interface_address(uint sdh, ref uint address)
        {
            uint a = address;
            uint rc = Do(sdh, () => a = BitConverter.ToUInt32(new byte[] { 127, 0, 0, 1 }, 0));
            address = a;
            return rc;
        }

        public static uint spk_get_version_information(uint sdh, ref VersionInfoBag bag, uint length, ref uint count)
        {
            uint rc = Do(sdh);
            if (rc == 0)
            {
                bag.v_info = new VersionInfo[0];
                count = 0;
            }
            return rc;
        }

        #endregion

        #region Files

        public static uint spk_copy_file(uint sdh, string fileName, string localPath, string remotePath, CopyDirection direction)
            => spk_copy_file_signature_update(sdh, fileName, localPath, remotePath, direction, 1);

        public static uint spk_copy_file_signature_update(uint sdh, string fileName, string localPath, string remotePath, CopyDirection direction, uint signatureUpdate)
        {
            lock (sync)
            {
                if (!Valid(sdh)) return Rc(SPK_RC.SPK_RC_SCANPACK_NOT_CONNECTED);
                try
                {
                    string remote = Path.Combine(string.IsNullOrEmpty(remotePath) ? HomeFolder : remotePath, fileName);
                    string local = Path.Combine(localPath ?? "", fileName);
                    string from = direction == CopyDirection.PUT ? local : remote;
                    string to = direction == CopyDirection.PUT ? remote : local;
                    if (!File.Exists(from)) return Rc(SPK_RC.ERROR);
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(to)));
                    File.Copy(from, to, true);
                    return Rc(SPK_RC.OK);
                }
                catch (Exception)
                {
                    return Rc(SPK_RC.ERROR);
                }
            }
        }

        public static uint spk_scanner_file_exists(uint sdh, string fileName, ref int exists)
        {
            int e = 0;
            uint rc = Do(sdh, () => e = File.Exists(Path.Combine(HomeFolder, fileName)) ? 1 : 0);
            exists = e;
            return rc;
        }

        /// <summary>Size of the controller's file storage; the free part is what the files in "home" leave of it.</summary>
        public static long StorageCapacityBytes { get; set; } = 256L * 1024 * 1024;

        public static uint spk_get_disk_space(uint sdh, ref ulong availableBytes, ref ulong totalBytes)
        {
            long used = 0;
            uint rc = Do(sdh, () =>
            {
                if (Directory.Exists(HomeFolder))
                    foreach (var f in Directory.GetFiles(HomeFolder)) used += new FileInfo(f).Length;
            });
            totalBytes = (ulong)StorageCapacityBytes;
            availableBytes = (ulong)Math.Max(0, StorageCapacityBytes - used);
            return rc;
        }

        public static uint spk_scanner_file_list(uint sdh, ref ScannerFileBag bag, uint max_files, ref uint num_files)
        {
            var list = new List<ScannerFile>();
            uint rc = Do(sdh, () =>
            {
                if (!Directory.Exists(HomeFolder)) return;
                foreach (var f in Directory.GetFiles(HomeFolder))
                {
                    if (list.Count >= max_files) break;
                    list.Add(new ScannerFile { name = Path.GetFileName(f), size = (uint)new FileInfo(f).Length });
                }
            });
            bag.scanner_file = list.ToArray();
            num_files = (uint)list.Count;
            return rc;
        }

        public static uint spk_scanner_file_remove(uint sdh, string fileName)
        {
            lock (sync)
            {
                if (!Valid(sdh)) return Rc(SPK_RC.SPK_RC_SCANPACK_NOT_CONNECTED);
                string path = Path.Combine(HomeFolder, fileName ?? "");
                if (!File.Exists(path)) return Rc(SPK_RC.ERROR);
                File.Delete(path);
                return Rc(SPK_RC.OK);
            }
        }

        #endregion

        #region Dump files

        public static uint spk_open_vector_dump_file(uint sdh, string fileName) => Do(sdh, () =>
        {
            vectorDump?.Dispose();
            vectorDump = new StreamWriter(fileName, false);
        });

        public static uint spk_close_vector_dump_file(uint sdh) => Do(sdh, () => { vectorDump?.Dispose(); vectorDump = null; });

        public static uint spk_open_point_dump_file(uint sdh, string fileName) => Do(sdh, () =>
        {
            pointDump?.Dispose();
            pointDump = new StreamWriter(fileName, false);
        });

        public static uint spk_close_point_dump_file(uint sdh) => Do(sdh, () => { pointDump?.Dispose(); pointDump = null; });

        public static uint spk_open_point_dump_file_bin(uint sdh, string fileName) => spk_open_point_dump_file(sdh, fileName);

        public static uint spk_close_point_dump_file_bin(uint sdh) => spk_close_point_dump_file(sdh);

        private static void CloseDumps()
        {
            vectorDump?.Dispose(); vectorDump = null;
            pointDump?.Dispose(); pointDump = null;
        }

        #endregion

        #region Output, timing and job definitions

        public static uint spk_output_vectors(uint sdh, float rate, Linesegment_type[] vectors, uint count) => exiting ? Rc(SPK_RC.SPK_STOPPED_CALLER_REQUEST) : Do(sdh, () =>
        {
            for (int i = 0; i < count && i < vectors.Length; i++)
            {
                var v = vectors[i];
                Emit(FormattableString.Invariant($"vector {v.Start.x} {v.Start.y} {v.Start.z} {v.End.x} {v.End.y} {v.End.z}"));
                pointDump?.WriteLine(FormattableString.Invariant($"{v.End.x} {v.End.y} {v.End.z}"));
            }
        });

        public static uint spk_output_points(uint sdh, float rate, Point_3d_type[] points, uint count) => exiting ? Rc(SPK_RC.SPK_STOPPED_CALLER_REQUEST) : Do(sdh, () =>
        {
            for (int i = 0; i < count && i < points.Length; i++)
            {
                var p = points[i];
                Emit(FormattableString.Invariant($"point {p.x} {p.y} {p.z}"));
                pointDump?.WriteLine(FormattableString.Invariant($"{p.x} {p.y} {p.z}"));
            }
        });

        public static uint spk_park(uint sdh, float rate, ref Point_3d_type pt)
        {
            var p = pt;
            return Do(sdh, () => Emit(FormattableString.Invariant($"park {p.x} {p.y} {p.z}")));
        }

        public static uint spk_strobe_image(uint sdh, float rate, ref Point_3d_type pt, uint mask, float exposure, float minPeriod)
        {
            var p = pt;
            return Do(sdh, () => Emit(FormattableString.Invariant($"strobe {p.x} {p.y} {p.z} {exposure}")));
        }

        public static uint spk_wait(uint sdh, float time) => Do(sdh, () => Emit(FormattableString.Invariant($"wait {time}")));
        public static uint spk_delay(uint sdh, float time) => Do(sdh, () => Emit(FormattableString.Invariant($"delay {time}")));
        public static uint spk_finish_vectors(uint sdh) => Do(sdh, () => Emit("finish"));
        /// <summary>Stops the output in progress; later output is refused until spk_clear_exit.</summary>
        public static uint spk_exit(uint sdh) => Do(sdh, () => { exiting = true; Emit("exit"); });
        public static uint spk_clear_exit(uint sdh) => Do(sdh, () => exiting = false);
        public static uint spk_set_focus_offset(uint sdh, float offset) => Do(sdh, () => Emit(FormattableString.Invariant($"focus_offset {offset}")));
        public static uint spk_set_end_of_job(uint sdh) => Do(sdh, () => Emit("end_of_job"));
        public static uint spk_set_wait_on_event(uint sdh, uint ev) => Do(sdh, () => Emit("wait_on_event " + ev));
        public static uint spk_set_trigger(uint sdh, uint trigger) => Do(sdh);
        public static uint spk_stream_enable(uint sdh, uint enable) => Do(sdh);

        public static uint spk_jobdef_start(uint sdh) => Do(sdh, () => jobDefState = "Running");
        public static uint spk_jobdef_pause(uint sdh) => Do(sdh, () => jobDefState = "Paused");
        public static uint spk_jobdef_stop(uint sdh) => Do(sdh, () => jobDefState = "Stopped");

        private static uint Frame() => (uint)(clock.Elapsed.TotalSeconds / TimePeriod);

        public static uint spk_get_frame_number(uint sdh, ref uint frame)
        {
            uint f = frame;
            uint rc = Do(sdh, () => f = Frame());
            frame = f;
            return rc;
        }

        public static uint spk_get_system_parameters(uint sdh, ref SystemParams param)
        {
            uint rc = Do(sdh);
            if (rc == 0) param.timePeriod = TimePeriod;
            return rc;
        }

        public static uint spk_get_robot_time(uint sdh, ref double time) => GetTime(sdh, ref time);
        public static uint spk_get_trajectory_time(uint sdh, ref double time) => GetTime(sdh, ref time);
        public static uint spk_get_trajectory_start_time(uint sdh, ref double time) => GetTime(sdh, ref time);

        private static uint GetTime(uint sdh, ref double time)
        {
            uint rc = Do(sdh);
            if (rc == 0) time = clock.Elapsed.TotalSeconds;
            return rc;
        }

        #endregion

        #region Ports, ids and registers

        private static uint SetBits(uint sdh, char port, uint mask, bool set) => Do(sdh, () =>
        {
            ports.TryGetValue(port, out uint v);
            ports[port] = set ? v | mask : v & ~mask;
        });

        private static uint GetPort(uint sdh, char port, ref uint value)
        {
            uint v = value;
            uint rc = Do(sdh, () => { ports.TryGetValue(port, out v); });
            value = v;
            return rc;
        }

        public static uint spk_set_port_c(uint sdh, uint mask) => SetBits(sdh, 'C', mask, true);
        public static uint spk_set_port_c_msg(uint sdh, uint mask) => SetBits(sdh, 'C', mask, true);
        public static uint spk_clear_port_c(uint sdh, uint mask) => SetBits(sdh, 'C', mask, false);
        public static uint spk_clear_port_c_msg(uint sdh, uint mask) => SetBits(sdh, 'C', mask, false);
        public static uint spk_set_port_f(uint sdh, uint mask) => SetBits(sdh, 'F', mask, true);
        public static uint spk_set_port_f_msg(uint sdh, uint mask) => SetBits(sdh, 'F', mask, true);
        public static uint spk_clear_port_f(uint sdh, uint mask) => SetBits(sdh, 'F', mask, false);
        public static uint spk_clear_port_f_msg(uint sdh, uint mask) => SetBits(sdh, 'F', mask, false);
        public static uint spk_set_port_s_msg(uint sdh, uint mask) => SetBits(sdh, 'S', mask, true);
        public static uint spk_clear_port_s(uint sdh, uint mask) => SetBits(sdh, 'S', mask, false);
        public static uint spk_clear_port_s_msg(uint sdh, uint mask) => SetBits(sdh, 'S', mask, false);

        public static uint spk_get_port_a(uint sdh, uint location, ref uint value) => GetPort(sdh, 'A', ref value);
        public static uint spk_get_port_b(uint sdh, uint location, ref uint value) => GetPort(sdh, 'B', ref value);
        public static uint spk_get_port_c(uint sdh, uint location, ref uint value) => GetPort(sdh, 'C', ref value);
        public static uint spk_get_port_f(uint sdh, uint location, ref uint value) => GetPort(sdh, 'F', ref value);
        public static uint spk_get_port_h(uint sdh, uint location, ref uint value) => GetPort(sdh, 'H', ref value);
        public static uint spk_get_port_r(uint sdh, uint location, ref uint value) => GetPort(sdh, 'R', ref value);
        public static uint spk_get_port_s(uint sdh, uint location, ref uint value) => GetPort(sdh, 'S', ref value);
        public static uint spk_get_port_x(uint sdh, uint location, ref uint value) => GetPort(sdh, 'X', ref value);
        public static uint spk_get_port_y(uint sdh, uint location, ref uint value) => GetPort(sdh, 'Y', ref value);
        public static uint spk_get_laser_cmd(uint sdh, uint location, ref uint value) => GetPort(sdh, 'L', ref value);

        private static uint Id(string name) { ids.TryGetValue(name, out uint v); return v; }

        private static uint SetId(uint sdh, string name, uint id) => Do(sdh, () => ids[name] = id);

        private static uint GetId(uint sdh, string name, ref uint id)
        {
            uint v = id;
            uint rc = Do(sdh, () => v = Id(name));
            id = v;
            return rc;
        }

        public static uint spk_set_object_id(uint sdh, uint id) => SetId(sdh, "object", id);
        public static uint spk_get_object_id(uint sdh, ref uint id) => GetId(sdh, "object", ref id);
        public static uint spk_set_job_id(uint sdh, uint id) => SetId(sdh, "job", id);
        public static uint spk_set_ldd_object_id(uint sdh, uint id) => SetId(sdh, "ldd", id);
        public static uint spk_get_ldd_object_id(uint sdh, ref uint id) => GetId(sdh, "ldd", ref id);
        public static uint spk_set_sequence_id(uint sdh, uint id) => SetId(sdh, "sequence", id);
        public static uint spk_get_sequence_id(uint sdh, ref uint id) => GetId(sdh, "sequence", ref id);
        public static uint spk_set_z_dest(uint sdh, uint register) => SetId(sdh, "zdest", register);
        public static uint spk_set_z_src(uint sdh, uint register) => SetId(sdh, "zsrc", register);

        #endregion

        #region Stored transforms and parameters

        private static uint SetXform(uint sdh, string name, ref Xform_3d_type xform)
        {
            var x = xform;
            return Do(sdh, () => xforms[name] = x);
        }

        private static uint GetXform(uint sdh, string name, ref Xform_3d_type xform)
        {
            var x = xform;
            uint rc = Do(sdh, () => { if (!xforms.TryGetValue(name, out x)) x = Identity(); });
            xform = x;
            return rc;
        }

        public static uint spk_set_object_xform(uint sdh, ref Xform_3d_type xform) => SetXform(sdh, "object", ref xform);
        public static uint spk_get_object_xform(uint sdh, ref Xform_3d_type xform) => GetXform(sdh, "object", ref xform);
        public static uint spk_set_work_2_world_xform(uint sdh, ref Xform_3d_type xform) => SetXform(sdh, "work2world", ref xform);
        public static uint spk_get_work_2_world_xform(uint sdh, ref Xform_3d_type xform) => GetXform(sdh, "work2world", ref xform);
        public static uint SetAdapterMatrix(uint sdh, ref Xform_3d_type xform) => SetXform(sdh, "adapter", ref xform);
        public static uint GetAdapterMatrix(uint sdh, ref Xform_3d_type xform) => GetXform(sdh, "adapter", ref xform);
        public static uint SetStage2WorldXform(uint sdh, ref Xform_3d_type xform) => SetXform(sdh, "stage2world", ref xform);
        public static uint GetStage2WorldXform(uint sdh, ref Xform_3d_type xform) => GetXform(sdh, "stage2world", ref xform);
        public static uint SaveStageTransform(uint sdh, ref Xform_3d_type xform, IntPtr errorText) => SetXform(sdh, "stage2world", ref xform);

        public static uint spk_get_jacobian_xform(uint sdh, ref Point_3d_type pt, ref Xform_3d_type jacobian)
        {
            uint rc = Do(sdh);
            if (rc == 0) jacobian = Identity();
            return rc;
        }

        public static uint spk_clear_work_2_world_xform_trajectory(uint sdh) => Do(sdh);

        public static uint spk_add_work_2_world_xform_trajectory_point(uint sdh, ref Xform_3d_type xform, double time, uint flags) => Do(sdh);

        public static uint spk_get_work_2_world_xform_trajectory_xform(uint sdh, ref Xform_3d_type xform, double time, ref uint flags)
            => spk_get_work_2_world_xform(sdh, ref xform);

        public static uint spk_get_coordination_parameters(uint sdh, ref Coordination_params_type param)
        {
            var p = param;
            uint rc = Do(sdh, () => p = coordination);
            param = p;
            return rc;
        }

        public static uint spk_set_coordination_parameters(uint sdh, ref Coordination_params_type param)
        {
            var p = param;
            return Do(sdh, () => coordination = p);
        }

        public static uint spk_get_wobble_parameters(uint sdh, ref Wobble_params_type param)
        {
            var p = param;
            uint rc = Do(sdh, () => p = wobble);
            param = p;
            return rc;
        }

        public static uint spk_set_wobble_parameters(uint sdh, ref Wobble_params_type param)
        {
            var p = param;
            return Do(sdh, () => wobble = p);
        }

        public static uint spk_get_laser_parameters(uint sdh, ref Laser_params_type param)
        {
            var p = param;
            uint rc = Do(sdh, () => p = laser);
            param = p;
            return rc;
        }

        public static uint spk_set_laser_parameters(uint sdh, ref Laser_params_type param)
        {
            var p = param;
            return Do(sdh, () => laser = p);
        }

        public static uint spk_get_in_view(uint sdh, ref Linesegment_type value)
        {
            var v = value;
            uint rc = Do(sdh, () => v = inView);
            value = v;
            return rc;
        }

        public static uint spk_set_in_view(uint sdh, ref Linesegment_type value)
        {
            var v = value;
            return Do(sdh, () => inView = v);
        }

        public static uint SetUnits(uint unit)
        {
            lock (sync) units = unit;
            return Rc(SPK_RC.OK);
        }

        #endregion

        #region Laser, head and stages (plain but for InitScanner and the 2D adapter: report success, leave values at their defaults)

        /// <summary>Takes the in-view (in metres) from the coordination parameters file copied to the
        /// controller's home folder, else to its configuration folder.</summary>
        public static uint InitScanner(uint sdh) => Do(sdh, () =>
        {
            string file = Path.Combine(HomeFolder, "CoordinationParams.xml");
            if (!File.Exists(file)) file = Path.Combine(ConfigFolder, "CoordinationParams.xml");
            if (!File.Exists(file)) return;
            var root = new System.Xml.XmlDocument();
            root.Load(file);
            Func<string, float> read = path => float.Parse(root.DocumentElement.SelectSingleNode("InView/" + path).InnerText, CultureInfo.InvariantCulture) * MetreInUnits[units];
            inView = new Linesegment_type
            {
                Start = new Point_3d_type { x = read("Start/x"), y = read("Start/y"), z = read("Start/z") },
                End = new Point_3d_type { x = read("End/x"), y = read("End/y"), z = read("End/z") }
            };
        });
        public static uint TurnOnLaser(uint sdh, LASER_SELECT laser) => Do(sdh, () => Emit("laser_on " + laser));
        public static uint TurnOffLaser(uint sdh) => Do(sdh, () => Emit("laser_off"));
        public static uint SetCalibrationTable(uint sdh, LASER_SELECT laser) => Do(sdh);
        public static uint SetFifoSizeProportional(uint sdh, uint proportion) => Do(sdh);
        public static int GetLaserType(uint sdh) => 0;
        public static uint GetLaserDescription(uint sdh, out LaserDescription description)
        {
            description = new LaserDescription { Model = "", SN = "", MaxPower = 1, MaxRingPower = 1 };
            return Do(sdh);
        }
        public static uint GetLaserStatus(uint sdh, ref Laser_Status_Record status) => Do(sdh);
        public static uint GetHeadConfig(uint sdh, ref Head_Config_type config) => Do(sdh);
        public static uint GetRotaryConfig(uint sdh, ref Rotary_Config_type config) => Do(sdh);
        public static uint SetRotaryConfig(uint sdh, ref Rotary_Config_type config) => Do(sdh);
        public static uint GetFocusCheckPosition(uint sdh, ref Point_3d_type location) => Do(sdh);
        public static uint GetAdapter2D(uint sdh, ref float xoff, ref float yoff, ref float xscale, ref float yscale, ref float angle)
        {
            float[] a = null;
            uint rc = Do(sdh, () => a = File.Exists(Adapter2DFile) ? Array.ConvertAll(File.ReadAllText(Adapter2DFile).Split(' '), s => float.Parse(s, CultureInfo.InvariantCulture)) : new float[] { 0, 0, 1, 1, 0 });
            if (rc == 0) { xoff = a[0]; yoff = a[1]; xscale = a[2]; yscale = a[3]; angle = a[4]; }
            return rc;
        }
        public static uint SetAdapter2D(uint sdh, ref float xoff, ref float yoff, ref float xscale, ref float yscale, ref float angle)
        {
            var a = new[] { xoff, yoff, xscale, yscale, angle };
            return Do(sdh, () => { Directory.CreateDirectory(ConfigFolder); File.WriteAllText(Adapter2DFile, string.Join(" ", Array.ConvertAll(a, f => f.ToString("R", CultureInfo.InvariantCulture)))); });
        }
        public static uint ConfigVectorsScan(uint sdh, ref Scan_Vectors_Config_Data data, Laser_Table_Entry[] table, int length, ref Laser_Table_Entry_Bag repaired, uint maxRepaired, ref uint numFixed) => Do(sdh);
        public static uint ConfigPointsScan(uint sdh, ref Scan_Points_Config_Data data) => Do(sdh);
        public static uint ConfigPointsMark(uint sdh, ref Marker_Config data) => Do(sdh);
        public static uint ConfigVectorsMark(uint sdh, ref Marker_Config data) => Do(sdh);
        public static uint ConfigPointWeld(uint sdh, ref Weld_Point_Config_Data data) => Do(sdh);
        public static uint ConfigPointMeasurement(uint sdh, ref Weld_Point_Config_Data data) => Do(sdh);
        public static uint ConfigVectWeld(uint sdh, ref Weld_Config_Data data) => Do(sdh);
        public static uint spk_get_vector_parameters(uint sdh, ref Vector_params_type param) => Do(sdh);
        public static uint spk_get_point_parameters(uint sdh, ref Point_params_type param) => Do(sdh);
        public static uint spk_get_xy_3db_bandwidth(uint sdh, ref float bandwidth) => Do(sdh);
        public static uint spk_get_work_max_xy_accel(uint sdh, ref float accel) => Do(sdh);
        public static uint spk_get_workspace_position(uint sdh, ref Point_3d_type location) => Do(sdh);
        public static uint spk_get_head_hw_info(uint sdh, ref HEAD_HW_INFO info) => Do(sdh);
        public static uint spk_get_scanner_hw_info(uint sdh, ref SCANNER_HW_INFO info) => Do(sdh);
        public static uint spk_get_scanner_space(uint sdh, ref SCANNER_SPACE space) => Do(sdh);
        public static uint spk_get_monitor_error_info(uint sdh, ref Monitor_Error_Info info)
        {
            uint rc = Do(sdh);
            if (rc == 0) info.errorString = string.Empty;
            return rc;
        }
        public static uint spk_get_temp(uint sdh, uint select, ref float value) => Do(sdh);
        public static uint spk_get_photo(uint sdh, uint select, ref float value) => Do(sdh);
        public static uint spk_get_voltage(uint sdh, uint select, ref float value) => Do(sdh);
        public static uint spk_clear_pulse_table(uint sdh) => Do(sdh);
        public static uint spk_add_pulse_table_entry(uint sdh, ref Pulse_laser_entry_type entry) => Do(sdh);
        public static uint spk_clear_vector_laser_table(uint sdh) => Do(sdh);
        public static uint spk_add_vector_laser_table_entry(uint sdh, ref Vector_laser_entry_type entry) => Do(sdh);
        public static uint spk_reset_tracking(uint sdh) => Do(sdh);
        public static uint spk_reset_tracking_no_wait_for_start(uint sdh) => Do(sdh);
        public static uint spk_clear_stage_count(uint sdh, uint mask) => Do(sdh);
        public static uint spk_init_stage(uint sdh, uint mask) => Do(sdh);
        public static uint spk_turn_off_stage(uint sdh, uint mask) => Do(sdh);
        public static uint spk_move_stage(uint sdh, float accel, float velocity, ref Point_3d_type pt) => Do(sdh);
        public static uint MoveStage(uint sdh, ref Point_3d_type pt) => Do(sdh);
        public static uint spk_move_axis(uint sdh, uint stage, float accel, float velocity, int position) => Do(sdh);
        public static uint spk_wait_stage_done(uint sdh) => Do(sdh);
        public static uint spk_get_stage_status(uint sdh, uint stage, ref Stage_status_type status) => Do(sdh);
        public static uint spk_get_stage_position(uint sdh, ref Point_3d_type pt) => Do(sdh);

        #endregion
    }

    /// <summary>Retries a library call.</summary>
    public static class ScanPackUtilities
    {
        /// <summary>
        /// Calls <paramref name="call"/> until it returns OK or <paramref name="attempts"/> calls
        /// have been made, waiting <paramref name="delayMs"/> between calls. Returns the last code.
        /// </summary>
        public static SPK_RC RetryScanPack(Func<SPK_RC> call, int attempts, int delayMs)
        {
            SPK_RC rc = call();
            for (int i = 1; i < attempts && rc != SPK_RC.OK; i++)
            {
                System.Threading.Thread.Sleep(delayMs);
                rc = call();
            }
            return rc;
        }
    }
}
