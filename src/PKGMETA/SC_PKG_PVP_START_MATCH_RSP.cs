/*
 * Serializes a reply holding a signed status code, a one-byte bType and two zero-terminated byte
 * strings, szPeerName and szPic, each backed by a 256-byte array. pack writes each string as a
 * 32-bit length followed by its bytes and a zero byte. It reserves the length slot first and fills
 * it in once the string has been written. unpack reads that prefixed layout and rejects counts
 * that overrun the buffer or the array, or that disagree with where the string's zero byte falls.
 * load reads a different layout: after disableEndian it requests a fixed 256 bytes per string with
 * no length prefix.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA
{
    public class SC_PKG_PVP_START_MATCH_RSP : tsf4g_csharp_interface
    {
        /// <summary>
        /// Oldest and newest versions this layout accepts; every cutVer is clamped against these
        /// first.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// The serializing methods reach this field as this.iRet because each of them also has a
        /// local iRet holding the error code.
        /// </summary>
        public Int32 iRet;
        public byte bType;
        /// <summary>
        /// Stored zero-terminated inside a fixed array; unpack bounds its reads by the array's
        /// actual length, while pack hard-codes a limit of 256.
        /// </summary>
        public byte[] szPeerName;
        public byte[] szPic;

        public SC_PKG_PVP_START_MATCH_RSP()
        {
            // The 256-byte capacity matches both the limit pack enforces and the count load
            // requests.
            szPeerName = new byte[256];
            szPic = new byte[256];
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;    
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer); 
            // buffer and usedSize are only updated on success.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above CURRVERSION means the newest layout; with both constants at
            // 1, every input ends as 1 here.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;    
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;    
            }


            // iRet and bType come before the two strings; unpack and load read them in this same
            // order.
            iRet = destBuf.writeInt32(this.iRet);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }        


            iRet = destBuf.writeUInt8(bType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            
            // Saves where the length slot starts and reserves four bytes for it, because the real
            // length is only known after the string is written.
            int refOffsetszPeerName = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(UInt32));
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // Offset just after the slot; the length stored later counts bytes from here.
            int RefBeginOffsetszPeerName = destBuf.getUsedSize(); 
            int szPeerName_len = TdrTypeUtil.cstrlen(szPeerName);
            // A length of 256 or more leaves no room for the terminator in a 256-byte array, so it
            // is rejected; the reserved slot already added stays in destBuf.
            if (szPeerName_len >= 256)
            { 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;    
            }
            iRet = destBuf.writeCString(szPeerName, szPeerName_len);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The terminator is written separately, so the stored length equals the measured
            // length plus one.
            iRet = destBuf.writeUInt8(0);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // For example, "abc" has length 3, four bytes follow the slot, and 4 is written into
            // the slot at refOffsetszPeerName.
            int RefUsedSzSizeszPeerName = destBuf.getUsedSize() - RefBeginOffsetszPeerName;
            // Writes at the saved offset, filling the slot reserved above rather than appending.
            iRet = destBuf.writeUInt32((UInt32)RefUsedSzSizeszPeerName, refOffsetszPeerName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            
            // szPic repeats the reserve, write and back-fill sequence, starting right after
            // szPeerName's terminator.
            int refOffsetszPic = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(UInt32));
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            int RefBeginOffsetszPic = destBuf.getUsedSize(); 
            int szPic_len = TdrTypeUtil.cstrlen(szPic);
            if (szPic_len >= 256)
            { 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;    
            }
            iRet = destBuf.writeCString(szPic, szPic_len);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(0);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            int RefUsedSzSizeszPic = destBuf.getUsedSize() - RefBeginOffsetszPic;
            iRet = destBuf.writeUInt32((UInt32)RefUsedSzSizeszPic, refOffsetszPic);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }



        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer); 
            // usedSize is reported even when unpacking fails, showing how far reading got.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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



            // An early return leaves earlier fields updated and later ones untouched, so a failed
            // unpack can leave the object partly changed.
            iRet = srcBuf.readInt32(ref this.iRet);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }        


            iRet = srcBuf.readUInt8(ref bType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            // Length prefix written by pack: the number of bytes that follow, terminator included.
            UInt32 RefUesdSzAfterszPeerName = 0;
            iRet = srcBuf.readUInt32(ref RefUesdSzAfterszPeerName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // Checked against the bytes left before the cast to int, so a count too large for the
            // buffer is rejected before it can be converted below.
            if (RefUesdSzAfterszPeerName > srcBuf.getLeftSize()) 
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;    
            }

            int refCntszPeerName = (int)RefUesdSzAfterszPeerName; 
            // The count must fit the destination array, 256 bytes unless the array was replaced,
            // and must be at least 1, since even an empty string carries its zero byte.
            if (refCntszPeerName > szPeerName.GetLength(0))
            { 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;    
            }
            if (refCntszPeerName < 1)
            { 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;    
            }
            // Reads exactly the declared number of bytes into szPeerName.
            iRet = srcBuf.readCString(ref szPeerName, refCntszPeerName);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The last byte read must be the terminator.
            if (szPeerName[refCntszPeerName - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;    
            }

            // The string must also end at its first zero: with a count of 5 holding "ab", a zero,
            // "c" and a zero, the measured length is 2, 2 + 1 = 3 differs from 5, and the read
            // fails with TDR_ERR_STR_LEN_CONFLICT.
            int szPeerNameIRet = TdrTypeUtil.cstrlen(szPeerName) + 1;
            if (RefUesdSzAfterszPeerName != szPeerNameIRet)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;    
            }

            // szPic gets the same prefix, bounds, terminator and length checks as szPeerName.
            UInt32 RefUesdSzAfterszPic = 0;
            iRet = srcBuf.readUInt32(ref RefUesdSzAfterszPic);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            if (RefUesdSzAfterszPic > srcBuf.getLeftSize()) 
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;    
            }

            int refCntszPic = (int)RefUesdSzAfterszPic; 
            if (refCntszPic > szPic.GetLength(0))
            { 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;    
            }
            if (refCntszPic < 1)
            { 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;    
            }
            iRet = srcBuf.readCString(ref szPic, refCntszPic);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (szPic[refCntszPic - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;    
            }

            int szPicIRet = TdrTypeUtil.cstrlen(szPic) + 1;
            if (RefUesdSzAfterszPic != szPicIRet)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;    
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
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

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The layout differs from unpack: disableEndian is called first, and the strings are
            // read without length prefixes.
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
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }        


            iRet = srcBuf.readUInt8(ref bType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }



            // Requests a fixed 256 bytes for each string, with none of unpack's count or
            // terminator checks, so load expects a different byte layout from the one pack writes.
            int cntszPeerName = 256; 
            iRet = srcBuf.readCString(ref szPeerName, cntszPeerName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            // szPic is read the same fixed-size way, directly after szPeerName's 256 bytes.
            int cntszPic = 256; 
            iRet = srcBuf.readCString(ref szPic, cntszPic);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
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
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        
            // The status prints in decimal and bType as two hex digits, so a bType of 2 shows as
            // 0x02.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet); 
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType); 
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The strings go through printString rather than printVariable because they are byte
            // arrays.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPeerName]", szPeerName); 
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPic]", szPic); 
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Only validates the array and wraps it; the outcome comes from the overload below.
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;    
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;

        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
