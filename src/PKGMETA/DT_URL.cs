/*
 * Serializes a record made of a numeric type and five zero-terminated byte strings (flag icon,
 * banner icon, title, brief, url) through the tsf4g TDR buffers, and renders it as text. pack
 * writes each string as a 4-byte length followed by the bytes and their terminator. It reserves
 * the length slot first and fills it in once the string is written. unpack reads that format back
 * and checks each length against the remaining input, the field's capacity and the position of the
 * terminator. load instead reads fixed-width string fields with no length prefixes. Each
 * byte-array overload validates the buffer and delegates to the overload that takes a TDR buffer
 * object.
 */
namespace PKGMETA
{
	using System;
	using System.Runtime.InteropServices;
	using tsf4g_tdr_csharp;

	using TdrCutVerType = System.UInt32;
	using TdrMetaCycProcType = System.UInt32;
	using TdrSizeType = System.Int32;
	using TdrSizeInfoType = System.UInt32;
	using BYTE = System.Byte;
	using WORD = System.UInt16;
	using DWORD = System.UInt32;
	
	
	
/// <summary>
/// Sequential layout with Pack = 1 keeps fields in declaration order with no padding; each string
/// is a fixed-capacity byte array holding a C-style string.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class DT_URL : tsf4g_csharp_interface
	{
		/// <summary>
		/// These capacities, 32 bytes for the icons and title and 128 for the brief and url, are
		/// the limits pack and unpack enforce, terminator included.
		/// </summary>
		public DT_URL()
		{ 
			szFlagIcon = new BYTE[32];
			szBannerIcon = new BYTE[32];
			szTitle = new BYTE[32];
			szBrief = new BYTE[128];
			szUrl = new BYTE[128];
		} // end of constructor of DT_URL
		
		public DWORD 	dwType ;
		public BYTE[]	szFlagIcon ;
		public BYTE[]	szBannerIcon ;
		public BYTE[]	szTitle ;
		public BYTE[]	szBrief ;
		public BYTE[]	szUrl ;

		public static readonly TdrCutVerType BASEVERSION = 1;
		public static readonly TdrCutVerType CURRVERSION = 1;

		public TdrError.ErrorType construct() 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			return iRet;
		} // end of construct
		
		/// <summary>
		/// buffer and usedSize are replaced only when pack succeeds; an invalid or too-short buffer
		/// returns TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, TdrSizeType size, ref TdrSizeType usedSize, TdrCutVerType cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		} // end of pack
		
		/// <summary>
		/// Writes dwType and then the five strings in declaration order; the first failing write
		/// returns its error and leaves the buffer partly written.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, TdrCutVerType cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cut version of 0 or above CURRVERSION is replaced by CURRVERSION, which is 1.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			


			iRet = destBuf.writeUInt32(dwType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Records where the 4-byte length goes and reserves it, because the length is known
			// only after the string has been written.
			TdrSizeType iSelect_szFlagIcon__pos = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(DWORD));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			TdrSizeType iSelect_szFlagIcon__curr = destBuf.getUsedSize();

			TdrSizeType zero_end_len_szFlagIcon_ = TdrTypeUtil.cstrlen(szFlagIcon);

			// The length may be at most 31 so that the string plus its terminator fits the 32-byte
			// field that unpack will read it back into.
			if (zero_end_len_szFlagIcon_ >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szFlagIcon, zero_end_len_szFlagIcon_); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The terminator is written separately, since writeCString is given only the bytes
			// before the first zero.
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The length counts the string bytes plus the terminator and is written back into the
			// reserved slot; for "abc", 3 bytes plus 1 gives 4.
			TdrSizeType iSelect_szFlagIcon__len = destBuf.getUsedSize() - iSelect_szFlagIcon__curr;
			iRet = destBuf.writeUInt32((uint)iSelect_szFlagIcon__len, iSelect_szFlagIcon__pos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			


			// The banner icon uses the same reserve, write, terminate and back-fill steps, with
			// the same 32-byte limit.
			TdrSizeType iSelect_szBannerIcon__pos = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(DWORD));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			TdrSizeType iSelect_szBannerIcon__curr = destBuf.getUsedSize();

