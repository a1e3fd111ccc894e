/*
 * Serializes a weapon-upgrade request and its reply to and from byte buffers, and renders them as
 * indented text. Each class has two layers. The byte-array overloads check the buffer, wrap it in
 * a TdrWriteBuf or TdrReadBuf, and call the stream overloads. The stream overloads write or read
 * the fields in one fixed order. For the request, pack, unpack and visualize use iItemCount to
 * bound how many of the 250 preallocated items they touch. load instead reads the header and then
 * all 250 item records, with endian handling switched off on the read buffer.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
    /// <summary>
    /// Request record: a weapon item id, a sequence number and up to 250 DT_ITEM entries, of which
    /// only the first iItemCount take part in pack, unpack and visualize.
    /// </summary>
    public class CS_PKG_WEAPON_UPGRADE_REQ : tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills every one of the 250 slots up front, so unpack and load can read items in place
        /// into astItems[i] without checking for null or allocating.
        /// </summary>
        public CS_PKG_WEAPON_UPGRADE_REQ()
        {
            astItems = new DT_ITEM[250];
            for (int i = 0; i < 250; i++)
            {
                astItems[i] = new DT_ITEM();
            }
        }

        /// <summary>
        /// Both versions are 1, so the cutVer checks below accept only one version: 0, 1 or
        /// anything larger all become 1.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)(1);
        public static readonly uint CURRVERSION = (uint)(1);
        /// <summary>
        /// Does nothing to the fields and always reports no error; the real setup happens in the
        /// constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR; 
            return iRet;
        }
        public int iWeaponItemID;
        public uint dwSeq;
        /// <summary>
        /// Number of leading astItems entries that are live; pack, unpack and visualize reject
        /// values below 0 or above 250.
        /// </summary>
        public int iItemCount;
        /// <summary>
        /// Fixed capacity of 250; its length must stay in step with the literal 250 used in the
        /// constructor, the count checks and the load loop.
        /// </summary>
        public DT_ITEM[] astItems;
        /// <summary>
        /// Packs into a caller-supplied array of which the first size bytes may be used. It returns
        /// the error from the stream overload unchanged.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, and a size larger than the array, before any writing
            // starts.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            do
            {
                iRet = this.pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }

                // Reached only on success, so buffer and usedSize are left untouched when packing
                // fails part-way.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            while (false);

            return iRet;
        }

        /// <summary>
        /// Wire order: iWeaponItemID, dwSeq, iItemCount, then iItemCount item records; unpack must
        /// read them back in exactly this order.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means "latest", and a cutVer above CURRVERSION is clamped down to it.
            // For example, 0 becomes 1 and 7 becomes 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32(this.iWeaponItemID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(this.dwSeq);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iItemCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The count is checked only after it has been written, so on this error the three
            // header integers are already in destBuf.
            if (0 > this.iItemCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE; 
            }
            if (250 < this.iItemCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
            }


            // Writes only the live entries. For example, with iItemCount = 3, slots 0 to 2 are
            // packed and slots 3 to 249 are ignored.
            for (int i = 0;i < this.iItemCount; i++)
            {
                iRet = this.astItems[i].pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            }

            return iRet;
        }

        /// <summary>
        /// Unpacks from the first size bytes of the array, using the same buffer checks as pack.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            do
            {

                iRet = this.unpack(ref srcBuf, cutVer);

                // Set whether or not unpack succeeded, so after a failure usedSize shows how far
                // reading got.
                usedSize = srcBuf.getUsedSize();

            }
            while (false);

            return iRet;
        }

        /// <summary>
        /// Reads the fields in the same order pack writes them and overwrites this object's fields
        /// and item slots in place.
        /// </summary>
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

            iRet = srcBuf.readInt32(ref this.iWeaponItemID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwSeq);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iItemCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Checked before the item loop, because a count above 250 would index past astItems. A
            // negative count is rejected here, although the loop would merely skip it.
            if (0 > this.iItemCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (250 < this.iItemCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }


            // Only slots below the count are refreshed; higher slots keep whatever they held
            // before this call.
            for (int i = 0; i < this.iItemCount; i++)
            {
                iRet = this.astItems[i].unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            }


            return iRet;
        }

        /// <summary>
        /// Same wrapper shape as unpack, but routes to load; usedSize is again set even on failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            do
            {

                iRet = this.load(ref srcBuf, cutVer);

                usedSize = srcBuf.getUsedSize();

            }
            while (false);

            return iRet;
        }

        /// <summary>
        /// Fixed-size reader: after the three header integers it always reads 250 item records,
        /// whatever iItemCount says.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Done first, on the same srcBuf that is handed on to every astItems[i].load call
            // below.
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

            iRet = srcBuf.readInt32(ref this.iWeaponItemID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwSeq);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Here the count is stored as read; it is neither range-checked nor used to limit the
            // item loop.
            iRet = srcBuf.readInt32(ref this.iItemCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            // Reads all 250 slots in order and stops at the first item that fails. The input must
            // therefore hold the header plus 250 item records.
            for (int i = 0; i < 250; i++)
            {
                iRet = this.astItems[i].load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            }

            return iRet;
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and hands back its string.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            do
            {
                iRet = this.visualize(ref destBuf, indent, separator);

                // Assigned even when visualize failed, so the caller receives any text produced
                // before the error.
                buffer = destBuf.getVisualBuf();

            }
            while (false);

            return iRet;

        }

        /// <summary>
        /// Prints each scalar under its bracketed field name, then each live item under an
        /// "[astItems]" header line carrying its index.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeaponItemID]", "{0:d}", this.iWeaponItemID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeq]", "{0:d}", this.dwSeq);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemCount]", "{0:d}", this.iItemCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Same 0 to 250 range check as pack. It must run before the loop indexes astItems.
            if (0 > this.iItemCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (250 < this.iItemCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }


            for (int i = 0; i < this.iItemCount; i++)
            {
                // Slots are never null after construction unless a caller replaced them; a null
                // slot is passed over without printing its header.
                if (null == astItems[i])
                {
                    continue;
                }
                // Prints the array name together with index i as a header line before the item's
                // own fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItems]", i, true);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

                // A negative indent is passed down unchanged; otherwise nested items print one
                // level deeper than this record.
                if (0 > indent)
                {
                    iRet = this.astItems[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.astItems[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }




            return iRet;
        }


        /// <summary>
        /// Checks only emptiness and size against the array, then defers to the stream overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            do
            {
                iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    break;
                }

            }
            while (false);

            return iRet;
        }


        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so both
        /// overloads end in that error once the buffer checks pass.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            return iRet;

        }


    }


    /// <summary>
    /// Reply record: result code, gold, experience, a full-level flag, the weapon item id, the
    /// resulting weapon item and a target sequence number. It holds no arrays, so it needs no count
    /// checks.
    /// </summary>
    public class SC_PKG_WEAPON_UPGRADE_RSP : tsf4g_csharp_interface
    {
        public SC_PKG_WEAPON_UPGRADE_RSP()
        {
            // The nested item is created here so pack, unpack, load and visualize can call into
            // stWeaponRst directly.
            stWeaponRst = new DT_ITEM();
        }
    
        public static readonly uint BASEVERSION = (uint)(1);
        public static readonly uint CURRVERSION = (uint)(1);
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR; 

            return iRet;
        }
    
        /// <summary>
        /// Inside the methods below, a local variable named iRet hides this field. The field is
        /// always reached as this.iRet, while the bare iRet is the error status.
        /// </summary>
        public int iRet;
        public uint dwCurGold;
        public uint dwCurExp;
        public int iIsFullLevel;
        public int iWeaponItemID;
        public DT_ITEM stWeaponRst;
        public uint dwTargetSeq;

        /// <summary>
        /// Same wrapper as the request's pack: checks the buffer, and sets buffer and usedSize only
        /// on success.
        /// </summary>
        public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if( buffer == null || buffer.GetLength(0) == 0 || size>buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer,  size );
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            do
            {
                iRet = this.pack( ref destBuf, cutVer );
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
            
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            while( false );
            
            return iRet;
        }

        /// <summary>
        /// Wire order: iRet, dwCurGold, dwCurExp, iIsFullLevel, iWeaponItemID, the stWeaponRst
        /// record, dwTargetSeq. unpack and load must follow the same order.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if( cutVer == 0 || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // this.iRet is the stored result field being written, while the local iRet receives
            // the write status.
            iRet = destBuf.writeInt32( this.iRet );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32( this.dwCurGold );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32( this.dwCurExp );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32( this.iIsFullLevel );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32( this.iWeaponItemID );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            // The nested item writes itself into the same destBuf, between the weapon id and
            // dwTargetSeq, using the already clamped cutVer.
            iRet = this.stWeaponRst.pack( ref destBuf, cutVer );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32( this.dwTargetSeq );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            
            
            
            return iRet;
        }

        public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if( buffer == null || buffer.GetLength(0) == 0 || size>buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer,  size );
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            do
            {
                
                iRet = this.unpack( ref srcBuf, cutVer );
            
                // Reports bytes consumed whether or not unpack succeeded.
                usedSize = srcBuf.getUsedSize();
                
            }
            while( false );
            
            return iRet;
        }

        /// <summary>
        /// Mirrors pack field by field and stops at the first failing read; fields read before the
        /// failure keep their new values.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if( cutVer == 0 || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readInt32( ref this.iRet );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32( ref this.dwCurGold );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32( ref this.dwCurExp );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32( ref this.iIsFullLevel );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32( ref this.iWeaponItemID );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            iRet = this.stWeaponRst.unpack( ref srcBuf, cutVer );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32( ref this.dwTargetSeq );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            
            return iRet;
        }

        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if( buffer == null || buffer.GetLength(0) == 0 || size>buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer,  size );
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            do
            {
                
                iRet = this.load( ref srcBuf, cutVer );

                usedSize = srcBuf.getUsedSize();
                
            }
            while( false );
            
            return iRet;
        }

        /// <summary>
        /// Same field order as unpack, but the nested item is read through its own load rather than
        /// unpack.
        /// </summary>
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
        {
            // Switched off before any read, on the srcBuf that stWeaponRst.load receives as well.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if( cutVer == 0 || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readInt32( ref this.iRet );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32( ref this.dwCurGold );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32( ref this.dwCurExp );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32( ref this.iIsFullLevel );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32( ref this.iWeaponItemID );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            // Reads the nested item with load, to match this reader.
            iRet = this.stWeaponRst.load( ref srcBuf, cutVer );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32( ref this.dwTargetSeq );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// Returns the text built so far even if visualize stopped on an error.
        /// </summary>
        public TdrError.ErrorType visualize( ref string buffer,  int indent, char separator )
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            do
            {
                iRet = this.visualize( ref destBuf, indent, separator );

                buffer = destBuf.getVisualBuf();
                
            }
            while( false );
            
            return iRet;
            
        }

        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf,  int indent, char separator )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator, "[iRet]", "{0:d}", this.iRet );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            
            iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator, "[dwCurGold]", "{0:d}", this.dwCurGold );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            
            iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator, "[dwCurExp]", "{0:d}", this.dwCurExp );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            
            iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator, "[iIsFullLevel]", "{0:d}", this.iIsFullLevel );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            
            iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator, "[iWeaponItemID]", "{0:d}", this.iWeaponItemID );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            
            // Prints a header line for the nested record, whose fields follow at a deeper indent.
            iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator, "[stWeaponRst]", true );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            // A negative indent is kept as is for the nested record; any other value grows by one.
            if( 0 > indent )
            {
                iRet = this.stWeaponRst.visualize( ref destBuf,  indent,  separator );
            }
            else
            {
                iRet = this.stWeaponRst.visualize( ref destBuf,  indent + 1,  separator );	
            }

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator, "[dwTargetSeq]", "{0:d}", this.dwTargetSeq );
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            
            
            
            
            return iRet;
        }


        /// <summary>
        /// Checks only emptiness and size against the array before deferring to the stream
        /// overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
        {
            if( buffer.GetLength(0)== 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            do
            {
                iRet = this.getSizeInfo( srcBuf, ref sizeInfo );
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
            }
            while(false);
            
            return iRet;
        }


        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            return iRet;

        }	
    }
}
