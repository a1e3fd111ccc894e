/*
 * Holds one request record made of eight 256-byte NUL-terminated byte strings, one Int64 and four
 * Int32 values, and converts it to and from bytes with the tsf4g TDR buffer types. pack writes
 * each string as a UInt32 length prefix, which counts the trailing NUL, followed by its bytes, and
 * writes the numbers in place in field order. unpack reads that same layout back and rejects any
 * prefix that disagrees with the bytes. load reads a different layout: it asks for fixed 256-byte
 * string slots with no prefixes, after disabling endian handling on the read buffer. Each byte[]
 * overload wraps the caller's array in a TDR buffer and delegates to its buffer overload, and
 * visualize renders every field as labelled text.
 */
using System;
using PKGMETA;
namespace PKGMETA	// Metalib namespace
{
	/// <summary>
	/// Implements tsf4g_csharp_interface; every operation returns a TdrError.ErrorType instead of
	/// throwing, and each method stops at the first non-NO_ERROR result from the buffer library.
	/// </summary>
	public class JSON_QQ_CANCLEPAY_REQ : tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates every string field as 256 zero bytes, so cstrlen gives 0 on a fresh object and
		/// pack emits each string as prefix 1 plus a single NUL byte, five bytes per string.
		/// </summary>
		public JSON_QQ_CANCLEPAY_REQ ()
		{
			szOpenid = new byte[256];
			szOpenkey = new byte[256];
			szPay_token = new byte[256];
			szAppid = new byte[256];
			szAppkey = new byte[256];
			szSig = new byte[256];
			szPf = new byte[256];
			szPfkey = new byte[256];
		}

		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1. Because the clamp below turns any cutVer of 0 or
		/// above 1 into 1, the version-too-small check passes for every input while the two stay
		/// equal.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Returns NO_ERROR and touches no field, so it does not clear strings or numbers left over
		/// from earlier use.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct ()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;

		}
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
		/// only overwritten when packing succeeds, so on an error the caller's values are left as
		/// they were.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)		// Pack 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			// The write buffer is bounded by size rather than by the array length, so size caps
			// how many bytes pack may use.
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer is replaced with whatever the write buffer reports as its start, and
				// usedSize becomes the number of bytes written for the whole record.
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}
			return iRet;

		}
		/// <summary>
		/// Writes the fields in this fixed order: szOpenid, szOpenkey, szPay_token, szAppid,
		/// szAppkey, llTs, szSig, szPf, szPfkey, iZoneid, iUserPf, iAmt, iBillno. unpack and
		/// visualize follow the same order, so a field added or moved here must be added or moved
		/// there too.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)		//  Pack 
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means "current"; a cutVer newer than CURRVERSION is lowered to it, so
			// the record is never packed above the version this class knows.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			

			// 打包检查版本
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			// iBLen is the offset of the 4-byte length slot. reserve skips past that slot so the
			// string can be written first, and the slot is filled in once the string's size is
			// known.
			int iBLen = destBuf.getUsedSize();
			iRet = destBuf.reserve((int)(sizeof(UInt32)));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// iBUsed marks where the string bytes begin; the prefix is later computed as the
			// distance from here to the end of what was written.
			int iBUsed = destBuf.getUsedSize();
			int iStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen( szOpenid );
			// cstrlen counts bytes before the first NUL. A count of 256 means the array has no NUL
			// at all; that would become a 257-byte string with its terminator, more than unpack
			// accepts, so the longest string allowed is 255 bytes plus NUL.
			if (iStrLen >= 256)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			// Only the iStrLen content bytes are passed to writeCString, which is why the
			// terminator is appended separately below.
			iRet = destBuf.writeCString(szOpenid, iStrLen);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// The explicit NUL is counted in the prefix; unpack requires the last byte covered by
			// the prefix to be zero.
			iRet = destBuf.writeUInt8 ((byte)(0));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			

			// Example: szOpenid holding "abc" gives iStrLen 3, writes three bytes and a NUL, so
			// iBSize is 4 and this field takes 8 bytes in all.
			int iBSize = destBuf.getUsedSize() - iBUsed;
			// Writes the size at the remembered offset iBLen rather than at the current end,
			// filling the slot reserved earlier without moving the write position.
			iRet = destBuf.writeUInt32 ((UInt32)(iBSize), iBLen);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			// Same reserve, write, NUL and patch sequence for szOpenkey, with its own offset
			// variables so no slot position is reused.
			int iBLen1 = destBuf.getUsedSize();
			iRet = destBuf.reserve((int)(sizeof(UInt32)));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			int iBUsed1 = destBuf.getUsedSize();
			int iStrLen1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen( szOpenkey );
			if (iStrLen1 >= 256)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szOpenkey, iStrLen1);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8 ((byte)(0));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			

			int iBSize1 = destBuf.getUsedSize() - iBUsed1;
			iRet = destBuf.writeUInt32 ((UInt32)(iBSize1), iBLen1);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			// Same length-prefixed sequence for szPay_token.
			int iBLen2 = destBuf.getUsedSize();
			iRet = destBuf.reserve((int)(sizeof(UInt32)));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			int iBUsed2 = destBuf.getUsedSize();
			int iStrLen2 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen( szPay_token );
			if (iStrLen2 >= 256)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szPay_token, iStrLen2);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8 ((byte)(0));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			

			int iBSize2 = destBuf.getUsedSize() - iBUsed2;
			iRet = destBuf.writeUInt32 ((UInt32)(iBSize2), iBLen2);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			// Same length-prefixed sequence for szAppid.
			int iBLen3 = destBuf.getUsedSize();
			iRet = destBuf.reserve((int)(sizeof(UInt32)));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			int iBUsed3 = destBuf.getUsedSize();
			int iStrLen3 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen( szAppid );
			if (iStrLen3 >= 256)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szAppid, iStrLen3);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8 ((byte)(0));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			

			int iBSize3 = destBuf.getUsedSize() - iBUsed3;
			iRet = destBuf.writeUInt32 ((UInt32)(iBSize3), iBLen3);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			// Same length-prefixed sequence for szAppkey.
			int iBLen4 = destBuf.getUsedSize();
			iRet = destBuf.reserve((int)(sizeof(UInt32)));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			int iBUsed4 = destBuf.getUsedSize();
			int iStrLen4 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen( szAppkey );
			if (iStrLen4 >= 256)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szAppkey, iStrLen4);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8 ((byte)(0));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			

			int iBSize4 = destBuf.getUsedSize() - iBUsed4;
			iRet = destBuf.writeUInt32 ((UInt32)(iBSize4), iBLen4);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			// llTs is written as a raw 8-byte value between szAppkey and szSig; it has no prefix,
			// so a reader must know this position.
			iRet = destBuf.writeInt64 (llTs);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			// Same length-prefixed sequence for szSig, which follows llTs.
			int iBLen5 = destBuf.getUsedSize();
			iRet = destBuf.reserve((int)(sizeof(UInt32)));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			int iBUsed5 = destBuf.getUsedSize();
			int iStrLen5 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen( szSig );
			if (iStrLen5 >= 256)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szSig, iStrLen5);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8 ((byte)(0));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			

			int iBSize5 = destBuf.getUsedSize() - iBUsed5;
			iRet = destBuf.writeUInt32 ((UInt32)(iBSize5), iBLen5);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			// Same length-prefixed sequence for szPf.
			int iBLen6 = destBuf.getUsedSize();
			iRet = destBuf.reserve((int)(sizeof(UInt32)));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			int iBUsed6 = destBuf.getUsedSize();
			int iStrLen6 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen( szPf );
			if (iStrLen6 >= 256)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szPf, iStrLen6);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8 ((byte)(0));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			

			int iBSize6 = destBuf.getUsedSize() - iBUsed6;
			iRet = destBuf.writeUInt32 ((UInt32)(iBSize6), iBLen6);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			// Same length-prefixed sequence for szPfkey, the last string in the record.
			int iBLen7 = destBuf.getUsedSize();
			iRet = destBuf.reserve((int)(sizeof(UInt32)));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			int iBUsed7 = destBuf.getUsedSize();
			int iStrLen7 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen( szPfkey );
			if (iStrLen7 >= 256)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szPfkey, iStrLen7);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8 ((byte)(0));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			

			int iBSize7 = destBuf.getUsedSize() - iBUsed7;
			iRet = destBuf.writeUInt32 ((UInt32)(iBSize7), iBLen7);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			// The four Int32 fields close the record as 4-byte values with no prefixes, in the
			// order iZoneid, iUserPf, iAmt, iBillno.
			iRet = destBuf.writeInt32 (iZoneid);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = destBuf.writeInt32 (iUserPf);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = destBuf.writeInt32 (iAmt);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = destBuf.writeInt32 (iBillno);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			// When an error is returned partway through, destBuf still holds the bytes written
			// before it. The byte[] overload does not report that partial size, because it copies
			// results back only on NO_ERROR.
			return iRet;

		}
		/// <summary>
		/// Unlike pack, usedSize is set even when unpacking fails, so it shows how far reading got
		/// before the error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)	// Unpack 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return  iRet;

		}
		/// <summary>
		/// Each string is checked in this order: prefix readable, prefix within the bytes left,
		/// prefix at most the field's 256-byte array, prefix at least 1, bytes read, last byte
		/// zero, and no earlier NUL. Fields are overwritten in place as they are read, so an error
		/// partway leaves the earlier fields already replaced.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)	//  Unpack 
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// The same version clamp as pack, so packing and unpacking with a given cutVer agree
			// on the version used.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			




			// 解包检查版本
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			UInt32 iBSize = 0;
			// The first four bytes are szOpenid's length prefix, as written into the reserved slot
			// by pack.
			iRet = srcBuf.readUInt32(ref iBSize);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// The UInt32 is compared unsigned, so a prefix of 0x80000000 or more fails here too.
			if (iBSize > srcBuf.getLeftSize ())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			// The cast to int cannot go negative here, because the previous check already limited
			// the prefix to the bytes remaining in the buffer.
			if ((int)iBSize > szOpenid.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			// A zero prefix is rejected because even an empty string carries its NUL, so pack
			// never writes less than 1.
			if (1 > iBSize)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			

			// Copies exactly iBSize bytes into the existing szOpenid array; the array is reused
			// rather than reallocated.
			iRet = srcBuf.readCString(ref szOpenid, (int)(iBSize));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// The last byte covered by the prefix must be the NUL that pack appends.
			if (szOpenid[iBSize - 1] != 0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			// Rejects a NUL before the end. For example, the 4 bytes "a\0b\0" pass the previous
			// check, but cstrlen gives 1, and 1 + 1 = 2 does not equal the prefix of 4.
			int iStrlen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen( szOpenid ) + 1;
			if (iBSize != iStrlen)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}



			// Same prefix read and checks for szOpenkey, all against its own 256-byte array.
			UInt32 iBSize1 = 0;
			iRet = srcBuf.readUInt32(ref iBSize1);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (iBSize1 > srcBuf.getLeftSize ())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)iBSize1 > szOpenkey.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > iBSize1)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			

			iRet = srcBuf.readCString(ref szOpenkey, (int)(iBSize1));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (szOpenkey[iBSize1 - 1] != 0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			int iStrlen1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen( szOpenkey ) + 1;
			if (iBSize1 != iStrlen1)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}



			// Same prefix read and checks for szPay_token.
			UInt32 iBSize2 = 0;
			iRet = srcBuf.readUInt32(ref iBSize2);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (iBSize2 > srcBuf.getLeftSize ())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)iBSize2 > szPay_token.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > iBSize2)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			

			iRet = srcBuf.readCString(ref szPay_token, (int)(iBSize2));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (szPay_token[iBSize2 - 1] != 0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			int iStrlen2 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen( szPay_token ) + 1;
			if (iBSize2 != iStrlen2)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}



			// Same prefix read and checks for szAppid.
			UInt32 iBSize3 = 0;
			iRet = srcBuf.readUInt32(ref iBSize3);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (iBSize3 > srcBuf.getLeftSize ())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)iBSize3 > szAppid.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > iBSize3)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			

			iRet = srcBuf.readCString(ref szAppid, (int)(iBSize3));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (szAppid[iBSize3 - 1] != 0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			int iStrlen3 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen( szAppid ) + 1;
			if (iBSize3 != iStrlen3)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}



			// Same prefix read and checks for szAppkey.
			UInt32 iBSize4 = 0;
			iRet = srcBuf.readUInt32(ref iBSize4);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (iBSize4 > srcBuf.getLeftSize ())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)iBSize4 > szAppkey.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > iBSize4)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			

			iRet = srcBuf.readCString(ref szAppkey, (int)(iBSize4));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (szAppkey[iBSize4 - 1] != 0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			int iStrlen4 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen( szAppkey ) + 1;
			if (iBSize4 != iStrlen4)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}



			// llTs is read from the same position at which pack wrote it, between szAppkey and
			// szSig.
			iRet = srcBuf.readInt64(ref llTs);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			// Same prefix read and checks for szSig.
			UInt32 iBSize5 = 0;
			iRet = srcBuf.readUInt32(ref iBSize5);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (iBSize5 > srcBuf.getLeftSize ())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)iBSize5 > szSig.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > iBSize5)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			

			iRet = srcBuf.readCString(ref szSig, (int)(iBSize5));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (szSig[iBSize5 - 1] != 0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			int iStrlen5 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen( szSig ) + 1;
			if (iBSize5 != iStrlen5)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}



			// Same prefix read and checks for szPf.
			UInt32 iBSize6 = 0;
			iRet = srcBuf.readUInt32(ref iBSize6);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (iBSize6 > srcBuf.getLeftSize ())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)iBSize6 > szPf.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > iBSize6)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			

			iRet = srcBuf.readCString(ref szPf, (int)(iBSize6));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (szPf[iBSize6 - 1] != 0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			int iStrlen6 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen( szPf ) + 1;
			if (iBSize6 != iStrlen6)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}



			// Same prefix read and checks for szPfkey.
			UInt32 iBSize7 = 0;
			iRet = srcBuf.readUInt32(ref iBSize7);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (iBSize7 > srcBuf.getLeftSize ())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)iBSize7 > szPfkey.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > iBSize7)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			

			iRet = srcBuf.readCString(ref szPfkey, (int)(iBSize7));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (szPfkey[iBSize7 - 1] != 0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			int iStrlen7 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen( szPfkey ) + 1;
			if (iBSize7 != iStrlen7)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}



			// The trailing four Int32 values are read in pack's order.
			iRet = srcBuf.readInt32(ref iZoneid);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32(ref iUserPf);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32(ref iAmt);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32(ref iBillno);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			// Reaching here means every field was read; usedSize in the byte[] overload then
			// covers the whole record.
			return iRet;

		}
		/// <summary>
		/// Validates the array the same way unpack does, and likewise sets usedSize even when
		/// loading fails.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)	//  Load
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return  iRet;

		}
		/// <summary>
		/// Reads a layout with no length prefixes: each string asks readCString for 256 bytes, and
		/// the numbers follow in the same field order as pack. If each read takes exactly what it
		/// asks for, one record spans 8 × 256 + 8 + 4 × 4 = 2072 bytes. Unlike unpack, no NUL or
		/// length checks are made on the strings.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)	// Load
		{
			// Turns off endian handling on the caller's read buffer before any read. Nothing in
			// this method turns it back on, so later reads from the same TdrReadBuf are affected.
			srcBuf.disableEndian ();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			


			// load检查版本
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}




			// The fixed 256 matches the array size set in the constructor; a change to one needs
			// the same change to the other.
			int iBSize = 256;
			iRet = srcBuf.readCString(ref szOpenid, iBSize);

			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			int iBSize1 = 256;
			iRet = srcBuf.readCString(ref szOpenkey, iBSize1);

			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			int iBSize2 = 256;
			iRet = srcBuf.readCString(ref szPay_token, iBSize2);

			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			int iBSize3 = 256;
			iRet = srcBuf.readCString(ref szAppid, iBSize3);

			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			int iBSize4 = 256;
			iRet = srcBuf.readCString(ref szAppkey, iBSize4);

			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// llTs is read between szAppkey and szSig here as well, so both layouts keep the same
			// field order.
			iRet = srcBuf.readInt64 (ref llTs);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			int iBSize5 = 256;
			iRet = srcBuf.readCString(ref szSig, iBSize5);

			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			int iBSize6 = 256;
			iRet = srcBuf.readCString(ref szPf, iBSize6);

			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			int iBSize7 = 256;
			iRet = srcBuf.readCString(ref szPfkey, iBSize7);

			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// The trailing four Int32 values are read in the same order as in pack and unpack.
			iRet = srcBuf.readInt32 (ref iZoneid);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = srcBuf.readInt32 (ref iUserPf);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = srcBuf.readInt32 (ref iAmt);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = srcBuf.readInt32 (ref iBillno);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;

		}
		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf and hands it back through buffer even when an
		/// error occurred, so the text may be partial.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref string buffer, int indent, char separator)		// Visual 
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf ();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize (ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();
			return iRet;


		}
		/// <summary>
		/// Emits one entry per field, labelled with its name in brackets and in pack's order.
		/// Strings go through printString, which receives the whole 256-byte array; numbers go
		/// through printVariable with the "{0:d}" format. indent and separator are passed unchanged
		/// to every call.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)		//  Visual 
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;




			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szOpenid]", szOpenid);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szOpenkey]", szOpenkey);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szPay_token]", szPay_token);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szAppid]", szAppid);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szAppkey]", szAppkey);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[llTs]", "{0:d}", llTs);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szSig]", szSig);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szPf]", szPf);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szPfkey]", szPfkey);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iZoneid]", "{0:d}", iZoneid);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iUserPf]", "{0:d}", iUserPf);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iAmt]", "{0:d}", iAmt);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iBillno]", "{0:d}", iBillno);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;

		}
		/// <summary>
		/// Checks the array's length against size, wraps it in a read buffer, and returns whatever
		/// the buffer overload returns.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength (0))
			{
				return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo (srcBuf, ref sizeInfo);

			return  iRet;

		}
		/// <summary>
		/// Reads nothing, leaves sizeInfo unchanged, and always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so callers cannot get a record size from the bytes this
		/// way.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

 		//! 字节数组
		public byte[] szOpenid;
 		//! 字节数组
		public byte[] szOpenkey;
 		//! 字节数组
		public byte[] szPay_token;
 		//! 字节数组
		public byte[] szAppid;
 		//! 字节数组
		public byte[] szAppkey;
		/// <summary>
		/// Signed 8-byte value placed between szAppkey and szSig in all three layouts, and printed
		/// in decimal by visualize.
		/// </summary>
		public Int64 llTs;
 		//! 字节数组
		public byte[] szSig;
 		//! 字节数组
		public byte[] szPf;
 		//! 字节数组
		public byte[] szPfkey;
		/// <summary>
		/// First of the four trailing Int32 values; iZoneid, iUserPf, iAmt and iBillno are always
		/// written and read in this order.
		/// </summary>
		public Int32 iZoneid;
		public Int32 iUserPf;
		/// <summary>
		/// Packed as a raw signed 4-byte value; none of the methods here checks its range.
		/// </summary>
		public Int32 iAmt;
		public Int32 iBillno;
	};
};
