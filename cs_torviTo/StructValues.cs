using System;

namespace cs_torviTo
{
    /// <summary>
    /// One selected quantity, in a form that is the same for every device: RootNode is the
    /// quantity (the Id of MeasuredValues, or the column of a G1 device), SubNode the phase or
    /// item under it (-1 for the whole quantity) and TableId the table it is read from: "" for
    /// the measured values, "E" events, "T" transients, "W" energies, "F" flags, "R" ripple
    /// control. Two values are equal when all three are equal.
    /// </summary>
    [Serializable]
    public class StructValues
    {
        public int RootNode { get; private set; }
        public int SubNode { get; private set; }
        public string TableId { get; private set; }

        public StructValues(int rootNode, int subNode, string tableId)
        {
            RootNode = rootNode;
            SubNode = subNode;
            TableId = tableId ?? string.Empty;
        }

        /// <summary>
        /// A whole quantity (SubNode -1).
        /// </summary>
        public StructValues(int rootNode, string tableId)
            : this(rootNode, -1, tableId)
        {
        }

        public override bool Equals(object obj)
        {
            var other = obj as StructValues;
            return !ReferenceEquals(other, null) && RootNode == other.RootNode && SubNode == other.SubNode && TableId == other.TableId;
        }

        public override int GetHashCode()
        {
            return (RootNode * 397 ^ SubNode) * 397 ^ TableId.GetHashCode();
        }

        public static bool operator ==(StructValues left, StructValues right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(StructValues left, StructValues right)
        {
            return !(left == right);
        }
    }
}
