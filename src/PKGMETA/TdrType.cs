/*
 * Defines three message records that write themselves to and read themselves from byte buffers
 * through the tsf4g_tdr_csharp reader, writer and visual-buffer types. Each record has one pair of
 * overloads per operation: the outer overload takes a raw byte array, checks it, wraps it in a
 * TdrReadBuf or TdrWriteBuf and calls the inner overload. The inner overload walks the fields in a
 * fixed order and stops at the first error code. Every operation first settles a cut version
 * against BASEVERSION and CURRVERSION. The two award records nest fixed six-slot arrays and
 * forward the same buffer and cut version to each live element.
 */
using System;

using size_t = System.Int32;
using wsint8 = System.SByte;
using wsint16 = System.Int16;
using wsint32 = System.Int32;
using wsint64 = System.Int64;
using wstring = System.String;
using wuint8 = System.Byte;
using wuint16 = System.UInt16;
using wuint32 = System.UInt32;
using wuint64 = System.UInt64;
using wfloat = System.Single;
using wdouble = System.Double;

namespace PKGMETA
{
    /// <summary>
    /// Request record whose wire form is one unsigned byte count followed by that many DT_ITEM_PICK
    /// encodings, in array order.
    /// </summary>
    public class CS_PKG_PICK_AWARD_REQ : tsf4g_csharp_interface
    {
	    /// <summary>
	    /// Fills all six slots up front, so the pack, unpack and load loops can index any slot
	    /// below six without a null check. bCount alone decides how many slots are treated as live.
	    /// </summary>
	    public CS_PKG_PICK_AWARD_REQ()
        {
            astAwardList = new DT_ITEM_PICK[6];
            for (int i = 0; i < 6; ++i)
            {
                astAwardList[i] = new DT_ITEM_PICK();
            }
	    }

	    /// <summary>
	    /// Both versions are 1, so every cut version the methods accept ends up as 1.
	    /// </summary>
	    public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
	
	    /// <summary>
	    /// Number of live entries in astAwardList. pack, unpack and visualize reject values above
	    /// 6, the array length, with TDR_ERR_REFER_SURPASS_COUNT.
	    /// </summary>
	    public byte bCount;
	    public DT_ITEM_PICK[] astAwardList;

        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	
            return error;
        }
	
        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the array. For example, a 16-byte
        /// array with size 20 fails before anything is written. buffer and usedSize change only
        /// when packing succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType error = pack(ref destBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == error)
            {
                // The buffer is replaced with the writer's begin pointer and usedSize with its
                // byte count only on success. On any error the caller's values stay as they were.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return error;
	    }

        /// <summary>
        /// Writes the record into an existing writer at its current position. Nested elements share
        /// this writer and cut version, so their bytes follow the count directly.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	
	        // A cut version of 0, or one above CURRVERSION, means the current version. For
	        // example, 0 becomes 1 and 5 becomes 1, while 1 stays 1.
	        if ((cutVer == 0) || (CURRVERSION < cutVer))
	        {
		        cutVer = CURRVERSION;
	        }

	        // After the normalization above, cutVer is at least 1. With BASEVERSION equal to 1,
	        // this branch cannot be taken under the current constants.
	        if (BASEVERSION > cutVer)
	        {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        // The count is written before it is range-checked. When bCount is 7, the byte is
	        // already in the writer when TDR_ERR_REFER_SURPASS_COUNT is returned.
	        error = destBuf.writeUInt8(bCount);
	        if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return error;
	        }

	        if (6 < bCount) 
	        {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

	        // Only the first bCount slots are encoded. With bCount 0, the record is the single
	        // count byte.
	        for(int i = 0; i < bCount; i++)
	        {
		        error = astAwardList[i].pack(ref destBuf,cutVer);
		        if( error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return error;
		        }
	        }

	        return error;
        }

