/*
 * Serializes a response holding a signed result code, a win flag, two unsigned amounts and a
 * nested DT_PVPGAME_TABLE, and renders it as text. The fields go on the wire in declaration order,
 * with stGameResult last, handled by its own pack, unpack or load using the same cutVer. Each
 * byte-array overload validates the array and size, wraps it in a TdrWriteBuf or TdrReadBuf, and
 * forwards to the buffer overload. Every step returns at the first error, so a failed read leaves
 * later fields holding their earlier values.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
public class SC_PKG_PVP_LOGOUT_RSP:tsf4g_csharp_interface
{
   /// <summary>
   /// This field shares its name with the local status variable in pack, unpack, load and
   /// visualize, so those methods reach it only as this.iRet.
   /// </summary>
   public int iRet;
   public byte bIsWin;
   public uint dwCurGold;
   public uint dwCurDiamond;
   public DT_PVPGAME_TABLE stGameResult;

   public SC_PKG_PVP_LOGOUT_RSP()
   {
      // Allocated here so that pack, unpack, load and visualize can call into stGameResult without
      // a null check.
      stGameResult = new  DT_PVPGAME_TABLE();
   }
   public static readonly uint BASEVERSION=1;
   public static readonly uint CURRVERSION=1;

   public  TdrError.ErrorType construct()
   {
      TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
      return iRet;
   }
   public  TdrError.ErrorType pack(ref byte[] buffer, int size, 
                                       ref int usedSize, uint cutVer)
   {
   // A null or empty array, or a size past its end (such as size 20 on a 16-byte array), is
   // rejected before any buffer is built. buffer and usedSize change only when packing succeeds.
   if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
   {
       return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }

   TdrWriteBuf destBuf = new  TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType iRet =  pack(ref destBuf, cutVer);
   if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
   {
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
   }

      return iRet;
   }

   public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
 
// Both version constants are 1, so cutVer 0, 1 or 9 all end up as 1 before the BASEVERSION check.
if (cutVer == 0 || CURRVERSION < cutVer)
{
    cutVer = CURRVERSION;
}

  if (BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
     
     // Written first, as a 32-bit signed value. Together with bIsWin and the two 32-bit amounts,
     // 13 bytes precede stGameResult.
     iRet = destBuf.writeInt32(this.iRet);      /*WRITE VAR SIGNED BASE SIGN=SIGNED, TYPEID  = 8*/
     if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
     {
          return iRet;
     }

     iRet = destBuf.writeUInt8(bIsWin);      /*WRITE VAR UNSIGNED BASE SIGN=NOSIGN, TYPEID  = 1*/
     if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
     {
          return iRet;
     }

     iRet = destBuf.writeUInt32(dwCurGold);      /*WRITE VAR UNSIGNED BASE SIGN=NOSIGN, TYPEID  = 4*/
     if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
     {
          return iRet;
     }

     iRet = destBuf.writeUInt32(dwCurDiamond);      /*WRITE VAR UNSIGNED BASE SIGN=NOSIGN, TYPEID  = 4*/
     if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
     {
          return iRet;
     }

     
     // The nested table receives the normalized cutVer, not the value the caller passed in.
     iRet = stGameResult.pack(ref destBuf, cutVer);
     if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
     {
          return iRet;
     }

      return iRet;
   }

   public  TdrError.ErrorType unpack(ref byte[] buffer, int size, 
                                         ref int usedSize, uint cutVer)
   {
   if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
   {
       return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }

   TdrReadBuf srcBuf = new  TdrReadBuf(ref buffer, size);
   TdrError.ErrorType iRet =  unpack(ref srcBuf, cutVer);
   // usedSize is filled in whether or not the read succeeded.
   usedSize = srcBuf.getUsedSize();

   return iRet;
   }

   public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
   {
if (cutVer == 0 || CURRVERSION < cutVer)
{
    cutVer = CURRVERSION;
}
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

     if (BASEVERSION > cutVer)
     {
     return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }
     
     // Reads must stay in the same order as the writes in pack, since each value is taken from
     // where the previous one ended.
     iRet = srcBuf.readInt32(ref this.iRet);            /*READ VAR SIGNED BASE SIGN=SIGNED, TYPEID  = 8*/
     if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
     {
          return iRet;
     }

     iRet = srcBuf.readUInt8(ref bIsWin);            /*READ VAR UNSIGNED BASE SIGN=NOSIGN, TYPEID  = 1*/
     if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
     {
          return iRet;
     }

     iRet = srcBuf.readUInt32(ref dwCurGold);            /*READ VAR UNSIGNED BASE SIGN=NOSIGN, TYPEID  = 4*/
     if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
     {
          return iRet;
     }

     iRet = srcBuf.readUInt32(ref dwCurDiamond);            /*READ VAR UNSIGNED BASE SIGN=NOSIGN, TYPEID  = 4*/
     if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
     {
          return iRet;
     }

     
     iRet = stGameResult.unpack(ref srcBuf, cutVer);
     if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
     {
          return iRet;
     }

      return iRet;
   }

   public  TdrError.ErrorType load(ref byte[] buffer, int size, 
                                       ref int usedSize, uint cutVer)
   {
   if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
   {
       return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }

   TdrReadBuf srcBuf = new  TdrReadBuf( ref buffer, size);
   TdrError.ErrorType iRet =  load(ref srcBuf, cutVer);
   usedSize = srcBuf.getUsedSize();
   return iRet;

   }

   public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
   {
     // For the top-level fields, this call on srcBuf before reading is the only step that sets
     // load apart from unpack; stGameResult is then read through its own load.
     srcBuf.disableEndian();

   if (cutVer == 0 || CURRVERSION < cutVer)
{
    cutVer = CURRVERSION;
}
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

     if (BASEVERSION > cutVer)
     {
     return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }
     
     iRet = srcBuf.readInt32(ref this.iRet);            /*READ VAR SIGNED BASE SIGN=SIGNED, TYPEID  = 8*/
     if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
     {
          return iRet;
     }

     iRet = srcBuf.readUInt8(ref bIsWin);            /*READ VAR UNSIGNED BASE SIGN=NOSIGN, TYPEID  = 1*/
     if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
     {
          return iRet;
     }

     iRet = srcBuf.readUInt32(ref dwCurGold);            /*READ VAR UNSIGNED BASE SIGN=NOSIGN, TYPEID  = 4*/
     if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
     {
          return iRet;
     }

     iRet = srcBuf.readUInt32(ref dwCurDiamond);            /*READ VAR UNSIGNED BASE SIGN=NOSIGN, TYPEID  = 4*/
     if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
     {
          return iRet;
     }

     
     iRet = stGameResult.load(ref srcBuf, cutVer);
     if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
     {
          return iRet;
     }

      return iRet;
   }

   public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
   {
      TdrVisualBuf destBuf = new  TdrVisualBuf();
      TdrError.ErrorType iRet =  visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return iRet;
   }

   public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      // this.iRet prints the field, while the unqualified iRet on the left holds the status of the
      // print call.
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return iRet;
      }
      // bIsWin is shown as two hex digits, so 1 prints as 0x01, while the other numbers use
      // decimal.
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsWin]", "0x{0:x2}", bIsWin);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurGold]", "{0:d}", dwCurGold);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurDiamond]", "{0:d}", dwCurDiamond);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return iRet;
      }
      // A header line for the nested table comes first, then its fields. A negative indent is
      // passed down as is; any other indent goes one level deeper.
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGameResult]", true);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return iRet;
      }
     if (0 > indent) {iRet = stGameResult.visualize(ref destBuf, indent, separator);}
     else {iRet = stGameResult.visualize(ref destBuf, indent + 1, separator);}
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return iRet;
      }
      return iRet;
   }

   public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
   {
   if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
   {
       return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }

   TdrReadBuf srcBuf = new  TdrReadBuf( ref buffer, size);
     TdrError.ErrorType iRet =  getSizeInfo( srcBuf, ref sizeInfo);
      return iRet;
   }

   public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
   {
      // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
   }
}
}
