// Stand-in for outside code: the path registrar that resolves tsPath:// URLs.
using System;
using System.IO;

namespace Sage.Configuration
{
	/// <summary>
	/// Resolves "tsPath://&lt;root&gt;/&lt;rest&gt;" to &lt;rest&gt; under the folder registered for &lt;root&gt;,
	/// read at every call from the environment variable TSPATH_&lt;root&gt;.
	/// </summary>
	public static class PathRegistrar
	{
		private const string _scheme = "tsPath://";

		/// <summary>
		/// Returns the resolved path, or the URL as it is when it has another scheme or an unregistered root.
		/// </summary>
		public static string ResolveUrl(string url)
		{
			if (!url.StartsWith(_scheme, StringComparison.Ordinal))
			{
				return url;
			}
			string[] parts = url.Substring(_scheme.Length).Split('/', 2);
			string folder = Environment.GetEnvironmentVariable("TSPATH_" + parts[0]);
			if (parts.Length < 2 || string.IsNullOrEmpty(folder))
			{
				return url;
			}
			return Path.Combine(folder, parts[1]);
		}
	}
}
