/*
 * Message classes for a diamond purchase request and reply, a mail list request keyed by a user
 * name, and a mail draw request, each able to turn its public fields into bytes and back through
 * the tsf4g TDR buffers. Every class has the same members: pack writes the fields in a fixed order
 * into a TdrWriteBuf, and unpack reads them back in that same order. load reads the same fields
 * after calling disableEndian, and visualize prints them as text. Each byte-array overload
 * validates the array, wraps it in a buffer and delegates to the buffer overload. Every step
 * returns a TdrError code, and the first failure stops the call.
 */
using System;
using tsf4g_tdr_csharp;
namespace PKGMETA
{
    /// <summary>
    /// Request carrying three 32-bit values; pack, unpack and load handle them as Int32, UInt32,
    /// UInt32 in declaration order, with no length prefix or tag.
    /// </summary>
    public class CS_PKG_PURCHASE_DIAMOND_REQ : tsf4g_csharp_interface
    {
	    /// <summary>
	    /// Version range for cutVer; with both set to 1, pack, unpack and load clamp any requested
	    /// version to 1.
	    /// </summary>
	    public static readonly uint BASEVERSION = 1;	    
	    public static readonly uint CURRVERSION = 1;	    
	    /// <summary>
	    /// Wire order is iID, dwDiamondNum, dwRMBNum; pack, unpack, load and visualize must all use
	    /// this order, so a new field has to be added to each at the same position.
	    /// </summary>
	    public Int32 iID;	    
	    public UInt32 dwDiamondNum;	    
	    public UInt32 dwRMBNum;	    


	    /// <summary>
	    /// Sets no field and always reports success; the fields keep whatever values they already
	    /// hold.
	    /// </summary>
	    public TdrError.ErrorType construct()
	    {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		    return iRet;
	    }


