/*
 * Builds the runtime communication channels and device objects from the configuration DataSet.
 * OpenPorts walks DataTableComm and creates one channel wrapper per row: a serial port, a USB port
 * or a TCP master. It appends each wrapper to the caller's list, then calls OpenComm on every used
 * serial and USB channel; TCP channels are not opened here. The same list then goes to
 * FillListDevices, which walks DataTableDevices, skips unused devices and restores each device's
 * version, alarm list and storage settings. Each device is bound to the channel whose ID matches
 * KEYID_DTCOMM, so the channel list must be filled before devices are built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using Modbus.Device;
using FtdAdapter;
using PMS.ModbusTCP;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data;
using log4net;
using System.Reflection;

namespace PMS
{
    /// <summary>
    /// Holds no state besides the logger; both methods work only on the DataSet and the list passed
    /// in.
    /// </summary>
    public static class PortComm
    {
        /// <summary>
        /// Logger named after the declaring type; it records each channel added and each device
        /// that gets no TCP master.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        //=================================================================================
        //  Открытия портов на компьютере согласно базе данных
        //=================================================================================
        public static List<IDevices> OpenPorts(PMSdsServer ds, ref List<IComm> listCommChannels)
        {
            // The caller's listCommChannels is appended to, never cleared. Entries already in it
            // stay, take part in the opening loops below, and can be matched by the device lookup.
            foreach (PMSdsServer.DataTableCommRow row in ds.DataTableComm.Rows)
            {
                bool useComm = row.USE;
                // The integer column is cast straight to TYPE_COMM; a value with no matching case
                // falls through the switch and the row makes no channel.
                TYPE_COMM type_comm = (TYPE_COMM)row.TYPE_COMM;
                int id = row.ID;

                switch (type_comm)
                {
                    case TYPE_COMM.COM_PORT:
                        string PortNameComm = row.PORT_COM;
                        // Retries, wait and read timeout stay on the wrapper. They reach the
                        // Modbus transport only later, when FillListDevices creates the RTU master
                        // for a device on this port.
                        MyComPort comPort = new MyComPort { IsOpen = false, ID = id, Use = useComm, TYPE_COMM = type_comm, CommIdentification = PortNameComm, Retries = row.PORT_COM_RETRIES, WaitToRetryMilliseconds = row.PORT_COM_RETRIES_WAIT, ReadTimeout = row.PORT_COM_READ_TIMEOUT };
                        int WTout = row.PORT_COM_WRITE_TIMEOUT;
                        // A stored write timeout of 0 becomes -1, the infinite-timeout value of
                        // SerialPort, so 0 means no limit rather than failing at once. Any other
                        // value, e.g. 500, is used as given in milliseconds.
                        if (WTout == 0) { comPort.WriteTimeout = -1; }
                        else { comPort.WriteTimeout = WTout; }
                        // The SerialPort is only configured here, not opened. The numeric Parity
                        // and StopBits columns are cast straight to the System.IO.Ports enums, so
                        // they must hold those enums' numeric values.
                        SerialPort serialPort = new SerialPort
                        {
                            PortName = PortNameComm,
                            BaudRate = (Int32)Convert.ToInt32(row.PORT_COM_BAUDRATE),
                            DataBits = (Int32)Convert.ToInt32(row.PORT_COM_DATABITS),
                            Parity = (Parity)Convert.ToInt32(row.PORT_COM_PARITY),
                            StopBits = (StopBits)Convert.ToInt32(row.PORT_COM_STOPBITS)
                        };
                        comPort.CommInterface = serialPort;
                        listCommChannels.Add(comPort);
                        Log.Info("COMPort added " + PortNameComm);
                        break;
                    //////
                    case TYPE_COMM.PORT_USB:
                        string PortNameUsb = row.PORT_USB;
                        // Unlike the COM branch, the USB write timeout is taken as stored, so 0 is
                        // not turned into -1 here.
                        MyFtdUsbPort usbPort = new MyFtdUsbPort { IsOpen = false, ID = id, Use = useComm, TYPE_COMM = type_comm, CommIdentification = PortNameUsb, Retries = row.PORT_USB_RETRIES, WaitToRetryMilliseconds = row.PORT_USB_RETRIES_WAIT, ReadTimeout = row.PORT_USB_READ_TIMEOUT, WriteTimeout = row.PORT_USB_WRITE_TIMEOUT };
                        // The driver object gets a fixed read timeout of 1000 ms. The row's read
                        // timeout lives on the wrapper and reaches the Modbus transport in
                        // FillListDevices.
                        FtdUsbPort ftdUsbPort = new FtdUsbPort()
                        {
                            BaudRate = (Int32)Convert.ToInt32(row.PORT_USB_BAUDRATE),
                            DataBits = (Int32)Convert.ToInt32(row.PORT_USB_DATABITS),
                            Parity = (FtdParity)Convert.ToInt32(row.PORT_USB_PARITY),
                            StopBits = (FtdStopBits)Convert.ToInt32(row.PORT_USB_STOPBITS),
                            ReadTimeout = 1000
                        };
                        usbPort.CommInterface = ftdUsbPort;
                        listCommChannels.Add(usbPort);
                        Log.Info("USBPort added " + PortNameUsb);
                        break;
                    //////
                    case TYPE_COMM.MODBUS_TCP:
                        // IP, port and ping flag travel as a Hashtable in CommIdentification under
                        // the keys ip, port and withPing; the log line below reads the first two.
                        Hashtable PortTable1 = new Hashtable();
                        PortTable1["ip"] = row.PORT_TCP_IP;
                        PortTable1["port"] = row.PORT_TCP_PORT;
                        PortTable1["withPing"] = row.PORT_TCP_WITH_PING;
                        MySocketPort tcp_port_tcp = new MySocketPort { IsOpen = false, ID = id, Use = useComm, TYPE_COMM = type_comm, CommIdentification = PortTable1,
                            PROTOCOL = (TYPE_PROTOCOL)row.PROTOCOL } ;
                        // The strongly typed row throws when a column is DBNull, so any missing
                        // value drops all four settings to the fallbacks: no retries, 2000 ms wait
                        // and read timeout, write timeout 0. Values read before the failing column
                        // are overwritten as well.
                        try
                        {
                            tcp_port_tcp.Retries = row.PORT_TCP_RETRIES;
                            tcp_port_tcp.WaitToRetryMilliseconds = row.PORT_TCP_RETRIES_WAIT;
                            tcp_port_tcp.ReadTimeout = row.PORT_TCP_READ_TIMEOUT;
                            tcp_port_tcp.WriteTimeout = row.PORT_TCP_WRITE_TIMEOUT;
                        }
                        catch
                        {
                            tcp_port_tcp.Retries = 0;
                            tcp_port_tcp.WaitToRetryMilliseconds = 2000;
                            tcp_port_tcp.ReadTimeout = 2000;
                            tcp_port_tcp.WriteTimeout = 0;
                        }

                        // The protocol picks the master kind: RTU gets MasterRTU and the four
                        // TCP-like protocols share MasterTCP. Any other protocol leaves
                        // CommInterface unset, and FillListDevices then logs a warning and builds
                        // no device for it.
                        switch(tcp_port_tcp.PROTOCOL)
                        {
                            case TYPE_PROTOCOL.RTU:
                                // The read timeout is narrowed to ushort, so it must stay within 0
                                // to 65535 ms to survive the cast. A Retries of 0, including the
                                // fallback above, sets InfiniteLoop on the master.
                                MasterRTU port1 = new MasterRTU { timeout = (ushort)tcp_port_tcp.ReadTimeout };
                                if (tcp_port_tcp.Retries == 0)
                                    port1.InfiniteLoop = true;
                                tcp_port_tcp.CommInterface = port1;
                                break;
                            case TYPE_PROTOCOL.TCP:
                            case TYPE_PROTOCOL.FTP:
                            case TYPE_PROTOCOL.MGSLIV:
                            case TYPE_PROTOCOL.FTP_MGSLIV:
                                MasterTCP port2 = new MasterTCP { timeout = (ushort)tcp_port_tcp.ReadTimeout };
                                if (tcp_port_tcp.Retries == 0)
                                    port2.InfiniteLoop = true;
                                tcp_port_tcp.CommInterface = port2;
                                break;
                        }                        
                        
                        // The channel is added even when CommInterface stayed unset, so it can
                        // still be found by ID.
                        listCommChannels.Add(tcp_port_tcp);
                        Log.Info("TCP socket added " + PortTable1["ip"] + ":" + PortTable1["port"]);
                        break;
                    //////
                    case TYPE_COMM.MODBUS_TCP_PLA33SLAVE:
                        // Same construction as the MODBUS_TCP case; only the TYPE_COMM kept on the
                        // channel and the log text differ. FillListDevices treats both types
                        // alike.
                        Hashtable PortTable = new Hashtable();
                        PortTable["ip"] = row.PORT_TCP_IP;
                        PortTable["port"] = row.PORT_TCP_PORT;
                        PortTable["withPing"] = row.PORT_TCP_WITH_PING;
                        MySocketPort tcp_port = new MySocketPort { IsOpen = false, ID = id, Use = useComm, TYPE_COMM = type_comm, CommIdentification = PortTable, 
                            PROTOCOL = (TYPE_PROTOCOL)row.PROTOCOL };
                        try
                        {
                            tcp_port.Retries = row.PORT_TCP_RETRIES;
                            tcp_port.WaitToRetryMilliseconds = row.PORT_TCP_RETRIES_WAIT;
                            tcp_port.ReadTimeout = row.PORT_TCP_READ_TIMEOUT;
                            tcp_port.WriteTimeout = row.PORT_TCP_WRITE_TIMEOUT;
                        }
                        catch
                        {
                            tcp_port.Retries = 0;
                            tcp_port.WaitToRetryMilliseconds = 2000;
                            tcp_port.ReadTimeout = 2000;
                            tcp_port.WriteTimeout = 0;
                        }

                        switch (tcp_port.PROTOCOL)
                        {
                            case TYPE_PROTOCOL.RTU:
                                MasterRTU port1 = new MasterRTU { timeout = (ushort)tcp_port.ReadTimeout };
                                if (tcp_port.Retries == 0)
                                    port1.InfiniteLoop = true;
                                tcp_port.CommInterface = port1;
                                break;
                            case TYPE_PROTOCOL.TCP:
                            case TYPE_PROTOCOL.FTP:
                            case TYPE_PROTOCOL.MGSLIV:
                            case TYPE_PROTOCOL.FTP_MGSLIV:
                                MasterTCP port2 = new MasterTCP { timeout = (ushort)tcp_port.ReadTimeout };
                                if (tcp_port.Retries == 0)
                                    port2.InfiniteLoop = true;
                                tcp_port.CommInterface = port2;
                                break;
                        }
                        
                        listCommChannels.Add(tcp_port);
                        Log.Info("MTP added.");
                        break;
                    //////
                }
            }

            //Открытие Com портов
            if (listCommChannels.Count > 0)
            {
                // Only channels with Use set are opened. GroupBy keeps the first-seen order of
                // port names and SelectMany flattens the groups back, so channels sharing one port
                // name are opened one after another. Every channel in a group still gets its own
                // OpenComm call.
                var groupPorts = listCommChannels.Where(n => n.TYPE_COMM == TYPE_COMM.COM_PORT && n.Use).GroupBy(n => (n as MyComPort).CommIdentification as string).Select(g => new { Name = g.Key, Numbers = g });

                var numbers = groupPorts.SelectMany(g => g.Numbers);

                foreach (IComm t in numbers)
                {
                    t.OpenComm();
                }
            }

            //Открытие USB портов
            if (listCommChannels.Count > 0)
            {
                // Same grouping for USB channels, keyed by the USB port name; no TCP channel is
                // opened anywhere in this method.
                var groupPorts = listCommChannels.Where(n => n.TYPE_COMM == TYPE_COMM.PORT_USB && n.Use).GroupBy(n => (n as MyFtdUsbPort).CommIdentification as string).Select(g => new { Name = g.Key, Numbers = g });

                var numbers = groupPorts.SelectMany(g => g.Numbers);

                foreach (IComm t in numbers)
                {
                    t.OpenComm();
                }
            }

            // Filling devices ===========================
            List<IDevices> deviceList = FillListDevices(ds, ref listCommChannels);

            return deviceList;
        }

        /// <summary>
        /// Builds one device per used row of DataTableDevices, in row order, provided its channel
        /// exists in listCommChannels and is in use. Null or unreadable serialized columns fall
        /// back to defaults instead of stopping the load.
        /// </summary>
        private static List<IDevices> FillListDevices(PMSdsServer ds, ref List<IComm> listCommChannels)
        {
            List<IDevices> deviceList = new List<IDevices>();
            foreach (PMSdsServer.DataTableDevicesRow devrow in ds.DataTableDevices.Rows)
            {
                // IsUse
                bool isUse = devrow.USE_DEVICE;
                // Unused devices are skipped before any parsing, so their columns are never
                // checked.
                if (!isUse) continue;

                string GUID = devrow.GUID;
                // TYPE_DEVICE is stored as the enum name. A text that is not a name makes
                // Enum.Parse throw, and nothing here catches it, so the exception leaves both this
                // method and OpenPorts.
                TYPE_DEVICE type_device = (TYPE_DEVICE)System.Enum.Parse(typeof(TYPE_DEVICE), devrow.TYPE_DEVICE);
                string Locate = devrow.IsNull("LOCATE") ? String.Empty : devrow.LOCATE;
                int idComm = devrow.KEYID_DTCOMM;
                byte IdRS485 = devrow.IDRS485;

                // Version of device
                DeviceVersion devVersion;
                // VERSION_DEVICE holds a BinaryFormatter image of DeviceVersion. A null column or
                // any failure while reading it yields version 0.0 with standard hardware, which
                // later selects the default measurement list.
                try
                {
                    if (devrow.IsVERSION_DEVICENull())
                    {
                        devVersion = new DeviceVersion(GUID, type_device, 0, 0, TYPE_HW.STANDARD)
                        { TypeDevice = type_device };
                    }
                    else
                    {
                        byte[] b1 = devrow.VERSION_DEVICE;
                        MemoryStream memfile = new MemoryStream(b1);
                        BinaryFormatter binForm = new BinaryFormatter();
                        devVersion = (DeviceVersion)binForm.Deserialize(memfile);
                    }
                }
                catch
                {
                    devVersion = new DeviceVersion(GUID, type_device, 0, 0, TYPE_HW.STANDARD)
                    { TypeDevice = type_device };
                }

                // List of alarms
                List<ClassPla33EmailAlarm> Pla33EmailAlarms;
                // The alarm list is restored the same way; null or unreadable data gives an empty
                // list, never null.
                try
                {
                    if (devrow.IsLIST_OF_ALARMSNull())
                    {
                        Pla33EmailAlarms = new List<ClassPla33EmailAlarm>();
                    }
                    else
                    {
                        byte[] b1 = devrow.LIST_OF_ALARMS;
                        MemoryStream memfile = new MemoryStream(b1);
                        BinaryFormatter binForm = new BinaryFormatter();

                        Pla33EmailAlarms = (List<ClassPla33EmailAlarm>)binForm.Deserialize(memfile);
                    }
                }
                catch
                {
                    Pla33EmailAlarms = new List<ClassPla33EmailAlarm>();
                }

                // Param
                ClassDeviceStorageParam paramsDb = new ClassDeviceStorageParam();
                // A missing storage type counts as NONE.
                try
                { if (devrow.IsTYPE_STORAGENull()) { paramsDb.TypeStorage = TYPE_STORAGE.NONE; } else { paramsDb.TypeStorage = (TYPE_STORAGE)devrow.TYPE_STORAGE; } }
                catch { paramsDb.TypeStorage = TYPE_STORAGE.NONE; }

                // A null interval means 0 seconds; the stored number is read as seconds, so e.g.
                // 300 gives a five-minute span.
                try
                { if (devrow.IsDB_SCAN_INTERVALNull()) { paramsDb.UploadInterval = TimeSpan.FromSeconds(0); } else { paramsDb.UploadInterval = TimeSpan.FromSeconds(devrow.DB_SCAN_INTERVAL); } }
                catch { paramsDb.UploadInterval = TimeSpan.FromSeconds(0); }

                // A null selection becomes an empty array, which the sizing step below replaces.
                try
                { if (devrow.IsDB_SELECT_VALUESNull()) { paramsDb.SQLvalues = new byte[0]; } else { paramsDb.SQLvalues = devrow.DB_SELECT_VALUES; } }
                catch { paramsDb.SQLvalues = new byte[0]; }

                bool DB_use_savedata;
                double DB_scan_interval;
                byte[] DB_select_values_B = new byte[0];
                try
                {
                    // Any storage type other than SQL, including unknown numeric values, disables
                    // saving. The interval and selection are then ignored.
                    switch (paramsDb.TypeStorage)
                    {
                        case TYPE_STORAGE.NONE:
                            DB_use_savedata = false;
                            DB_scan_interval = 0;
                            DB_select_values_B = new byte[0];
                            break;
                        // Only the SQL case carries the interval, converted back to seconds as a
                        // double, and the stored selection into the device.
                        case TYPE_STORAGE.SQL:
                            DB_use_savedata = true;
                            DB_scan_interval = paramsDb.UploadInterval.TotalSeconds;
                            DB_select_values_B = paramsDb.SQLvalues;
                            break;
                        default:
                            DB_use_savedata = false;
                            DB_scan_interval = 0;
                            DB_select_values_B = new byte[0];
                            break;
                    }
                }
                catch { DB_use_savedata = false; DB_scan_interval = 0; }

                // An empty selection is replaced by an all-zero array as long as the value list
                // for the device version. It arises from NONE, a null column or any storage other
                // than SQL. Example: 6.1 uses the V61 list; 6.2, 6.5 or 7.0 use the V62 list; 5.9
                // or the fallback 0.0 use the default list.
                if(DB_select_values_B.Length == 0)
                {
                    if (devVersion.Major == 6 && devVersion.Minor == 1)
                        DB_select_values_B = new byte[PLA33values.MeasurementValueListV61().Count];
                    else if ((devVersion.Major == 6 && devVersion.Minor >= 2) || devVersion.Major > 6)
                        DB_select_values_B = new byte[PLA33values.MeasurementValueListV62().Count];
                    else
                        DB_select_values_B = new byte[PLA33values.MeasurementValueList().Count];
                }

                // The device's channel is looked up by ID, and Find returns the first match, so
                // with duplicate IDs the earliest channel in the list wins. A missing or unused
                // channel skips the device even though its columns were already parsed.
                var serialPort = listCommChannels.Find(p => p.ID == idComm);
                if (serialPort == null || !serialPort.Use) continue;
                switch (serialPort.TYPE_COMM)
                {
                    case TYPE_COMM.COM_PORT:
                        // Each device gets its own RTU master built on the channel's SerialPort
                        // object, so several devices on one port share that port. The channel's
                        // retry and timeout values are copied into each master's transport.
                        ModbusSerialMaster serialMasterRTU =
                            ModbusSerialMaster.CreateRtu((SerialPort)(serialPort.CommInterface));
                        serialMasterRTU.Transport.Retries = serialPort.Retries;
                        serialMasterRTU.Transport.WaitToRetryMilliseconds = serialPort.WaitToRetryMilliseconds;
                        serialMasterRTU.Transport.ReadTimeout = serialPort.ReadTimeout;
                        serialMasterRTU.Transport.WriteTimeout = serialPort.WriteTimeout;

                        // The settings built above go onto the device unchanged;
                        // DB_next_datetime_save starts at a fixed constant, not the current time.
                        DeviceCOM serialDevice = new DeviceCOM
                        {
                            IsUseDevice = isUse,
                            MODBUSmaster = serialMasterRTU,
                            COMMinterface = serialPort,
                            GUID = GUID,
                            DevVersion = devVersion,
                            IDRS485 = IdRS485,
                            Type_device = type_device,
                            Locate = Locate,
                            DB_use_savedata = DB_use_savedata,
                            DB_scan_interval = DB_scan_interval,
                            DB_next_datetime_save = new DateTime(2000, 1, 1),
                            DB_select_values = DB_select_values_B,
                            Pla33EmailAlarms = Pla33EmailAlarms
                        };

                        deviceList.Add(serialDevice);

                        break;
                    //////
                    case TYPE_COMM.PORT_USB:
                        // Same as the COM case, but built on the channel's FtdUsbPort object.
                        ModbusSerialMaster serialMasterRTU1 =
                            ModbusSerialMaster.CreateRtu((FtdUsbPort)(serialPort.CommInterface));
                        serialMasterRTU1.Transport.Retries = serialPort.Retries;
                        serialMasterRTU1.Transport.WaitToRetryMilliseconds = serialPort.WaitToRetryMilliseconds;
                        // A failure while setting the timeouts is only written to the console. The
                        // device is still added, with whatever timeouts its transport already
                        // held.
                        try
                        {
                            serialMasterRTU1.Transport.ReadTimeout = serialPort.ReadTimeout;
                            serialMasterRTU1.Transport.WriteTimeout = serialPort.WriteTimeout;
                        }
                        catch (Exception e) { Console.WriteLine(e.Message); }

                        DeviceUSB usbDevice = new DeviceUSB
                        {
                            IsUseDevice = isUse,
                            MODBUSmaster = serialMasterRTU1,
                            COMMinterface = serialPort,
                            GUID = GUID,
                            DevVersion = devVersion,
                            IDRS485 = IdRS485,
                            Type_device = type_device,
                            Locate = Locate,
                            DB_use_savedata = DB_use_savedata,
                            DB_scan_interval = DB_scan_interval,
                            DB_next_datetime_save = new DateTime(2000, 1, 1),
                            DB_select_values = DB_select_values_B,
                            Pla33EmailAlarms = Pla33EmailAlarms
                        };

                        deviceList.Add(usbDevice);

                        break;
                    //////
                    case TYPE_COMM.MODBUS_TCP:
                    case TYPE_COMM.MODBUS_TCP_PLA33SLAVE:

                        // Both TCP channel types share this path. The device wraps the master
                        // created in OpenPorts instead of building a new Modbus master.
                        DeviceTCP tcpDevice = null;
                        TYPE_PROTOCOL prot = serialPort.PROTOCOL;

                        switch(prot)
                        {
                            // These casts match the masters OpenPorts chose for the same protocol:
                            // RTU needs MasterRTU and the other protocols here need MasterTCP.
                            case TYPE_PROTOCOL.RTU:
                                tcpDevice = new DeviceTCP((MasterRTU)(serialPort.CommInterface))
                                { FtpEnabled = false };
                                break;
                            case TYPE_PROTOCOL.TCP:
                            case TYPE_PROTOCOL.MGSLIV:
                                tcpDevice = new DeviceTCP((MasterTCP)(serialPort.CommInterface))
                                { FtpEnabled = false };
                                break;
                            // FTP protocols enable FTP and take the login from the device's comm
                            // row, found again by ID with DataTable.Select. A missing row, or a
                            // null column (which throws on the typed row), gives fixed fallback
                            // credentials.
                            case TYPE_PROTOCOL.FTP:
                            case TYPE_PROTOCOL.FTP_MGSLIV:
                                {
                                    tcpDevice = new DeviceTCP((MasterTCP)(serialPort.CommInterface))
                                    { FtpEnabled = true };
                                    try
                                    {
                                        PMSdsServer.DataTableCommRow rr = (PMSdsServer.DataTableCommRow)ds.DataTableComm.Select("ID = " + devrow.KEYID_DTCOMM).FirstOrDefault();
                                        if (rr == null) { tcpDevice.FtpUser = "admin"; tcpDevice.FtpPasswd = "1234"; }
                                        else { tcpDevice.FtpUser = rr.FTP_USER; tcpDevice.FtpPasswd = rr.FTP_PASSWD; }
                                    }
                                    catch { tcpDevice.FtpUser = "admin"; tcpDevice.FtpPasswd = "1234"; }
                                }
                                break;
                        }

                        // A protocol without a device over TCP (USB) gets no device.
                        if (tcpDevice == null)
                        {
                            Log.Warn("No TCP device for protocol " + prot + ": " + GUID);
                            break;
                        }

                        // The remaining settings are assigned after construction because DeviceTCP
                        // receives only its master through the constructor.
                        tcpDevice.IsUseDevice = isUse;
                        tcpDevice.COMMinterface = serialPort;
                        tcpDevice.GUID = GUID;
                        tcpDevice.DevVersion = devVersion;
                        tcpDevice.IDRS485 = IdRS485;
                        tcpDevice.Type_device = type_device;
                        tcpDevice.Locate = Locate;
                        tcpDevice.DB_use_savedata = DB_use_savedata;
                        tcpDevice.DB_scan_interval = DB_scan_interval;
                        tcpDevice.DB_next_datetime_save = new DateTime(2000, 1, 1);
                        tcpDevice.DB_select_values = DB_select_values_B;
                        tcpDevice.Pla33EmailAlarms = Pla33EmailAlarms;

                        deviceList.Add(tcpDevice);

                        break;
                }
                //////
            }
            // The list holds only devices that got a channel. Devices skipped for an unused or
            // missing channel are not reported; only a protocol without a TCP master logs a
            // warning.
            return deviceList;
        }
    }
}
