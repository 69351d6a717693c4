/*
 * Reads the current user's Internet Explorer proxy configuration through WinHTTP and turns it into
 * an ordered list of proxies to try. TryGetProxySettings copies the native strings into managed
 * ones and frees the native buffers. GetProxyList then returns the configured proxy with default
 * credentials, the same proxy without credentials, and null last for a direct connection.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace RaldaZa.Framework.Common.SystemLayer {
	public static class Network {
		internal class ProxySettings {
			private bool _autoDetect;
			private string _autoConfigUrl;
			private string _proxyServer;
			private string _proxyBypass;

			internal ProxySettings(Boolean autoDetect, String autoConfigUrl, String proxyServer,
				String proxyBypass) {
				this._autoDetect = autoDetect;
				this._autoConfigUrl = autoConfigUrl;
				this._proxyServer = proxyServer;
				this._proxyBypass = proxyBypass;
			}

			public string GetProxyServer() {
				return this._proxyServer;
			}
		}

		#region Native Helper
		internal static bool TryGetProxySettings(out ProxySettings result) {
			NativeStructs.ProxyConfigStruct info = new NativeStructs.ProxyConfigStruct();
			Boolean status = SafeNativeMethods.WinHttpGetIEProxyConfigForCurrentUser(ref info);

			if (status) {
				Boolean autoDetect = info.fAutoDetect;
				// The strings are copied into managed memory before the native buffers are freed
				// below, so the copies stay valid afterwards.
				String autoConfigUrl = (String)Marshal.PtrToStringUni(info.lpszAutoConfigUrl);
				String proxyServer = (String)Marshal.PtrToStringUni(info.lpszProxy);
				String proxyBypass = (String)Marshal.PtrToStringUni(info.lpszProxyBypass);

				// Each native buffer is released with GlobalFree and its field set to zero, so no
				// buffer is freed twice.
				if (info.lpszAutoConfigUrl != IntPtr.Zero) {
					SafeNativeMethods.GlobalFree(info.lpszAutoConfigUrl);
					info.lpszAutoConfigUrl = IntPtr.Zero;
				}
				if (info.lpszProxy != IntPtr.Zero) {
					SafeNativeMethods.GlobalFree(info.lpszProxy);
					info.lpszProxy = IntPtr.Zero;
				}
				if (info.lpszProxyBypass != IntPtr.Zero) {
					SafeNativeMethods.GlobalFree(info.lpszProxyBypass);
					info.lpszProxyBypass = IntPtr.Zero;
				}

				result = new ProxySettings(autoDetect, autoConfigUrl, proxyServer, proxyBypass);
			} else {
				// On failure the caller still gets a settings object, with every value empty.
				result = new ProxySettings(false, null, null, null);
			}
			return status;
		}
		#endregion
		/// <summary>
		/// Detects the proxies
		/// </summary>
		public static WebProxy[] GetProxyList() {
				List<WebProxy> webProxies = new List<WebProxy>();
				ProxySettings proxySettings;
				WebProxy proxy;

				if (TryGetProxySettings(out proxySettings)) {
					try {
						// If the server string cannot be turned into a WebProxy, only the
						// direct-connection entry is returned.
						proxy = new WebProxy(proxySettings.GetProxyServer());
					} catch (Exception) {
						proxy = null;
					}

					if (proxy != null) {
						WebProxy proxyWithCredentials = new WebProxy(proxySettings.GetProxyServer());
						proxyWithCredentials.Credentials = CredentialCache.DefaultCredentials;
						webProxies.Add(proxyWithCredentials);
						webProxies.Add(proxy);
					}

				}

				// 最后尝试不使用代理
				webProxies.Add(null);

			// Example: a configured server gives three entries (with credentials, without
			// credentials, null), while a failed lookup gives just one null entry.
			return webProxies.ToArray();
		}
	}
}
