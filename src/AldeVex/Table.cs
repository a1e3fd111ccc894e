/*
 * Defines three record types that move between in-memory fields and a TDR binary buffer, each
 * offering the same interface: pack writes the fields to a TdrWriteBuf in declaration order,
 * unpack reads them back in that same order, load reads a fixed layout after calling disableEndian
 * on the reader, and visualize renders the fields as labelled text. Byte-array overloads check the
 * array and size, wrap the array in a buffer object and delegate to the buffer overloads, which
 * stop at the first error code and return it. ResAttrSkillRand holds a counted array of up to 30
 * ResAttrSkillRandGrp entries and calls their buffer methods from its own. ResTemplate pairs an ID
 * with a zero-terminated string kept in a 128-byte array.
 */
using System;
using tsf4g_tdr_csharp;

namespace AldeVex
{
    /// <summary>
    /// One entry of a ResAttrSkillRand list: a signed skill ID and an unsigned 16-bit value,
    /// handled in exactly that order by pack, unpack and load. The parent calls the buffer
    /// overloads directly, so all entries share one reader or writer and one running position.
    /// </summary>
    public class ResAttrSkillRandGrp : tsf4g_csharp_interface
    {
        /*<元素定义>*/
        public Int32                       iAttrSkillID;        /*技能ID*/
        public UInt16                      wRandVal;            /*随机值*/

        /*</元素定义>*/

        public static readonly UInt32 BASEVERSION = 1;
        /// <summary>
        /// Both versions are 1, so the clamp at the top of each buffer method turns any cutVer into
        /// 1: 0 becomes 1, 1 stays 1, and 7 is lowered to 1. With these values
        /// TDR_ERR_CUTVER_TOO_SMALL is returned only if BASEVERSION exceeds the clamped value,
        /// which cannot happen while both are 1.
        /// </summary>
        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// Sets no fields and has no failure path, so iAttrSkillID and wRandVal keep their current
        /// values and the caller gets TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }

        /*接口说明*/

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array; a size smaller than
            // the array limits how much of it the writer may use.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // On success buffer is reassigned from the writer's begin pointer and usedSize
                // gets the byte count written; on an error both ref arguments are left as the
                // caller passed them, so usedSize must not be read after a failure.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }


        /// <summary>
        /// Writes iAttrSkillID and then wRandVal; unpack and load read in the same order, so
        /// reordering one side without the other misreads every following byte.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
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

   
            /* pack Int32[iAttrSkillID] */
            
            iRet = destBuf.writeInt32(iAttrSkillID);
            // A failed write ends packing at once; the second field is not attempted, and the
            // error code passes unchanged to the caller or to the parent record's loop.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        
            /* pack UInt16[wRandVal] */
            
            iRet = destBuf.writeUInt16(wRandVal);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // Unlike pack, usedSize is set whether or not reading succeeded, so after an error it
            // reports how far the reader got before stopping.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        /// <summary>
        /// Reads iAttrSkillID and then wRandVal from the reader's current position and leaves the
        /// position just past them, which lets ResAttrSkillRand read its entries back to back from
        /// one reader. If the second read fails, iAttrSkillID has already been overwritten.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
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

            /* unpack Int32[iAttrSkillID] */
        
            iRet = srcBuf.readInt32(ref iAttrSkillID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        
            /* unpack UInt16[wRandVal] */
        
            iRet = srcBuf.readUInt16(ref wRandVal);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet; 
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet =  load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // disableEndian is called on the caller's reader before anything else and is not
            // reversed here, so the change stays on srcBuf after return; apart from that, load
            // reads the same two fields as unpack.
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

            /* Int32[iAttrSkillID] */
            iRet = srcBuf.readInt32(ref iAttrSkillID);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            /* UInt16[wRandVal] */
            iRet = srcBuf.readUInt16(ref wRandVal);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /*<visualize handle>*/
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
		    // A fresh text buffer is built on every call, and its contents are copied into buffer
		    // even when visualize failed, so a caller can get partial text together with an error
		    // code.
		    TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Appends one labelled field through printVariable with the "{0:d}" format, passing indent
        /// and separator through unchanged, and stops at the first failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet =  TdrError.ErrorType.TDR_NO_ERROR;

            /* print Int32[iAttrSkillID] */
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iAttrSkillID]", "{0:d}",  iAttrSkillID); 

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            /* print UInt16[wRandVal] */
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[wRandVal]", "{0:d}",  wRandVal); 

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /*</visualize handle>*/

        /*<getSizeInfo handle>*/
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Checks only for an empty array or an oversized size, not for null, then wraps the
            // array and delegates; the reader overload decides the result.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO unconditionally without reading srcBuf, and
            // sizeInfo keeps whatever value the caller passed in.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        /*</getSizeInfo handle>*/
    }