	    /// <summary>
	    /// On success, buffer receives the write buffer's start array and usedSize the number of
	    /// bytes written. On failure, both are left unchanged, so a caller must not read usedSize
	    /// after an error code.
	    /// </summary>
	    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    // The array must be non-null and non-empty, and size may not exceed its length; size 0
		    // with a non-empty array passes this check.
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		    TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
		    if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    buffer = destBuf.getBeginPtr();
			    usedSize = destBuf.getUsedSize();
		    }
		    return iRet;
	    }	


	    /// <summary>
	    /// Writes the fields straight into destBuf at its current position, so a caller can pack
	    /// several messages one after another into one buffer.
	    /// </summary>
	    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	    {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		    // A cutVer of 0 means the current version, and a cutVer above CURRVERSION is lowered
		    // to it: both 0 and 7 become 1.
		    if (cutVer == 0 || CURRVERSION < cutVer)
		    {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		
		    // Each write returns on its first error, so a failure on dwRMBNum leaves the first two
		    // values already in destBuf.
		    iRet = destBuf.writeInt32(iID);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }
		    iRet = destBuf.writeUInt32(dwDiamondNum);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }
		    iRet = destBuf.writeUInt32(dwRMBNum);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }


		    return iRet;
	    }

	    /// <summary>
	    /// usedSize is set from the read buffer even when decoding fails, so it reports how far
	    /// reading got before the error.
	    /// </summary>
	    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
		    return iRet;
	    }

	    /// <summary>
	    /// Mirror of pack: the same order and the same types. A value written by pack(iID = -5)
	    /// reads back as -5 because both sides use the Int32 calls.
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

		    iRet = srcBuf.readInt32(ref iID);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }
		    iRet = srcBuf.readUInt32(ref dwDiamondNum);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }
		    iRet = srcBuf.readUInt32(ref dwRMBNum);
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
		    TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
		    return iRet;
	    }

	    /// <summary>
	    /// Same reads as unpack, but disableEndian is called on srcBuf before anything is read, and
	    /// the buffer stays in that state after the call returns.
	    /// </summary>
	    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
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

		    iRet = srcBuf.readInt32(ref iID);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }
		    iRet = srcBuf.readUInt32(ref dwDiamondNum);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }
		    iRet = srcBuf.readUInt32(ref dwRMBNum);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    return iRet;
	    }
	    /// <summary>
	    /// buffer is assigned the text even when printing fails, so it can hold a partial dump.
	    /// </summary>
	    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	    {
		    TdrVisualBuf destBuf = new TdrVisualBuf();
		    TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
		    buffer = destBuf.getVisualBuf();
		    return iRet;	
	    }

	    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	    {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		    // Each line is labelled with the bracketed field name and formatted with "{0:d}" as a
		    // decimal number.
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDiamondNum]", "{0:d}", dwDiamondNum);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRMBNum]", "{0:d}", dwRMBNum);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    return iRet;
	    }

	    /// <summary>
	    /// Validates the array the same way as pack, except there is no null test, then delegates.
	    /// </summary>
	    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	    {
		    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
		    return iRet;
	    }

	    /// <summary>
	    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so no size can
	    /// be read from this message.
	    /// </summary>
	    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	    {
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }


    }

    /// <summary>
    /// Reply with two 32-bit values, a signed result code followed by an unsigned count; the layout
    /// rules are the same as for the request above.
    /// </summary>
    public class SC_PKG_PURCHASE_DIAMOND_RSP : tsf4g_csharp_interface
    {
	    public static readonly uint BASEVERSION = 1;	    
	    public static readonly uint CURRVERSION = 1;	    
	    /// <summary>
	    /// Shares its name with the local error variable in each method, so the methods reach this
	    /// field only as this.iRet.
	    /// </summary>
	    public Int32 iRet;	    
	    public UInt32 dwCurDiamondNum;	    


	    public TdrError.ErrorType construct()
	    {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		    return iRet;
	    }


	    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		    TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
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

		    if (cutVer == 0 || CURRVERSION < cutVer)
		    {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		
		    // this.iRet is the message field; the bare iRet on the left is the local status code
		    // that the write returns.
		    iRet = destBuf.writeInt32(this.iRet);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }
		    iRet = destBuf.writeUInt32(dwCurDiamondNum);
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
		    TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
		    return iRet;
	    }

	    /// <summary>
	    /// Reads this.iRet and then dwCurDiamondNum; reversing these reads would swap the two
	    /// values, because nothing on the wire marks which is which.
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

		    iRet = srcBuf.readInt32(ref this.iRet);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }
		    iRet = srcBuf.readUInt32(ref dwCurDiamondNum);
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
		    TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
		    return iRet;
	    }

	    /// <summary>
	    /// Same as unpack except that disableEndian is called on srcBuf first.
	    /// </summary>
	    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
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
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }
		    iRet = srcBuf.readUInt32(ref dwCurDiamondNum);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    return iRet;
	    }
	    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	    {
		    TdrVisualBuf destBuf = new TdrVisualBuf();
		    TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
		    buffer = destBuf.getVisualBuf();
		    return iRet;	
	    }

	    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	    {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		    // this.iRet is needed here too; a bare iRet would print the local status code instead
		    // of the field.
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurDiamondNum]", "{0:d}", dwCurDiamondNum);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    return iRet;
	    }

	    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	    {
		    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
		    return iRet;
	    }

	    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	    {
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }


    }

    /// <summary>
    /// Request whose only field is a byte string. pack and unpack give it a 32-bit length prefix
    /// that counts the terminating zero, but load reads it as a fixed 256-byte block.
    /// </summary>
    public class CS_PKG_GET_MAIL_LIST_REQ : tsf4g_csharp_interface
    {
	    public static readonly uint BASEVERSION = 1;	    
	    public static readonly uint CURRVERSION = 1;	    
	    /// <summary>
	    /// Fixed 256-byte storage; pack allows at most 255 bytes of text so that the terminator
	    /// fits, and unpack rejects any prefix larger than this array.
	    /// </summary>
	    public byte[] szUsrName;	    


	    /// <summary>
	    /// Allocates the array that readCString fills and that pack's length check and unpack's
	    /// size check depend on.
	    /// </summary>
	    public CS_PKG_GET_MAIL_LIST_REQ()
	    {
		    szUsrName = new byte[256];
	    }


	    public TdrError.ErrorType construct()
	    {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		    return iRet;
	    }


	    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		    TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
		    if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    buffer = destBuf.getBeginPtr();
			    usedSize = destBuf.getUsedSize();
		    }
		    return iRet;
	    }	


	    /// <summary>
	    /// Writes a 4-byte length placeholder, then the string bytes, then a zero byte, and finally
	    /// writes the real length back into the placeholder.
	    /// </summary>
	    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

		    // Remembers where the placeholder starts so that its value can be filled in after the
		    // string length is known.
		    int iSizePos = destBuf.getUsedSize();
		    iRet = destBuf.reserve(sizeof(UInt32));
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    int iCurUsedSize = destBuf.getUsedSize();
		    // A length of 256 or more is rejected, because 256 bytes plus the terminator would not
		    // fit the 256-byte field that the reader expects.
		    int iHaveUsedSize = TdrTypeUtil.cstrlen(szUsrName);
		    if (iHaveUsedSize >= 256)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    }
		    // Writes only the first iHaveUsedSize bytes of the array, not all 256.
		    iRet = destBuf.writeCString(szUsrName, iHaveUsedSize);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }
		    //写'\0'
		    iRet = destBuf.writeUInt8(0);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }
		    // The length counts everything written after the placeholder: if cstrlen gives 3, then
		    // 3 bytes plus the terminator make the prefix 4, and the message takes 8 bytes.
		    int iStrLen = destBuf.getUsedSize() - iCurUsedSize;
		    // Writes at iSizePos rather than at the current position, so the string bytes already
		    // written stay in place.
		    iRet =  destBuf.writeUInt32((UInt32)iStrLen, iSizePos);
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
		    TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
		    return iRet;
	    }

	    /// <summary>
	    /// Reads the length prefix, checks it against the remaining input, the array size and a
	    /// minimum of 1, then reads that many bytes and checks that they form one terminated
	    /// string.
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

		    UInt32 iStrLen = 0;
		    iRet = srcBuf.readUInt32(ref iStrLen);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }
		    // Checked before the array size, so a truncated message reports
		    // TDR_ERR_SHORT_BUF_FOR_READ even when the prefix is also above 256.
		    if (iStrLen > srcBuf.getLeftSize())
		    {
			    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		    }
		    if ((int)iStrLen > (szUsrName.GetLength(0)))
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    }
		    // A prefix of 0 is refused, because every valid string has at least its terminator.
		    if (1 > iStrLen)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		    }
		    // Only the first iStrLen bytes of szUsrName are overwritten; the bytes after them keep
		    // their earlier contents.
		    iRet = srcBuf.readCString(ref szUsrName, (int)iStrLen);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }
		    // The last byte read must be the terminator; for a prefix of 4 this checks
		    // szUsrName[3].
		    if (szUsrName[iStrLen -1] != 0)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    // The prefix must equal cstrlen plus one: a prefix of 4 passes only if cstrlen of the
		    // result is 3, so an earlier zero inside the text gives TDR_ERR_STR_LEN_CONFLICT.
		    int iSLen = TdrTypeUtil.cstrlen(szUsrName) + 1;
		    if (iStrLen !=  iSLen)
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
		    TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
		    return iRet;
	    }

	    /// <summary>
	    /// Unlike unpack, reads no length prefix and makes no terminator checks; the string is
	    /// taken from a fixed-size block after disableEndian.
	    /// </summary>
	    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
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

		    // Always asks for the full 256 bytes, so the input must hold at least that many bytes
		    // for this field.
		    int iStrLen = 256;
		    iRet = srcBuf.readCString(ref szUsrName, iStrLen);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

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
	    /// Uses printString rather than printVariable, so the byte array is printed as a string
	    /// under the "[szUsrName]" label.
	    /// </summary>
	    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	    {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		    iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUsrName]", szUsrName);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }


		    return iRet;
	    }

	    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	    {
		    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
		    return iRet;
	    }

	    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	    {
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }


    }

    /// <summary>
    /// Request with two unsigned 32-bit values, dwSendType followed by dwMailId, handled the same
    /// way as the diamond request.
    /// </summary>
    public class CS_PKG_MAIL_DRAW_REQ : tsf4g_csharp_interface
    {
	    public static readonly uint BASEVERSION = 1;	    
	    public static readonly uint CURRVERSION = 1;	    
	    /// <summary>
	    /// pack, unpack, load and visualize all handle dwSendType before dwMailId.
	    /// </summary>
	    public UInt32 dwSendType;	    
	    public UInt32 dwMailId;	    


	    public TdrError.ErrorType construct()
	    {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		    return iRet;
	    }


	    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		    TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
		    if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    buffer = destBuf.getBeginPtr();
			    usedSize = destBuf.getUsedSize();
		    }
		    return iRet;
	    }	


	    /// <summary>
	    /// Same version clamping as the other classes, then two UInt32 writes; an error from the
	    /// first write means dwMailId is never written.
	    /// </summary>
	    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

		
		    iRet = destBuf.writeUInt32(dwSendType);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }
		    iRet = destBuf.writeUInt32(dwMailId);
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
		    TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
		    return iRet;
	    }

	    /// <summary>
	    /// Reads dwSendType and then dwMailId into the fields; on an error from the second read,
	    /// dwSendType has already been replaced.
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

		    iRet = srcBuf.readUInt32(ref dwSendType);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }
		    iRet = srcBuf.readUInt32(ref dwMailId);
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
		    TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
		    return iRet;
	    }

	    /// <summary>
	    /// Identical to unpack apart from the disableEndian call made first on srcBuf.
	    /// </summary>
	    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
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

		    iRet = srcBuf.readUInt32(ref dwSendType);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }
		    iRet = srcBuf.readUInt32(ref dwMailId);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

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
	    /// Prints both values in decimal under their bracketed field names, stopping at the first
	    /// error.
	    /// </summary>
	    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	    {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSendType]", "{0:d}", dwSendType);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMailId]", "{0:d}", dwMailId);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    return iRet;
	    }

	    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	    {
		    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
		    return iRet;
	    }

	    /// <summary>
	    /// Like the other classes, always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo
	    /// untouched.
	    /// </summary>
	    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	    {
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }


    }

}
