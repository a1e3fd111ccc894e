/*
 * A two-way union for the login reply body: selector 0 means a DT_WHOLE_ROLE_DATA, selector 1
 * means a 32-bit iErrNo, and any other selector means no content. The selector is not stored here.
 * Each construct, pack, unpack, load and visualize call takes it from the caller, and the
 * enclosing login reply passes its chResult. Both members exist side by side, so handling one
 * branch leaves the other as it was. For example, an earlier stWholeRoleData survives an unpack
 * with selector 1.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA {
public class DT_ROLE_LOGIN_RSP {
	public DT_WHOLE_ROLE_DATA stWholeRoleData;
	public int iErrNo;
	/// <summary>
	/// stWholeRoleData starts null and is allocated only when a selector-0 construct, unpack or
	/// load needs it; iErrNo starts at 0.
	/// </summary>
	public DT_ROLE_LOGIN_RSP() {
		stWholeRoleData = null;
	}

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct (long selector)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (selector == 0) {
			if (null == stWholeRoleData) {
				stWholeRoleData = new DT_WHOLE_ROLE_DATA();
			}
			ret = stWholeRoleData.construct();
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		}
		else if (selector == 1) {
			// Only iErrNo is reset; an existing stWholeRoleData is left untouched.
			iErrNo = 0;
		}
		else {
		}

		return ret;
	}
	public TdrError.ErrorType pack (long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(selector, ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR == ret) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return ret;
	}
	public TdrError.ErrorType pack (long selector, ref TdrWriteBuf destBuf, uint cutVer)
	{
	if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
	if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (selector == 0) {
			// Packing branch 0 needs the role data to exist, since pack does not allocate it; a
			// selector-0 construct, unpack or load creates it.
			if (null == stWholeRoleData) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
			ret = stWholeRoleData.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		}
		else if (selector == 1) {
			ret = destBuf.writeInt32(iErrNo);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		}
		else {
		}

		// For a selector other than 0 or 1 nothing is written and the result is TDR_NO_ERROR, so
		// the union takes zero bytes.
		return ret;
	}

	public TdrError.ErrorType unpack (long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(selector, ref srcBuf, cutVer);
		// usedSize is set even on failure to show how far reading got.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	public TdrError.ErrorType unpack (long selector, ref TdrReadBuf srcBuf, uint cutVer)
	{
	if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
	if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (selector == 0) {
			// The role data is allocated on demand so a fresh instance can be filled straight from
			// the stream.
			if (null == stWholeRoleData) {
				stWholeRoleData = new DT_WHOLE_ROLE_DATA();
			}
			ret = stWholeRoleData.unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		}
		else if (selector == 1) {
			ret = srcBuf.readInt32(ref iErrNo);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		}
		else {
		}

		return ret;
	}

	public TdrError.ErrorType load (long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(selector, ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	public TdrError.ErrorType load (long selector, ref TdrReadBuf srcBuf, uint cutVer)
	{
		// This call happens again here even when the enclosing login reply's load has already made
		// it; after it, the branch handling matches unpack.
		srcBuf.disableEndian();	
	if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
	if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (selector == 0) {
			if (null == stWholeRoleData) {
				stWholeRoleData = new DT_WHOLE_ROLE_DATA();
			}
			ret = stWholeRoleData.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		}
		else if (selector == 1) {
			ret = srcBuf.readInt32(ref iErrNo);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		}
		else {
		}

		return ret;
	}

	/// <summary>
	/// Private, so outside code reaches the text dump only through the overload that takes a
	/// TdrVisualBuf.
	/// </summary>
	private TdrError.ErrorType visualize (long selector, ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(selector, ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}
	public TdrError.ErrorType visualize (long selector, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (selector == 0) {
			// Returns TDR_ERR_ARG_IS_NULL before printing anything if branch 0 has no data, so no
			// header is written without its body.
			if (null == stWholeRoleData) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWholeRoleData]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
			if (0 > indent) {
				ret = stWholeRoleData.visualize(ref destBuf, indent, separator);
			}
			else {
				ret = stWholeRoleData.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		}
		else if (selector == 1) {
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iErrNo]", "{0:d}",
					iErrNo);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
		}
		else {
		}

		return ret;
	}

} // public class DT_ROLE_LOGIN_RSP {
} // namespace PKGMETA {
