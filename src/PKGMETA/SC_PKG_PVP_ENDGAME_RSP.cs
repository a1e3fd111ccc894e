/*
 * Serializes a reply holding a signed status code, two one-byte flags, two unsigned 32-bit
 * counters and a nested DT_PVPGAME_TABLE, in that fixed order. The byte-array overloads of pack,
 * unpack and load validate the array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the
 * buffer overloads. Those overloads clamp the requested version and then move each field in turn,
 * stopping at the first error. stGameResult is handled last on the same buffer, so its bytes
 * follow the scalar fields. visualize turns the fields into indented text, and getSizeInfo reports
 * that no size information is set.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA
{
    public class SC_PKG_PVP_ENDGAME_RSP : tsf4g_csharp_interface
    {
        /// <summary>
        /// Oldest and newest versions this layout accepts; every incoming cutVer is clamped against
        /// these first.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Shares its name with the local result variable in the serializing methods, which is why
        /// those methods always reach the field as this.iRet.
        /// </summary>
        public Int32 iRet;
        public byte bIsWin;
        public byte bIsPeerFinish;
        public UInt32 dwCurGold;
        public UInt32 dwCurDiamond;
        /// <summary>
        /// Allocated in the constructor so the pack, unpack, load and visualize paths can call into
        /// it without a null check.
        /// </summary>
        public DT_PVPGAME_TABLE stGameResult;

        public SC_PKG_PVP_ENDGAME_RSP()
        {
            stGameResult = new DT_PVPGAME_TABLE();
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any buffer
            // object is created.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;    
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer); 
            // Only on success are buffer and usedSize handed back; on any error the caller's
            // values stay as they were.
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
            // 1, inputs such as 0 or 9 become 1 and pass the check below.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;    
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;    
            }


            // this.iRet is the status field; the bare iRet on the left is the local error code
            // returned by each write.
            iRet = destBuf.writeInt32(this.iRet);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }        


            // The wire order is iRet, bIsWin, bIsPeerFinish, dwCurGold, dwCurDiamond, then
            // stGameResult; unpack and load read in exactly this sequence, so any change here must
            // be mirrored there.
            iRet = destBuf.writeUInt8(bIsWin);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }        


            iRet = destBuf.writeUInt8(bIsPeerFinish);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }        


            iRet = destBuf.writeUInt32(dwCurGold);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }        


            iRet = destBuf.writeUInt32(dwCurDiamond);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }        



            // The nested table is packed into the same destBuf with the already clamped cutVer, so
            // it follows the scalar fields directly.
            iRet = stGameResult.pack(ref destBuf, cutVer);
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
            // usedSize is reported even when unpacking fails, showing how many bytes were consumed
            // up to the error.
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



            // An early return leaves fields already read with their new values and later fields
            // unchanged, so a failed unpack can leave the object partly updated.
            iRet = srcBuf.readInt32(ref this.iRet);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }        


            iRet = srcBuf.readUInt8(ref bIsWin);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }        


            iRet = srcBuf.readUInt8(ref bIsPeerFinish);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }        


            iRet = srcBuf.readUInt32(ref dwCurGold);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }        


            iRet = srcBuf.readUInt32(ref dwCurDiamond);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }        




            // The nested table is read from the same srcBuf and continues where dwCurDiamond
            // ended.
            iRet = stGameResult.unpack(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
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
            // Same field sequence as unpack, except that disableEndian is called on the read
            // buffer first and the nested table is filled through its own load.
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

            // Reads into the field through this. because the local iRet holds the error code.
            iRet = srcBuf.readInt32(ref this.iRet);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }        


            iRet = srcBuf.readUInt8(ref bIsWin);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }        


            iRet = srcBuf.readUInt8(ref bIsPeerFinish);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }        


            iRet = srcBuf.readUInt32(ref dwCurGold);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }        


            iRet = srcBuf.readUInt32(ref dwCurDiamond);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }        




            // Uses stGameResult.load rather than unpack, so the nested table is read the same way
            // as this object.
            iRet = stGameResult.load(ref srcBuf, cutVer);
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

        
            // Integers print in decimal, so a status of -1 shows as -1 and a dwCurGold of 1500 as
            // 1500.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet); 
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Flag bytes print as two hex digits, so a bIsWin of 1 shows as 0x01.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsWin]", "0x{0:x2}", bIsWin); 
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsPeerFinish]", "0x{0:x2}", bIsPeerFinish); 
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurGold]", "{0:d}", dwCurGold); 
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurDiamond]", "{0:d}", dwCurDiamond); 
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Prints the nested table's label line before its own fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGameResult]", true); 
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // A negative indent is passed to the nested table unchanged; otherwise its fields are
            // indented one level deeper.
            if (indent < 0)
            {
                iRet = stGameResult.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stGameResult.visualize(ref destBuf, indent + 1, separator);
            }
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
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
