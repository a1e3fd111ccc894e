/*
 * Holds one 32-bit upgrade type and converts it to and from bytes through the tsf4g TDR buffer
 * classes. The byte-array overloads of pack, unpack and load check the caller's array, wrap it in
 * a TdrWriteBuf or TdrReadBuf, and hand off to the buffer overloads. Those overloads clamp cutVer
 * and then write or read dwUpgradeType. load reads the same field as unpack but first calls
 * disableEndian on the reader. visualize renders the field as text, and getSizeInfo reports that
 * no size info is set.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA
{
	public class CS_PKG_PLAYER_UP_GRADE_REQ : tsf4g_csharp_interface
	{
		public CS_PKG_PLAYER_UP_GRADE_REQ ()
		{
		}
		/// <summary>
		/// The only field carried; pack, unpack, load and visualize each handle this value and
		/// nothing else.
		/// </summary>
		public UInt32  dwUpgradeType;
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; with
		/// both at 1, every cutVer passed in ends up as 1.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		/// <summary>
		/// There is nothing to initialise, so this always reports success.
		/// </summary>
		public  TdrError.ErrorType construct()
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			return terror;
		}
		public  TdrError.ErrorType pack(ref byte[] buffer,int size ,ref int usedSize ,uint cutVer)
		{
			// Rejects a null or empty array, and a size larger than the array, before any wrapper
			// is built.
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType terror = pack(ref destBuf,cutVer);
			if (terror == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are written back only on success, so a failed pack leaves
				// the caller's usedSize as it was.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return terror;
		}
		public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means newest, and any version above CURRVERSION is lowered to it: 0
			// becomes 1, 7 becomes 1, and 1 stays 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			terror = destBuf.writeUInt32(dwUpgradeType);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			return terror;
		}
		public  TdrError.ErrorType unpack(ref byte[] buffer,int size ,ref int usedSize ,uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType terror = unpack(ref srcBuf,cutVer);
			// usedSize is set even when unpacking fails, so the caller still learns how far the
			// reader got.
			usedSize = srcBuf.getUsedSize();
			return terror;
		}
		public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			terror = srcBuf.readUInt32(ref dwUpgradeType);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			return terror;
		}
		public  TdrError.ErrorType load(ref byte[] buffer,int size ,ref int usedSize ,uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType terror = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return terror;
		}
		public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This call is the only difference between load and unpack; it is made before the
			// version check and before any read.
			srcBuf.disableEndian();
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			terror = srcBuf.readUInt32(ref dwUpgradeType);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			return terror;
		}
		public  TdrError.ErrorType visualize(ref string buffer ,int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType terror = visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return terror;
		}
		public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			// The value is printed as a decimal under the label [dwUpgradeType].
			terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUpgradeType]", "{0:d}", dwUpgradeType);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			return terror;
		}
		public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terror = getSizeInfo(srcBuf,ref sizeInfo);
			return terror;
		}
		public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// This type defines no size field, so this always returns this error and never writes
			// sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
