/*
 * Chooses a chart series colour from a quantity name or a DataMember. Voltages use the PMS phase
 * colours, and currents use ControlPaint.LightLight versions of the same colours. Both GetColor
 * overloads check voltage first, then current, then generic phase suffixes, and return U1 when
 * nothing matches. Because the first match wins, the order of the checks decides the colour.
 */
using System.Drawing;

namespace cs_torviTo.Charts
{
  /// <summary>
  /// Функции для быстрого расчёта цвета
  /// </summary>
  public static class SerieColors
  {
    /// <summary>
    /// Цвета для различения напряжений
    /// </summary>
    public static Color
        U1 = PMS.PHASE_COLOR.L1,
        U2 = PMS.PHASE_COLOR.L2,
        U3 = PMS.PHASE_COLOR.L3,
        U4 = PMS.PHASE_COLOR.L4,
        U5 = PMS.PHASE_COLOR.L5;

    /// <summary>
    /// Цвета для различения токов
    /// </summary>
    public static Color
      I1 = System.Windows.Forms.ControlPaint.LightLight(PMS.PHASE_COLOR.L1),
      I2 = System.Windows.Forms.ControlPaint.LightLight(PMS.PHASE_COLOR.L2),
      I3 = System.Windows.Forms.ControlPaint.LightLight(PMS.PHASE_COLOR.L3),
      I4 = System.Windows.Forms.ControlPaint.LightLight(PMS.PHASE_COLOR.L4),
      I5 = System.Windows.Forms.ControlPaint.LightLight(PMS.PHASE_COLOR.L5);

    /// <summary>
    /// Получить цвет в соответствии с исходным и отображаемым именем
    /// </summary>
    /// <param name="originalname">Исходное имя величины для определения типа данных</param>
    /// <param name="name">Отображаемое имя серии</param>
    /// <returns>Цвет серии в графике</returns>
    public static Color GetColor(string originalname, string name)
    {
      //Для напряжений
      if (originalname.Contains(@"_U") || originalname.Contains(@"VOLT"))
      {
        // Pair labels are checked before suffixes because "L1-L2" ends with "L2"; with the suffix
        // checks first it would get U2 instead of U1.
        if (name.Contains(@"L1-L2"))
        {
          return U1;
        }
        if (name.Contains(@"L2-L3"))
        {
          return U2;
        }
        if (name.Contains(@"L3-L1"))
        {
          return U3;
        }
        // A voltage name with no recognised phase does not return here; it falls through to the
        // current and generic checks.
        if (name.EndsWith(@"L1"))
        {
          return U1;
        }
        if (name.EndsWith(@"L2"))
        {
          return U2;
        }
        if (name.EndsWith(@"L3"))
        {
          return U3;
        }
        if (name.EndsWith(@"L4"))
        {
          return U4;
        }
        if (name.EndsWith(@"L5"))
        {
          return U5;
        }
      }

      // Reached only when the voltage test failed or found no phase, so a name matching both
      // voltage and current markers gets the voltage colour.
      if (originalname.Contains(@"_I") || originalname.Contains(@"CURRENT") || originalname.Contains(@"CURR"))
      {
        if (name.Contains(@"L1-L2"))
        {
          return I1;
        }
        if (name.Contains(@"L2-L3"))
        {
          return I2;
        }
        if (name.Contains(@"L3-L1"))
        {
          return I3;
        }
        if (name.EndsWith(@"L1"))
        {
          return I1;
        }
        if (name.EndsWith(@"L2"))
        {
          return I2;
        }
        if (name.EndsWith(@"L3"))
        {
          return I3;
        }
        if (name.EndsWith(@"L4"))
        {
          return I4;
        }
        if (name.EndsWith(@"L5"))
        {
          return I5;
        }
      }

      // Fallback for names of unrecognised type: an L1 to L5 suffix gives the voltage colour, even
      // for a current named without "_I" or "CURR".
      if (name.EndsWith(@"L1"))
      {
        return U1;
      }
      if (name.EndsWith(@"L2"))
      {
        return U2;
      }
      if (name.EndsWith(@"L3"))
      {
        return U3;
      }
      if (name.EndsWith(@"L4"))
      {
        return U4;
      }
      if (name.EndsWith(@"L5"))
      {
        return U5;
      }
      if (name.EndsWith(@"U1"))
      {
        return U1;
      }
      if (name.EndsWith(@"U2"))
      {
        return U2;
      }
      if (name.EndsWith(@"U3"))
      {
        return U3;
      }
      if (name.EndsWith(@"U4"))
      {
        return U4;
      }
      if (name.EndsWith(@"U5"))
      {
        return U5;
      }
      if (name.EndsWith(@"I1"))
      {
        return I1;
      }
      if (name.EndsWith(@"I2"))
      {
        return I2;
      }
      if (name.EndsWith(@"I3"))
      {
        return I3;
      }
      if (name.EndsWith(@"I4"))
      {
        return I4;
      }
      if (name.EndsWith(@"I5"))
      {
        return I5;
      }

      // Any name that matches nothing, including an empty one, gets the L1 voltage colour.
      return U1;
    }