    /// <summary>
    /// A list of skill entries: iID, a count iRandomNum, and a fixed 30-slot array whose first
    /// iRandomNum slots are the ones pack, unpack and visualize handle.
    /// </summary>
    public class ResAttrSkillRand : tsf4g_csharp_interface
    {
        /*<元素定义>*/
        public Int32                       iID;                 /*ID*/
        /// <summary>
        /// Number of live entries in astAttrSkillRand. pack, unpack and visualize accept only 0
        /// through 30 and otherwise return TDR_ERR_MINUS_REFER_VALUE or
        /// TDR_ERR_REFER_SURPASS_COUNT.
        /// </summary>
        public Int32                       iRandomNum;         
        public ResAttrSkillRandGrp[]       astAttrSkillRand;    /*相关属性*/

        /*</元素定义>*/

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// Fills all 30 slots with new entries, so unpack and load can write into existing objects
        /// by index; neither method allocates entries itself.
        /// </summary>
        public ResAttrSkillRand()
        {
            astAttrSkillRand = new ResAttrSkillRandGrp[30];
            for (int iasAttrSkillRandIndex = 0; iasAttrSkillRandIndex < 30; iasAttrSkillRandIndex++)
            {
                astAttrSkillRand[iasAttrSkillRandIndex] = new ResAttrSkillRandGrp();
            }
        }


        /// <summary>
        /// Resets nothing, so the 30 preallocated entries, iID and iRandomNum keep their current
        /// values.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }

        /*接口说明*/

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }


        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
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

   
            /* pack Int32[iID] */
            
