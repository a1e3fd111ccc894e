/*
 * Serializes a client packet as a six-byte head followed by a body whose layout is chosen by the
 * head's message ID. CSPkg drives both parts: every CSPkgBody call receives stHead.wMsgID as an
 * Int64 selector. The ID must therefore be set before construct, pack or visualize, and it is read
 * from the wire first on unpack and load. Each byte-array overload wraps the array in a
 * TdrWriteBuf or TdrReadBuf and defers to the buffer overload, which treats cutVer 0 or above 1 as
 * 1. CSPkg.pack rewrites stHead.dwBodyLen, so the head's length is state the two classes share.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA
{
    /// <summary>
    /// Written for the build: the head of a client packet. wMsgID (a MSGID) is the CSPkgBody
    /// selector; dwBodyLen is the byte length of the packed body that follows the head, filled in
    /// by CSPkg.pack. On the wire: wMsgID (2 bytes), dwBodyLen (4 bytes), network byte order.
    /// </summary>
    public class CSPkgHead : tsf4g_csharp_interface
    {
        /// <summary>
        /// This is the body selector: every CSPkgBody call gets it widened to Int64, so it must
        /// hold the intended MSGID before construct, pack or visualize.
        /// </summary>
        public ushort wMsgID = 0;
        /// <summary>
        /// When pack starts, whatever value this holds is written first as a placeholder and then
        /// overwritten by CSPkg.pack. After unpack it holds the sender's length.
        /// </summary>
        public uint dwBodyLen = 0;
        public CSPkgHead()
        {
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        // The packed head is always this long, so a reader finds dwBodyLen at offset 2.
        public const int HEAD_SIZE = 6;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// buffer and usedSize are updated only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // This field order must match unpack and the back-fill offset in CSPkg.pack: the 2
            // bytes of wMsgID put dwBodyLen at offset 2.
            TdrError.ErrorType iRet = destBuf.writeUInt16(wMsgID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(dwBodyLen);
            return iRet;
        }

        /// <summary>
        /// usedSize is set even when unpacking fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// A cutVer of 0 or above 1 is treated as 1, so with both versions at 1 the BASEVERSION
        /// check passes for any input.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            TdrError.ErrorType iRet = srcBuf.readUInt16(ref wMsgID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The length is taken as read here; CSPkg.unpack is what compares it with the bytes
            // left.
            iRet = srcBuf.readUInt32(ref dwBodyLen);
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // load is unpack with the buffer's endian conversion turned off, so the same two
            // fields are read in the same order without conversion.
            srcBuf.disableEndian();
            return unpack(ref srcBuf, cutVer);
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and returns it even when printing stops on an
        /// error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            // Both fields print in decimal.
            TdrError.ErrorType iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMsgID]", "{0:d}", wMsgID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBodyLen]", "{0:d}", dwBodyLen);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return getSizeInfo(srcBuf, ref sizeInfo);
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Always reports that no size info is set.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Written for the build: a client packet, the head then the body that stHead.wMsgID selects.
    /// pack writes the head, then the body, then back-fills dwBodyLen; unpack reads them back.
    /// A packed packet is HEAD_SIZE + dwBodyLen bytes long, which frames packets on a stream.
    /// </summary>
    public class CSPkg : tsf4g_csharp_interface
    {
        /// <summary>
        /// The constructor creates both parts, so a new CSPkg can be filled in and packed without
        /// further setup.
        /// </summary>
        public CSPkgHead stHead;
        public CSPkgBody stBody;
        public CSPkg()
        {
            stHead = new CSPkgHead();
            stBody = new CSPkgBody();
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            // The head is constructed first, so the body is constructed by whatever wMsgID the
            // head then holds.
            TdrError.ErrorType iRet = stHead.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return stBody.construct((Int64)stHead.wMsgID);
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Offsets come from the buffer's used size, so the packet may start part way into
            // destBuf. Example: headBegin is 0, the head ends at 6 (bodyBegin), and a 10-byte body
            // ends at 16. dwBodyLen is then 10 and is written at offset 2.
            int headBegin = destBuf.getUsedSize();
            TdrError.ErrorType iRet = stHead.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int bodyBegin = destBuf.getUsedSize();
            // The body is encoded by the layout that wMsgID selects; if it fails, the method
            // returns with the head bytes already in destBuf.
            iRet = stBody.pack((Int64)stHead.wMsgID, ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The body length is known only now: write it back into the head.
            stHead.dwBodyLen = (uint)(destBuf.getUsedSize() - bodyBegin);
            // This also leaves stHead.dwBodyLen set on the object, so it reflects the last packed
            // body.
            return destBuf.writeUInt32(stHead.dwBodyLen, headBegin + 2);
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // usedSize is set even when the head, the length check or the body fails.
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // The head clamps cutVer again in stHead.unpack.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            TdrError.ErrorType iRet = stHead.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Rejects a head whose dwBodyLen exceeds the bytes left, before any body field is
            // read. For example, dwBodyLen 20 with 12 bytes left gives TDR_ERR_SHORT_BUF_FOR_READ,
            // with stHead already overwritten.
            if (stHead.dwBodyLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The body decoder gets only the selector, the buffer and cutVer, not dwBodyLen.
            return stBody.unpack((Int64)stHead.wMsgID, ref srcBuf, cutVer);
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // load goes from the head straight to the body without comparing dwBodyLen with the
            // bytes left.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = stHead.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return stBody.load((Int64)stHead.wMsgID, ref srcBuf, cutVer);
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            // A negative indent is passed on unchanged; otherwise nested fields go one level
            // deeper, so indent 0 gives 1.
            int childIndent = (0 > indent) ? indent : indent + 1;
            // Each part prints its label at the outer indent, then its own fields at childIndent.
            TdrError.ErrorType iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHead]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stHead.visualize(ref destBuf, childIndent, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBody]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The body prints by the layout that wMsgID selects.
            return stBody.visualize((Int64)stHead.wMsgID, ref destBuf, childIndent, separator);
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Unlike the head's version of this overload, this one also rejects a null array.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return getSizeInfo(srcBuf, ref sizeInfo);
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Always reports that no size info is set.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
