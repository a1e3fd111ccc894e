/*
 * Converts a payment-request record between its fields and byte buffers: eight 256-byte
 * zero-terminated byte strings, one 64-bit integer and three 32-bit integers. pack, unpack, load
 * and visualize all use one fixed field order, so changing that order in one method breaks the
 * others. Each byte[] or string overload wraps the caller's data in a TdrWriteBuf, TdrReadBuf or
 * TdrVisualBuf and hands it to its buffer overload through the interface cast. pack writes each
 * string as a 4-byte length, its bytes and a zero byte, and unpack checks that length against the
 * terminator; load instead reads each string as a whole 256-byte block. Each step returns the
 * first non-zero error code at once, and fields already read keep their new values.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA
{
///<summary>
///腾讯: Q点支付流程:游戏服务器向平台服务器发起支付请求说明
///</summary>
public class JSON_QQ_PAY_REQ : tsf4g_csharp_interface
{
	///<summary>
	///openid
	///<summary>
	public byte[] szOpenid = new byte[256];
	///<summary>
	///登录时获取的openkey
	///<summary>
	public byte[] szOpenkey = new byte[256];
	///<summary>
	///支付token
	///<summary>
	public byte[] szPay_token = new byte[256];
	///<summary>
	///飞机MH中，应用在平台侧的唯一标识，既是appid又是账户类型
	///<summary>
	public byte[] szAppid = new byte[256];
	///<summary>
	///飞机MH中，应用在平台侧的唯一KEY
	///<summary>
	public byte[] szAppkey = new byte[256];
	///<summary>
	///时间戳
	///<summary>
	public long llTs;
	///<summary>
	///游戏服务器自行定义的一个随机字符串，用于游戏服防重放攻击
	///<summary>
	public byte[] szSig = new byte[256];
	///<summary>
	///服务来源
	///<summary>
	public byte[] szPf = new byte[256];
	///<summary>
	///服务来源key
	///<summary>
	public byte[] szPfkey = new byte[256];
	///<summary>
	///区号
	///<summary>
	public int iZoneid;
	///<summary>
	///用户平台
	///<summary>
	public int iUserPf;
	///<summary>
	///金额
	///<summary>
	public int iAmt;

	/// <summary>
	/// pack, unpack and load clamp their cutVer to the range from BASEVERSION to CURRVERSION. Both
	/// are 1, so every accepted cutVer becomes 1 and no field depends on the version.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// Does no work. The field initializers already supply zeroed 256-byte arrays and zero
	/// integers, so construct only reports TDR_NO_ERROR.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


		return iRet;
	}

	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array, before wrapping it. On
	/// success, buffer is reassigned from dstBuf.getBeginPtr() and usedSize becomes the byte count;
	/// on failure usedSize keeps the caller's value. With all strings empty the count is
	/// 8×(4+1)+8+3×4 = 60 bytes.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0)==0 || size>buffer.GetLength(0)) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		tsf4g_tdr_csharp.TdrWriteBuf dstBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		// The cast sends the call to the TdrWriteBuf overload, which writes every field.
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = ((tsf4g_csharp_interface)this).pack(ref dstBuf, cutVer);
		if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = dstBuf.getBeginPtr();
			usedSize = dstBuf.getUsedSize();
		}
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	
		// Normalizes the requested version: 0 or any value above CURRVERSION becomes CURRVERSION.
		// For example, a cutVer of 5 becomes 1, and a cutVer of 0 also becomes 1.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		// After the normalization above, cutVer is at least 1, so with BASEVERSION at 1 this
		// branch does not trigger.
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// Records where the 4-byte length slot starts, then reserves it. The length includes the
		// terminator and is only known after the string is written, so the slot is filled in
		// afterwards by a positioned write.
		int iPackLenBegOff_szOpenid = destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof(UInt32));
		if ((int)iRet != 0)
		{
			return iRet;
		}
		// Measuring starts just after the slot, so the slot's own 4 bytes are not part of the
		// stored length.
		int iPackLenTypePos_szOpenid = destBuf.getUsedSize();
		int cstrlenOfszOpenid = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid);
		// cstrlen counts bytes before the first zero. A result of 256 or more is rejected, so at
		// most 255 content bytes plus the added zero are sent, which fits the 256-byte array
		// unpack reads into.
		if(cstrlenOfszOpenid >= 256)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		// Writes only the counted content bytes, without a terminator.
		iRet = destBuf.writeCString(szOpenid, cstrlenOfszOpenid);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		// Adds the terminator by hand. unpack requires the last counted byte to be zero and counts
		// it in the length.
		byte nSaveNull = 0;
		iRet = destBuf.writeUInt8(nSaveNull);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		// Worked example for "abc" packed at offset 0: the slot is at 0 and content starts at 4.
		// Three bytes plus the zero bring the used size to 8, so 8−4 = 4 is stored.
		int iPackLenRealPasLen_szOpenid  = destBuf.getUsedSize() - iPackLenTypePos_szOpenid;
		// Fills the reserved slot at its saved offset. The next field's start is read from
		// getUsedSize right after, so the code relies on this positioned write leaving the write
		// position at the end of the data.
		iRet = destBuf.writeUInt32((UInt32) iPackLenRealPasLen_szOpenid, iPackLenBegOff_szOpenid);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		// szOpenkey uses the same reserve, write, terminate and patch sequence as szOpenid.
		int iPackLenBegOff_szOpenkey = destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof(UInt32));
		if ((int)iRet != 0)
		{
			return iRet;
		}
		int iPackLenTypePos_szOpenkey = destBuf.getUsedSize();
		int cstrlenOfszOpenkey = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenkey);
		// Same limit of 255 content bytes as for szOpenid.
		if(cstrlenOfszOpenkey >= 256)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szOpenkey, cstrlenOfszOpenkey);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		nSaveNull = 0;
		iRet = destBuf.writeUInt8(nSaveNull);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		int iPackLenRealPasLen_szOpenkey  = destBuf.getUsedSize() - iPackLenTypePos_szOpenkey;
		iRet = destBuf.writeUInt32((UInt32) iPackLenRealPasLen_szOpenkey, iPackLenBegOff_szOpenkey);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		// szPay_token follows the same four-step string encoding.
		int iPackLenBegOff_szPay_token = destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof(UInt32));
		if ((int)iRet != 0)
		{
			return iRet;
		}
		int iPackLenTypePos_szPay_token = destBuf.getUsedSize();
		int cstrlenOfszPay_token = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPay_token);
		if(cstrlenOfszPay_token >= 256)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szPay_token, cstrlenOfszPay_token);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		nSaveNull = 0;
		iRet = destBuf.writeUInt8(nSaveNull);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		int iPackLenRealPasLen_szPay_token  = destBuf.getUsedSize() - iPackLenTypePos_szPay_token;
		iRet = destBuf.writeUInt32((UInt32) iPackLenRealPasLen_szPay_token, iPackLenBegOff_szPay_token);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		// szAppid follows the same four-step string encoding.
		int iPackLenBegOff_szAppid = destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof(UInt32));
		if ((int)iRet != 0)
		{
			return iRet;
		}
		int iPackLenTypePos_szAppid = destBuf.getUsedSize();
		int cstrlenOfszAppid = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAppid);
		if(cstrlenOfszAppid >= 256)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szAppid, cstrlenOfszAppid);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		nSaveNull = 0;
		iRet = destBuf.writeUInt8(nSaveNull);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		int iPackLenRealPasLen_szAppid  = destBuf.getUsedSize() - iPackLenTypePos_szAppid;
		iRet = destBuf.writeUInt32((UInt32) iPackLenRealPasLen_szAppid, iPackLenBegOff_szAppid);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		// szAppkey follows the same four-step string encoding.
		int iPackLenBegOff_szAppkey = destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof(UInt32));
		if ((int)iRet != 0)
		{
			return iRet;
		}
		int iPackLenTypePos_szAppkey = destBuf.getUsedSize();
		int cstrlenOfszAppkey = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAppkey);
		if(cstrlenOfszAppkey >= 256)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szAppkey, cstrlenOfszAppkey);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		nSaveNull = 0;
		iRet = destBuf.writeUInt8(nSaveNull);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		int iPackLenRealPasLen_szAppkey  = destBuf.getUsedSize() - iPackLenTypePos_szAppkey;
		iRet = destBuf.writeUInt32((UInt32) iPackLenRealPasLen_szAppkey, iPackLenBegOff_szAppkey);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		// llTs sits between szAppkey and szSig as a bare 8-byte value with no length prefix.
		// unpack and load read it at the same position.
		iRet = destBuf.writeInt64(llTs);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		// szSig follows the same string encoding, after the timestamp.
		int iPackLenBegOff_szSig = destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof(UInt32));
		if ((int)iRet != 0)
		{
			return iRet;
		}
		int iPackLenTypePos_szSig = destBuf.getUsedSize();
		int cstrlenOfszSig = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szSig);
		if(cstrlenOfszSig >= 256)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szSig, cstrlenOfszSig);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		nSaveNull = 0;
		iRet = destBuf.writeUInt8(nSaveNull);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		int iPackLenRealPasLen_szSig  = destBuf.getUsedSize() - iPackLenTypePos_szSig;
		iRet = destBuf.writeUInt32((UInt32) iPackLenRealPasLen_szSig, iPackLenBegOff_szSig);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		// szPf follows the same string encoding.
		int iPackLenBegOff_szPf = destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof(UInt32));
		if ((int)iRet != 0)
		{
			return iRet;
		}
		int iPackLenTypePos_szPf = destBuf.getUsedSize();
		int cstrlenOfszPf = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPf);
		if(cstrlenOfszPf >= 256)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szPf, cstrlenOfszPf);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		nSaveNull = 0;
		iRet = destBuf.writeUInt8(nSaveNull);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		int iPackLenRealPasLen_szPf  = destBuf.getUsedSize() - iPackLenTypePos_szPf;
		iRet = destBuf.writeUInt32((UInt32) iPackLenRealPasLen_szPf, iPackLenBegOff_szPf);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		// szPfkey is the last string. The record ends with the fixed-width integers below.
		int iPackLenBegOff_szPfkey = destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof(UInt32));
		if ((int)iRet != 0)
		{
			return iRet;
		}
		int iPackLenTypePos_szPfkey = destBuf.getUsedSize();
		int cstrlenOfszPfkey = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPfkey);
		if(cstrlenOfszPfkey >= 256)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szPfkey, cstrlenOfszPfkey);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		nSaveNull = 0;
		iRet = destBuf.writeUInt8(nSaveNull);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		int iPackLenRealPasLen_szPfkey  = destBuf.getUsedSize() - iPackLenTypePos_szPfkey;
		iRet = destBuf.writeUInt32((UInt32) iPackLenRealPasLen_szPfkey, iPackLenBegOff_szPfkey);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		// The three 32-bit integers take 4 bytes each, with no prefix, in the order iZoneid,
		// iUserPf, iAmt.
		iRet = destBuf.writeInt32(iZoneid);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(iUserPf);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(iAmt);
		if ((int)iRet != 0)
		{
			return iRet;
		}


		// Reached only when every write succeeded, so iRet is TDR_NO_ERROR here.
		return iRet;
	}

	/// <summary>
	/// Same buffer checks as pack. Unlike pack, usedSize is assigned from srcBuf even when iRet is
	/// an error, so it then reports how far reading got.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0)==0 || size>buffer.GetLength(0)) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = ((tsf4g_csharp_interface)this).unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// Same version normalization as pack. With both constants at 1, the too-small branch below
		// does not trigger.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// Reads the 4-byte length that pack stored, which counts the string bytes plus the
		// terminator.
		UInt32 iPackLenRealPasLen_szOpenid = 0;
		iRet = srcBuf.readUInt32(ref iPackLenRealPasLen_szOpenid);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		// Rejects a claimed length longer than the bytes still unread, before anything is copied
		// into the field.
		if (iPackLenRealPasLen_szOpenid > srcBuf.getLeftSize())
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		// A length of exactly 256 (255 content bytes plus the zero) is still accepted; 257 or more
		// is rejected as too big for the array.
		if ((int)iPackLenRealPasLen_szOpenid > this.szOpenid.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		// A length of 0 is refused because the terminator check below indexes position length−1,
		// which would be −1.
		if (iPackLenRealPasLen_szOpenid < 1)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		// Reads exactly the prefixed number of bytes into szOpenid, starting at index 0.
		iRet = srcBuf.readCString(ref szOpenid, (int)iPackLenRealPasLen_szOpenid);
		if ((int)iRet != 0)
		{
			return iRet;
		}


		// The last byte read must be the zero that pack appended; otherwise the prefix and the
		// data disagree.
		if (szOpenid[(int)iPackLenRealPasLen_szOpenid - 1] != 0)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// The counted string plus its zero must fill the prefix exactly, which rules out an
		// earlier zero byte. For prefix 4 with bytes a,0,b,0, cstrlen gives 1, so 1+1 = 2 ≠ 4 and
		// a conflict is reported.
		int iStrCalcLenOfszOpenid = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid) + 1;
		if (iPackLenRealPasLen_szOpenid != iStrCalcLenOfszOpenid)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// szOpenkey gets the same read, bounds checks and terminator checks as szOpenid.
		UInt32 iPackLenRealPasLen_szOpenkey = 0;
		iRet = srcBuf.readUInt32(ref iPackLenRealPasLen_szOpenkey);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		if (iPackLenRealPasLen_szOpenkey > srcBuf.getLeftSize())
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if ((int)iPackLenRealPasLen_szOpenkey > this.szOpenkey.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if (iPackLenRealPasLen_szOpenkey < 1)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		iRet = srcBuf.readCString(ref szOpenkey, (int)iPackLenRealPasLen_szOpenkey);
		if ((int)iRet != 0)
		{
			return iRet;
		}


		if (szOpenkey[(int)iPackLenRealPasLen_szOpenkey - 1] != 0)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int iStrCalcLenOfszOpenkey = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenkey) + 1;
		if (iPackLenRealPasLen_szOpenkey != iStrCalcLenOfszOpenkey)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// szPay_token gets the same five checks: space left, at most 256, at least 1, trailing
		// zero, matching length.
		UInt32 iPackLenRealPasLen_szPay_token = 0;
		iRet = srcBuf.readUInt32(ref iPackLenRealPasLen_szPay_token);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		if (iPackLenRealPasLen_szPay_token > srcBuf.getLeftSize())
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if ((int)iPackLenRealPasLen_szPay_token > this.szPay_token.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if (iPackLenRealPasLen_szPay_token < 1)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		iRet = srcBuf.readCString(ref szPay_token, (int)iPackLenRealPasLen_szPay_token);
		if ((int)iRet != 0)
		{
			return iRet;
		}


		if (szPay_token[(int)iPackLenRealPasLen_szPay_token - 1] != 0)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int iStrCalcLenOfszPay_token = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPay_token) + 1;
		if (iPackLenRealPasLen_szPay_token != iStrCalcLenOfszPay_token)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// szAppid gets the same validated string read.
		UInt32 iPackLenRealPasLen_szAppid = 0;
		iRet = srcBuf.readUInt32(ref iPackLenRealPasLen_szAppid);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		if (iPackLenRealPasLen_szAppid > srcBuf.getLeftSize())
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if ((int)iPackLenRealPasLen_szAppid > this.szAppid.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if (iPackLenRealPasLen_szAppid < 1)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		iRet = srcBuf.readCString(ref szAppid, (int)iPackLenRealPasLen_szAppid);
		if ((int)iRet != 0)
		{
			return iRet;
		}


		if (szAppid[(int)iPackLenRealPasLen_szAppid - 1] != 0)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int iStrCalcLenOfszAppid = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAppid) + 1;
		if (iPackLenRealPasLen_szAppid != iStrCalcLenOfszAppid)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// szAppkey gets the same validated string read.
		UInt32 iPackLenRealPasLen_szAppkey = 0;
		iRet = srcBuf.readUInt32(ref iPackLenRealPasLen_szAppkey);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		if (iPackLenRealPasLen_szAppkey > srcBuf.getLeftSize())
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if ((int)iPackLenRealPasLen_szAppkey > this.szAppkey.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if (iPackLenRealPasLen_szAppkey < 1)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		iRet = srcBuf.readCString(ref szAppkey, (int)iPackLenRealPasLen_szAppkey);
		if ((int)iRet != 0)
		{
			return iRet;
		}


		if (szAppkey[(int)iPackLenRealPasLen_szAppkey - 1] != 0)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int iStrCalcLenOfszAppkey = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAppkey) + 1;
		if (iPackLenRealPasLen_szAppkey != iStrCalcLenOfszAppkey)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// Reads the timestamp at the same position pack wrote it, between szAppkey and szSig.
		iRet = srcBuf.readInt64(ref llTs);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		// szSig gets the same validated string read.
		UInt32 iPackLenRealPasLen_szSig = 0;
		iRet = srcBuf.readUInt32(ref iPackLenRealPasLen_szSig);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		if (iPackLenRealPasLen_szSig > srcBuf.getLeftSize())
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if ((int)iPackLenRealPasLen_szSig > this.szSig.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if (iPackLenRealPasLen_szSig < 1)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		iRet = srcBuf.readCString(ref szSig, (int)iPackLenRealPasLen_szSig);
		if ((int)iRet != 0)
		{
			return iRet;
		}


		if (szSig[(int)iPackLenRealPasLen_szSig - 1] != 0)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int iStrCalcLenOfszSig = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szSig) + 1;
		if (iPackLenRealPasLen_szSig != iStrCalcLenOfszSig)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// szPf gets the same validated string read.
		UInt32 iPackLenRealPasLen_szPf = 0;
		iRet = srcBuf.readUInt32(ref iPackLenRealPasLen_szPf);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		if (iPackLenRealPasLen_szPf > srcBuf.getLeftSize())
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if ((int)iPackLenRealPasLen_szPf > this.szPf.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if (iPackLenRealPasLen_szPf < 1)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		iRet = srcBuf.readCString(ref szPf, (int)iPackLenRealPasLen_szPf);
		if ((int)iRet != 0)
		{
			return iRet;
		}


		if (szPf[(int)iPackLenRealPasLen_szPf - 1] != 0)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int iStrCalcLenOfszPf = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPf) + 1;
		if (iPackLenRealPasLen_szPf != iStrCalcLenOfszPf)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// szPfkey gets the same validated string read. It is the last string in the record.
		UInt32 iPackLenRealPasLen_szPfkey = 0;
		iRet = srcBuf.readUInt32(ref iPackLenRealPasLen_szPfkey);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		if (iPackLenRealPasLen_szPfkey > srcBuf.getLeftSize())
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if ((int)iPackLenRealPasLen_szPfkey > this.szPfkey.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if (iPackLenRealPasLen_szPfkey < 1)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		iRet = srcBuf.readCString(ref szPfkey, (int)iPackLenRealPasLen_szPfkey);
		if ((int)iRet != 0)
		{
			return iRet;
		}


		if (szPfkey[(int)iPackLenRealPasLen_szPfkey - 1] != 0)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int iStrCalcLenOfszPfkey = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPfkey) + 1;
		if (iPackLenRealPasLen_szPfkey != iStrCalcLenOfszPfkey)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// The trailing three 32-bit integers are read in pack's order: iZoneid, iUserPf, iAmt.
		iRet = srcBuf.readInt32(ref iZoneid);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iUserPf);
		if ((int)iRet != 0)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iAmt);
		if ((int)iRet != 0)
		{
			return iRet;
		}


		// Reached only when all reads succeeded.
		return iRet;
	}

	/// <summary>
	/// Same checks and wrapping as the unpack wrapper, but dispatches to the fixed-width load.
	/// usedSize is again set even on failure.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0)==0 || size>buffer.GetLength(0)) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = ((tsf4g_csharp_interface)this).load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}


	/// <summary>
	/// Reads a layout with no length prefixes: each string takes a full 256 bytes whatever its
	/// content. One record therefore spans 8×256+8+3×4 = 2068 bytes.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		// Calls disableEndian on the read buffer before any read, so all the fixed-width reads
		// below run in that buffer mode rather than the one unpack uses.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// Same version normalization as pack and unpack.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// Reads all 256 bytes into szOpenid. Unlike unpack, there is no check for a terminator or
		// a length conflict.
		int iCharArrayLenOfszOpenid = 256;
		iRet = srcBuf.readCString(ref szOpenid, iCharArrayLenOfszOpenid);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		int iCharArrayLenOfszOpenkey = 256;
		iRet = srcBuf.readCString(ref szOpenkey, iCharArrayLenOfszOpenkey);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		int iCharArrayLenOfszPay_token = 256;
		iRet = srcBuf.readCString(ref szPay_token, iCharArrayLenOfszPay_token);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		int iCharArrayLenOfszAppid = 256;
		iRet = srcBuf.readCString(ref szAppid, iCharArrayLenOfszAppid);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		int iCharArrayLenOfszAppkey = 256;
		iRet = srcBuf.readCString(ref szAppkey, iCharArrayLenOfszAppkey);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		// llTs again comes after szAppkey, matching the order used by pack and unpack.
		iRet = srcBuf.readInt64(ref llTs);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		// szSig, szPf and szPfkey each take a full 256-byte block, the same as the earlier
		// strings.
		int iCharArrayLenOfszSig = 256;
		iRet = srcBuf.readCString(ref szSig, iCharArrayLenOfszSig);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		int iCharArrayLenOfszPf = 256;
		iRet = srcBuf.readCString(ref szPf, iCharArrayLenOfszPf);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		int iCharArrayLenOfszPfkey = 256;
		iRet = srcBuf.readCString(ref szPfkey, iCharArrayLenOfszPfkey);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		// The three trailing integers complete the 2068-byte record.
		iRet = srcBuf.readInt32(ref iZoneid);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iUserPf);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iAmt);
		if ((int)iRet != 0)
		{
			return iRet;
		}


		return iRet;
	}


	/// <summary>
	/// Builds the text in a new TdrVisualBuf and assigns it to buffer even when an error occurs, so
	/// a failed call can leave partial text.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf dstBuf=new tsf4g_tdr_csharp.TdrVisualBuf();
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = ((tsf4g_csharp_interface)this).visualize(ref dstBuf, indent, separator);
		
		buffer=dstBuf.getVisualBuf();
		return iRet;
	}
	
	
	/// <summary>
	/// Adds one labelled entry per field, in the field order of pack, at the given indent and
	/// separator. Byte arrays go through printString; integers go through printVariable with the
	/// "{0:d}" decimal format.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenkey]", szOpenkey);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPay_token]", szPay_token);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szAppid]", szAppid);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szAppkey]", szAppkey);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		
		// llTs is printed as a decimal number between the szAppkey and szSig entries.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llTs]", "{0:d}", llTs);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szSig]", szSig);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPf]", szPf);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPfkey]", szPfkey);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		
		// The three integers come last, each as a decimal value with its bracketed field name.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iZoneid]", "{0:d}", iZoneid);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUserPf]", "{0:d}", iUserPf);
		if ((int)iRet != 0)
		{
			return iRet;
		}
		
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAmt]", "{0:d}", iAmt);
		if ((int)iRet != 0)
		{
			return iRet;
		}


		return iRet;
	}

	/// <summary>
	/// Checks only for an empty array or an oversize size before wrapping. Its result comes
	/// entirely from the overload below.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = ((tsf4g_csharp_interface)this).getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}


    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo. Callers of either
    /// getSizeInfo overload get no size for this record.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}
}
