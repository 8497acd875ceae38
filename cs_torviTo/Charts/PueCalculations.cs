/*
 * Turns per-device SQL results into a two-column date/value table for PUE charts.
 * PueSelectRightTableFromSqlDataSet picks the DataSet table to use, and
 * PueCreateDateTimeFloatTable fills the result. Energy data goes through EnergiesCounter
 * preparation and then aggregation by the chosen period, while measured values are copied from one
 * phase column. HasMoreTimeIntervals detects mixed SAVE_INTERVAL values, and GetAccuracyTime reads
 * a setting from a fixed config file path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Configuration;

namespace cs_torviTo.Charts
{
  /// <summary>
  /// Необходимые расчёты по PUE должны проходить здесь
  /// </summary>
  static class PueCalculations
  {
    /// <summary>
    /// Проверяет, какой режим расчета полезных энергий мы выбрали,
    /// и отдает нужные данные из SQL выборки
    /// </summary>
    /// <param name="setFromSql">Выборка из SQL</param>
    /// <param name="identifyDevice">Классификатор, для понимания что делать с этой выборкой</param>
    /// <returns>Одна определённая таблица из выборки</returns>
    public static DataTable PueSelectRightTableFromSqlDataSet(DataSet setFromSql, IdentifyDevice identifyDevice)
    {
      // Table 0 is used when the device-type check skips the switch, or when the infix matches no
      // case.
      int tableNumber = 0;
      string
        table = identifyDevice.TableName;
        // Removes the DeviceType prefix and the Guid-length suffix. For example, a 1-character
        // type and a 36-character Guid in a 40-character name leave Substring(1, 3), such as
        // "_E_".
        table = table.Substring(identifyDevice.DeviceType.ToString().Length,
          table.Length- identifyDevice.Guid.Length - identifyDevice.DeviceType.ToString().Length);

      // This condition covers only the switch that follows; the return below runs for every
      // device.
      if(!PMS.Utilities.DeviceTypeIsNotG2(identifyDevice.DeviceType))
      switch (table)
      {
        case "_":
          tableNumber = 0;
          break;
        case "_E_":
          tableNumber = 1;
          break;
        case "_T_":
          tableNumber = 2;
          break;
        case "_W_":
          tableNumber = 3;
          break;
        case "_F_":
          tableNumber = 4;
          break;
      }

      return setFromSql.Tables[tableNumber];
    }

    /// <summary>
    /// Создаёт таблицу [RECORD_DATETIME], [Value], где [Value] будет в итоге перемасштабирована нужным образом
    /// </summary>
    /// <param name="tableFromSql">Таблица из SQL</param>
    /// <param name="identifyDevice">Классификатор, что за устройство и сущности</param>
    /// <param name="columnName">Название колонки для вывода в таблице</param>
    /// <param name="isEnergies">Есть ли необходимость в преобразовании в энергии</param>
    /// <param name="selectedRadio">Уровень агрегации</param>
    /// <returns>Таблица дата-время и значение</returns>
    public static DataTable PueCreateDateTimeFloatTable(DataTable tableFromSql, IdentifyDevice identifyDevice, out string columnName,
      SelectedRadio selectedRadio, DateTime from, bool isEnergies, ResourceManager res, bool withAbses)
    {
        // The first column is named from the resource string, and the second column, "Value", is
        // renamed once its label is known.
        var returnedTable = new DataTable();
        returnedTable.Columns.Add(res.GetString("RECORD_DATETIME"), typeof(DateTime));
        returnedTable.Columns.Add(@"Value", typeof(float));

        columnName = "";


        if (!PMS.Utilities.DeviceTypeIsNotG2(identifyDevice.DeviceType))
        { //G2
            if (isEnergies)
            {
                //Все расчеты должны вестись с настоящими DateTime, чтобы слой выше совершал нормированные расчеты по выбранным датам
                DataTable EA_Table, ER1_Table, ER4_Table, RevEA_Table, RevER1_Table, RevER4_Table;

                // withAbses selects which EnergiesCounter preparation fills the six out tables.
                if (withAbses)
                    EnergiesCounter.PrepareTables(tableFromSql, out EA_Table, out ER1_Table, out ER4_Table, out RevEA_Table, out RevER1_Table, out RevER4_Table);
                else
                    EnergiesCounter.PrepareTablesWithoutAbs(tableFromSql, out EA_Table, out ER1_Table, out ER4_Table, out RevEA_Table, out RevER1_Table, out RevER4_Table);

                DataTable concreteEnergyTable = new DataTable();
                // RootNode 0 to 5 picks one prepared table and its label. Any other value leaves
                // an empty new table and an empty columnName.
                switch (identifyDevice.Values[0].RootNode)
                {
                    case 0:
                        columnName = res.GetString("ACTIVE_CONSUMPTION");
                        concreteEnergyTable = EA_Table;
                        break;

                    case 1:
                        columnName = res.GetString("IND_CONSUMPTION");
                        concreteEnergyTable = ER1_Table;
                        break;

                    case 2:
                        columnName = res.GetString("CAP_CONSUMPTION");
                        concreteEnergyTable = ER4_Table;
                        break;

                    case 3:
                        columnName = res.GetString("ACTIVE_DISTRIBUTION");
                        concreteEnergyTable = RevEA_Table;
                        break;

                    case 4:
                        columnName = res.GetString("IND_DISTRIBUTION");
                        concreteEnergyTable = RevER1_Table;
                        break;

                    case 5:
                        columnName = res.GetString("CAP_DISTRIBUTION");
                        concreteEnergyTable = RevER4_Table;
                        break;
                }
                // For a selectedRadio value not listed here, the prepared table is copied without
                // aggregation.
                switch (selectedRadio)
                {
                        case SelectedRadio.Day:
                            concreteEnergyTable = EnergiesCounter.CalcDayByFifteens(concreteEnergyTable, from);
                            break;

                        case SelectedRadio.Month:
                            concreteEnergyTable = EnergiesCounter.CalcMonthByDays(concreteEnergyTable, from);
                            break;

                        case SelectedRadio.YearByWeeks:
                            concreteEnergyTable = EnergiesCounter.CalcYearByWeeks(concreteEnergyTable, from);
                            break;

                        case SelectedRadio.YearByMonths:
                            concreteEnergyTable = EnergiesCounter.CalcYearByMonths(concreteEnergyTable, from);
                            break;
                }

                // Columns are read by position: column 0 as the timestamp and column 1 converted
                // to float.
                foreach (DataRow row in concreteEnergyTable.Rows)
                    returnedTable.Rows.Add(row[0], Convert.ToSingle(row[1]));
            }
            else
            {//G2 - измеряемые величины
                // phase names the source column to copy. It stays "L1" for SubNode 0 or for any
                // value not handled below.
                string
                    phase = @"L1",
                    originalPhase = "";

                switch (identifyDevice.Values[0].SubNode) {
                    case 1:
                        phase = @"L2"; break;

                    case 2:
                        phase = @"L3"; break;

                    case 3:
                        phase = @"L4"; break;
                }

                // Takes the first MeasuredValues44Table row whose Id equals RootNode. If there is
                // no such row, indexing [0] throws.
                string name = (string)MeasuredValues.MeasuredValues44Table.Select("Id = " + identifyDevice.Values[0].RootNode)[0]["Name"];

                // A name containing "_LL" gets a line-to-line label such as L1-L2. Any other
                // SubNode leaves originalPhase empty, so the column name is the bare name.
                switch (identifyDevice.Values[0].SubNode) {
                    case 0:
                        originalPhase = name.Contains("_LL") ? res.GetString("L1-L2") : res.GetString("L1"); break;

                    case 1:
                        originalPhase = name.Contains("_LL") ? res.GetString("L2-L3") : res.GetString("L2"); break;

                    case 2:
                        originalPhase = name.Contains("_LL") ? res.GetString("L3-L1") : res.GetString("L3"); break;

                    case 3:
                        originalPhase = res.GetString("L4"); break;
                }

                // For a harmonic name the two characters before the last three hold the order.
                // "V_HARM05_U1" becomes the resource key "V_HARM_U1" with the postfix " 5".
                if (name.Contains("HARM"))
                {
                    string
                        oldName = name.Substring(0, name.Length - 5),
                        harmNumber = name.Substring(name.Length - 3, 3),
                        postfix = " " + Convert.ToInt32(name.Substring(name.Length - 5, 2));
                    name = oldName + harmNumber;
                    name = res.GetString(name) + postfix;
                }
                else
                    name = res.GetString(name);

                columnName = string.IsNullOrEmpty(originalPhase) ? name : name + " " + originalPhase;


                // Rows are copied by column name, so tableFromSql must contain RECORD_DATETIME and
                // the selected phase column.
                foreach (DataRow row in tableFromSql.Rows)
                    returnedTable.Rows.Add(row["RECORD_DATETIME"], row[phase]);
            }
        }
        else //pla/pr33
        {
            // The label resource key is the device type joined to the name of the second SQL
            // column.
            columnName = res.GetString(identifyDevice.DeviceType + tableFromSql.Columns[1].ColumnName);

            if (isEnergies)
            {
                DataTable workingTable = withAbses
                                            ? EnergiesCounter.PrepareTableFromPla33(tableFromSql)
                                            : EnergiesCounter.PrepareTableFromPla33WithoutAbs(tableFromSql);

                // Preparation leads into 15-minute steps, and the period aggregation below works
                // on that output.
                workingTable = EnergiesCounter.PrepareFifteensFromPla33(workingTable);

                switch (selectedRadio)
                {
                    case SelectedRadio.Day:
                        workingTable = EnergiesCounter.CalcDayByFifteens(workingTable, from);
                        break;

                    case SelectedRadio.Month:
                        workingTable = EnergiesCounter.CalcMonthByDays(workingTable, from);
                        break;

                    case SelectedRadio.YearByWeeks:
                        workingTable = EnergiesCounter.CalcYearByWeeks(workingTable, from);
                        break;

                    case SelectedRadio.YearByMonths:
                        workingTable = EnergiesCounter.CalcYearByMonths(workingTable, from);
                        break;
                }

              // If copying throws, the partly filled table is returned straight away, and the
              // column keeps the name "Value" because the renaming below is skipped.
              try
              {
                  foreach (DataRow row in workingTable.Rows)
                    returnedTable.Rows.Add(row[0], Convert.ToSingle(row[1]));
              }
              catch (Exception)
              {
                  return returnedTable; //Нет данных для расчёта энергий
              }
            }
            else
            foreach (DataRow row in tableFromSql.Rows)
                returnedTable.Rows.Add(row[0], row[1]);
        }

        // The value column becomes "label at DeviceType [Locate]". When columnName is empty the
        // name starts with " at".
        returnedTable.Columns[1].ColumnName = string.Format(@"{0} at {1} [{2}]", columnName, identifyDevice.DeviceType, identifyDevice.Locate);

        return returnedTable;
    }

    /// <summary>
    /// Проверяет, встречается ли в таблице больше одного интервала сохранения
    /// </summary>
    /// <param name="table">Таблица, которую будут проверять</param>
    /// <returns>Если таблица содержит столбец SAVE_INTERVAL с более чем одним уникальным значением, возвращает True, иначе False</returns>
    public static bool HasMoreTimeIntervals(DataTable table)
    {
      // A table without a SAVE_INTERVAL column is reported as having a single interval.
      if (table.Columns.Contains(@"SAVE_INTERVAL"))
      {
        // Distinct compares the boxed cells with Equals, so equal values collapse into one and
        // DBNull counts as a value of its own.
        IEnumerable<object> intervals = (from DataRow dr in table.Rows select dr[@"SAVE_INTERVAL"]).Distinct();
        return intervals.Count() > 1;
      }
      else
        return false;
    }

    /// <summary>
    /// Built once when the type is initialised: the path is the common application data folder
    /// followed by a fixed subpath.
    /// </summary>
    private static readonly ExeConfigurationFileMap ConfigFile = new ExeConfigurationFileMap
    {   //Переменная конфиг-файла
        ExeConfigFilename = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\JALVIRIA_PMS\Config\torviTo.exe.config"
    };

    /// <summary>
    /// Читает из конфигурации значение AccuracyTime
    /// </summary>
    /// <returns>Значение AccuracyTime, при ошибке 50</returns>
    public static int GetAccuracyTime()
    {
        Configuration mappedConfig;

        // Opening the configuration is outside the try, so failures there propagate. Only errors
        // while reading or parsing the setting fall back to 50.
        mappedConfig = ConfigurationManager.OpenMappedExeConfiguration(ConfigFile, ConfigurationUserLevel.None);
        try
        {
            return
              int.Parse(Common.GetAppSetting(mappedConfig, "AccuracyTime"));
        }
        catch
        {
            return 50;
        }
    }
  }
}
