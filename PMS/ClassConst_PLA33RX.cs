using System;
using System.Collections.Generic;
using PMS.ModbusUtils;
namespace PMS
{
	public static partial class ClassConst_PLA33RX
	{



        #region СПИСОК ДАННЫХ
		/// <summary>
		/// Keys are start addresses and must equal each Register's own address, because the
		/// splitter reads Size by key. The sorted order keeps the items in address order.
		/// </summary>
		public static readonly SortedDictionary<int, Register> Registers = new SortedDictionary<int, Register>
		{
			// Настройка контроллера
			{0x0000, new Register(0x0000, 6, FunctionCode.ReadHoldingRegisters)},		// Серийный номер
			{0x0009, new Register(0x0009, 1, FunctionCode.ReadHoldingRegisters)},		// Версия ПО
            { 0x0B9C, new Register(0x0B9C, 28, FunctionCode.ReadCoils) }, // Однобитные состояния

            { 0x1BBF, new Register(0x1BBF, 100, FunctionCode.ReadHoldingRegisters) } // Таймер

		};
		#endregion


		/// <summary>
		/// Метод разбивает запрошенный диапазон адресов на пакеты чтения не длиннее допустимого количества регистров
		/// </summary>
		/// <param name="maximumRegisters">Максимальное допустимое количество "слов" для чтения</param>
		/// <param name="startAddress">Начальный адрес</param>
		/// <param name="registersCount">Количество регистров для чтения</param>
		/// <returns>Пакеты адесов (ключ) и количество сложов (значение) для чтения</returns>
        public static Dictionary<ushort, ushort> GetAddressesAndLengthsForModbus(int maximumRegisters, int startAddress, int registersCount)
        {
// Пакеты адесов (ключ) и количество сложов (значение) для отправки на устройство посредством Modbus
			var packagesAdressesAndSizes = new Dictionary<ushort, ushort>();

			// Определяем, скольким максимально регистрам равняется запрошенное количество считываемых регистров
			var packagesCount = Math.Ceiling(registersCount / (maximumRegisters * 1.0));

			var registerIndex = 0;
            // Only the final request, which takes the whole rest of the range, skips item
            // alignment.
            while (registerIndex < registersCount)
            {
                // Начальный адрес для чтения
                var startIndex = (ushort)(startAddress + registerIndex);

                // Количество регистров для чтения
                ushort registersNumber;
				// Если после текущего начального индекса осталось больше максимально допустимого количества регистров
                if (registersCount > registerIndex + maximumRegisters)
                {
                    // Finds the last data item that ends at or before the limit, so a request
                    // never cuts an item in two.
                    var endAddress = FindNearestLowerAddress(startIndex + maximumRegisters);

                    // The request runs up to the end of that item. For example, with start 0 and
                    // maximum 8, the item at 0x0000 of size 6 ends at 6, so the request holds 6
                    // registers.
                    var itemEnd = endAddress < 0 ? startIndex : endAddress + Registers[endAddress].Size;
                    // When that item ends at or before the start, the request covers the gap up to
                    // the next item, or the whole maximum if no item begins within it.
                    registersNumber = itemEnd > startIndex
                        ? (ushort) (itemEnd - startIndex)
                        : (ushort) GetGapLength(startIndex, maximumRegisters);
                }
                else
                {
                    // Находим количество адресов для чтения остатка запрошенного диапазона
                    registersNumber = (ushort)(registersCount - registerIndex);
                }

				// Сохраняем для формирования запроса
				packagesAdressesAndSizes.Add(startIndex, registersNumber);

				// Продолжаем проходить по списку адресов с учетом количества сложов ранее добавленного адреса
				registerIndex += registersNumber;
            }

			return packagesAdressesAndSizes;
		}

		private static int GetGapLength(int startIndex, int maximumRegisters)
		{
			foreach (var key in Registers.Keys)
			{
				if (key > startIndex && key < startIndex + maximumRegisters)
				{
					return key - startIndex;
				}
			}
			return maximumRegisters;
		}


		/// <summary>
		/// Метод для выявления ближайщего адреса данных, что бы корректно определить количество регистров для считывания
		/// опрашиваемого блка регистров
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		public static int FindNearestLowerAddress(int address)
        {
            // Keeps the limit fixed while the loop counts the address down.
            var initial = address;
            for (; address >= 0; address--)
            {
                if (Registers.ContainsKey(address))
                {
                    var endAddress = Registers[address].Size + address;
                    // An item qualifies only if it ends within the limit, so an item that starts
                    // below the limit but runs past it is passed over.
                    if (endAddress <= initial)
                    {
                        return address;
                    }
                }
            }
            // Returned when no item ends at or below the address.
            return -1;
        }
    }
	

}
