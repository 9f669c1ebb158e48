// Stands for the form's WebView2 browser. WebView2's renderer does not run here, so Browser renders
// nothing: it loads a page's text by its address and keeps the request filters.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Web.WebView2.Core;

namespace Obsalin.Shared
{
	public class Browser
	{
		private readonly List<Regex> filters = new List<Regex>();

		/// <summary>Keeps the URL patterns ('*' stands for any run of characters) whose loads are not requested.</summary>
		public void InitFilterUrl(string[] urls, CoreWebView2WebResourceContext context)
		{
			filters.AddRange(urls.Select(url => new Regex("^" + Regex.Escape(url).Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase)));
		}

		/// <summary>The page's text, or null when a filter blocks its address.</summary>
		public string Load(string url)
		{
			if (filters.Any(filter => filter.IsMatch(url)))
				return null;
			using (var client = new WebClient { Encoding = Encoding.UTF8 })
				return client.DownloadString(url);
		}
	}
}