            iRet = destBuf.writeInt32(iID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        
            /* pack Int32[iRandomNum] */
            
            iRet = destBuf.writeInt32(iRandomNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        
	        /*check reference iRandomNum's value valid*/
	        if (0 > iRandomNum)
            {
		        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            // For example, iRandomNum 3 passes and entries 0, 1 and 2 are packed, -1 gives
            // TDR_ERR_MINUS_REFER_VALUE, and 31 gives TDR_ERR_REFER_SURPASS_COUNT before any entry
            // is written. The upper limit equals the array length set by the constructor, so the
            // loop never indexes past slot 29.
            if(30 < iRandomNum)
            {
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            /* pack structure arrayastAttrSkillRand[*]*/
            for (int iasAttrSkillRandIndex = 0; iasAttrSkillRandIndex < iRandomNum;iasAttrSkillRandIndex++)
            {
                iRet = astAttrSkillRand[iasAttrSkillRandIndex].pack(ref destBuf, cutVer);
                if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // As in the other byte-array unpack overloads, usedSize is set even on failure and
            // then counts the entries read before the error.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        /// <summary>
        /// Reads iID and the count, checks the count against 0 to 30 before looping so the index
        /// stays inside the preallocated array, then fills the first iRandomNum slots in place.
        /// Slots past the count keep whatever they held before, so entries from an earlier, larger
        /// read remain in the array.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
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

	        /* unpack Int32[iID] */
        
            iRet = srcBuf.readInt32(ref iID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        
            /* unpack Int32[iRandomNum] */
        
            iRet = srcBuf.readInt32(ref iRandomNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        
	        /*check reference iRandomNum's value valid*/
	        if (0 > iRandomNum)
            {
		        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if(30 < iRandomNum)
            {
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            /* unpack structure arrayastAttrSkillRand[*] */
            for (int iasAttrSkillRandIndex = 0; iasAttrSkillRandIndex < iRandomNum;iasAttrSkillRandIndex++)
            {
                iRet = astAttrSkillRand[iasAttrSkillRandIndex].unpack(ref srcBuf, cutVer);
                if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet; 
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet =  load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Unlike unpack, load reads all 30 slots whatever iRandomNum holds and does not
        /// range-check the count, so this layout has a fixed length; each nested load calls
        /// disableEndian again on the same reader.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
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

            /* Int32[iID] */
            iRet = srcBuf.readInt32(ref iID);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            /* Int32[iRandomNum] */
            iRet = srcBuf.readInt32(ref iRandomNum);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            /* structure array [astAttrSkillRand][30] */
            for (int iasAttrSkillRandIndex = 0; iasAttrSkillRandIndex <  30 ; iasAttrSkillRandIndex++)
            {
                iRet = astAttrSkillRand[iasAttrSkillRandIndex].load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /*<visualize handle>*/
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
		    TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints iID and the count first and only then range-checks the count, so an out-of-range
        /// count still appears in the text before the error code is returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet =  TdrError.ErrorType.TDR_NO_ERROR;

            /* print Int32[iID] */
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iID]", "{0:d}",  iID); 

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            /* print Int32[iRandomNum] */
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iRandomNum]", "{0:d}",  iRandomNum); 

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

	        /*check reference iRandomNum's value valid*/
	        if (0 > iRandomNum)
            {
		        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if(30 < iRandomNum)
            {
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            /* print structure array [astAttrSkillRand]*/
            for(int iasAttrSkillRandIndex=0; iasAttrSkillRandIndex < iRandomNum; iasAttrSkillRandIndex++)
            {
		        // A slot is null only if the array's contents were replaced after construction;
		        // such a slot is skipped without a header, and the slots after it keep their own
		        // indexes.
		        if(astAttrSkillRand[iasAttrSkillRandIndex] == null)
                {
			        continue;
                }

		        // Here printVariable is called with the slot index and true instead of a field
		        // value, ahead of the entry's own fields.
		        iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[astAttrSkillRand]", iasAttrSkillRandIndex, true); 
                if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

                // A negative indent is passed to the entry unchanged, while zero or more is raised
                // by one so the entries nest a level deeper: with indent 2, the entry fields print
                // at 3, and indent -1 stays -1.
                if (0 > indent)
                {
                    iRet = astAttrSkillRand[iasAttrSkillRandIndex].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astAttrSkillRand[iasAttrSkillRandIndex].visualize(ref destBuf, indent + 1, separator);
                }

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        /*</visualize handle>*/

        /*<getSizeInfo handle>*/
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        /*</getSizeInfo handle>*/
    }


    /// <summary>
    /// An ID paired with a template string kept as raw bytes. pack and unpack carry the string with
    /// a 4-byte length prefix, while load reads a fixed 128-byte field.
    /// </summary>
    public class ResTemplate : tsf4g_csharp_interface
    {
        /*<元素定义>*/
        public Int32                       iID;                 /*ID*/
        /// <summary>
        /// A zero-terminated byte string in a 128-byte array; the text ends at the first zero byte,
        /// and pack accepts at most 127 content bytes.
        /// </summary>
        public byte[]                      szTemplate;

        /*</元素定义>*/

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public ResTemplate()
        {
            // Allocates the full 128 bytes up front; unpack rejects lengths above this array's
            // size, and load reads exactly 128 bytes into it.
            szTemplate = new byte[128];
        }


        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }

        /*接口说明*/

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }


        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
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

   
            /* pack Int32[iID] */
            
            iRet = destBuf.writeInt32(iID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            /* pack szTemplate */
            int ihszTemplateHead = destBuf.getUsedSize();//预留字符串长度的描述
            iRet = destBuf.reserve(4);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            int ihszTemplateTail = destBuf.getUsedSize();//字符串开始的位置
            // For content "abc", cstrlen gives 3, which passes the check. Three bytes and a zero
            // are written, usedlenszTemplate becomes 4, and 4 is stored in the reserved slot, so
            // prefix and string take 8 bytes together.
            int iszTemplateLen = TdrTypeUtil.cstrlen(szTemplate);
            // A length of 128 or more leaves no room for the terminator within the 128-byte limit
            // that unpack enforces, so it is rejected before any string byte is written; the 4
            // reserved bytes are already in destBuf.
            if(iszTemplateLen >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szTemplate, iszTemplateLen);//写入字符串
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8((byte)0);//写入字符串末尾'\0'
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            int usedlenszTemplate = destBuf.getUsedSize() - ihszTemplateTail;//字符串+'\0'的长度
            // This overload writes at the recorded head offset instead of appending. The stored
            // length counts the terminator but not the 4-byte prefix itself.
            iRet = destBuf.writeUInt32((UInt32)usedlenszTemplate, ihszTemplateHead);//写字符串长度描述
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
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


        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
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

            /* unpack Int32[iID] */
            iRet = srcBuf.readInt32(ref iID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            /* unpack szTemplate */
            UInt32 uilenszTemplate = 0;
            iRet = srcBuf.readUInt32(ref uilenszTemplate);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            if(uilenszTemplate > srcBuf.getLeftSize())
            {
	            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if((int)uilenszTemplate > szTemplate.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if(1 > uilenszTemplate)
            {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szTemplate, (int)uilenszTemplate);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // After L bytes are read, the last one must be zero and the first zero must be that
            // last byte. With L=4, "abc" plus a zero passes because cstrlen gives 3 and 3+1 is 4,
            // while "ab" followed by two zeros fails with TDR_ERR_STR_LEN_CONFLICT because 2+1 is
            // 3.
            if(szTemplate[((int)uilenszTemplate) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iszTemplateLen = TdrTypeUtil.cstrlen(szTemplate) + 1;
            if(uilenszTemplate != iszTemplateLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            return iRet; 
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet =  load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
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

            /* Int32[iID] */
            iRet = srcBuf.readInt32(ref iID);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            /* read string szTemplate */
            {
                // Reads a fixed 128-byte block straight into szTemplate, with no length prefix and
                // none of unpack's terminator checks; this is load's fixed-layout counterpart to
                // the prefixed string that pack writes.
                int buflen = 128;

                iRet = srcBuf.readCString(ref szTemplate, buflen);
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /*<visualize handle>*/
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
		    TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet =  TdrError.ErrorType.TDR_NO_ERROR;

            /* print Int32[iID] */
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iID]", "{0:d}",  iID); 

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            /* print szTemplate */
            iRet = TdrBufUtil.printString (ref destBuf, indent, separator, "[szTemplate]",szTemplate);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /*</visualize handle>*/

        /*<getSizeInfo handle>*/
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Same checks as the other getSizeInfo byte overloads: an empty array or an oversized
            // size is rejected, null is not checked, and the reader overload decides the result.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading the string's length prefix, so the
        /// size of a packed ResTemplate cannot be read from this method.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        /*</getSizeInfo handle>*/
    }
}
