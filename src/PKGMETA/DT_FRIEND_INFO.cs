/*
 * Converts one 256-byte zero-terminated name to and from the tsf4g_tdr_csharp buffers. The
 * array-based pack, unpack and load check the caller's array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and hand off to their buffer-based overloads. Those overloads do the work and report
 * through TdrError.ErrorType codes, not exceptions. pack writes a 4-byte length slot, then the
 * name and a trailing zero, then goes back to fill the slot; unpack reads that slot and checks the
 * name bytes against it. load instead reads a raw 256-byte block with no length prefix, and
 * visualize renders the name as text.
 */
using System;
namespace PKGMETA
{
    public class DT_FRIEND_INFO : tsf4g_csharp_interface
    {
            /// <summary>
            /// pack stops at the first zero byte and needs it at index 255 or earlier, so at most
            /// 255 meaningful bytes travel.
            /// </summary>
            public byte[] szName; /* 角色名字    cstr VarSize    1 256*/ 
        
            public DT_FRIEND_INFO()
            {
                // unpack bounds the incoming length by this array's length, and load reads exactly
                // 256 bytes into it.
                szName = new byte[256];
            }

        /// <summary>
        /// Both versions are 1, so every method clamps any cutVer to 1, and no part of the name is
        /// version-dependent.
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
        /// Rejects a null or empty array, or a size larger than the array, before packing into its
        /// first size bytes. buffer and usedSize change only when packing succeeds, so on failure
        /// usedSize keeps the caller's value.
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
        /// Appends at the write buffer's current position, so it can also be called partway through
        /// a larger record.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR; 

            // A cutVer of 0, or one above CURRVERSION, means the current version: 0 and 7 both
            // become 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION; 
            }

            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The slot position is saved and 4 bytes are skipped, because the length is unknown
            // until the name has been written.
            int sizeInfoPos = destBuf.getUsedSize(); 
            iRet = destBuf.reserve(4); 

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet; 
            }

            // beginPos marks the first name byte, so the length computed below excludes the slot
            // itself.
            int beginPos = destBuf.getUsedSize(); 

            // szName
                    {
                        // cstrlen counts the bytes before the first zero. A count of 256 means no
                        // terminator fits in the field, so that case is rejected.
                        int iStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szName);
                        
                        if(iStrLen >= 256)
                        {
                            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                        }

                        iRet = destBuf.writeCString(this.szName, iStrLen); 

                        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                        {
                            return iRet; 
                        }

                        // The terminator is written separately, after the iStrLen bytes above;
                        // unpack rejects any record whose last byte is not this zero.
                        byte tailor = 0; 
                        iRet = destBuf.writeUInt8(tailor);
                        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                        {
                            return iRet; 
                        } 
                        
                    }
        
            // Covers everything written since beginPos. For a 3-byte name this is 3 + 1 = 4, so
            // slot and name together span 8 bytes.
            int sizeInfoValue = destBuf.getUsedSize() - beginPos; 

            // Fills the slot at the saved sizeInfoPos rather than at the end of the data.
            iRet = destBuf.writeUInt32((UInt32) sizeInfoValue, sizeInfoPos);

            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet; 
            }

            return iRet; 
        }

        /// <summary>
        /// Same array checks as pack. usedSize is set even when unpacking fails, so it shows how
        /// far the read got.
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
        /// Accepts the name only if the length slot and the bytes after it form exactly one
        /// zero-terminated string.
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

            UInt32 sizeInfoValue = 0; 
            iRet = srcBuf.readUInt32(ref sizeInfoValue); 

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet; 
            }

            // A length claiming more bytes than remain after the slot is rejected before szName is
            // touched.
            if (sizeInfoValue > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; 
            }

            // szName
                    {
                        // The whole length field counts the name plus its terminator, so a packed
                        // 3-byte name arrives as 4.
                        UInt32 strSize = sizeInfoValue;
                        
                        // Lengths above the array size (256 as constructed) fail here; a length of
                        // 0 fails next, since it leaves no terminator and the index below would be
                        // -1.
                        if ((int)strSize > this.szName.GetLength(0))
                        {
                            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                        }

                        if (1 > strSize)
                        {
                            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; 
                        }

                        iRet = srcBuf.readCString(ref this.szName, (int)strSize);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            return iRet;
                        }

                        // iLenCount - 1 is the last byte read, which pack always writes as zero.
                        int iLenCount = (int)strSize;

                        // 检查长度字段是否与传回来的字符串长度是否相符 
                        if (0 != this.szName[iLenCount - 1])
                        {
                            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                        }

                        // Catches an earlier zero inside the data. With length 4 and bytes 66, 0,
                        // 98, 0, cstrlen gives 1, so 1 + 1 = 2 ≠ 4 and the record is rejected.
                        int iStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szName) + 1;

                        if (strSize != iStrLen)
                        {
                            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                        }
                        
                    }
        

            return iRet; 
        }

        /// <summary>
        /// Counterpart of unpack for a raw 256-byte image, with the same array checks; usedSize is
        /// reported even on failure.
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
        /// Unlike unpack, reads no length slot and runs no terminator or consistency checks on the
        /// name.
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


            // szName
                    {
                        // Always the field's full 256 bytes, wherever the zero falls inside them.
                        int iStrSize = 256;

                        iRet = srcBuf.readCString(ref this.szName, (int)iStrSize);

                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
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
        /// Passes indent and separator through to TdrBufUtil.printString, which formats the single
        /// "[szName]" entry.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR; 

            // szName
            {
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName); 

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
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged; unpack reads
        /// the length slot itself instead.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