			TdrSizeType zero_end_len_szBannerIcon = TdrTypeUtil.cstrlen(szBannerIcon);

			if (zero_end_len_szBannerIcon >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szBannerIcon, zero_end_len_szBannerIcon); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			TdrSizeType iSelect_szBannerIcon__len = destBuf.getUsedSize() - iSelect_szBannerIcon__curr;
			iRet = destBuf.writeUInt32((uint)iSelect_szBannerIcon__len, iSelect_szBannerIcon__pos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			


			// The title follows the same pattern, also with a 32-byte limit.
			TdrSizeType iSelect_szTitle__pos = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(DWORD));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			TdrSizeType iSelect_szTitle__curr = destBuf.getUsedSize();

			TdrSizeType zero_end_len_szTitle = TdrTypeUtil.cstrlen(szTitle);

			if (zero_end_len_szTitle >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szTitle, zero_end_len_szTitle); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			TdrSizeType iSelect_szTitle__len = destBuf.getUsedSize() - iSelect_szTitle__curr;
			iRet = destBuf.writeUInt32((uint)iSelect_szTitle__len, iSelect_szTitle__pos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			


			// The brief follows the same pattern, but its limit is 128 bytes, so at most 127
			// characters before the terminator.
			TdrSizeType iSelect_szBrief__pos = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(DWORD));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			TdrSizeType iSelect_szBrief__curr = destBuf.getUsedSize();

			TdrSizeType zero_end_len_szBrief = TdrTypeUtil.cstrlen(szBrief);

			if (zero_end_len_szBrief >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szBrief, zero_end_len_szBrief); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			TdrSizeType iSelect_szBrief__len = destBuf.getUsedSize() - iSelect_szBrief__curr;
			iRet = destBuf.writeUInt32((uint)iSelect_szBrief__len, iSelect_szBrief__pos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			


			// The url is written last, with the same 128-byte limit as the brief.
			TdrSizeType iSelect_szUrl__pos = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(DWORD));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			TdrSizeType iSelect_szUrl__curr = destBuf.getUsedSize();

			TdrSizeType zero_end_len_szUrl = TdrTypeUtil.cstrlen(szUrl);

			if (zero_end_len_szUrl >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szUrl, zero_end_len_szUrl); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			TdrSizeType iSelect_szUrl__len = destBuf.getUsedSize() - iSelect_szUrl__curr;
			iRet = destBuf.writeUInt32((uint)iSelect_szUrl__len, iSelect_szUrl__pos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			

			return iRet;
		} // end of pack
		
