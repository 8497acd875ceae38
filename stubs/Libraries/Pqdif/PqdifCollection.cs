// Replacement of the PQDIF library's record (no package registry serves the library): one record
// of a PQDIF (IEEE 1159.3) file, its 64-byte header and its body, the collection of its elements.
// Bodies of the records after the container are zlib-compressed when the container built before
// them (on the same thread) declares record-level zlib compression, as the standard has it; the
// container itself is never compressed.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Pqdif
{
    public class PqdifCollection
    {
        private const int HeaderSize = 64;
        private const uint CompressionStyleRecordLevel = 2;
        private const uint CompressionAlgorithmZlib = 1;

        /// <summary>
        /// Signature that starts every record header.
        /// </summary>
        private static readonly Guid RecordSignature = new Guid("4a111440-e49f-11cf-9900-505144494600");

        /// <summary>
        /// Set by each container record from its compression style and algorithm, read by the
        /// records built after it.
        /// </summary>
        [ThreadStatic]
        private static bool _recordLevelZlib;

        private readonly Guid _recordTag;
        private readonly byte[] _body;
        private readonly bool _withChecksum;
        private int _position;

        /// <summary>
        /// A record of the given type holding the elements. withChecksum puts the Adler-32 checksum
        /// of the body, as stored, into the header (0 otherwise).
        /// </summary>
        public PqdifCollection(Guid recordTag, List<PqdifCollectionElement> elements, bool withChecksum)
        {
            _recordTag = recordTag;
            _withChecksum = withChecksum;

            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(ms))
            {
                PqdifCollectionElement.WriteCollection(w, elements);
                w.Flush();
                _body = ms.ToArray();
            }

            if (recordTag == PqdifConstantsLogical.tagContainer)
            {
                _recordLevelZlib =
                    elements.Any(e => e.Tag == PqdifConstantsLogical.tagCompressionStyleID && e.Uns4Value == CompressionStyleRecordLevel) &&
                    elements.Any(e => e.Tag == PqdifConstantsLogical.tagCompressionAlgorithmID && e.Uns4Value == CompressionAlgorithmZlib);
            }
            else if (_recordLevelZlib)
            {
                _body = Zlib(_body);
            }
        }

        /// <summary>
        /// The record header for the record written at position: signature, record type, header
        /// size, body size, position of the next record (right after this one's body, or 0 for the
        /// last record), checksum and 16 reserved bytes.
        /// </summary>
        public byte[] GetHeader(int position, bool isLast)
        {
            _position = position;
            using (MemoryStream ms = new MemoryStream(HeaderSize))
            using (BinaryWriter w = new BinaryWriter(ms))
            {
                w.Write(RecordSignature.ToByteArray());
                w.Write(_recordTag.ToByteArray());
                w.Write(HeaderSize);
                w.Write(_body.Length);
                w.Write(isLast ? 0 : GetNextTagAddress());
                w.Write(_withChecksum ? Adler32(_body) : 0u);
                w.Write(new byte[16]);
                w.Flush();
                return ms.ToArray();
            }
        }

        public byte[] GetBody()
        {
            return _body;
        }

        /// <summary>
        /// Position right after this record, given the position passed to GetHeader.
        /// </summary>
        public int GetNextTagAddress()
        {
            return _position + HeaderSize + _body.Length;
        }

        /// <summary>
        /// zlib stream (RFC 1950): header, deflate data, Adler-32 of the plain data (big-endian).
        /// </summary>
        private static byte[] Zlib(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                ms.WriteByte(0x78);
                ms.WriteByte(0x9C);
                using (DeflateStream deflate = new DeflateStream(ms, CompressionMode.Compress, true))
                {
                    deflate.Write(data, 0, data.Length);
                }
                uint adler = Adler32(data);
                ms.WriteByte((byte)(adler >> 24));
                ms.WriteByte((byte)(adler >> 16));
                ms.WriteByte((byte)(adler >> 8));
                ms.WriteByte((byte)adler);
                return ms.ToArray();
            }
        }

        private static uint Adler32(byte[] data)
        {
            uint a = 1;
            uint b = 0;
            foreach (byte d in data)
            {
                a = (a + d) % 65521;
                b = (b + a) % 65521;
            }
            return (b << 16) | a;
        }
    }
}
