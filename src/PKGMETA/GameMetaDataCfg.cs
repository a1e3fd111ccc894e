/*
 * Defines three fixed-layout messages and converts each one to and from bytes through the TDR
 * buffer classes. In each class, pack writes the fields in declaration order, and unpack and load
 * read them back in that same order, so all three must change together or data shifts between
 * fields. The byte-array overloads check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and
 * pass it to the buffer overloads. Those overloads normalise cutVer first and stop at the first
 * TDR error they get.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA {
    /// <summary>
    /// Carries five 32-bit values, serialized as iItemNum, iItemId, iErrno, dwCurentGold, iFlag;
    /// pack, unpack, load and visualize all walk the fields in this order.
    /// </summary>
    public class SC_PKG_ITEM_BUY_RSP: tsf4g_csharp_interface {
        public SC_PKG_ITEM_BUY_RSP()
        {
        }


        /// <summary>
        /// These two values bound the cutVer accepted by every pack, unpack and load. With both at
        /// 1, any requested cutVer is normalised to 1, so the too-small error can only appear if
        /// BASEVERSION is raised.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;






        public Int32 iItemNum;		//购买了几个物品 

        /// <summary>
        /// Written second, between the count and the status code; no range check is made, so any
        /// Int32 round-trips unchanged.
        /// </summary>
        public Int32 iItemId;

        public Int32 iErrno;		//T_SC_SUCCUSS 成功, 其他值 表示购买失败了 用同一个返回值即可

        /// <summary>
        /// Unsigned, so it goes through writeUInt32 and readUInt32 rather than the Int32 calls used
        /// for the other fields; a type change here must be mirrored in pack, unpack and load.
        /// </summary>
        public UInt32 dwCurentGold;		//充值后,用户当前的金币总数

        public Int32 iFlag;		//0 表示不扣金币, 1 表示扣金币

        /// <summary>
        /// Leaves every field as it is and only reports success, so a new instance keeps all fields
        /// at 0.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }


        /// <summary>
        /// Rejects a null or empty array and a size larger than the array, then packs into the
        /// first size bytes. buffer and usedSize are assigned only on success, so after any error
        /// the caller's usedSize keeps its old value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, 
                                        ref int usedSize, UInt32 cutVer) {
            if ((buffer == null) || (buffer.GetLength(0) == 0) ||
                (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
                // Takes the bytes back from the write buffer and reports how many it holds after
                // packing.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Normalises cutVer, then writes field by field. A failing write, for example on a buffer
        /// too small for all five values, is returned at once, and the fields before it stay
        /// written.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // 如果结构被截断的话，直接使用当前版本号和当前结构进行打包。
            if (0 == cutVer ||
                PKGMETA.SC_PKG_ITEM_BUY_RSP.CURRVERSION < cutVer) {
                cutVer = PKGMETA.SC_PKG_ITEM_BUY_RSP.CURRVERSION;
            }

            // 检查版本号是否小于基准版本号。
            if (PKGMETA.SC_PKG_ITEM_BUY_RSP.BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32(iItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = destBuf.writeInt32(iItemId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = destBuf.writeInt32(iErrno);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwCurentGold);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = destBuf.writeInt32(iFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;	
        }

        /// <summary>
        /// Same array checks as pack, but usedSize is set even when reading fails, so it shows how
        /// far the read got before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,UInt32 cutVer) {
            if ((buffer == null) || (buffer.GetLength(0) == 0) ||
                (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the fields in pack's order, overwriting this instance. On a short buffer, the
        /// fields read before the failure are replaced and the rest keep their previous values.
        /// Unlike load, it leaves the buffer's byte-order setting alone.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // 如果结构被截断的话，直接使用当前版本号和当前结构进行解包。
            if (0 == cutVer ||
                PKGMETA.SC_PKG_ITEM_BUY_RSP.CURRVERSION < cutVer) {
                cutVer = PKGMETA.SC_PKG_ITEM_BUY_RSP.CURRVERSION;
            }

            // 检查版本号是否小于基准版本号。
            if (PKGMETA.SC_PKG_ITEM_BUY_RSP.BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iItemId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iErrno);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwCurentGold);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;	
        }

        /// <summary>
        /// Wraps the array exactly as unpack does, but delegates to load, so the bytes are read
        /// without network byte order.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, 
                                       UInt32 cutVer) {
            if ((buffer == null) || (buffer.GetLength(0) == 0) ||
                (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Matches unpack except for the byte-order switch on srcBuf. That call comes before the
        /// version check, so it is made on the caller's buffer even when load then returns an
        /// error.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) {
            // disable the network endian for load functions
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // 如果结构被截断的话，直接使用当前版本号和当前结构进行解包。
            if (0 == cutVer ||
                PKGMETA.SC_PKG_ITEM_BUY_RSP.CURRVERSION < cutVer) {
                cutVer = PKGMETA.SC_PKG_ITEM_BUY_RSP.CURRVERSION;
            }

            // 检查版本号是否小于基准版本号。
            if (PKGMETA.SC_PKG_ITEM_BUY_RSP.BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iItemId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iErrno);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwCurentGold);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;		
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and assigns it to buffer whether or not printing
        /// succeeded, so after an error buffer holds the lines printed before the failing field.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Appends one labelled line per field, in pack's order, each formatted with {0:d} at the
        /// given indent and separator; the first print error ends the method.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemNum]", "{0:d}", iItemNum); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemId]", "{0:d}", iItemId); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iErrno]", "{0:d}", iErrno); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurentGold]", "{0:d}", dwCurentGold); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlag]", "{0:d}", iFlag); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;	
        }

        /// <summary>
        /// Checks the array length and size like the other overloads, wraps the array and returns
        /// the reader overload's result unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo) {
            if ((buffer.GetLength(0) == 0) ||
                (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo. The only byte
        /// counts these types give are the usedSize values from pack, unpack and load.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo) {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }



    /// <summary>
    /// Carries two 32-bit values, dwGoldID then iDiamondNum. It follows the same pack, unpack,
    /// load, visualize and getSizeInfo flow as the item reply above.
    /// </summary>
    public class CS_PKG_GOLD_PURCHASE_REQ: tsf4g_csharp_interface {
        public CS_PKG_GOLD_PURCHASE_REQ()
        {
        }


        /// <summary>
        /// Both at 1, so as in the class above, every cutVer is normalised to 1 and the too-small
        /// check does not trigger.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;






        /// <summary>
        /// Written first and unsigned, so it uses the UInt32 calls; iDiamondNum follows as a signed
        /// Int32.
        /// </summary>
        public UInt32 dwGoldID;		//要购买哪一种金币

        /// <summary>
        /// Signed and unchecked here, so a negative count passes through pack and unpack unchanged.
        /// </summary>
        public Int32 iDiamondNum;		//用户使用多少钻石购买金币

        /// <summary>
        /// Reports success without touching dwGoldID or iDiamondNum.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }


        /// <summary>
        /// When size exceeds the array length, returns before any write buffer exists, leaving
        /// buffer and usedSize untouched.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, 
                                        ref int usedSize, UInt32 cutVer) {
            if ((buffer == null) || (buffer.GetLength(0) == 0) ||
                (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Example: with dwGoldID 3 and iDiamondNum 50, writes 3 as UInt32 and then 50 as Int32. If
        /// the buffer has room for only the first value, that one stays written and the write error
        /// is returned.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // 如果结构被截断的话，直接使用当前版本号和当前结构进行打包。
            if (0 == cutVer ||
                PKGMETA.CS_PKG_GOLD_PURCHASE_REQ.CURRVERSION < cutVer) {
                cutVer = PKGMETA.CS_PKG_GOLD_PURCHASE_REQ.CURRVERSION;
            }

            // 检查版本号是否小于基准版本号。
            if (PKGMETA.CS_PKG_GOLD_PURCHASE_REQ.BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeUInt32(dwGoldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = destBuf.writeInt32(iDiamondNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;	
        }

        /// <summary>
        /// usedSize is assigned after the read whatever its outcome, matching the other unpack
        /// wrappers.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,UInt32 cutVer) {
            if ((buffer == null) || (buffer.GetLength(0) == 0) ||
                (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads dwGoldID and then iDiamondNum into this instance. If the second read fails,
        /// dwGoldID already holds the new value and iDiamondNum keeps the old one.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // 如果结构被截断的话，直接使用当前版本号和当前结构进行解包。
            if (0 == cutVer ||
                PKGMETA.CS_PKG_GOLD_PURCHASE_REQ.CURRVERSION < cutVer) {
                cutVer = PKGMETA.CS_PKG_GOLD_PURCHASE_REQ.CURRVERSION;
            }

            // 检查版本号是否小于基准版本号。
            if (PKGMETA.CS_PKG_GOLD_PURCHASE_REQ.BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32(ref dwGoldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iDiamondNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;	
        }

        /// <summary>
        /// Delegates to load, which reads the two values without network byte order.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, 
                                       UInt32 cutVer) {
            if ((buffer == null) || (buffer.GetLength(0) == 0) ||
                (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Switches srcBuf out of network byte order before any check, then reads the same two
        /// fields as unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) {
            // disable the network endian for load functions
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // 如果结构被截断的话，直接使用当前版本号和当前结构进行解包。
            if (0 == cutVer ||
                PKGMETA.CS_PKG_GOLD_PURCHASE_REQ.CURRVERSION < cutVer) {
                cutVer = PKGMETA.CS_PKG_GOLD_PURCHASE_REQ.CURRVERSION;
            }

            // 检查版本号是否小于基准版本号。
            if (PKGMETA.CS_PKG_GOLD_PURCHASE_REQ.BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32(ref dwGoldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iDiamondNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;		
        }

        /// <summary>
        /// The string is replaced even when printing fails partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints dwGoldID and then iDiamondNum, one labelled line each, stopping at the first
        /// print error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGoldID]", "{0:d}", dwGoldID); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDiamondNum]", "{0:d}", iDiamondNum); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;	
        }

        /// <summary>
        /// Validates and wraps the array, then returns whatever the reader overload reports.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo) {
            if ((buffer.GetLength(0) == 0) ||
                (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always reports that no size information is set, leaving sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo) {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }



    /// <summary>
    /// Carries a signed result code followed by two unsigned counts. Its field iRet shares its name
    /// with the status local used in every method, so the methods reach the field as this.iRet.
    /// </summary>
    public class SC_PKG_GOLD_PURCHASE_RSP: tsf4g_csharp_interface {
        public SC_PKG_GOLD_PURCHASE_RSP()
        {
        }


        /// <summary>
        /// Both at 1, so every cutVer given to pack, unpack or load ends up as 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;






        /// <summary>
        /// Inside pack, unpack, load and visualize, the bare name iRet means the local TdrError
        /// status; only this.iRet reaches this field.
        /// </summary>
        public Int32 iRet;		//SC_PKG_GOLD_RET

        /// <summary>
        /// Serialized second, as UInt32.
        /// </summary>
        public UInt32 dwCurGoldNum;		//用户当前有多少金币

        /// <summary>
        /// Serialized last, as UInt32; a reader must consume the two counts after the Int32 result
        /// code.
        /// </summary>
        public UInt32 dwCurDiamondNum;		//用户当前有多少钻石

        /// <summary>
        /// Leaves all three fields unchanged and reports success.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }


        /// <summary>
        /// buffer and usedSize are assigned only when all three writes succeed.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, 
                                        ref int usedSize, UInt32 cutVer) {
            if ((buffer == null) || (buffer.GetLength(0) == 0) ||
                (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Normalises cutVer, then writes the result code and the two counts, returning the first
        /// write error.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // 如果结构被截断的话，直接使用当前版本号和当前结构进行打包。
            if (0 == cutVer ||
                PKGMETA.SC_PKG_GOLD_PURCHASE_RSP.CURRVERSION < cutVer) {
                cutVer = PKGMETA.SC_PKG_GOLD_PURCHASE_RSP.CURRVERSION;
            }

            // 检查版本号是否小于基准版本号。
            if (PKGMETA.SC_PKG_GOLD_PURCHASE_RSP.BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The bare name iRet here is the local status, so this.iRet is what selects the field
            // to write.
            iRet = destBuf.writeInt32(this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwCurGoldNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwCurDiamondNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;	
        }

        /// <summary>
        /// usedSize reflects the bytes consumed even if a read fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,UInt32 cutVer) {
            if ((buffer == null) || (buffer.GetLength(0) == 0) ||
                (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads into this.iRet, dwCurGoldNum and dwCurDiamondNum in that order. A failing read
        /// leaves the earlier fields already overwritten.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // 如果结构被截断的话，直接使用当前版本号和当前结构进行解包。
            if (0 == cutVer ||
                PKGMETA.SC_PKG_GOLD_PURCHASE_RSP.CURRVERSION < cutVer) {
                cutVer = PKGMETA.SC_PKG_GOLD_PURCHASE_RSP.CURRVERSION;
            }

            // 检查版本号是否小于基准版本号。
            if (PKGMETA.SC_PKG_GOLD_PURCHASE_RSP.BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // ref this.iRet reads into the field, while the local iRet receives the read call's
            // status.
            iRet = srcBuf.readInt32(ref this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwCurGoldNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwCurDiamondNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;	
        }

        /// <summary>
        /// Same checks as unpack, then delegates to load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, 
                                       UInt32 cutVer) {
            if ((buffer == null) || (buffer.GetLength(0) == 0) ||
                (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Turns off network byte order on srcBuf before the version check, then reads the same
        /// three fields as unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) {
            // disable the network endian for load functions
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // 如果结构被截断的话，直接使用当前版本号和当前结构进行解包。
            if (0 == cutVer ||
                PKGMETA.SC_PKG_GOLD_PURCHASE_RSP.CURRVERSION < cutVer) {
                cutVer = PKGMETA.SC_PKG_GOLD_PURCHASE_RSP.CURRVERSION;
            }

            // 检查版本号是否小于基准版本号。
            if (PKGMETA.SC_PKG_GOLD_PURCHASE_RSP.BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // As in unpack, this.iRet is the destination and the local iRet holds the returned
            // status.
            iRet = srcBuf.readInt32(ref this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwCurGoldNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwCurDiamondNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;		
        }

        /// <summary>
        /// Returns the collected text through buffer even when a field failed to print.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints the result code and then the two counts, one labelled line each, and stops at the
        /// first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The label says [iRet], but the value printed is the field this.iRet, not the status
            // local.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurGoldNum]", "{0:d}", dwCurGoldNum); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurDiamondNum]", "{0:d}", dwCurDiamondNum); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;	
        }

        /// <summary>
        /// Validates and wraps the array, then returns the reader overload's fixed result.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo) {
            if ((buffer.GetLength(0) == 0) ||
                (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo) {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }


}
