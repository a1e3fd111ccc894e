/*
 * Serializes a record of two Int32 values and a null-terminated message held in a 256-byte array.
 * pack writes a UInt32 byte count ahead of the message, and unpack uses that count to read the
 * message back and verify its terminator. load reads instead a fixed 256 bytes for the message
 * with no count, after calling disableEndian on the reader. In every method, a local named iRet
 * holds the status code and hides the field of the same name, which is reached as this.iRet.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA
{
    public class JSON_QQ_PRESENT_RSP : tsf4g_csharp_interface
    {
        public JSON_QQ_PRESENT_RSP()
        {
            // szMsg is a fixed 256-byte array, so a stored message can have at most 255 characters
            // plus its terminating zero.
            szMsg = new byte[256];
        }

        public static readonly UInt32 BASEVERSION=1;
        public static readonly UInt32 CURRVERSION=1;
        /// <summary>
        /// This field shares its name with the status locals in every method, so those methods must
        /// write this.iRet to reach it. A bare iRet there means the local.
        /// </summary>
        public Int32 iRet;
        public Int32 iBalance;
        public byte[] szMsg;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, 
                   int 	size,
                   ref int	usedSize,
                   UInt32	cutVer )
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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

        public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, 
                    UInt32	cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
   
            // this.iRet is the field value being written. The iRet on the left is the status
            // local.
            iRet = destBuf.writeInt32(this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            iRet = destBuf.writeInt32(iBalance);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            // iOff marks where the count will go. reserve skips that slot so the message can be
            // written first and its length filled in afterwards.
            int iOff = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            int iBegin = destBuf.getUsedSize();
            int szMsgLen;
            // The length is taken up to the first zero byte in szMsg, so bytes after an embedded
            // zero are never sent.
            szMsgLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szMsg);
            // A length of 256 is refused because it would leave no room for the terminator, so 255
            // is the longest message accepted.
            if( szMsgLen >= sizeof(byte) * 256)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(szMsg, szMsgLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            // The terminator is written separately, because writeCString is given only the length
            // counted before the first zero.
            iRet = destBuf.writeUInt8(0);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count covers the bytes written since iBegin: the message and its terminator. It
            // is then written back into the reserved slot at iOff.
            int iCount = destBuf.getUsedSize() - iBegin;
            iRet = destBuf.writeUInt32((UInt32)iCount, iOff);                                   
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

  
            return iRet;
        }

        /// <summary>
        /// Sets usedSize whether or not the read succeeds, and fields read before a failure keep
        /// their new values.
        /// </summary>
        public TdrError.ErrorType unpack (ref byte[] buffer,				
                    int	size,
                    ref int 	usedSize,
                    UInt32	cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
  

        public TdrError.ErrorType unpack (ref TdrReadBuf	srcBuf,
                      UInt32		cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            iRet = srcBuf.readInt32(ref iBalance);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            // The count prefix must be read before the message, since it decides how many bytes
            // readCString takes.
            UInt32 iSzMsgCount=0;
            iRet = srcBuf.readUInt32(ref iSzMsgCount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }

            // The count is checked against the bytes left, the 256-byte array and a minimum of 1,
            // in that order, before any message byte is read. The minimum matters because the
            // terminator test below indexes iSzMsgCount - 1.
            if (iSzMsgCount > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)iSzMsgCount > szMsg.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }           
            
            if (iSzMsgCount < 1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref szMsg, (int)iSzMsgCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            // The last counted byte must be zero. A count of 3 over the bytes 'h','i',0 passes,
            // while 'h','i','!' fails.
            if (szMsg[iSzMsgCount - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Refuses an earlier zero inside the counted bytes. For 'h',0,0, cstrlen gives 1, so 1
            // + 1 = 2, which does not match a count of 3.
            int iCheckStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szMsg) + 1;
            if (iCheckStrLen != iSzMsgCount)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            } 
 

            return iRet;              
        }

        public TdrError.ErrorType load(ref byte[]		buffer,
                   int 		size,
                   ref int 	usedSize,
                   UInt32		cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
  
        /// <summary>
        /// Reads the two Int32 fields and then a fixed 256-byte message after calling disableEndian
        /// on the reader. There is no count prefix, and no terminator or length check.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf  srcBuf,
                   UInt32		cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;              
            }

            iRet = srcBuf.readInt32(ref iBalance);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;              
            }

            // The full 256 bytes are always consumed, whatever the message length, so input made
            // by pack, which has a count prefix, does not fit this layout.
            int iSzMsgCount = sizeof(byte) * 256;
            iRet = srcBuf.readCString(ref szMsg, iSzMsgCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer,
                    int 	indent,
                    Char 	separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
    
        public TdrError.ErrorType visualize (ref TdrVisualBuf	destBuf,
                     int 	indent,
                     Char	separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBalance]", "{0:d}", iBalance);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // printString receives the whole 256-byte array; the Int32 fields above it are printed
            // in decimal.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMsg]", szMsg);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }
 

        /// <summary>
        /// After the array checks, the answer comes from the reader overload, which never supplies
        /// size information.
        /// </summary>
        public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving srcBuf and sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

}
