/*
 * Four message types, each holding either one 32-bit number or one fixed 1024-byte string, convert
 * themselves to bytes and back through TDR buffers. Each type follows the same pattern. A
 * byte-array overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and passes it to
 * a buffer overload that does the field work, so one buffer can carry several messages in a row.
 * pack and unpack use a wire format in which strings carry a 4-byte length prefix. load reads a
 * raw fixed-width layout after calling disableEndian on the reader. visualize turns fields into
 * labelled text, and getSizeInfo reports that size info is not set.
 */
using tsf4g_tdr_csharp;
using PKGMETA; 
 namespace PKGMETA
{
    /// <summary>
    /// Carries one signed 32-bit value, so its packed form is exactly four bytes with no prefix or
    /// padding.
    /// </summary>
    public class SC_PKG_LOGOUT_NOTIFY : tsf4g_csharp_interface
    {
        /// <summary>
        /// The only field. pack writes it, and unpack and load overwrite it. The constructor sets
        /// nothing, so it starts at zero.
        /// </summary>
        public  int iPad;
        public SC_PKG_LOGOUT_NOTIFY()
        {
        }


        /// <summary>
        /// Lowest layout version this type accepts. Together with CURRVERSION it bounds the cutVer
        /// argument of pack, unpack and load.
        /// </summary>
        public static readonly uint BASEVERSION = 1; 
        /// <summary>
        /// Newest layout version. A cutVer of 0 or any value above this one is treated as this
        /// value.
        /// </summary>
        public static readonly uint CURRVERSION = 1; 
        /// <summary>
        /// There is nothing to initialise. The method only reports success and leaves iPad
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Byte-array entry point for packing. size is the writable capacity and may not exceed the
        /// array length.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null array, an empty array, or a size larger than the array before any
            // writer is built.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            // The writer covers the first size bytes of the caller's array, starting at offset
            // zero.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are updated only on success. On any error, the caller's ref
                // arguments keep their old values.
                buffer = destBuf.getBeginPtr();
                // usedSize is the number of bytes written. For this type, packing into a fresh
                // writer gives 4.
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Appends this message at the writer's current position, so it can follow other data
        /// already in destBuf.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf , uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Normalises the requested version. A cutVer of 0 means the current version, and any
            // newer value is clamped down, so cutVer 5 becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // With both versions at 1, the clamp above leaves cutVer at 1 or more. This branch can
            // only fire if BASEVERSION is raised above a requested cutVer.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Any error code from the writer is passed straight back to the caller.
            iRet = destBuf.writeInt32(iPad);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// Mirror of the byte-array pack. It reads from the first size bytes of buffer, using the
        /// same size rule.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // Unlike pack, usedSize is set even when unpack fails. It then reports how far the
            // reader got.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        
        /// <summary>
        /// Reads the message at the reader's current position, so consecutive messages can be
        /// decoded from one shared buffer.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
           
            // iPad receives the four bytes through the ref argument. A reader error is returned as
            // is.
            iRet = srcBuf.readInt32(ref iPad);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }





