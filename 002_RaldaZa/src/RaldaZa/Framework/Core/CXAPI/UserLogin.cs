/*
 * Holds one user's login details as a serializable object: login name, token id, display name,
 * password, remember and auto-login flags as ints, and a login time. Its properties only read and
 * write private fields, with no checks. The default constructor leaves LoginTime at the moment of
 * construction. The four-argument constructor sets name, password, remember flag and time, and
 * leaves the other fields at their defaults.
 */
using System;
namespace RaldaZa.Framework.Core.CXAPI
{
	/// <summary>
	/// Every private field, the password included, is part of the serialized form.
	/// </summary>
	[Serializable]
	public class UserLogin
	{
		private string _LoginName;
		private string _TokenID;
		private string _TrueName;
		private string _LoingPassword;
		/// <summary>
		/// The flags are ints rather than bools, and their setters accept any value.
		/// </summary>
		private int _IsRemember;
		/// <summary>
		/// The initializer runs before either constructor body, so new UserLogin() gets the local
		/// time at creation, while the four-argument constructor overwrites it with logTime.
		/// </summary>
		private DateTime _LoginTime = DateTime.Now;
		private int _IsAutoLogin;
		public string LoginName
		{
			// NoInlining keeps each accessor a separate call that the JIT will not inline. It does
			// not change any value returned or stored.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this._LoginName;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this._LoginName = value;
			}
		}
		public string TokenID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this._TokenID;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this._TokenID = value;
			}
		}
		public string TrueName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this._TrueName;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this._TrueName = value;
			}
		}
		public string LoingPassword
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this._LoingPassword;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this._LoingPassword = value;
			}
		}
		public int IsRemember
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this._IsRemember;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this._IsRemember = value;
			}
		}
		public DateTime LoginTime
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this._LoginTime;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this._LoginTime = value;
			}
		}
		public int IsAutoLogin
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this._IsAutoLogin;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this._IsAutoLogin = value;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public UserLogin()
		{
		}
		/// <summary>
		/// TokenID, TrueName and IsAutoLogin are not set here, so they stay null, null and 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public UserLogin(string loginName, string loginPwd, int isRemem, DateTime logTime)
		{
			this._LoginName = loginName;
			this._LoingPassword = loginPwd;
			this._IsRemember = isRemem;
			this._LoginTime = logTime;
		}
	}
}
