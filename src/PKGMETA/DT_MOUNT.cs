/*
 * Serializes one mount record (ids, grades, experience, a sequence value and up to two skill ids)
 * to and from a binary buffer through the tsf4g TDR buffer classes, and renders it as text. Each
 * byte-array entry point checks the buffer, wraps it in a TdrWriteBuf or TdrReadBuf and hands off
 * to the overload of the same name, which does the field-by-field work. pack and unpack write and
 * read the same field order, with dwSkillNum deciding how many SkillId entries follow. load reads
 * a fixed layout in which both SkillId slots are always present. visualize prints the same fields
 * in the same order.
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
/// Sequential layout with Pack = 1 keeps the public fields in declaration order with no padding;
/// the serializers below write them in that same order.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
	public class DT_MOUNT : tsf4g_csharp_interface
	{
		/// <summary>
		/// SkillId gets exactly two slots, the capacity that pack, unpack and visualize check
		/// dwSkillNum against before indexing the array.
		/// </summary>
		public DT_MOUNT()
		{ 
			SkillId = new DWORD[2];
		} // end of constructor of DT_MOUNT
		
		public Int32 	iMountId ;
		public Int32 	iMountGrade ;
		public DWORD 	dwExp ;
		public Int32 	iOrderGrade ;
		public DWORD 	dwSeq ;
		/// <summary>
		/// Number of SkillId entries in use; only the first dwSkillNum entries are written, read or
		/// printed, and any value above 2 is rejected.
		/// </summary>
		public DWORD 	dwSkillNum ;
		public DWORD[]	SkillId ;

		/// <summary>
		/// Both bounds are 1, so version 1 is the only cut version any method here ends up using.
		/// </summary>
		public static readonly TdrCutVerType BASEVERSION = 1;
		public static readonly TdrCutVerType CURRVERSION = 1;

		/// <summary>
		/// Does no initialization and returns TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct() 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			return iRet;
		} // end of construct
		
		/// <summary>
		/// The buffer must be non-null and non-empty, and size may not exceed its length; otherwise
		/// nothing is written.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, TdrSizeType size, ref TdrSizeType usedSize, TdrCutVerType cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			
			// buffer and usedSize change only on success, so on failure the caller keeps its
			// original values.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		} // end of pack
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, TdrCutVerType cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cut version of 0 or above CURRVERSION becomes CURRVERSION; for example, 0 or 5
			// both become 1.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			


			// Each write is checked at once, so the first failure returns its error and leaves the
			// buffer partly filled.
			iRet = destBuf.writeInt32(iMountId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			


			iRet = destBuf.writeInt32(iMountGrade);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			


			iRet = destBuf.writeUInt32(dwExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			


			iRet = destBuf.writeInt32(iOrderGrade);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			


			iRet = destBuf.writeUInt32(dwSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			


			iRet = destBuf.writeUInt32(dwSkillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// The count has already been written at this point; a count above the two SkillId
			// slots then returns TDR_ERR_REFER_SURPASS_COUNT.
			if ((DWORD)dwSkillNum > 2)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i0 = 0; i0 < dwSkillNum; i0++)
			{


				iRet = destBuf.writeUInt32(SkillId[i0]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			    {
			        return iRet;
			    }
			}

			return iRet;
		} // end of pack
		
		/// <summary>
		/// usedSize is set from the reader even when unpack fails, so it shows how far reading got
		/// before the error.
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
		/// Reads fields in exactly the order pack writes them and fills this object in place, so a
		/// failed read leaves earlier fields updated.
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
			
			
			

			iRet = srcBuf.readInt32(ref iMountId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref iMountGrade);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref iOrderGrade);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwSkillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// Checked before the loop so that a count above 2 from the buffer cannot index past
			// the two-element SkillId array.
			if ((DWORD)dwSkillNum > 2)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}


			for (int i0 = 0; i0 < dwSkillNum; i0++)
			{


				iRet = srcBuf.readUInt32(ref SkillId[i0]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		} // end of unpack
		
		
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
		/// Reads a fixed layout with the reader's endian handling turned off: six scalars, then
		/// both SkillId slots whatever dwSkillNum says.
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
			
			

			
			iRet = srcBuf.readInt32(ref iMountId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref iMountGrade);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readUInt32(ref dwExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref iOrderGrade);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readUInt32(ref dwSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readUInt32(ref dwSkillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			// Always reads two entries, so the input must hold 32 bytes in total: six 4-byte
			// scalars plus two 4-byte skill ids.
			for (int i0=0; i0 < 2; ++i0)
			{
				iRet = srcBuf.readUInt32(ref SkillId[i0]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			return iRet;
		} // end of load
		
		/// <summary>
		/// Renders into a fresh TdrVisualBuf and copies its text into buffer even when an error
		/// stopped the rendering partway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, TdrSizeType indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			
			TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}  // end of visualize
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, TdrSizeType indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMountId]", "{0:d}", iMountId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMountGrade]", "{0:d}", iMountGrade);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExp]", "{0:d}", dwExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOrderGrade]", "{0:d}", iOrderGrade);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeq]", "{0:d}", dwSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSkillNum]", "{0:d}", dwSkillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			if ((DWORD)dwSkillNum > 2)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Prints the array label with the count, then each used skill id prefixed by a space,
			// then one separator to end the line.
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[SkillId]", dwSkillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			for (int i0 = 0; i0 < dwSkillNum; i0++)
			{
				iRet = destBuf.sprintf(" {0:d}", SkillId[i0]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			    {
			        return iRet;
			    }
			} // end of for (int i0 = 0; i0 < dwSkillNum; i0++)
			
			iRet = destBuf.sprintf("{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
			
			return iRet;
		}  // end of visualize	
		
		/// <summary>
		/// Only checks length and wraps the bytes; the wrapped overload returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO whatever the input.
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
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref TdrSizeInfoType sizeInfo)
		{
		
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		} // end of getSizeInfo		
	}; // end of DT_MOUNT
}
