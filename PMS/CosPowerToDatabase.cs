using System;
using System.Collections.Generic;

namespace PMS
{
    /// <summary>
    /// Pairs the cos φ (or power factor) row of one saved record with the active power row of the
    /// same phases, and gives the cos φ values in the form the database keeps.
    /// The device writes cos φ signed by the reactive direction only (+ inductive, - capacitive).
    /// The database also keeps the direction of the active power: when the active power of a phase
    /// is negative (supply), 1 is added to the magnitude of its cos φ and the sign is kept,
    ///     stored = P &lt; 0 ? cos + sign(cos) : cos,
    /// so |stored| above 1 means supply; the viewer splits it back into |cos φ| and the P and Q
    /// signs. For example cos 0.95 with P -10 kW is stored as 1.95, cos -0.9 with P -3 kW as -1.9.
    /// </summary>
    public class CosPowerToDatabase
    {
        /// <summary>
        /// Index of the cos φ row in the caller's row list, -1 until a cos φ row was added.
        /// </summary>
        public int CosIndex { get; private set; } = -1;

        private float[] _cos;
        private float[] _power;

        public void AddCos(int index, float l1, float l2, float l3, float l4)
        {
            CosIndex = index;
            _cos = new float[] { l1, l2, l3, l4 };
        }

        public void AddPower(float l1, float l2, float l3, float l4)
        {
            _power = new float[] { l1, l2, l3, l4 };
        }

        /// <summary>
        /// The four corrected values L1..L4, or an empty list when the record had no cos φ row or
        /// no active power row, so the row keeps the values read from the device.
        /// </summary>
        public List<float> GetNewCos()
        {
            List<float> newCos = new List<float>();
            if (_cos == null || _power == null)
                return newCos;
            for (int i = 0; i < 4; i++)
                newCos.Add(_power[i] < 0 ? _cos[i] + Math.Sign(_cos[i]) : _cos[i]);
            return newCos;
        }
    }
}
