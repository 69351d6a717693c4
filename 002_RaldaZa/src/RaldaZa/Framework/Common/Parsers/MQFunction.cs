namespace RaldaZa.Framework.Common.Parsers
{
	/// <summary>
	/// Stores information about one mathematical function.
	/// </summary>
	public sealed class MQFunction
	{
		private MQFunctionHandler _callback;
		private int _maximumParams;
		private int _minimumParams;
		private string _name;
		#region "构造函数"
		/// <summary>
		/// Passes -1 as both the minimum and the maximum parameter count.
		/// </summary>
		public MQFunction(string name, MQFunctionHandler callback)
			: this(name, callback, -1)
		{
		}

		/// <summary>
		/// Minimum and maximum are set to the same value, so this overload describes a function
		/// taking exactly that many arguments.
		/// </summary>
		public MQFunction(string name, MQFunctionHandler callback, int parameters)
			: this(name, callback, parameters, parameters)
		{
		}

		public MQFunction(string name, MQFunctionHandler callback, int minimumParams, int maximumParams)
		{
			this.Name = name;
			this.Callback = callback;
			this.MinimumParams = minimumParams;
			this.MaximumParams = maximumParams;
		}
		#endregion
		#region "属性"
		/// <summary>
		/// Gets or sets the callback for the function.
		/// </summary>
		public MQFunctionHandler Callback
		{
			get { return _callback; }
			set { _callback = value; }
		}

		/// <summary>
		/// Gets or sets the maximum number of parameter that the function requires.
		/// </summary>
		public int MaximumParams
		{
			get { return _maximumParams; }
			set { _maximumParams = value; }
		}

		/// <summary>
		/// Gets of sets the minimum number of parameters that the function requires.
		/// </summary>
		public int MinimumParams
		{
			get { return _minimumParams; }
			set { _minimumParams = value; }
		}

		/// <summary>
		/// Gets or sets the name of the function.
		/// </summary>
		public string Name
		{
			get { return _name; }
			// The name can only be set by a constructor and stays fixed afterwards, unlike the
			// callback and the limits.
			private set { _name = value; }
		}
		#endregion
	}
}