		/// <summary>
		/// usedSize reports how far reading got, whether unpack succeeded or not.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, TdrSizeType size, ref TdrSizeType usedSize, TdrCutVerType cutVer) 
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		} // end of unpack
		
		/// <summary>
		/// Reads back the format pack writes, filling each string array in place, so a failure
		/// partway leaves earlier fields already updated.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, TdrCutVerType cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			

			iRet = srcBuf.readUInt32(ref dwType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Each string starts with its 4-byte length, which counts the terminator.
			uint iSelect_szFlagIcon_ = 0;
			iRet = srcBuf.readUInt32(ref iSelect_szFlagIcon_);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The length is checked against the bytes left, then against the array capacity, and
			// must be at least 1, so readCString never reads past the input or the array.
			if (iSelect_szFlagIcon_ > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}


			if (iSelect_szFlagIcon_ > szFlagIcon.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			// A length of 0 is rejected because even an empty string carries its terminator byte.
			if (1 > iSelect_szFlagIcon_)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szFlagIcon, (int)(iSelect_szFlagIcon_));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The last byte counted by the length must be the terminator; a length of 4 with bytes
			// "abcd" fails here.
			if (szFlagIcon[iSelect_szFlagIcon_ - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// Rejects strings with an earlier zero byte; with length 4 and bytes "ab", 0, 0,
			// cstrlen gives 2 and 2 + 1 differs from 4.
			if (iSelect_szFlagIcon_ != TdrTypeUtil.cstrlen(szFlagIcon) + 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			 
			// The banner icon is read with the same length prefix and the same four checks as the
			// flag icon.
			uint iSelect_szBannerIcon = 0;
			iRet = srcBuf.readUInt32(ref iSelect_szBannerIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (iSelect_szBannerIcon > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if (iSelect_szBannerIcon > szBannerIcon.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if (1 > iSelect_szBannerIcon)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szBannerIcon, (int)(iSelect_szBannerIcon));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (szBannerIcon[iSelect_szBannerIcon - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			if (iSelect_szBannerIcon != TdrTypeUtil.cstrlen(szBannerIcon) + 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			 
			// The title is read the same way; its length may not exceed the 32-byte array.
			uint iSelect_szTitle = 0;
			iRet = srcBuf.readUInt32(ref iSelect_szTitle);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (iSelect_szTitle > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if (iSelect_szTitle > szTitle.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if (1 > iSelect_szTitle)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szTitle, (int)(iSelect_szTitle));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (szTitle[iSelect_szTitle - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			if (iSelect_szTitle != TdrTypeUtil.cstrlen(szTitle) + 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			 
			// The brief is read the same way against its 128-byte capacity.
			uint iSelect_szBrief = 0;
			iRet = srcBuf.readUInt32(ref iSelect_szBrief);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (iSelect_szBrief > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if (iSelect_szBrief > szBrief.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if (1 > iSelect_szBrief)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szBrief, (int)(iSelect_szBrief));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (szBrief[iSelect_szBrief - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			if (iSelect_szBrief != TdrTypeUtil.cstrlen(szBrief) + 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			 
			// The url is read last, with the same checks against its 128-byte capacity.
			uint iSelect_szUrl = 0;
			iRet = srcBuf.readUInt32(ref iSelect_szUrl);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (iSelect_szUrl > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if (iSelect_szUrl > szUrl.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if (1 > iSelect_szUrl)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szUrl, (int)(iSelect_szUrl));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (szUrl[iSelect_szUrl - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			if (iSelect_szUrl != TdrTypeUtil.cstrlen(szUrl) + 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			 

			return iRet;
		} // end of unpack
		
		
		/// <summary>
		/// Same buffer validation as unpack; usedSize is taken from the reader whether or not load
		/// succeeded.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, TdrSizeType size, ref TdrSizeType usedSize, TdrCutVerType cutVer) 
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		} // end of load
		
		/// <summary>
		/// Reads a fixed layout with the reader's endian handling turned off: dwType and then each
		/// string at its full array width, with no length prefixes and no terminator checks.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, TdrCutVerType cutVer)
		{
		    srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			

			
			iRet = srcBuf.readUInt32(ref dwType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			// Each read takes the field's full capacity, so the input must hold 4 + 32 + 32 + 32 +
			// 128 + 128 = 356 bytes.
			iRet = srcBuf.readCString(ref szFlagIcon, 32);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readCString(ref szBannerIcon, 32);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readCString(ref szTitle, 32);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readCString(ref szBrief, 128);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readCString(ref szUrl, 128);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			return iRet;
		} // end of load
		
		/// <summary>
		/// Renders into a new TdrVisualBuf and hands back its text even if rendering stopped early
		/// on an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, TdrSizeType indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			
			TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}  // end of visualize
		
		/// <summary>
		/// Prints dwType as a number and each byte string through printString, in declaration
		/// order, stopping at the first error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, TdrSizeType indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}", dwType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFlagIcon]", szFlagIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBannerIcon]", szBannerIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTitle]", szTitle);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBrief]", szBrief);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUrl]", szUrl);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}  // end of visualize	
		
		/// <summary>
		/// Checks only the length and size of the buffer and wraps it; the result is always
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, TdrSizeType size, ref TdrSizeInfoType sizeInfo)
		{
			
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		} // end of getSizeInfo
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref TdrSizeInfoType sizeInfo)
		{
		
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		} // end of getSizeInfo		
	}; // end of DT_URL
}
