/*
 * Serializes two small fixed-size records to and from TDR buffers, and can print them as text:
 * RouletteChest, an unsigned id with a float, and ControlerRange, two unsigned bounds. Each class
 * follows the same pattern. Its byte[] overloads check the array and size, wrap it in a read or
 * write buffer, and hand off to buffer overloads that handle fields in declaration order and
 * return the first non-success code. load differs from unpack only in disabling endian handling
 * first, since neither record has variable-length fields.
 */
using tsf4g_tdr_csharp;

namespace AldeVex
{
	/// <summary>
	/// Holds one roulette chest entry; pack writes the id and then the float, and both read paths
	/// expect that order.
	/// </summary>
	public class RouletteChest : tsf4g_csharp_interface
	{
		//元数据基础版本
		public static readonly uint BASEVERSION = 1 ;

		//元数据当前版本
		public static readonly uint CURRVERSION = 1 ;

		//箱子ID用于客户端表现用
		public uint dwChestID ;

		//红包中奖权重 j具体为： prob1 / sum(prob1, prob2, prob3)
		public float fProb ;

		/// <summary>
		/// Has nothing to set up and always reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return  iRet ;
		}
		/// <summary>
		/// Writes nothing unless buffer is non-null, non-empty and at least size long; buffer and
		/// usedSize change only when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size ,ref int usedSize ,uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size) ;
			TdrError.ErrorType iRet =pack(ref destBuf, cutVer) ;
			if(iRet ==  TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr() ;
				usedSize = destBuf.getUsedSize() ;
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			 // Clamps cutVer so that 0, or anything above CURRVERSION, becomes 1; while both
			 // versions are 1, the too-small branch below is never taken.
			 if (cutVer == 0 || CURRVERSION < cutVer) 
			    cutVer = CURRVERSION; 
                                                
			 if (BASEVERSION > cutVer) 
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			// The id precedes the probability, and unpack and load read them back in this same
			// order.
			iRet = destBuf.writeUInt32(  dwChestID)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			// fProb is written as given, with no range or sum check here, so a weight of 0 or
			// above 1 packs without error.
			iRet = destBuf.writeFloat(  fProb)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Unlike pack, this sets usedSize from the read buffer whether or not unpacking succeeds.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size ,ref int usedSize ,uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size) ;
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer) ;
			usedSize = srcBuf.getUsedSize() ;
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) 
			    cutVer = CURRVERSION; 
                                                
			if (BASEVERSION > cutVer) 
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			// If this read succeeds but the float read fails, dwChestID has already been
			// overwritten before the error is returned.
			iRet = srcBuf.readUInt32(  ref dwChestID)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readFloat(  ref fProb)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size ,ref int usedSize ,uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size) ;
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer) ;
			usedSize = srcBuf.getUsedSize() ;
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Disables endian handling on the caller's read buffer before reading, and the change
			// stays on srcBuf.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) 
			    cutVer = CURRVERSION; 
                                                
			if (BASEVERSION > cutVer) 
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			iRet = srcBuf.readUInt32(  ref dwChestID)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readFloat(  ref fProb)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Returns the dump text even when printing stops early on an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf() ;
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator) ;
			buffer = destBuf.getVisualBuf() ;
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChestID]", "{0:d}",  dwChestID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The float is printed with the general format g, while the id above uses the decimal
			// format d.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fProb]", "{0:g}",  fProb);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// After the length checks, this yields TDR_ERR_HAVE_NOT_SET_SIZEINFO from the overload
		/// below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size) ;
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo) ;
			return iRet;
		}
		/// <summary>
		/// Returns this code unconditionally and leaves sizeInfo as passed in.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;
		}
	}


	/// <summary>
	/// Holds a pair of bounds counted in hundredths, so stored values of 150 and 275 mean 1.50 to
	/// 2.75; pack writes dwMin first.
	/// </summary>
	public class ControlerRange : tsf4g_csharp_interface
	{
		//元数据基础版本
		public static readonly uint BASEVERSION = 1 ;

		//元数据当前版本
		public static readonly uint CURRVERSION = 1 ;

		//范围最小值【

		//单位：0.01
		//】
		public uint dwMin ;

		//范围最大值【

		//单位：0.01
		//】
		public uint dwMax ;

		/// <summary>
		/// No fields need setup, so this always returns success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return  iRet ;
		}
		/// <summary>
		/// Same argument checks as RouletteChest.pack, and buffer and usedSize are updated only on
		/// success.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size ,ref int usedSize ,uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size) ;
			TdrError.ErrorType iRet =pack(ref destBuf, cutVer) ;
			if(iRet ==  TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr() ;
				usedSize = destBuf.getUsedSize() ;
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			 // With the current versions, clamping leaves every cutVer at 1, so the too-small
			 // branch is not taken.
			 if (cutVer == 0 || CURRVERSION < cutVer) 
			    cutVer = CURRVERSION; 
                                                
			 if (BASEVERSION > cutVer) 
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			// Writes each bound as an unsigned 32-bit value; the two are never compared, so a
			// range with dwMin above dwMax packs and unpacks unchanged.
			iRet = destBuf.writeUInt32(  dwMin)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = destBuf.writeUInt32(  dwMax)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size ,ref int usedSize ,uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size) ;
			// usedSize reflects the bytes read even if the second bound fails.
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer) ;
			usedSize = srcBuf.getUsedSize() ;
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) 
			    cutVer = CURRVERSION; 
                                                
			if (BASEVERSION > cutVer) 
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			// Reads the bounds in pack's order, and a failed first read returns before dwMax is
			// read.
			iRet = srcBuf.readUInt32(  ref dwMin)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readUInt32(  ref dwMax)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size ,ref int usedSize ,uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size) ;
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer) ;
			usedSize = srcBuf.getUsedSize() ;
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian handling is switched off on srcBuf and stays off for any later reads the
			// caller makes on it.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) 
			    cutVer = CURRVERSION; 
                                                
			if (BASEVERSION > cutVer) 
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			iRet = srcBuf.readUInt32(  ref dwMin)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readUInt32(  ref dwMax)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Copies the text out regardless of the returned code.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf() ;
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator) ;
			buffer = destBuf.getVisualBuf() ;
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The bounds print as raw integers in hundredths, not scaled to decimals.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMin]", "{0:d}",  dwMin);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMax]", "{0:d}",  dwMax);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// After the checks, returns TDR_ERR_HAVE_NOT_SET_SIZEINFO from the overload below;
		/// sizeInfo is never set.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size) ;
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo) ;
			return iRet;
		}
		/// <summary>
		/// Returns this code unconditionally and leaves sizeInfo untouched.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;
		}
	}

}
