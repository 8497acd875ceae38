using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace PMS
{
    /// <summary>
    /// Интерфейс взаимодействия обьектов
    /// </summary>
    public interface IDevices
    {
        /// <summary>
        /// Communication port the device talks through. The Modbus master is exposed separately as
        /// an untyped object.
        /// </summary>
        IComm COMMinterface { get; set; }

        /// <summary>
        /// Интерфейс MODBUS объекта
        /// </summary>
        object MODBUSmaster { get; set; }

        /// <summary>
        /// Interface device is in use
        /// </summary>
        bool IsUseDevice { get; set; }

        /// <summary>
        /// Интерфейс устройства На связи /Не на связи
        /// </summary>
        bool IsOnline { get; set; }

        /// <summary>
        /// GUID устройства
        /// </summary>
        string GUID { get; set; }

        /// <summary>
        /// Версия устройства
        /// </summary>
        DeviceVersion DevVersion { get; set; }

        /// <summary>
        /// Логический номер интерфейса RS-485
        /// </summary>
        byte IDRS485 { get; set; }

        /// <summary>
        /// Тип устройства
        /// </summary>
        TYPE_DEVICE Type_device { get; set; }

        /// <summary>
        /// Местоположение устройства в жерархии проекта
        /// </summary>
        string Locate { get; set; }

        /// <summary>
        /// Settings for periodic saving to the database. DB_next_datetime_save holds the next
        /// moment a save is due.
        /// </summary>
        bool DB_use_savedata { get; set; }
        double DB_scan_interval { get; set; }
        /// <summary>
        /// Byte array naming which values are stored on each save.
        /// </summary>
        byte[] DB_select_values { get; set; }
        DateTime DB_next_datetime_save { get; set; }

        bool IsActive { get; set; }
        Version TablesVersion { get; set; }
        List<Pla44SelectedOnlineFile> Pla44SelectedOnlineFile { get; set; }
        List<ClassPla33EmailAlarm> Pla33EmailAlarms { get; set; }

        /// <summary>
        /// One overload fills data with no arguments; the other takes a BitArray and returns a
        /// DataSet.
        /// </summary>
        void FillData();
        DataSet FillData(BitArray bitArray);
        /// <summary>
        /// The Modbus function code is passed in by the caller, not fixed by the interface, and the
        /// reply comes back as raw bytes.
        /// </summary>
        byte[] ReadHoldingRegisters(byte fcemodbus, ushort startAddress, ushort numRegisters);
        byte[] WriteMultipleRegisters(byte fcemodbus, ushort startAddress, byte[] regCollection);
        /// <summary>
        /// Flash reads take a 32-bit start address, while register addresses are 16-bit.
        /// </summary>
        byte[] ReadNativeFlash(byte fcemodbus, uint startAddress);
    }
}
