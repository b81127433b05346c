// Stand-in for the outside PostSubmitter code, which no package registry serves: only the
// members that Launch calls. Post() sends PostItems URL-encoded as a form POST to Url.
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

namespace Post.DoPost
{
	public class PostSubmitter
	{
		public enum PostTypeEnum { Get, Post }

		public string Url;
		public NameValueCollection PostItems = new NameValueCollection();
		public PostTypeEnum Type;

		public string Post()
		{
			StringBuilder body = new StringBuilder();
			foreach (string key in PostItems.AllKeys)
			{
				body.Append(body.Length > 0 ? "&" : "").Append(WebUtility.UrlEncode(key)).Append('=').Append(WebUtility.UrlEncode(PostItems[key]));
			}
			byte[] data = Encoding.UTF8.GetBytes(body.ToString());
			WebRequest req = WebRequest.Create(Url);
			req.Method = "POST";
			req.ContentType = "application/x-www-form-urlencoded";
			using (Stream s = req.GetRequestStream())
			{
				s.Write(data, 0, data.Length);
			}
			using (WebResponse resp = req.GetResponse())
			using (StreamReader reader = new StreamReader(resp.GetResponseStream()))
			{
				return reader.ReadToEnd();
			}
		}
	}
}
