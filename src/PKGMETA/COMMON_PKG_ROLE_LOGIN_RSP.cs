/*
 * Holds a role login reply and converts it to and from the TDR binary layout and a readable text
 * dump. The wire order is fixed: an 8-byte ullUin, a 1-byte chResult, the stRspData union,
 * stServerTime, then a 4-byte dwOnlineTokenID. chResult is both a stored field and the selector
 * that decides which stRspData member is written or read, so it always comes just before the
 * union. The byte-array overloads of pack, unpack and load check the array, wrap it and then
 * delegate to the buffer-object overloads. Those overloads do the field-by-field work and stop at
 * the first error.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA {
public class COMMON_PKG_ROLE_LOGIN_RSP : tsf4g_csharp_interface {
	public ulong ullUin;
	public sbyte chResult;
	public DT_ROLE_LOGIN_RSP stRspData;
	public DT_TIME_VAL stServerTime;
	public uint dwOnlineTokenID;
	/// <summary>
	/// Both nested structs are allocated here so the methods below can call into them without null
	/// checks; construct resets their contents but does not recreate these two objects.
	/// </summary>
	public COMMON_PKG_ROLE_LOGIN_RSP() {
		stRspData = new DT_ROLE_LOGIN_RSP();
		stServerTime = new DT_TIME_VAL();
	}

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct ()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		ullUin = 0;
		chResult = 0;
		// chResult is zeroed before it is read as the selector, so stRspData is built on its
		// branch 0, the whole role data, rather than the error-number branch.
		long selectorValue = chResult;
		ret = stRspData.construct(selectorValue);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		ret = stServerTime.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		dwOnlineTokenID = 0;

		return ret;
	}
	public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array and any size larger than the array length.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		// buffer and usedSize are reassigned only on success; after a failure usedSize keeps
		// whatever the caller passed in.
		if(TdrError.ErrorType.TDR_NO_ERROR == ret) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return ret;
	}
	public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	// The version is clamped: 0 or anything above CURRVERSION becomes CURRVERSION. With both
	// constants at 1, every input ends as 1, for example 0 becomes 1 and 7 becomes 1, and that
	// value is handed to the nested packs.
	if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
	if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		ret = destBuf.writeUInt64(ullUin);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		ret = destBuf.writeInt8(chResult);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

		// The selector is chResult as it stands now. For example, 1 packs only the 4-byte iErrNo
		// and 0 packs the whole role data. Any other value writes nothing for the union, so
		// stServerTime follows chResult directly.
		long selectorValue = chResult;
		ret = stRspData.pack(selectorValue, ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

		ret = stServerTime.pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

		ret = destBuf.writeUInt32(dwOnlineTokenID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

		return ret;
	}
	public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		// usedSize is set even when unpack fails, so it then reports how far reading got before
		// the error.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
	if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		ret = srcBuf.readUInt64(ref ullUin);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		ret = srcBuf.readInt8(ref chResult);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

		// chResult has just been read from the stream, so the union branch is chosen by the
		// sender's value; reading the union before chResult would misalign every later field.
		long selectorValue = chResult;
		ret = stRspData.unpack(selectorValue, ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

		ret = stServerTime.unpack(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

		ret = srcBuf.readUInt32(ref dwOnlineTokenID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

		return ret;
	}

	public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
	{
		// load differs from unpack only in calling disableEndian on the read buffer first; the
		// field order and selector handling are the same.
		srcBuf.disableEndian();	
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
	if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		ret = srcBuf.readUInt64(ref ullUin);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		ret = srcBuf.readInt8(ref chResult);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

		long selectorValue = chResult;
		ret = stRspData.load(selectorValue, ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

		ret = stServerTime.load(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

		ret = srcBuf.readUInt32(ref dwOnlineTokenID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

		return ret;
	}

	public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}
	public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
	{

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullUin]", "{0:d}", ullUin);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		// chResult is printed as two hex digits, e.g. 1 shows as 0x01.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chResult]", "0x{0:x2}", chResult);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRspData]", true);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		// A negative indent is passed down unchanged, while zero or more is deepened by one level
		// for the nested struct.
		if (0 > indent) {	
			// chResult is passed as the selector so the dump shows the same branch that pack would
			// write.
			ret = stRspData.visualize(chResult, ref destBuf, indent, separator);
		}
		else {
			ret = stRspData.visualize(chResult, ref destBuf, indent+1, separator);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stServerTime]", true);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		if (0 > indent) {	
			ret = stServerTime.visualize(ref destBuf, indent, separator);
		}
		else {
			ret = stServerTime.visualize(ref destBuf, indent+1, separator);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwOnlineTokenID]", "{0:d}", dwOnlineTokenID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

		return ret;
	}

	public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}
	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so the
	/// byte-array overload above yields the same error once its buffer check passes.
	/// </summary>
	public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
} // public class COMMON_PKG_ROLE_LOGIN_RSP : tsf4g_csharp_interface {
} // namespace PKGMETA {
