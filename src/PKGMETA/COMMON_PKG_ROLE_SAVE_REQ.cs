/*
 * Holds a role save request, a ulong ullUin followed by a DT_WHOLE_ROLE_DATA payload, and converts
 * it to and from the TDR binary layout and a text dump. Each pack, unpack and load handles ullUin
 * first, then hands the same buffer and the clamped version to the payload, stopping at the first
 * error. Unlike the login reply there is no selector, so the payload is always present on the
 * wire. The byte-array overloads validate and wrap the array, then defer to the buffer-object
 * overloads.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA {
public class COMMON_PKG_ROLE_SAVE_REQ : tsf4g_csharp_interface {
	public ulong ullUin;
	public DT_WHOLE_ROLE_DATA stRspData;
	/// <summary>
	/// The payload is allocated here and is not replaced by the methods below, which call into it
	/// without null checks.
	/// </summary>
	public COMMON_PKG_ROLE_SAVE_REQ() {
		stRspData = new DT_WHOLE_ROLE_DATA();
	}

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct ()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		ullUin = 0;
		ret = stRspData.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

		return ret;
	}
	public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		// buffer and usedSize are reassigned only on success.
		if(TdrError.ErrorType.TDR_NO_ERROR == ret) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return ret;
	}
	public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	// 0 or any version above CURRVERSION is changed to CURRVERSION, so with both constants at 1
	// the payload is always packed at version 1.
	if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
	if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		ret = destBuf.writeUInt64(ullUin);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

		ret = stRspData.pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

		return ret;
	}
	public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		// usedSize is written whether or not the unpack succeeded, reporting the read position
		// reached.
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

		ret = stRspData.unpack(ref srcBuf, cutVer);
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
		// disableEndian is the only step that separates load from unpack; the two fields are read
		// in the same order.
		srcBuf.disableEndian();	
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
	if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		ret = srcBuf.readUInt64(ref ullUin);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

		ret = stRspData.load(ref srcBuf, cutVer);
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
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRspData]", true);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		// Nested output gets one more indent level unless indent is negative, in which case it is
		// passed on as is.
		if (0 > indent) {	
			ret = stRspData.visualize(ref destBuf, indent, separator);
		}
		else {
			ret = stRspData.visualize(ref destBuf, indent+1, separator);
		}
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
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo; the byte-array
	/// overload only adds its buffer check before this.
	/// </summary>
	public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
} // public class COMMON_PKG_ROLE_SAVE_REQ : tsf4g_csharp_interface {
} // namespace PKGMETA {
