/*
 * Carries a hero-purchase reply, converted to and from bytes with the tsf4g TDR buffers. It holds
 * three signed integers, a nested DT_HERO record, and three unsigned counts. Each byte-array
 * overload validates the caller's array, wraps it and delegates to the matching buffer overload.
 * The buffer overload clamps cutVer and then processes the fields in one fixed order: iRet,
 * iIsFirstFullLevel, iIsRecycle, stHero, dwCurGold, dwCurDiamond, dwViewLevel. pack, unpack, load
 * and visualize all share that order, and the nested record is handled by its own method of the
 * same kind with the same cutVer. load differs from unpack in calling disableEndian on the reader
 * first and using the nested load. visualize indents the nested record one level deeper.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA
{
	public class SC_PKG_HERO_BUY_RSP : tsf4g_csharp_interface
	{
		public SC_PKG_HERO_BUY_RSP ()
		{
			// stHero must exist before any pack, unpack, load or visualize, since each calls a
			// method on it directly.
			stHero = new DT_HERO();
		}
		/// <summary>
		/// The first three fields are signed 32-bit integers written and read back to back ahead of
		/// the nested record.
		/// </summary>
		public Int32  iRet;
		public Int32  iIsFirstFullLevel;
		public Int32  iIsRecycle;
		/// <summary>
		/// The nested record sits fourth in the byte layout, so its full encoded length comes
		/// between iIsRecycle and dwCurGold.
		/// </summary>
		public DT_HERO  stHero;
		public UInt32  dwCurGold;
		public UInt32  dwCurDiamond;
		/// <summary>
		/// dwViewLevel is the last field on the wire and the last printed by visualize.
		/// </summary>
		public UInt32  dwViewLevel;
		/// <summary>
		/// Both versions are 1, so after clamping, every cutVer used by pack, unpack and load is 1.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		/// <summary>
		/// This does not reset any field or stHero; it only reports success.
		/// </summary>
		public  TdrError.ErrorType construct()
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			return terror;
		}
		public  TdrError.ErrorType pack(ref byte[] buffer,int size ,ref int usedSize ,uint cutVer)
		{
			// A null or empty array, or a size larger than the array, fails here before any bytes
			// are touched.
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType terror = pack(ref destBuf,cutVer);
			// buffer and usedSize change only when the whole pack succeeded; on error the caller's
			// usedSize keeps its earlier value.
			if (terror == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return terror;
		}
		public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION: 0 becomes 1, 9 becomes
			// 1, and 1 stays 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			terror = destBuf.writeInt32(iRet);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = destBuf.writeInt32(iIsFirstFullLevel);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = destBuf.writeInt32(iIsRecycle);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			// The nested record writes into the same destBuf after the three integers. If it
			// fails, the three unsigned counts are never written.
			terror = stHero.pack(ref destBuf,cutVer);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = destBuf.writeUInt32(dwCurGold);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = destBuf.writeUInt32(dwCurDiamond);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			// If this final write fails, the error is returned and the byte-array overload does
			// not report a usedSize.
			terror = destBuf.writeUInt32(dwViewLevel);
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
			// usedSize is set whether or not unpacking succeeded, showing how far the reader
			// advanced.
			TdrError.ErrorType terror = unpack(ref srcBuf,cutVer);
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
			terror = srcBuf.readInt32(ref iRet);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = srcBuf.readInt32(ref iIsFirstFullLevel);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = srcBuf.readInt32(ref iIsRecycle);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			// stHero is refilled in place. A failure here leaves the later counts holding whatever
			// they had before the call.
			terror = stHero.unpack(ref srcBuf,cutVer);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = srcBuf.readUInt32(ref dwCurGold);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = srcBuf.readUInt32(ref dwCurDiamond);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = srcBuf.readUInt32(ref dwViewLevel);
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
			// disableEndian is called before the version check and before any read. This and the
			// nested load are what set load apart from unpack.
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
			terror = srcBuf.readInt32(ref iRet);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = srcBuf.readInt32(ref iIsFirstFullLevel);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = srcBuf.readInt32(ref iIsRecycle);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			// The nested load continues on the same reader, so the reader state just set up by
			// disableEndian stays in force for the nested fields.
			terror = stHero.load(ref srcBuf,cutVer);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = srcBuf.readUInt32(ref dwCurGold);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = srcBuf.readUInt32(ref dwCurDiamond);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = srcBuf.readUInt32(ref dwViewLevel);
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
			// Each scalar is printed as a decimal under its bracketed name. The fields follow the
			// wire order, so the text lines up with the byte layout.
			terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", iRet);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsFirstFullLevel]", "{0:d}", iIsFirstFullLevel);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsRecycle]", "{0:d}", iIsRecycle);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			// The [stHero] label is printed as its own entry, ahead of the nested fields.
			terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHero]", true);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			// A negative indent passes through unchanged; otherwise the nested fields go one level
			// deeper, so indent 0 prints them at 1.
			if (0 > indent)
			{
				terror = stHero.visualize(ref destBuf,indent,separator);
			}
			else
			{
				terror = stHero.visualize(ref destBuf,indent + 1, separator);
			}
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurGold]", "{0:d}", dwCurGold);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurDiamond]", "{0:d}", dwCurDiamond);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwViewLevel]", "{0:d}", dwViewLevel);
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
			// This type defines no size field, so this always returns this error and never sets
			// sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
