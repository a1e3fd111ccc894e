/*
 * Converts an item id and count, dwItemId then dwItemNum, to and from the tsf4g_tdr_csharp buffers
 * as two unsigned 32-bit fields with no length prefix, so a packed record is 8 bytes. The
 * array-based pack, unpack and load check the caller's array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and hand off to buffer-based overloads. Those overloads do the field work and return
 * TdrError.ErrorType codes. load reads the same layout as unpack after disabling endian handling,
 * and visualize prints both fields in decimal.
 */
using System;
namespace PKGMETA
{
    public class DT_PROP : tsf4g_csharp_interface
    {
            public UInt32 dwItemId; /* 道具ID   */ 
            public UInt32 dwItemNum; /* 道具数量 */ 
        
            /// <summary>
            /// Sets nothing, so both fields start at 0 until unpack or load fills them.
            /// </summary>
            public DT_PROP()
            {
            }

        /// <summary>
        /// Both are 1, so every cutVer ends up as 1 and neither field depends on version.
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
        /// Rejects a null or empty array, or a size larger than the array. buffer and usedSize
        /// change only on success, where usedSize becomes 8 for a fresh array.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Appends at the current write position; dwItemId must come before dwItemNum because
        /// unpack and load read in that order.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR; 

            // A cutVer of 0, or one above CURRVERSION, means the current version: 0 and 4 both
            // become 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION; 
            }

            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // dwItemId
            {
                iRet = destBuf.writeUInt32(this.dwItemId);

                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet; 
                }
            }

            // dwItemNum
            {
                // If this write fails, dwItemId is already in the buffer, so the caller gets an
                // error alongside a 4-byte partial record.
                iRet = destBuf.writeUInt32(this.dwItemNum);

                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet; 
                }
            }

            return iRet; 
        }

        /// <summary>
        /// Same array checks as pack. usedSize is set even on failure, so a 6-byte input reports
        /// the 4 bytes taken by dwItemId.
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
        /// Reads in pack's order; if only dwItemId fits, it is overwritten while dwItemNum keeps
        /// its old value and an error is returned.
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


            // dwItemId
            {
                iRet = srcBuf.readUInt32(ref this.dwItemId);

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
        /// Reads the same two fields in the same order as unpack; the only difference is the endian
        /// switch made first.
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


            // dwItemId
            {
                iRet = srcBuf.readUInt32(ref this.dwItemId);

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
        /// Emits "[dwItemId]" then "[dwItemNum]", each formatted with "{0:d}" as a decimal integer,
        /// and stops at the first entry that fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR; 

            // dwItemId
            {
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemId]", "{0:d}", this.dwItemId); 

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