    /// <summary>
    /// Получить цвет в соответствии с DataMember
    /// </summary>
    /// <param name="dataMember">Для определения типа данных - DataMember</param>
    /// <returns>Цвет серии в графике</returns>
    public static Color GetColor(string dataMember)
    {
      //Для напряжений
      if (dataMember.Contains(@"_U") || dataMember.Contains(@"VOLT"))
      {
        // Unlike the other overload, underscore-joined pairs such as "L1_L2" are also accepted,
        // with the same pair-before-suffix order.
        if (dataMember.Contains(@"L1-L2") || dataMember.Contains(@"L1_L2"))
        {
          return U1;
        }
        if (dataMember.Contains(@"L2-L3") || dataMember.Contains(@"L2_L3"))
        {
          return U2;
        }
        if (dataMember.Contains(@"L3-L1") || dataMember.Contains(@"L3_L1"))
        {
          return U3;
        }
        if (dataMember.EndsWith(@"L1"))
        {
          return U1;
        }
        if (dataMember.EndsWith(@"L2"))
        {
          return U2;
        }
        if (dataMember.EndsWith(@"L3"))
        {
          return U3;
        }
        if (dataMember.EndsWith(@"L4"))
        {
          return U4;
        }
        if (dataMember.EndsWith(@"L5"))
        {
          return U5;
        }
      }

      //Для токов
      if (dataMember.Contains(@"_I") || dataMember.Contains(@"CURRENT") || dataMember.Contains(@"CURR"))
      {
        if (dataMember.Contains(@"L1-L2") || dataMember.Contains(@"L1_L2"))
        {
          return I1;
        }
        if (dataMember.Contains(@"L2-L3") || dataMember.Contains(@"L2_L3"))
        {
          return I2;
        }
        if (dataMember.Contains(@"L3-L1") || dataMember.Contains(@"L3_L1"))
        {
          return I3;
        }
        if (dataMember.EndsWith(@"L1"))
        {
          return I1;
        }
        if (dataMember.EndsWith(@"L2"))
        {
          return I2;
        }
        if (dataMember.EndsWith(@"L3"))
        {
          return I3;
        }
        if (dataMember.EndsWith(@"L4"))
        {
          return I4;
        }
        if (dataMember.EndsWith(@"L5"))
        {
          return I5;
        }
      }

      //Для новых протоколов
      if (dataMember.EndsWith(@"L1"))
      {
        return U1;
      }
      if (dataMember.EndsWith(@"L2"))
      {
        return U2;
      }
      if (dataMember.EndsWith(@"L3"))
      {
        return U3;
      }
      if (dataMember.EndsWith(@"L4"))
      {
        return U4;
      }
      if (dataMember.EndsWith(@"L5"))
      {
        return U5;
      }
      if (dataMember.EndsWith(@"U1"))
      {
        return U1;
      }
      if (dataMember.EndsWith(@"U2"))
      {
        return U2;
      }
      if (dataMember.EndsWith(@"U3"))
      {
        return U3;
      }
      if (dataMember.EndsWith(@"U4"))
      {
        return U4;
      }
      if (dataMember.EndsWith(@"U5"))
      {
        return U5;
      }
      if (dataMember.EndsWith(@"I1"))
      {
        return I1;
      }
      if (dataMember.EndsWith(@"I2"))
      {
        return I2;
      }
      if (dataMember.EndsWith(@"I3"))
      {
        return I3;
      }
      if (dataMember.EndsWith(@"I4"))
      {
        return I4;
      }
      if (dataMember.EndsWith(@"I5"))
      {
        return I5;
      }

      // Unmatched DataMembers default to the L1 voltage colour.
      return U1;
    }
  }
}
