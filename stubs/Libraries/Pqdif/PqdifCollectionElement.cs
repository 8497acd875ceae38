// Replacement of the PQDIF library's collection element (no package registry serves the library):
// one tagged element of a PQDIF (IEEE 1159.3) record body, a scalar, a vector or a collection of
// elements, with the physical type its value is stored in, and its encoding into the body.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Pqdif
{
    public class PqdifCollectionElement
    {
        // Element types of the standard
        private const byte ElementTypeCollection = 1;
        private const byte ElementTypeScalar = 2;
        private const byte ElementTypeVector = 3;

        // Physical types of the standard
        private const byte PhysicalTypeChar1 = 10;
        private const byte PhysicalTypeUns2 = 31;
        private const byte PhysicalTypeUns4 = 32;
        private const byte PhysicalTypeReal4 = 40;
        private const byte PhysicalTypeReal8 = 41;
        private const byte PhysicalTypeTimestamp = 50;
        private const byte PhysicalTypeGuid = 60;

        /// <summary>
        /// Size of one element entry in a collection: tag, element type, physical type, embedded
        /// flag, reserved byte, then either the embedded value or the link and size of the value.
        /// </summary>
        private const int EntrySize = 28;

        /// <summary>
        /// Day 0 of TIMESTAMPPQDIF, which is a day count (UNS4) and the seconds since midnight (REAL8).
        /// </summary>
        private static readonly DateTime TimestampEpoch = new DateTime(1900, 1, 1);

        internal Guid Tag { get; private set; }
        private readonly byte _elementType;
        private readonly byte _physicalType;
        // Scalar: the value; vector: the values without their count
        private readonly byte[] _value;
        private readonly int _count;
        private readonly List<PqdifCollectionElement> _elements;

        /// <summary>
        /// A text, stored as a CHAR1 vector with its terminating zero.
        /// </summary>
        public PqdifCollectionElement(Guid tag, string value)
            : this(tag, ElementTypeVector, PhysicalTypeChar1, Encoding.UTF8.GetBytes(value + "\0"))
        {
            _count = _value.Length;
        }

        public PqdifCollectionElement(Guid tag, DateTime value)
            : this(tag, ElementTypeScalar, PhysicalTypeTimestamp, Encode(w =>
            {
                w.Write((uint)(value.Date - TimestampEpoch).TotalDays);
                w.Write(value.TimeOfDay.TotalSeconds);
            }))
        {
        }

        public PqdifCollectionElement(Guid tag, uint value)
            : this(tag, ElementTypeScalar, PhysicalTypeUns4, BitConverter.GetBytes(value))
        {
        }

        public PqdifCollectionElement(Guid tag, double value)
            : this(tag, ElementTypeScalar, PhysicalTypeReal8, BitConverter.GetBytes(value))
        {
        }

        public PqdifCollectionElement(Guid tag, Guid value)
            : this(tag, ElementTypeScalar, PhysicalTypeGuid, value.ToByteArray())
        {
        }

        public PqdifCollectionElement(Guid tag, uint[] values)
            : this(tag, ElementTypeVector, PhysicalTypeUns4, Encode(w => { foreach (uint v in values) w.Write(v); }))
        {
            _count = values.Length;
        }

        public PqdifCollectionElement(Guid tag, ushort[] values)
            : this(tag, ElementTypeVector, PhysicalTypeUns2, Encode(w => { foreach (ushort v in values) w.Write(v); }))
        {
            _count = values.Length;
        }

        public PqdifCollectionElement(Guid tag, float[] values)
            : this(tag, ElementTypeVector, PhysicalTypeReal4, Encode(w => { foreach (float v in values) w.Write(v); }))
        {
            _count = values.Length;
        }

        /// <summary>
        /// A collection of the given elements. The list is copied: callers clear and refill theirs
        /// for the next collection.
        /// </summary>
        public PqdifCollectionElement(Guid tag, List<PqdifCollectionElement> elements)
        {
            Tag = tag;
            _elementType = ElementTypeCollection;
            _elements = new List<PqdifCollectionElement>(elements);
        }

        private PqdifCollectionElement(Guid tag, byte elementType, byte physicalType, byte[] value)
        {
            Tag = tag;
            _elementType = elementType;
            _physicalType = physicalType;
            _value = value;
        }

        /// <summary>
        /// The value of an UNS4 scalar, null for any other element.
        /// </summary>
        internal uint? Uns4Value
        {
            get { return _elementType == ElementTypeScalar && _physicalType == PhysicalTypeUns4 ? BitConverter.ToUInt32(_value, 0) : (uint?)null; }
        }

        private static byte[] Encode(Action<BinaryWriter> write)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(ms))
            {
                write(w);
                w.Flush();
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Writes a collection at the writer's position: its element count (INT4) and one entry per
        /// element, then, each on a 4-byte boundary, the values that do not fit in their entry
        /// (vectors as count and values, scalars over 8 bytes, nested collections). Links are
        /// offsets from the start of the stream, which is the start of the record body.
        /// </summary>
        internal static void WriteCollection(BinaryWriter w, List<PqdifCollectionElement> elements)
        {
            w.Write(elements.Count);
            long entries = w.BaseStream.Position;
            w.Write(new byte[EntrySize * elements.Count]);

            for (int i = 0; i < elements.Count; i++)
            {
                PqdifCollectionElement e = elements[i];
                bool embedded = e._elementType == ElementTypeScalar && e._value.Length <= 8;
                int link = 0;
                int size = 0;
                if (!embedded)
                {
                    while (w.BaseStream.Position % 4 != 0)
                    {
                        w.Write((byte)0);
                    }
                    link = (int)w.BaseStream.Position;
                    if (e._elementType == ElementTypeCollection)
                    {
                        WriteCollection(w, e._elements);
                    }
                    else
                    {
                        if (e._elementType == ElementTypeVector)
                        {
                            w.Write(e._count);
                        }
                        w.Write(e._value);
                    }
                    size = (int)w.BaseStream.Position - link;
                }

                long end = w.BaseStream.Position;
                w.BaseStream.Position = entries + EntrySize * i;
                w.Write(e.Tag.ToByteArray());
                w.Write(e._elementType);
                w.Write(e._physicalType);
                w.Write(embedded ? (byte)1 : (byte)0);
                w.Write((byte)0);
                if (embedded)
                {
                    w.Write(e._value);
                    w.Write(new byte[8 - e._value.Length]);
                }
                else
                {
                    w.Write(link);
                    w.Write(size);
                }
                w.BaseStream.Position = end;
            }
        }
    }
}
