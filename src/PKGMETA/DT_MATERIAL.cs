/*
 * Converts an item record of four 32-bit fields to and from the tsf4g_tdr_csharp buffers, always
 * in the order dwSeq, dwItemId, iIsStackable, dwItemNum. There is no length prefix, so a packed
 * record is 16 bytes. The array-based pack, unpack and load check the caller's array, wrap it in a
 * TdrWriteBuf or TdrReadBuf, and hand off to buffer-based overloads. Those overloads stop at the
 * first field that fails and return its TdrError.ErrorType code. unpack and load read the same
 * layout, except that load first disables endian handling on the read buffer; visualize prints
 * each field in decimal.
 */
using System;
namespace PKGMETA
{
    public class DT_MATERIAL : tsf4g_csharp_interface
    {
            public UInt32 dwSeq; /* 唯一标识符        */ 
            public UInt32 dwItemId; /* 道具ID        */ 
            /// <summary>
            /// The only signed field, so it is written with writeInt32 and read with readInt32;
            /// pack, unpack and load must keep that pairing or the value changes sign handling.
            /// </summary>
            public Int32 iIsStackable; /* 是否可堆叠*/ 
            public UInt32 dwItemNum; /* 道具数量 */ 
        
            /// <summary>
            /// Sets nothing, so every field starts at 0 until unpack or load fills it.
            /// </summary>
            public DT_MATERIAL()
            {
            }

        /// <summary>
        /// Both are 1, so every cutVer ends up as 1 and no field is skipped by version.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1; 
        public static readonly UInt32 CURRVERSION = 1;
        
        /// <summary>
        /// Does no setup and always returns 0, which the methods below treat as TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = 0; 

            return iRet; 
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, then packs into its
        /// first size bytes.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            
            // buffer and usedSize change only on success; packing into a fresh array of at least
            // 16 bytes leaves usedSize at 16.
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Appends the fields at the current write position. The order below fixes the byte layout
        /// that unpack and load expect, so reordering here breaks reading older data.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR; 

            // A cutVer of 0, or one above CURRVERSION, means the current version: 0 and 9 both
            // become 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION; 
            }

            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // dwSeq
            {
                // If a later field fails, the fields already written stay in the buffer, so the
                // caller gets an error code alongside a partial record.
                iRet = destBuf.writeUInt32(this.dwSeq);

                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet; 
                }
            }

            // dwItemId
            {
                iRet = destBuf.writeUInt32(this.dwItemId);

                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet; 
                }
            }

            // iIsStackable
            {
                iRet = destBuf.writeInt32(this.iIsStackable);

                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet; 
                }
            }

            // dwItemNum
            {
                iRet = destBuf.writeUInt32(this.dwItemNum);

                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet; 
                }
            }

            return iRet; 
        }

        /// <summary>
        /// Same array checks as pack. usedSize is set even on failure, showing how many bytes were
        /// consumed before the error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the fields in pack's order. A buffer too short for all 16 bytes fails at the first
        /// field that doesn't fit, leaving the earlier fields overwritten and the later ones
        /// unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR; 

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION; 
            }

            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // dwSeq
            {
                iRet = srcBuf.readUInt32(ref this.dwSeq);

                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet; 
                }
            }

            // dwItemId
            {
                iRet = srcBuf.readUInt32(ref this.dwItemId);

                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet; 
                }
            }

            // iIsStackable
            {
                iRet = srcBuf.readInt32(ref this.iIsStackable);

                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet; 
                }
            }

            // dwItemNum
            {
                iRet = srcBuf.readUInt32(ref this.dwItemNum);

                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet; 
                }
            }

            return iRet; 
        }

        /// <summary>
        /// Counterpart of unpack for a raw image, with the same array checks; usedSize is reported
        /// even on failure.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the same four fields in the same order as unpack; the only difference is the
        /// endian switch made first.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // close endian processing
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR; 

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION; 
            }

            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // dwSeq
            {
                iRet = srcBuf.readUInt32(ref this.dwSeq);

                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet; 
                }
            }

            // dwItemId
            {
                iRet = srcBuf.readUInt32(ref this.dwItemId);

                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet; 
                }
            }

            // iIsStackable
            {
                iRet = srcBuf.readInt32(ref this.iIsStackable);

                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet; 
                }
            }

            // dwItemNum
            {
                iRet = srcBuf.readUInt32(ref this.dwItemNum);

                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet; 
                }
            }

            return iRet; 
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf, and buffer receives that text even when the
        /// overload returns an error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator); 
            buffer = destBuf.getVisualBuf();
            return iRet; 
        }

        /// <summary>
        /// Emits one labelled entry per field in wire order, each formatted with "{0:d}" as a
        /// decimal integer; it stops at the first entry that fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR; 

            // dwSeq
            {
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeq]", "{0:d}", this.dwSeq); 

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet; 
                }
            }

            // dwItemId
            {
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemId]", "{0:d}", this.dwItemId); 

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet; 
                }
            }

            // iIsStackable
            {
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsStackable]", "{0:d}", this.iIsStackable); 

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet; 
                }
            }

            // dwItemNum
            {
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemNum]", "{0:d}", this.dwItemNum); 

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet; 
                }
            }
            
            return iRet; 
        }

        /// <summary>
        /// Checks the array lengths and hands off to the TdrReadBuf overload, so the result is
        /// always that overload's code.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet; 
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, since this record carries no size field;
        /// sizeInfo is left as passed.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
