/*
 * Declares three TDR message classes for shop buying: two responses with the same layout, and one
 * request of three 32-bit fields. Every class follows one pattern. The byte-array pack, unpack and
 * load overloads check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf and call the buffer
 * overload of the same name. That overload normalises cutVer, then writes or reads the fields in a
 * fixed order, stopping at the first error code. The two responses hand their nested
 * DT_BUY_RSP_LIST to that type's own pack, unpack, load and visualize with the same buffer, so its
 * bytes follow directly after the three leading integers.
 */
namespace PKGMETA
{
    using System;
    using tsf4g_tdr_csharp;

    /// <summary>
    /// Response message: an Int32 result, two UInt32 balances and a nested item list, encoded in
    /// that order by pack, unpack and load.
    /// </summary>
    public class SC_PKG_TIME_MYSTERY_BUY_RSP : tsf4g_csharp_interface
    {
        /// <summary>
        /// Signed result code, written with writeInt32 and read with readInt32, so a negative value
        /// survives the round trip.
        /// </summary>
        public  int iRet;
        public  uint dwCurGold;
        public  uint dwCurDiamond;
        /// <summary>
        /// Never null after construction, because the constructor allocates it; pack, unpack, load
        /// and visualize all dereference it without a check.
        /// </summary>
        public  DT_BUY_RSP_LIST stItemList;
        public SC_PKG_TIME_MYSTERY_BUY_RSP() 
        { 
            this.stItemList = new DT_BUY_RSP_LIST();
        }

        /// <summary>
        /// Oldest schema version these methods accept; a normalised cutVer below it returns
        /// TDR_ERR_CUTVER_TOO_SMALL.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)1;
        /// <summary>
        /// Newest schema version; a cutVer of 0 or anything above this is clamped down to it before
        /// any field is touched.
        /// </summary>
        public static readonly uint CURRVERSION = (uint)1;
        /// <summary>
        /// Does no work and always reports TDR_NO_ERROR; the fields keep their C# defaults plus the
        /// list allocated in the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Byte-array entry point for encoding; on success it hands back the buffer the writer
        /// holds and the number of bytes it wrote.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before a writer is
            // built over it; buffer and usedSize are then left as passed.
            if ((null == buffer) ||  (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
            }
                    
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            // buffer and usedSize are only updated on success, so after a failure usedSize still
            // holds the caller's value, not a partial count.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Reassigned from the writer rather than kept, so the caller ends up with whatever
                // array the writer holds after packing.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
                    
            return iRet;
        }
        
        /// <summary>
        /// Writes iRet, dwCurGold and dwCurDiamond as three 4-byte integers, 12 bytes in all, then
        /// appends the list's own encoding; the do/while(false) lets any failed write break
        /// straight to the return.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            do
            {
                // Normalises the requested version: 0 means current, and a version newer than this
                // type knows is treated as current; for example, cutVer 0 or 7 both become 1.
                if (0 == cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                
                // With both constants at 1, every cutVer is 1 after the clamp above, so this
                // branch only returns once BASEVERSION is raised above CURRVERSION.
                if (BASEVERSION > cutVer)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                    break;
                }

                // Writes are sequential; if one fails, the earlier ones stay in the buffer and the
                // error code from that write is what the method returns.
                iRet = destBuf.writeInt32((Int32)this.iRet);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                iRet = destBuf.writeUInt32((UInt32)this.dwCurGold);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                iRet = destBuf.writeUInt32((UInt32)this.dwCurDiamond);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                // The already-normalised cutVer is passed down, so the nested list is encoded at
                // the same version as this message.
                iRet = this.stItemList.pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
            }
            while(false);
            return iRet;
        }
        
