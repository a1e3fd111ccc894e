/*
 * Renders the body as text for a given selector by filling a visual buffer through the
 * buffer-based overload and copying out its contents.
 */
namespace PKGMETA
{
	public partial class SCPkgBody
	{
		private tsf4g_tdr_csharp.TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf stTdrVisualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(selector, ref stTdrVisualBuf, indent, separator);

			// The buffer is set even when the call reports an error, so callers receive whatever
			// text was written before it failed.
			buffer = stTdrVisualBuf.getVisualBuf();

			return iRet;
		}
	};


}
