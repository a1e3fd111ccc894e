/*
 * Serializes a message made of a single byte field, bPad, to and from TDR buffers, and renders it
 * as text. Each byte-array overload checks the array and size, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and passes it to the buffer overload. The buffer overload normalizes cutVer and then
 * writes or reads bPad. unpack and load read the same single byte; load differs only by calling
 * disableEndian on the read buffer first. getSizeInfo reads nothing and reports that no size info
 * is set.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
public class CS_PKG_PVP_LOGOUT_REQ:tsf4g_csharp_interface
{
   public byte bPad;
   public static readonly uint BASEVERSION=1;
   public static readonly uint CURRVERSION=1;

   public  TdrError.ErrorType construct()
   {
      TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
      return iRet;
   }
   /// <summary>
   /// Rejects a null or empty array, or a size larger than the array (a 4-byte array with size 8
   /// fails), before building any buffer. On success, buffer is reassigned from getBeginPtr and
   /// usedSize is set. On any error, both are left as the caller passed them.
   /// </summary>
   public  TdrError.ErrorType pack(ref byte[] buffer, int size, 
                                       ref int usedSize, uint cutVer)
   {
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
 
// A cutVer of 0, or one above CURRVERSION, means the current version. With both constants at 1,
// cutVer 0 and cutVer 7 both become 1 here.
if (cutVer == 0 || CURRVERSION < cutVer)
{
    cutVer = CURRVERSION;
}

  if (BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
     
     iRet = destBuf.writeUInt8(bPad);      /*WRITE VAR UNSIGNED BASE SIGN=NOSIGN, TYPEID  = 1*/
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
   // usedSize is set even when unpack fails, unlike pack, which leaves it untouched on error.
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
     
     iRet = srcBuf.readUInt8(ref bPad);            /*READ VAR UNSIGNED BASE SIGN=NOSIGN, TYPEID  = 1*/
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
     // This call before any read is the only step that sets load apart from unpack.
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
     
     iRet = srcBuf.readUInt8(ref bPad);            /*READ VAR UNSIGNED BASE SIGN=NOSIGN, TYPEID  = 1*/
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
      // The byte is printed as two hex digits, so bPad = 10 shows as 0x0a.
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPad]", "0x{0:x2}", bPad);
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

   /// <summary>
   /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo. The
   /// byte-array overload above can therefore only yield this code or the invalid-buffer error.
   /// </summary>
   public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
   {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
   }
}
}
