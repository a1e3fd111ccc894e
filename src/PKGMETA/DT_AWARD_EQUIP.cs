/*
 * Holds five optional member objects, and a caller-supplied selector picks one of them for each
 * operation: 5, 6, 7, 8 and 12 map to stHero, stWeapon, stMount, stTrinket and stPet. The selector
 * is not stored, so callers must pass the same value to construct, pack, unpack, load and
 * visualize for all of them to act on the same member. Each byte-array overload checks the buffer,
 * wraps it in a TDR read or write buffer and hands off to the buffer-based overload. That overload
 * clamps cutVer and forwards to the chosen member's own method. construct, unpack and load create
 * the chosen member if it is missing, while pack and visualize need it to exist already; an
 * unrecognized selector touches no member and still returns TDR_NO_ERROR.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
public class DT_AWARD_EQUIP
{
	/// <summary>
	/// Any one call uses only the field that matches its selector, so the other fields may stay
	/// null.
	/// </summary>
	public DT_NEW_HERO stHero; 
	public DT_NEW_WEAPON stWeapon; 
	public DT_NEW_MOUNT stMount; 
	public DT_NEW_TRINKET stTrinket; 
	public DT_NEW_PET stPet; 

	/// <summary>
	/// Both versions are 1, so the clamping in pack, unpack and load turns a cutVer of 0 or 3 into
	/// 1, and with these values the too-small check never fires.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// All members start null; construct, unpack or load allocate the one that a selector names.
	/// </summary>
	public DT_AWARD_EQUIP()
	{
		stHero = null;
		stWeapon = null;
		stMount = null;
		stTrinket = null;
		stPet = null;

	}

	/// <summary>
	/// Allocates the selected member if it is missing and returns the result of that member's
	/// construct; an existing instance is kept and its construct is called again.
	/// </summary>
	public TdrError.ErrorType construct(long selector)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if(5 == selector)
		{
			if(null == stHero)
			{
				stHero = new DT_NEW_HERO();
			}
			iRet = stHero.construct(); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(6 == selector)
		{
			if(null == stWeapon)
			{
				stWeapon = new DT_NEW_WEAPON();
			}
			iRet = stWeapon.construct(); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(7 == selector)
		{
			if(null == stMount)
			{
				stMount = new DT_NEW_MOUNT();
			}
			iRet = stMount.construct(); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(8 == selector)
		{
			if(null == stTrinket)
			{
				stTrinket = new DT_NEW_TRINKET();
			}
			iRet = stTrinket.construct(); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(12 == selector)
		{
			if(null == stPet)
			{
				stPet = new DT_NEW_PET();
			}
			iRet = stPet.construct(); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;
	}

	/// <summary>
	/// Rejects an empty array or a size larger than the array (a 16-byte array with size 20 fails),
	/// then packs through a TdrWriteBuf built from buffer and size. buffer and usedSize are written
	/// back only on success, so on failure both ref arguments keep their incoming values.
	/// </summary>
	public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

 		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size); 		

 		TdrError.ErrorType iRet = pack(selector, ref destBuf, cutVer); 
 		if (TdrError.ErrorType.TDR_NO_ERROR == iRet) 			
 		{ 
 			buffer = destBuf.getBeginPtr(); 			
 			usedSize = destBuf.getUsedSize(); 		
 		}

 		return iRet; 	
	}

	public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer)
	{
		// A cutVer of 0, or one above CURRVERSION, is treated as the current version, and the
		// clamped value is passed down so the member packs with the same version.
		if (0 == cutVer || CURRVERSION < cutVer) 		
		{ 
			cutVer = CURRVERSION; 		
		}  		

		if (BASEVERSION > cutVer) 		
		{ 
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 		
		}  		

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;  		

		if(5 == selector)
		{
			// Packing never allocates: if the selected member is still null, the method returns
			// TDR_ERR_ARG_IS_NULL and writes nothing.
			if(null == stHero)
			{
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
			}
			iRet = stHero.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}

		}
		else if(6 == selector)
		{
			if(null == stWeapon)
			{
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
			}
			iRet = stWeapon.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}

		}
		else if(7 == selector)
		{
			if(null == stMount)
			{
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
			}
			iRet = stMount.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}

		}
		else if(8 == selector)
		{
			if(null == stTrinket)
			{
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
			}
			iRet = stTrinket.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}

		}
		else if(12 == selector)
		{
			if(null == stPet)
			{
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
			}
			iRet = stPet.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}

		}

		return iRet;
	}

	/// <summary>
	/// usedSize is assigned whether or not unpacking succeeds, so after an error it holds whatever
	/// srcBuf reports as consumed when reading stopped.
	/// </summary>
	public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

 		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size); 		

 		TdrError.ErrorType iRet = unpack(selector, ref srcBuf, cutVer); 
 		usedSize = srcBuf.getUsedSize(); 		

 		return iRet; 	
	}

	public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer)
	{
		if (0 == cutVer || CURRVERSION < cutVer) 		
		{ 
			cutVer = CURRVERSION; 		
		}  		

		if (BASEVERSION > cutVer) 		
		{ 
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 		
		}  		

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;  		

		// A missing member is allocated before reading, and an existing member is reused, so the
		// same object receives the new data.
		if(5 == selector)
		{
			if(null == stHero)
			{
				stHero = new DT_NEW_HERO();
			}

			iRet = stHero.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}

		}
		else if(6 == selector)
		{
			if(null == stWeapon)
			{
				stWeapon = new DT_NEW_WEAPON();
			}

			iRet = stWeapon.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}

		}
		else if(7 == selector)
		{
			if(null == stMount)
			{
				stMount = new DT_NEW_MOUNT();
			}

			iRet = stMount.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}

		}
		else if(8 == selector)
		{
			if(null == stTrinket)
			{
				stTrinket = new DT_NEW_TRINKET();
			}

			iRet = stTrinket.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}

		}
		else if(12 == selector)
		{
			if(null == stPet)
			{
				stPet = new DT_NEW_PET();
			}

			iRet = stPet.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}

		}

		return iRet;
	}

	public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

 		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size); 		

 		TdrError.ErrorType iRet = load(selector, ref srcBuf, cutVer); 
 		usedSize = srcBuf.getUsedSize(); 		

 		return iRet; 	

	}

	/// <summary>
	/// Follows the same flow as unpack, but calls srcBuf.disableEndian() first and uses the
	/// member's load instead of its unpack.
	/// </summary>
	public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer)
	{
			 		// This runs before the version checks, so it takes effect on srcBuf even if
			 		// the method then returns an error.
			 		srcBuf.disableEndian();  		
		if (0 == cutVer || CURRVERSION < cutVer) 		
		{ 
			cutVer = CURRVERSION; 		
		}  		

		if (BASEVERSION > cutVer) 		
		{ 
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 		
		}  		

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;  		

		if(5 == selector)
		{
			if(null == stHero)
			{
				stHero = new DT_NEW_HERO();
			}

			iRet = stHero.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}
		}
		else if(6 == selector)
		{
			if(null == stWeapon)
			{
				stWeapon = new DT_NEW_WEAPON();
			}

			iRet = stWeapon.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}
		}
		else if(7 == selector)
		{
			if(null == stMount)
			{
				stMount = new DT_NEW_MOUNT();
			}

			iRet = stMount.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}
		}
		else if(8 == selector)
		{
			if(null == stTrinket)
			{
				stTrinket = new DT_NEW_TRINKET();
			}

			iRet = stTrinket.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}
		}
		else if(12 == selector)
		{
			if(null == stPet)
			{
				stPet = new DT_NEW_PET();
			}

			iRet = stPet.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}
		}

		return iRet;
	}

	/// <summary>
	/// Collects output in a fresh TdrVisualBuf and copies its text into buffer even when visualize
	/// fails part way, so buffer can hold partial output.
	/// </summary>
	private TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType iRet = visualize(selector, ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	/// <summary>
	/// Prints a bracketed header such as [stHero] for the selected member, then has the member
	/// print its own fields. A null member returns TDR_ERR_ARG_IS_NULL before anything is printed.
	/// </summary>
	public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if(5 == selector)
		{
			if(null == stHero)
			{
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHero]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}
			// A negative indent is passed through unchanged; otherwise the member is nested one
			// level deeper, e.g. indent 2 prints the header at 2 and the member's fields at 3.
			if (0 > indent)
			{
				iRet = stHero.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stHero.visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}
		}
		else if(6 == selector)
		{
			if(null == stWeapon)
			{
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWeapon]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}
			if (0 > indent)
			{
				iRet = stWeapon.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stWeapon.visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}
		}
		else if(7 == selector)
		{
			if(null == stMount)
			{
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMount]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}
			if (0 > indent)
			{
				iRet = stMount.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stMount.visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}
		}
		else if(8 == selector)
		{
			if(null == stTrinket)
			{
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTrinket]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}
			if (0 > indent)
			{
				iRet = stTrinket.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stTrinket.visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}
		}
		else if(12 == selector)
		{
			if(null == stPet)
			{
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPet]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}
			if (0 > indent)
			{
				iRet = stPet.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stPet.visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 	
			}
		}

		return iRet;
	}
};

}