        /// <summary>
        /// Uses the same checks and wrapping as unpack, but sends the reader down the load path.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
           
        
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }


        
        /// <summary>
        /// Raw decoding path. For this type it reads the same single Int32 as unpack, after calling
        /// disableEndian.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called first, before the version check and any read. unpack makes no such call, and
            // that is the only difference between the two paths for this type.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readInt32(ref iPad);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Convenience form that renders into a fresh TdrVisualBuf and hands its text back through
        /// buffer.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf srcBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = visualize(ref srcBuf, indent, separator);
            
            // The text is assigned whether or not rendering succeeded, so buffer holds whatever
            // was produced before an error.
            buffer = srcBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Appends one labelled entry for iPad at the given indent, using the "{0:d}" decimal
        /// format.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator , "[iPad]", "{0:d}",  iPad);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }


        /// <summary>
        /// Builds a reader over the array and asks the buffer overload, which for this type always
        /// reports size info as unset.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
        {
            // Same size rule as the other wrappers: an empty array or a size beyond the array
            // length is refused.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /*
          not support auto set sizeinfo for iPad
          always return TDR_ERR_HAVE_NOT_SET_SIZEINFO
        */

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            /*user can modify the codes*/
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }			


    }


    /// <summary>
    /// Holds one string in a fixed 1024-byte array. On the wire it is a 4-byte length followed by
    /// the string bytes and a closing zero byte.
    /// </summary>
    public class CS_PKG_LOG_REQ : tsf4g_csharp_interface
    {
        /// <summary>
        /// Byte storage for the string. pack sends the bytes cstrlen counts plus one zero byte, so
        /// at most 1023 text bytes can be packed.
        /// </summary>
        public  byte[] szLog;
        public CS_PKG_LOG_REQ()
        {
            // Allocated at full size. unpack compares the incoming length against this array's
            // length, so the 1024 here and the limits in pack and load must match.
            szLog = new byte[1024];
        }


        public static readonly uint BASEVERSION = 1; 
        public static readonly uint CURRVERSION = 1; 
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Same validation as the other pack wrappers. On success, usedSize includes the four
        /// prefix bytes as well as the string.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Writes a length-prefixed string in three steps: reserve the prefix slot, write the text
        /// and a zero byte, then fill in the length.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf , uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Records where the prefix goes, because the length is known only after the string has
            // been written.
            int nSizePos = destBuf.getUsedSize();
            // Skips four bytes now. The writeUInt32 at nSizePos below fills them in.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Start of the string bytes. The prefix counts from here, so it excludes its own four
            // bytes.
            int nStartPos = destBuf.getUsedSize();

                
            // iLen comes from cstrlen, not from the array length, so the unused tail of the
            // 1024-byte array is not sent.
            int iLen = (int)TdrTypeUtil.cstrlen(szLog);
            // A count of 1024 or more is refused because a zero byte must follow the text within
            // the 1024-byte field. 1023 is the longest accepted length.
            if( iLen >= 1024)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Writes only the iLen counted bytes. The terminator is written separately afterwards.
            iRet = destBuf.writeCString(szLog, iLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /*generate NULL Character*/
            iRet = destBuf.writeUInt8((byte)'\0');
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // For example, szLog holding "hi" writes 'h', 'i' and a zero byte, so unSize is 3 and
            // the whole message is 7 bytes including the prefix.
            uint unSize = (uint) (destBuf.getUsedSize() - nStartPos);
            // Fills the slot reserved earlier at nSizePos with the length just measured.
            iRet = destBuf.writeUInt32(unSize, nSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// Byte-array entry point for unpack. usedSize is set from the reader even if decoding
        /// fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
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
        /// Reverses pack. It reads the 4-byte length, checks it, reads that many bytes into szLog,
        /// and checks that the zero byte sits exactly at the end.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
           
            uint unSize = 0;
            // unSize is the string byte count including the trailing zero, as pack computed it.
            iRet = srcBuf.readUInt32(ref unSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The declared length must fit in what remains in the reader. Otherwise the message is
            // reported as too short.
            if (unSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // A declared length above 1024 could not be stored in szLog, so it is refused before
            // any copy.
            if( (int)unSize > szLog.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // A length of 0 is refused because even an empty string carries its zero byte, giving
            // a minimum of 1.
            if ( 1 > unSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            
            // Copies exactly unSize bytes, so the terminator read here is the one pack wrote.
            iRet = srcBuf.readCString(ref szLog, (int)unSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last byte read must be zero. For unSize 3, this checks szLog[2].
            if ('\0' != szLog[(int)unSize-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }


            // The cstrlen count plus one must equal the declared length, so no extra bytes may
            // follow the string cstrlen measures inside the payload.
            int iLen = (int)TdrTypeUtil.cstrlen(szLog) + 1;
            if (unSize != iLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            return iRet;
        }





        /// <summary>
        /// Same checks as the other byte-array wrappers, but routes to the raw load path.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
           
        
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }


        
        /// <summary>
        /// Raw path for the string. No length prefix is read, and a fixed 1024 bytes are read
        /// straight into szLog.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before any read. The wire path in unpack does not make this call.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Fixed count equal to the array size, unlike unpack, which takes the count from the
            // prefix.
            int iCount = 1024;
            // No terminator or length-consistency checks follow, unlike unpack.
            iRet = srcBuf.readCString(ref szLog, iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Renders the string into a fresh TdrVisualBuf and returns its text through buffer, even
        /// on error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf srcBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = visualize(ref srcBuf, indent, separator);
            
            buffer = srcBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Renders szLog as a labelled string entry rather than through a numeric format.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator , "[szLog]", szLog);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }


        /// <summary>
        /// Wraps the array in a reader and defers to the buffer overload, which reports size info
        /// as unset.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /*
          not support auto set sizeinfo for szLog
          always return TDR_ERR_HAVE_NOT_SET_SIZEINFO
        */

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            /*user can modify the codes*/
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }			


    }


    /// <summary>
    /// Same layout and checks as CS_PKG_LOG_REQ: one 1024-byte string, length-prefixed on the wire
    /// and read at fixed width by load.
    /// </summary>
    public class SC_PKG_LOG_RSP : tsf4g_csharp_interface
    {
        /// <summary>
        /// Fixed 1024-byte field. Both the 1024 bound in pack and the array-length bound in unpack
        /// depend on this size.
        /// </summary>
        public  byte[] szLog;
        public SC_PKG_LOG_RSP()
        {
            szLog = new byte[1024];
        }


        public static readonly uint BASEVERSION = 1; 
        public static readonly uint CURRVERSION = 1; 
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Returns the error without touching buffer or usedSize when packing fails partway.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Prefix-then-string layout. The reserved prefix slot is filled in only after the string
        /// has been written.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf , uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Position of the four-byte prefix, recorded before the reservation moves the write
            // position.
            int nSizePos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Payload start. The prefix value is measured from here to the end of the zero byte.
            int nStartPos = destBuf.getUsedSize();

                
            int iLen = (int)TdrTypeUtil.cstrlen(szLog);
            // Limit example: 1023 text bytes give unSize 1024 and a 1028-byte message. 1024 text
            // bytes are refused here.
            if( iLen >= 1024)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szLog, iLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /*generate NULL Character*/
            iRet = destBuf.writeUInt8((byte)'\0');
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // An empty string still gives unSize 1, so the smallest packed message is 5 bytes.
            uint unSize = (uint) (destBuf.getUsedSize() - nStartPos);
            // Writes the length at the remembered slot. An error here is returned to the caller
            // like any other.
            iRet = destBuf.writeUInt32(unSize, nSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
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
        /// Validates in order: enough bytes left, fits the array, at least one byte, zero at the
        /// end, and agreement with cstrlen.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
           
            uint unSize = 0;
            iRet = srcBuf.readUInt32(ref unSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Checked before the copy, so a short buffer never yields a partial string from this
            // check.
            if (unSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // Bounded by the array's actual length, so it stays in step with the 1024 set in the
            // constructor.
            if( (int)unSize > szLog.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // A zero length would leave no terminator, so it is reported as too small.
            if ( 1 > unSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            
            iRet = srcBuf.readCString(ref szLog, (int)unSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Reads the byte at unSize - 1, which the checks above keep between 0 and 1023.
            if ('\0' != szLog[(int)unSize-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }


            // With unSize 3, the check passes only when cstrlen reports 2.
            int iLen = (int)TdrTypeUtil.cstrlen(szLog) + 1;
            if (unSize != iLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            return iRet;
        }





        public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
           
        
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }


        
        /// <summary>
        /// Raw fixed-width read of the whole 1024-byte field with no length prefix. Its format
        /// differs from unpack's.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Always the full field width, independent of the string's content.
            int iCount = 1024;
            iRet = srcBuf.readCString(ref szLog, iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf srcBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = visualize(ref srcBuf, indent, separator);
            
            buffer = srcBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Writes one labelled string entry for szLog at the given indent.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator , "[szLog]", szLog);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }


        /// <summary>
        /// Array wrapper around getSizeInfo. The buffer overload returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /*
          not support auto set sizeinfo for szLog
          always return TDR_ERR_HAVE_NOT_SET_SIZEINFO
        */

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            /*user can modify the codes*/
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }			


    }


    /// <summary>
    /// Carries one unsigned 32-bit value, dwSeq, so its packed form is exactly four bytes.
    /// </summary>
    public class CS_PKG_PET_UPGRADE_REQ : tsf4g_csharp_interface
    {
        /// <summary>
        /// Unsigned field. It travels as a UInt32, so every value from 0 to 4294967295 round-trips
        /// through pack and unpack.
        /// </summary>
        public  uint dwSeq;
        public CS_PKG_PET_UPGRADE_REQ()
        {
        }


        public static readonly uint BASEVERSION = 1; 
        public static readonly uint CURRVERSION = 1; 
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Same byte-array validation as the other pack wrappers. A successful pack into a fresh
        /// writer reports usedSize 4.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Appends dwSeq at the writer's position after the shared version check.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf , uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0 or any value above 1 becomes 1, the only version this type defines.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Written as an unsigned 32-bit value, matching the readUInt32 calls in unpack and
            // load.
            iRet = destBuf.writeUInt32(dwSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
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
        /// Reads dwSeq at the reader's position. A read error is returned unchanged.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
           
            // Overwrites dwSeq through the ref argument.
            iRet = srcBuf.readUInt32(ref dwSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }





        public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
           
        
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }


        
        /// <summary>
        /// Raw path. It reads the same four bytes as unpack, after calling disableEndian on the
        /// reader.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before the version check, so it takes effect even when the method returns
            // early.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readUInt32(ref dwSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf srcBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = visualize(ref srcBuf, indent, separator);
            
            buffer = srcBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Formatted with "{0:d}", so the value appears as a plain decimal number.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator , "[dwSeq]", "{0:d}",  dwSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }


        /// <summary>
        /// Wraps the array in a reader and defers to the buffer overload, which always reports size
        /// info as unset.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
        {
            // An empty array or a size larger than the array is refused before the reader is
            // built.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /*
          not support auto set sizeinfo for dwSeq
          always return TDR_ERR_HAVE_NOT_SET_SIZEINFO
        */

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            /*user can modify the codes*/
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }			


    }
}
