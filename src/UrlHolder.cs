/*
 * Wraps one java.net.URL parsed from a string; the no-argument constructor leaves Url null.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.net;

namespace net.norlero
{
	[SourceFile(null)]
	public sealed class UrlHolder : java.lang.Object
	{
		internal URL Url;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UrlHolder(string url)
		{
			// A malformed string makes the URL constructor throw, so no holder is created.
			this.Url = new URL(url);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UrlHolder()
		{
		}
	}
}
