// Stand-in for Unity's UnityEngine.WWW: a real HTTP GET or POST through one HttpClient, done on
// the thread pool; the members read the finished state.
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient s_Client = new HttpClient();

		readonly object m_Lock = new object();
		bool m_Done;
		float m_Progress;
		byte[] m_Bytes = new byte[0];
		string m_Error;
		AssetBundle m_AssetBundle;

		public WWW(string url) : this(url, (byte[])null, null)
		{
		}

		public WWW(string url, WWWForm form) : this(url, form.data, "application/x-www-form-urlencoded")
		{
		}

		public WWW(string url, byte[] postData) : this(url, postData, "application/octet-stream")
		{
		}

		WWW(string url, byte[] postData, string contentType)
		{
			this.url = url;
			HttpRequestMessage request;
			try
			{
				request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
			}
			catch (Exception e)
			{
				Finish(null, e.Message);
				return;
			}
			if (postData != null)
			{
				request.Content = new ByteArrayContent(postData);
				request.Content.Headers.ContentType = new MediaTypeHeaderValue(contentType);
			}
			Task.Run(() => Download(request));
		}

		/// <summary>
		/// The version is ignored and nothing is cached, so every call downloads again, unlike
		/// Unity, which keeps the bundle in its cache and reuses it for the same version.
		/// </summary>
		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			return new WWW(url);
		}

		async Task Download(HttpRequestMessage request)
		{
			try
			{
				using (HttpResponseMessage response = await s_Client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead))
				{
					long? total = response.Content.Headers.ContentLength;
					MemoryStream body = new MemoryStream();
					using (Stream s = await response.Content.ReadAsStreamAsync())
					{
						byte[] buffer = new byte[16384];
						int n;
						while ((n = await s.ReadAsync(buffer, 0, buffer.Length)) > 0)
						{
							body.Write(buffer, 0, n);
							if (total.HasValue && total.Value > 0)
							{
								lock (m_Lock)
									m_Progress = Math.Min(1f, (float)body.Length / total.Value);
							}
						}
					}
					string error = null;
					if (!response.IsSuccessStatusCode)
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
					Finish(body.ToArray(), error);
				}
			}
			catch (Exception e)
			{
				Finish(null, e.Message);
			}
		}

		void Finish(byte[] bytes, string error)
		{
			lock (m_Lock)
			{
				m_Bytes = bytes ?? new byte[0];
				m_Error = error;
				m_Progress = 1f;
				m_Done = true;
			}
		}

		public string url { get; private set; }

		public bool isDone
		{
			get { lock (m_Lock) return m_Done; }
		}

		public float progress
		{
			get { lock (m_Lock) return m_Progress; }
		}

		// Null while running and after a success.
		public string error
		{
			get { lock (m_Lock) return m_Error; }
		}

		public byte[] bytes
		{
			get { lock (m_Lock) return m_Done ? m_Bytes : new byte[0]; }
		}

		public string text
		{
			get
			{
				string s = Encoding.UTF8.GetString(bytes);
				return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
			}
		}

		public AssetBundle assetBundle
		{
			get
			{
				if (m_AssetBundle == null && isDone && error == null)
					m_AssetBundle = AssetBundle.FromBytes(bytes);
				return m_AssetBundle;
			}
		}

		// The image is not decoded: a blank texture.
		public Texture2D texture
		{
			get { return new Texture2D(100, 100); }
		}

		/// <summary>
		/// Does nothing in this stub, so a running download carries on, unlike Unity, whose Dispose
		/// releases the underlying request.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