        /// <summary>
        /// Byte-array entry point for decoding; it validates the array the same way as pack and
        /// then delegates to the TdrReadBuf overload.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((null == buffer) ||  (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            iRet = this.unpack(ref srcBuf, cutVer);
            // Unlike pack, usedSize is set even when decoding fails, so it then reports how far
            // the reader got before the error.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        /// <summary>
        /// Mirror of pack: reads the fields back in the same order and widths, so any change to one
        /// method's field order must be made in the other too.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            do
            {
                if (0 == cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                
                if (BASEVERSION > cutVer)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                    break;
                }

                // Each read assigns straight into this object's field, so a failure part-way
                // leaves the earlier fields updated and the later ones unchanged.
                iRet = srcBuf.readInt32(ref this.iRet);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                iRet = srcBuf.readUInt32(ref this.dwCurGold);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                iRet = srcBuf.readUInt32(ref this.dwCurDiamond);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                // The list decodes itself from the same reader, continuing at the byte after
                // dwCurDiamond.
                iRet = this.stItemList.unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }

            }
            while(false);
            return iRet;
        }
        
        /// <summary>
        /// Same checks and usedSize reporting as the byte-array unpack, but delegates to load
        /// instead.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) ||  (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        /// <summary>
        /// Reads the same fields in the same order as unpack; the one difference is the
        /// disableEndian call on the reader first.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Called before the version check, so the reader's endian setting is changed even when
            // the method then fails with TDR_ERR_CUTVER_TOO_SMALL.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            do
            {
                if (0 == cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                
                if (BASEVERSION > cutVer)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                    break;
                }

                iRet = srcBuf.readInt32(ref this.iRet);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                iRet = srcBuf.readUInt32(ref this.dwCurGold);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                iRet = srcBuf.readUInt32(ref this.dwCurDiamond);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                // The nested list is read with its own load, not unpack, so the load path is used
                // for the whole message.
                iRet = this.stItemList.load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }

            }
            while(false);
            
            return iRet;
        }
    
        /// <summary>
        /// Renders the message into a fresh TdrVisualBuf and copies its text into buffer even when
        /// a print step fails, so partial output is still returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Prints each scalar with a bracketed name and the "{0:d}" format, then a header line for
        /// stItemList, then the list's own fields.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
            if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurGold]", "{0:d}", this.dwCurGold);
            if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurDiamond]", "{0:d}", this.dwCurDiamond);
            if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // This printVariable overload takes no value, only the label and a flag, and the
            // nested fields follow it.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stItemList]", true);
            if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // A negative indent is passed through unchanged, while a non-negative one is deepened
            // by one level; for example, indent 2 prints the list at 3, while -1 stays -1.
            if (0 > indent ) 
            {
                iRet = this.stItemList.visualize(ref destBuf, indent, separator);
            } 
            else 
            {
                iRet = this.stItemList.visualize(ref destBuf, indent + 1, separator);
            }
            if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        
        /// <summary>
        /// Checks the array length and delegates, but the result always comes from the overload
        /// below, which reports that no size info is set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // There is no null test here, unlike the other byte-array overloads, so the check
            // itself reads buffer.GetLength(0).
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(destBuf, ref sizeInfo);
                    
            return iRet;
        }
        
        /// <summary>
        /// No size-info field is defined for this message, so it always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    } // end of SC_PKG_TIME_MYSTERY_BUY_RSP

    /// <summary>
    /// Request message of three UInt32 fields with no nested type, so its encoding is a fixed 12
    /// bytes.
    /// </summary>
    public class CS_PKG_CNT_MYSTERY_BUY_REQ : tsf4g_csharp_interface
    {
        /// <summary>
        /// Encoded first; dwType and dwCnt follow, in declaration order.
        /// </summary>
        public  uint dwId;
        public  uint dwType;
        public  uint dwCnt;
        /// <summary>
        /// No reference fields to allocate, so an instance starts with all three values at 0.
        /// </summary>
        public CS_PKG_CNT_MYSTERY_BUY_REQ() 
        { 
        }

        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Same validation and success-only output as the response's byte-array pack.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) ||  (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
            }
                    
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
                    
            return iRet;
        }
        
        /// <summary>
        /// Same version normalisation as the responses, then three writeUInt32 calls; the first
        /// that fails ends the method with its error code.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            do
            {
                if (0 == cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                
                if (BASEVERSION > cutVer)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                    break;
                }

                iRet = destBuf.writeUInt32((UInt32)this.dwId);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                iRet = destBuf.writeUInt32((UInt32)this.dwType);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                iRet = destBuf.writeUInt32((UInt32)this.dwCnt);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
            }
            while(false);
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((null == buffer) ||  (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        /// <summary>
        /// Reads dwId, dwType and dwCnt back in pack order; bytes after the twelfth are left
        /// unread.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            do
            {
                if (0 == cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                
                if (BASEVERSION > cutVer)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                    break;
                }

                iRet = srcBuf.readUInt32(ref this.dwId);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                iRet = srcBuf.readUInt32(ref this.dwType);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                iRet = srcBuf.readUInt32(ref this.dwCnt);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }

            }
            while(false);
            return iRet;
        }
        
        /// <summary>
        /// Same array checks as unpack; usedSize is set whatever load returns.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) ||  (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        /// <summary>
        /// Differs from unpack only by the disableEndian call made before any field is read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // As in the responses, this runs before the version check and so happens even if the
            // load then fails.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            do
            {
                if (0 == cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                
                if (BASEVERSION > cutVer)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                    break;
                }

                iRet = srcBuf.readUInt32(ref this.dwId);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                iRet = srcBuf.readUInt32(ref this.dwType);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                iRet = srcBuf.readUInt32(ref this.dwCnt);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }

            }
            while(false);
            
            return iRet;
        }
    
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Prints the three fields with "{0:d}" at the given indent; there is no nested member, so
        /// the indent is never changed.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", this.dwId);
            if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}", this.dwType);
            if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCnt]", "{0:d}", this.dwCnt);
            if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        
        /// <summary>
        /// Always ends in TDR_ERR_HAVE_NOT_SET_SIZEINFO once the length checks pass, because the
        /// delegate below returns it unconditionally.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(destBuf, ref sizeInfo);
                    
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    } // end of CS_PKG_CNT_MYSTERY_BUY_REQ

    /// <summary>
    /// Field-for-field the same layout as SC_PKG_TIME_MYSTERY_BUY_RSP (Int32, UInt32, UInt32,
    /// list), so the two encode to identical bytes for identical values.
    /// </summary>
    public class SC_PKG_CNT_MYSTERY_BUY_RSP : tsf4g_csharp_interface
    {
        public  int iRet;
        public  uint dwCurGold;
        public  uint dwCurDiamond;
        public  DT_BUY_RSP_LIST stItemList;
        /// <summary>
        /// Allocates the list up front so the nested pack, unpack, load and visualize calls always
        /// have an instance to work on.
        /// </summary>
        public SC_PKG_CNT_MYSTERY_BUY_RSP() 
        { 
            this.stItemList = new DT_BUY_RSP_LIST();
        }

        /// <summary>
        /// Versioned on its own, separately from the other response; changing these constants
        /// affects only this class's clamp and minimum-version check.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Byte-array pack with the same rule: buffer and usedSize are replaced only when every
        /// field and the list encode without error.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) ||  (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
            }
                    
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
                    
            return iRet;
        }
        
        /// <summary>
        /// Emits 12 bytes of integers and then the list's encoding; a failure inside the list still
        /// leaves the 12 leading bytes in the writer.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            do
            {
                if (0 == cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                
                if (BASEVERSION > cutVer)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                    break;
                }

                // The int is cast to Int32 and written as is, so a negative result code is encoded
                // in its 32-bit form.
                iRet = destBuf.writeInt32((Int32)this.iRet);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                iRet = destBuf.writeUInt32((UInt32)this.dwCurGold);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                iRet = destBuf.writeUInt32((UInt32)this.dwCurDiamond);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                // Shares the writer and the normalised cutVer with the list, so the list's bytes
                // start right after dwCurDiamond.
                iRet = this.stItemList.pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
            }
            while(false);
            return iRet;
        }
        
        /// <summary>
        /// Validates the array, decodes through the TdrReadBuf overload and always reports the
        /// reader's used size.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((null == buffer) ||  (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        /// <summary>
        /// Field order here must match pack exactly, since the reader has no field tags and relies
        /// on position alone.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            do
            {
                if (0 == cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                
                if (BASEVERSION > cutVer)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                    break;
                }

                iRet = srcBuf.readInt32(ref this.iRet);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                iRet = srcBuf.readUInt32(ref this.dwCurGold);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                iRet = srcBuf.readUInt32(ref this.dwCurDiamond);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                // Decodes the list from where the three integers ended; an error from the list is
                // returned unchanged after the scalars are already set.
                iRet = this.stItemList.unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }

            }
            while(false);
            return iRet;
        }
        
        /// <summary>
        /// Array wrapper for load; it has the same checks and usedSize behaviour as the unpack
        /// wrapper.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) ||  (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        /// <summary>
        /// Same sequence as unpack, preceded by disableEndian and using the list's load for the
        /// nested part.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Set on the shared reader, so it is already in effect when stItemList.load reads from
            // the same reader.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            do
            {
                if (0 == cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                
                if (BASEVERSION > cutVer)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                    break;
                }

                iRet = srcBuf.readInt32(ref this.iRet);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                iRet = srcBuf.readUInt32(ref this.dwCurGold);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                iRet = srcBuf.readUInt32(ref this.dwCurDiamond);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }
                iRet = this.stItemList.load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }

            }
            while(false);
            
            return iRet;
        }
    
        /// <summary>
        /// Wraps the TdrVisualBuf overload and returns its text along with the first error code, if
        /// any.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Output order matches the wire order: result, gold, diamond, then the list under its own
        /// header.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
            if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurGold]", "{0:d}", this.dwCurGold);
            if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurDiamond]", "{0:d}", this.dwCurDiamond);
            if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stItemList]", true);
            if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // Keeps a negative indent as is for the nested list; otherwise the list is printed one
            // level deeper, for example 0 becomes 1.
            if (0 > indent ) 
            {
                iRet = this.stItemList.visualize(ref destBuf, indent, separator);
            } 
            else 
            {
                iRet = this.stItemList.visualize(ref destBuf, indent + 1, separator);
            }
            if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        
        /// <summary>
        /// Checks the array and delegates; the outcome is fixed by the overload below whatever the
        /// bytes hold.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(destBuf, ref sizeInfo);
                    
            return iRet;
        }
        
        /// <summary>
        /// Has no size field to report, so it always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and
        /// leaves sizeInfo as the caller set it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    } // end of SC_PKG_CNT_MYSTERY_BUY_RSP
}