        /// <summary>
        /// Runs the same buffer checks as pack. usedSize is then set from the reader on both
        /// success and failure, so after an error it shows how far reading got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType error = unpack(ref srcBuf, cutVer);
            // Set even when unpack failed.
            usedSize = srcBuf.getUsedSize();
            return error;
        }

        /// <summary>
        /// Reads fields in the same order pack writes them. It overwrites bCount and the leading
        /// array slots in place and does not clear slots past the new count.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	

	        if ((cutVer == 0) || (CURRVERSION < cutVer))
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        error = srcBuf.readUInt8(ref bCount);
	        if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return error;
	        }

	        // The check runs after bCount has already been overwritten. A rejected count of 9
	        // therefore stays in the field after the error is returned.
	        if (6 < bCount) 
	        {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

	        for(int i = 0; i < bCount; i++)
	        {
		        // Each slot reads its own encoding from the shared reader, which leaves the reader
		        // positioned at the next slot.
		        error = astAwardList[i].unpack(ref srcBuf,cutVer);
		        if( error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return error;
		        }
	        }

	        return error;
        }

        /// <summary>
        /// Buffer checks match unpack's. usedSize reflects the reader position whether or not load
        /// succeeded.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType error = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return error;
        }

        /// <summary>
        /// Alternative decoder that reads a fixed layout: the count byte and then all six slots,
        /// whatever bCount holds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Changes the reader's endian setting before anything is read. Because the reader is
            // passed by ref, the caller's reader keeps that setting after load returns.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	

	        if ((cutVer == 0) || (CURRVERSION < cutVer))
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        error = srcBuf.readUInt8(ref bCount);
	        if( error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return error;
	        }

	        // Loops over all six slots rather than bCount, and bCount is not range-checked here.
	        // The consumed size is therefore the count byte plus six slot encodings.
	        for(int i = 0; i < 6; i++)
	        {
		        error = astAwardList[i].load(ref srcBuf,cutVer);
		        if( error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return error;
		        }
	        }

	        return error;
        }

        /// <summary>
        /// Builds a fresh visual buffer, renders into it and hands back its text. The text is
        /// returned even when rendering stopped on an error, and it then holds whatever was
        /// rendered up to that point.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType error = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return error;
        }

        /// <summary>
        /// Renders the count, then each live slot under an indexed header, passing the indent down
        /// to nested records.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	

            // The count prints as two hex digits. For example, 3 renders as 0x03 and 12 renders as
            // 0x0c.
            error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCount]", "0x{0:x2}", this.bCount);
                if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return error;
	        }

	        // Rendering stops after the count line when bCount exceeds the array length.
	        if (6 < bCount) 
	        {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

	        for (int i = 0; i < bCount; ++i)
	        {
                // Null slots produce no header and no body. With the constructor-filled array,
                // this happens only if a slot was replaced with null from outside.
                if ((null == this.astAwardList[i]))
				{
					continue;
				}
				// Prints the field name with index i as a header line, ahead of the element's own
				// fields.
				error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardList]", i, true);
                if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return error;
		        }
		        // A negative indent is passed through unchanged. Otherwise nested elements go one
		        // level deeper, so an indent of 0 renders the slots at 1.
		        if (0 > indent)
		        {
			        error = this.astAwardList[i].visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        error = this.astAwardList[i].visualize(ref destBuf, indent + 1, separator);
		        }
                if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return error;
		        }
	        }

            return error;
        }

        /// <summary>
        /// Checks only for an empty buffer and a size larger than the array, then wraps the buffer
        /// and defers to the reader overload.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
	        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
	        {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	        tsf4g_tdr_csharp.TdrError.ErrorType error = getSizeInfo(srcBuf, ref sizeInfo);
	        return error;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
	        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }    
    }

    /// <summary>
    /// Response record whose wire form is a signed 32-bit iRet, an unsigned byte count, and then
    /// that many DT_AWARD_INFO encodings.
    /// </summary>
    public class SC_PKG_PICK_AWARD_RSP : tsf4g_csharp_interface
    {
	    /// <summary>
	    /// Fills all six slots, so decoding and encoding loops never meet a null slot unless one is
	    /// replaced later.
	    /// </summary>
	    public SC_PKG_PICK_AWARD_RSP()
        {
            astAwardItemList = new DT_AWARD_INFO[6];
            for (int i = 0; i < 6; ++i)
            {
                astAwardItemList[i] = new DT_AWARD_INFO();
            }
	    }

	    public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
	
	    /// <summary>
	    /// Written first, as a 32-bit signed value, ahead of the count byte.
	    /// </summary>
	    public int iRet;
	    /// <summary>
	    /// Number of live entries in astAwardItemList. pack, unpack and visualize enforce an upper
	    /// bound of 6.
	    /// </summary>
	    public byte bCount;
	    public DT_AWARD_INFO[] astAwardItemList;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	
            return error;
        }
	
        /// <summary>
        /// Same buffer checks and success-only output update as the request record's pack.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType error = pack(ref destBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == error)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return error;
	    }

        /// <summary>
        /// Field order on the wire is iRet, bCount, then the entries.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	
	        if ((cutVer == 0) || (CURRVERSION < cutVer))
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        // If this write fails, nothing else is written and its error code is returned.
	        error = destBuf.writeInt32(iRet);
	        if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return error;
	        }

	        error = destBuf.writeUInt8(bCount);
	        if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return error;
	        }

	        // Both iRet and bCount are already written when this check fails.
	        if (6 < bCount) 
	        {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

	        for(int i = 0; i < bCount; i++)
	        {
		        // Encodes only the first bCount slots. For example, bCount 2 writes slots 0 and 1
		        // after the 5-byte header.
		        error = astAwardItemList[i].pack(ref destBuf,cutVer);
		        if( error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return error;
		        }
	        }

	        return error;
        }

        /// <summary>
        /// usedSize is taken from the reader whether unpack succeeded or not.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType error = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return error;
        }

        /// <summary>
        /// Mirrors pack's field order. iRet and bCount are overwritten before the count check can
        /// reject bCount.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	

	        if ((cutVer == 0) || (CURRVERSION < cutVer))
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        // A failure here leaves iRet and bCount as they were, because nothing else has been
	        // read yet.
	        error = srcBuf.readInt32(ref iRet);
	        if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return error;
	        }

	        error = srcBuf.readUInt8(ref bCount);
	        if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return error;
	        }

	        if (6 < bCount) 
	        {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

	        for(int i = 0; i < bCount; i++)
	        {
		        // Each element advances the shared reader past its own bytes, so order must match
		        // the encoder's.
		        error = astAwardItemList[i].unpack(ref srcBuf,cutVer);
		        if( error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return error;
		        }
	        }

	        return error;
        }

        /// <summary>
        /// Same wrapper as unpack, but routed to load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType error = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return error;
        }

        /// <summary>
        /// Reads iRet, the count and then all six slots. Like the request record's load, it does
        /// not check bCount against 6.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Applies the same endian change to the caller's reader as the request record's load.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	

	        if ((cutVer == 0) || (CURRVERSION < cutVer))
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        error = srcBuf.readInt32(ref iRet);
	        if( error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return error;
	        }

	        error = srcBuf.readUInt8(ref bCount);
	        if( error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return error;
	        }

	        // The fixed six-slot loop means the input must hold six element encodings even when
	        // bCount is smaller.
	        for(int i = 0; i < 6; i++)
	        {
		        error = astAwardItemList[i].load(ref srcBuf,cutVer);
		        if( error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return error;
		        }
	        }

	        return error;
        }

        /// <summary>
        /// Returns the rendered text, including partial output when an error stops rendering.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType error = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return error;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	
            // iRet prints in decimal, so -1 renders as -1, while the count below prints in hex.
            error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
                if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return error;
	        }

            error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCount]", "0x{0:x2}", this.bCount);
                if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return error;
	        }

	        // No element lines are rendered when the count is out of range. The two scalar lines
	        // are already in the buffer.
	        if (6 < bCount) 
	        {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

	        for (int i = 0; i < bCount; ++i)
	        {
                if ((null == this.astAwardItemList[i]))
				{
					continue;
				}
				error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardItemList]", i, true);
                if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return error;
		        }
		        // A negative indent is kept as is; a non-negative indent goes one level deeper for
		        // each element.
		        if (0 > indent)
		        {
			        error = this.astAwardItemList[i].visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        error = this.astAwardItemList[i].visualize(ref destBuf, indent + 1, separator);
		        }
                if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return error;
		        }
	        }

            return error;
        }

        /// <summary>
        /// The array is not null-checked here before GetLength is called.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
	        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
	        {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	        tsf4g_tdr_csharp.TdrError.ErrorType error = getSizeInfo(srcBuf, ref sizeInfo);
	        return error;
        }

        /// <summary>
        /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
	        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }    
    }

    /// <summary>
    /// Request record whose whole wire form is a single signed 32-bit value. It has no count or
    /// nested records.
    /// </summary>
    public class CS_PKG_GET_ROULETTE_INFO_REQ : tsf4g_csharp_interface
    {
	    /// <summary>
	    /// No fields need allocating; iPad starts at 0.
	    /// </summary>
	    public CS_PKG_GET_ROULETTE_INFO_REQ()
        {
	    }

	    public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
	
	    /// <summary>
	    /// The only field, and the only thing pack, unpack, load and visualize touch.
	    /// </summary>
	    public int iPad;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	
            return error;
        }
	
        /// <summary>
        /// Rejects a null or empty buffer, or a size over the array length. On success the output
        /// is exactly 4 bytes as reported by the writer.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType error = pack(ref destBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == error)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return error;
	    }

        /// <summary>
        /// After cut-version normalization, this writes iPad and returns the write result.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	
	        if ((cutVer == 0) || (CURRVERSION < cutVer))
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        // The returned error comes straight from the writer, for example when the space left
	        // is under 4 bytes.
	        error = destBuf.writeInt32(iPad);
	        if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return error;
	        }

	        return error;
        }

        /// <summary>
        /// usedSize is set from the reader even on failure.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType error = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return error;
        }

        /// <summary>
        /// Reads back the single 32-bit field in the same position pack wrote it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	

	        if ((cutVer == 0) || (CURRVERSION < cutVer))
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        // On failure, the error is returned as is.
	        error = srcBuf.readInt32(ref iPad);
	        if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return error;
	        }

	        return error;
        }

        /// <summary>
        /// Same checks as unpack, routed to load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType error = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return error;
        }

        /// <summary>
        /// Reads the single 32-bit field after changing the reader's endian setting, which the
        /// caller's reader keeps.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	

	        if ((cutVer == 0) || (CURRVERSION < cutVer))
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        error = srcBuf.readInt32(ref iPad);
	        if( error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return error;
	        }

	        return error;
        }

        /// <summary>
        /// Returns the rendered single line of text.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType error = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return error;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	
            // Renders the field name and its decimal value. For example, iPad 42 renders as 42
            // after the [iPad] label.
            error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPad]", "{0:d}", this.iPad);
                if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return error;
	        }

            return error;
        }

        /// <summary>
        /// Checks only for emptiness and size, not for a null array.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
	        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
	        {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	        tsf4g_tdr_csharp.TdrError.ErrorType error = getSizeInfo(srcBuf, ref sizeInfo);
	        return error;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as it was.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
	        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }    
    }
}
