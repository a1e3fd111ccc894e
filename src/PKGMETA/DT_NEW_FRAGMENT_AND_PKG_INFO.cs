/*
 * Defines two fixed-layout records on the tsf4g TDR runtime, each made only of UInt32 fields, and
 * gives both the same operations from tsf4g_csharp_interface. pack writes the fields in
 * declaration order into a TdrWriteBuf, unpack reads them back in that order, and load reads the
 * same layout after calling disableEndian on the read buffer. Each byte-array overload checks the
 * array, wraps it in a TDR buffer and hands off to the buffer overload, which stops at the first
 * failing field and returns that error code. visualize renders every field as a labelled decimal
 * value, and getSizeInfo always reports that no size info is set. The encoding carries no tags or
 * lengths, so the order of write and read calls must stay the same across pack, unpack and load.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA
{
    /// <summary>
    /// Record of two UInt32 values, so its encoded form is two consecutive four-byte integers with
    /// no header or padding.
    /// </summary>
    public class DT_NEW_FRAGMENT: tsf4g_csharp_interface
    {
        /// <summary>
        /// Field declaration order is the wire order used by pack, unpack, load and visualize;
        /// reordering fields here does not change the encoding unless those methods change too.
        /// </summary>
        public UInt32 dwFraId;
        //Fragment Code.
        public UInt32 dwFraNum;
        //Fragment count.

        public TdrError.ErrorType construct()
        {
            // Sets nothing, so a new instance keeps the default zero in both fields and an
            // existing instance keeps whatever it already holds.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }


        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null array, an empty array, or a size larger than the array; a size
            // smaller than the array is accepted.
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The write buffer is bounded by size rather than by the array length, so pack can use
            // at most the first size bytes.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);            
            if( iRet == TdrError.ErrorType.TDR_NO_ERROR )
            {
                // buffer and usedSize are only updated on success; after a failure the caller's
                // usedSize keeps its previous value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        //network byte order
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Writes dwFraId then dwFraNum; a caller reading this data must use the same order.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 means the current version, and any value above CURRVERSION is reduced
            // to it. With CURRVERSION equal to 1, cutVer 0 becomes 1 and cutVer 7 also becomes 1.
            if( cutVer == 0 || cutVer > CURRVERSION )
            {
                cutVer = CURRVERSION;
            }
            if( cutVer < BASEVERSION )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each write returns a status; the first failure, for example too little room left in
            // the buffer, is returned at once and later fields are not written.
            iRet = destBuf.writeUInt32(dwFraId);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = destBuf.writeUInt32(dwFraNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // Reading is bounded by size, so bytes in the array past that point are ignored.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is assigned even when unpack fails, so after a failed read it reflects how
            // far the buffer advanced before the failing field.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        //network byte order
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if( cutVer == 0 || cutVer > CURRVERSION )
            {
                cutVer = CURRVERSION;
            }
            if( cutVer < BASEVERSION )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Fields are read into this instance in the same order pack writes them; a failure
            // partway leaves dwFraId updated but dwFraNum unchanged.
            iRet = srcBuf.readUInt32(ref  dwFraId);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = srcBuf.readUInt32(ref  dwFraNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Same checks and bounding as unpack, but hands off to load, so the bytes are read through
        /// a buffer with endian handling turned off.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // This call is the only difference from unpack: it is made before any field is read,
            // so both fields are decoded with endian handling disabled. The version checks and
            // field order are otherwise the same as unpack.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if( cutVer == 0 || cutVer > CURRVERSION )
            {
                cutVer = CURRVERSION;
            }
            if( cutVer < BASEVERSION )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32(ref  dwFraId);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = srcBuf.readUInt32(ref  dwFraNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            return iRet;
        }


        //运行时可视化打印接口
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh TdrVisualBuf is used for each call, so the returned string holds only this
            // record's output.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The string is assigned whatever the status, so after a failure it holds the lines
            // printed before the failing field.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Each field is printed with its bracketed name and the decimal format {0:d}, using
            // the given indent and separator; printing stops at the first failing call.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFraId]", "{0:d}", dwFraId);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFraNum]", "{0:d}", dwFraNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // An invalid buffer is reported as an invalid-parameter error before the size-info
            // query is reached.
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // This record has no size-info field, so the query always fails with this code and
            // sizeInfo is left unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

    /// <summary>
    /// Record of eight UInt32 values, encoded back to back as 32 bytes with no header, following
    /// the same pack, unpack, load and visualize pattern as the record above.
    /// </summary>
    public class DT_PKG_INFO: tsf4g_csharp_interface
    {
        /// <summary>
        /// The eight fields are written, read and printed in this declaration order, ending with
        /// dwEndlessItemRandId.
        /// </summary>
        public UInt32 dwPkgUsedSeq;
        //最大使用的seq
        public UInt32 dwPkgCapacity;
        //当前背包容量
        public UInt32 dwSelectedHeroSeq;
        //当前选择的英雄
        public UInt32 dwSelectedWeaponSeq;
        //当前选择的武器
        public UInt32 dwSelectedMountSeq;
        //当前选择的坐骑
        public UInt32 dwSelectedPetSeq;
        //当前选择的宠物
        public UInt32 dwSelectedTrinketSeq;
        //当前选择的饰品
        public UInt32 dwEndlessItemRandId;

        public TdrError.ErrorType construct()
        {
            // Like the other record, nothing is initialised here; every field keeps its current
            // value.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }


        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Same buffer checks as the other record: null, empty, or size beyond the array length
            // return an invalid-parameter error.
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);            
            if( iRet == TdrError.ErrorType.TDR_NO_ERROR )
            {
                // Only a fully successful pack of all eight fields updates the caller's buffer and
                // usedSize.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        //network byte order
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Same version handling as the other record: 0 or any value above 1 becomes 1, so
            // every caller gets the version 1 layout.
            if( cutVer == 0 || cutVer > CURRVERSION )
            {
                cutVer = CURRVERSION;
            }
            if( cutVer < BASEVERSION )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Write order is dwPkgUsedSeq, dwPkgCapacity, then the five selection fields, then
            // dwEndlessItemRandId. If the buffer fills partway, the earlier fields are already in
            // it when the error returns.
            iRet = destBuf.writeUInt32(dwPkgUsedSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = destBuf.writeUInt32(dwPkgCapacity);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = destBuf.writeUInt32(dwSelectedHeroSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = destBuf.writeUInt32(dwSelectedWeaponSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = destBuf.writeUInt32(dwSelectedMountSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = destBuf.writeUInt32(dwSelectedPetSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = destBuf.writeUInt32(dwSelectedTrinketSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            // The last field written; a successful pack ends 32 bytes after the start position.
            iRet = destBuf.writeUInt32(dwEndlessItemRandId);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The read buffer is limited to size bytes, so a size under 32 makes one of the reads
            // fail and that error is returned.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // Set on both success and failure; on a short buffer it shows how many bytes were read
            // before the failing field.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        //network byte order
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if( cutVer == 0 || cutVer > CURRVERSION )
            {
                cutVer = CURRVERSION;
            }
            if( cutVer < BASEVERSION )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads overwrite this instance field by field, so a failure midway leaves earlier
            // fields holding new values and later ones holding old values.
            iRet = srcBuf.readUInt32(ref  dwPkgUsedSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = srcBuf.readUInt32(ref  dwPkgCapacity);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = srcBuf.readUInt32(ref  dwSelectedHeroSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = srcBuf.readUInt32(ref  dwSelectedWeaponSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = srcBuf.readUInt32(ref  dwSelectedMountSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = srcBuf.readUInt32(ref  dwSelectedPetSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = srcBuf.readUInt32(ref  dwSelectedTrinketSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            // The last field read; only after it succeeds does unpack finish with no error.
            iRet = srcBuf.readUInt32(ref  dwEndlessItemRandId);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // Same buffer bounding as unpack; the only difference is that it hands off to load.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Disables endian handling before the first read, so all eight fields in this layout
            // are decoded that way; the rest of the body matches unpack.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if( cutVer == 0 || cutVer > CURRVERSION )
            {
                cutVer = CURRVERSION;
            }
            if( cutVer < BASEVERSION )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Field order here must match pack and unpack exactly, since load reads the same
            // positional layout.
            iRet = srcBuf.readUInt32(ref  dwPkgUsedSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = srcBuf.readUInt32(ref  dwPkgCapacity);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = srcBuf.readUInt32(ref  dwSelectedHeroSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = srcBuf.readUInt32(ref  dwSelectedWeaponSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = srcBuf.readUInt32(ref  dwSelectedMountSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = srcBuf.readUInt32(ref  dwSelectedPetSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = srcBuf.readUInt32(ref  dwSelectedTrinketSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            iRet = srcBuf.readUInt32(ref  dwEndlessItemRandId);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            return iRet;
        }


        //运行时可视化打印接口
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Output starts from an empty visual buffer on each call.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // Partial output is still returned when a field fails to print.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Each field is printed with its bracketed name and the decimal format {0:d}; the
            // first failing print ends the method with that status.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPkgUsedSeq]", "{0:d}", dwPkgUsedSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPkgCapacity]", "{0:d}", dwPkgCapacity);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSelectedHeroSeq]", "{0:d}", dwSelectedHeroSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSelectedWeaponSeq]", "{0:d}", dwSelectedWeaponSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSelectedMountSeq]", "{0:d}", dwSelectedMountSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSelectedPetSeq]", "{0:d}", dwSelectedPetSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSelectedTrinketSeq]", "{0:d}", dwSelectedTrinketSeq);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            // The last field printed; a successful run emits all eight entries in declaration
            // order.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEndlessItemRandId]", "{0:d}", dwEndlessItemRandId);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }


            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Only the buffer is checked here; when it is valid the result comes from the overload
            // below.
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // No size-info field exists in this record either, so this always returns the not-set
            // error and never writes sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

}
