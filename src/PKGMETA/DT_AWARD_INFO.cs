/*
 * Serializes a record of fixed numeric fields plus a counted list of up to two UInt32 entries, and
 * renders it as text. pack writes the fields in one fixed order into a TdrWriteBuf, and unpack
 * reads them back in that same order. load reads the same order after calling disableEndian on the
 * reader, and it takes both SkillList slots whatever bSkillNum says. Each byte-array overload
 * checks the array, wraps it in a reader or writer and delegates to the matching overload. Every
 * step stops at the first result other than TDR_NO_ERROR and returns that code unchanged.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA
{
    public class DT_AWARD_INFO : tsf4g_csharp_interface
    {
        public DT_AWARD_INFO()
        {
            // SkillList always has two slots. bSkillNum says how many of them pack, unpack and
            // visualize use, while load fills both.
            SkillList = new UInt32[(int)(2)];
        }

        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer that pack, unpack and load accept. With
        /// both at 1, every cutVer ends up as 1, so the too-small error cannot be reached.
        /// </summary>
        public static readonly UInt32 BASEVERSION=1;
        public static readonly UInt32 CURRVERSION=1;
        public UInt32 dwSeq;
        public UInt32 dwId;
        public byte bType;
        public UInt32 dwLevel;
        public UInt32 dwExp;
        /// <summary>
        /// bSkillNum counts the SkillList entries in use. Values 0 to 2 pass, and anything above
        /// makes pack, unpack and visualize return TDR_ERR_REFER_SURPASS_COUNT.
        /// </summary>
        public byte bSkillNum;
        public UInt32[] SkillList;
        public UInt32 dwItemNum;

        /// <summary>
        /// construct resets nothing: fields keep their current values and the method only reports
        /// success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// size must not exceed the array length, and a null or empty array is refused before any
        /// writing. On success, buffer is replaced with the writer's begin pointer and usedSize
        /// gets the writer's used size. On failure, usedSize is left as the caller passed it.
        /// </summary>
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

            // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION, so 0 becomes 1 and 5
            // becomes 1, and then the BASEVERSION test passes. cutVer is not used after these
            // checks.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
   
            // The write order here (dwSeq, dwId, bType, dwLevel, dwExp, bSkillNum, entries,
            // dwItemNum) must match unpack and load exactly, or every later field is read from the
            // wrong place.
            iRet = destBuf.writeUInt32(dwSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            iRet = destBuf.writeUInt32(dwId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            iRet = destBuf.writeUInt8(bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            iRet = destBuf.writeUInt32(dwLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            iRet = destBuf.writeUInt32(dwExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            iRet = destBuf.writeUInt8(bSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            // The count is checked only after it has been written. A count of 3 therefore returns
            // an error with the earlier fields and the count already in destBuf.
            if (bSkillNum > (int)(2))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only the first bSkillNum entries are written. With bSkillNum 1, the second slot
            // never goes out, so a reader must use the same count to land on dwItemNum.
            for (int i = 0; i < bSkillNum; ++i)
            {
                iRet = destBuf.writeUInt32(SkillList[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;              
                }
          }

            iRet = destBuf.writeUInt32(dwItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

  
            return iRet;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize even when the read fails, so the caller sees where
        /// decoding stopped. Fields read before the failure stay overwritten.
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

            iRet = srcBuf.readUInt32(ref dwSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            iRet = srcBuf.readUInt32(ref dwId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            iRet = srcBuf.readUInt8(ref bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            iRet = srcBuf.readUInt32(ref dwLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            iRet = srcBuf.readUInt32(ref dwExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            iRet = srcBuf.readUInt8(ref bSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            // A count above 2 is rejected before the loop, so SkillList[i] stays within its two
            // slots. With a count of 0, dwItemNum follows bSkillNum directly.
            if (bSkillNum > (int)(2))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Slots past bSkillNum are not touched and keep whatever values they held before this
            // call.
            for (int i = 0; i < bSkillNum; ++i)
            {
                iRet = srcBuf.readUInt32(ref SkillList[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;              
                }
          }

            iRet = srcBuf.readUInt32(ref dwItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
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
        /// load reads the same field order as unpack, but first calls disableEndian on the reader.
        /// It always consumes both SkillList slots without consulting or checking bSkillNum, so its
        /// input must hold two entries even when fewer are in use.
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

            iRet = srcBuf.readUInt32(ref dwSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;              
            }

            iRet = srcBuf.readUInt32(ref dwId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;              
            }

            iRet = srcBuf.readUInt8(ref bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;              
            }

            iRet = srcBuf.readUInt32(ref dwLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;              
            }

            iRet = srcBuf.readUInt32(ref dwExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;              
            }

            iRet = srcBuf.readUInt8(ref bSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;              
            }

            // With bSkillNum 0 or 1, this still reads two entries, so dwItemNum is taken from
            // after the second slot.
            for (int i = 0; i < 2; ++i)
            {
                iRet = srcBuf.readUInt32(ref SkillList[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;              
                }
          }

            iRet = srcBuf.readUInt32(ref dwItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;              
            }


            return iRet;
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and copies it to buffer even when a step failed,
        /// in which case buffer holds the output produced up to that point.
        /// </summary>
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

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeq]", "{0:d}", dwSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", dwId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // Byte fields print as two hex digits, so bType 10 appears as 0x0a; the UInt32 fields
            // use decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLevel]", "{0:d}", dwLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExp]", "{0:d}", dwExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSkillNum]", "0x{0:x2}", bSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // This check comes before any entry is printed, so the loop below stays inside the two
            // slots. The fields above are already in destBuf when it fails.
            if (bSkillNum > (int)(2))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // printArray is given the live count bSkillNum, not the slot count. The entries are
            // appended after it.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[SkillList]", (int)(bSkillNum));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The loop bound is bSkillNum, so unused slots are never printed.
            for (int i = 0; i < bSkillNum; i++)
            {
                // Entries are written each after a space.
                iRet = destBuf.sprintf(" {0:d}", SkillList[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }
            
            // The separator closes the list. Entries 7 and 9 produce " 7 9" followed by the
            // separator, and dwItemNum is printed after that.
            iRet = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemNum]", "{0:d}", dwItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
 

        /// <summary>
        /// Checks the array and wraps it, but the result always comes from the reader overload.
        /// That overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo.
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

        public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns this code without reading srcBuf or changing sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

}
