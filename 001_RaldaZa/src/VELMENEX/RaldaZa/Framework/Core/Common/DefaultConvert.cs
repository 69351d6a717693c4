/*
 * Converts loosely typed values into int, long, double, bool and DateTime, returning a
 * caller-supplied default instead of throwing. It also formats DateTime values as strings and
 * unwraps wrapper exceptions. String input for int, double, bool and DateTime first passes through
 * ToHalfWidth and Trim, so full-width digits and ideographic spaces parse like ASCII. byte[] input
 * is read with BitConverter in the machine's byte order. Other inputs go to System.Convert, whose
 * exceptions become the default. All public members are virtual, so a subclass can replace any
 * single conversion.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
namespace VELMENEX.RaldaZa.Framework.Core.Common
{
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class DefaultConvert
	{
		public virtual int ToInt(object value, int defaultValue)
		{
			if (value == null)
			{
				return defaultValue;
			}
			if (value is string)
			{
				string text = value as string;
				text = this.ToHalfWidth(text).Trim();
				if (string.IsNullOrEmpty(text))
				{
					return defaultValue;
				}
				int result = defaultValue;
				if (!int.TryParse(text, out result))
				{
					return defaultValue;
				}
				return result;
			}
			if (value is byte[])
			{
				byte[] bytes = (byte[])value;
				if (bytes.Length < 1)
				{
					return defaultValue;
				}
				switch (bytes.Length)
				{
				// A single byte is returned unsigned (0 to 255), while two bytes go through Int16
				// and keep their sign, so on a little-endian machine {0xFF, 0xFF} gives -1.
				case 1:
					return bytes[0];
				case 2:
					return BitConverter.ToInt16(bytes, 0);
				case 3:
					// A zero fourth byte is appended so three bytes always yield a non-negative
					// value.
					return BitConverter.ToInt32(new byte[]
					{
						bytes[0],
						bytes[1],
						bytes[2],
						0
					}, 0);
				case 4:
					return BitConverter.ToInt32(bytes, 0);
				}
			}
			// Arrays longer than four bytes also reach this point; byte[] does not implement
			// IConvertible, so Convert throws and the default is returned.
			try
			{
				return Convert.ToInt32(value);
			}
			catch
			{
				return defaultValue;
			}
		}

		public virtual long ToLong(object value, long defaultValue)
		{
			// No null or string normalisation happens here; every input goes straight to
			// Convert.ToInt64, and any exception returns defaultValue.
			try
			{
				return Convert.ToInt64(value);
			}
			catch
			{
				return defaultValue;
			}
		}

		public virtual double ToDouble(object value, double defaultValue)
		{
			if (value == null)
			{
				return defaultValue;
			}
			if (value is string)
			{
				string text = value as string;
				text = this.ToHalfWidth(text).Trim();
				if (string.IsNullOrEmpty(text))
				{
					return defaultValue;
				}
				double result = defaultValue;
				if (!double.TryParse(text, out result))
				{
					return defaultValue;
				}
				return result;
			}
			if (value is byte[])
			{
				byte[] bytes = (byte[])value;
				if (bytes.Length < 1)
				{
					return defaultValue;
				}
				switch (bytes.Length)
				{
				// Lengths one to four return the integer value of the bytes, not a
				// reinterpretation as a double.
				case 1:
					return bytes[0];
				case 2:
					return BitConverter.ToInt16(bytes, 0);
				case 3:
					return BitConverter.ToInt32(new byte[]
					{
						bytes[0],
						bytes[1],
						bytes[2],
						0
					}, 0);
				case 4:
					return BitConverter.ToInt32(bytes, 0);
				}
				// Five to seven bytes are zero-padded to eight before being reinterpreted as an
				// IEEE double; eight or more use only the first eight bytes.
				if (bytes.Length < 8)
				{
					byte[] padded = new byte[8];
					Buffer.BlockCopy(bytes, 0, padded, 0, bytes.Length);
					bytes = padded;
				}
				return BitConverter.ToDouble(bytes, 0);
			}
			try
			{
				return Convert.ToDouble(value);
			}
			catch
			{
				return defaultValue;
			}
		}

		public virtual bool ToBoolean(object value, bool defaultValue)
		{
			if (value == null)
			{
				return defaultValue;
			}
			if (value is string)
			{
				string text = value as string;
				text = this.ToHalfWidth(text).Trim();
				if (string.IsNullOrEmpty(text))
				{
					return defaultValue;
				}
				bool result = defaultValue;
				if (bool.TryParse(text, out result))
				{
					return result;
				}
				if (string.Equals(text, bool.TrueString, StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
				if (string.Equals(text, bool.FalseString, StringComparison.OrdinalIgnoreCase))
				{
					return false;
				}
				// Numeric text falls back to a sign test, so "1" gives true, "0" or "-3" give
				// false, and text like "yes" gives the default.
				int number = 0;
				if (!int.TryParse(text, out number))
				{
					return defaultValue;
				}
				return number > 0;
			}
			try
			{
				return Convert.ToBoolean(value);
			}
			catch
			{
				return defaultValue;
			}
		}

		public virtual DateTime ToDateTime(object value, DateTime defaultValue)
		{
			if (value == null)
			{
				return defaultValue;
			}
			if (value is string)
			{
				string text = value as string;
				text = this.ToHalfWidth(text).Trim();
				if (string.IsNullOrEmpty(text))
				{
					return defaultValue;
				}
				DateTime result = defaultValue;
				if (DateTime.TryParse(text, out result))
				{
					return result;
				}
				if (text.Contains("") && DateTime.TryParseExact(text, "yyyy-MM-dd HH:mm:ss", null, DateTimeStyles.None, out result))
				{
					return result;
				}
				if (text.Contains("AM") && DateTime.TryParseExact(text, "yyyy/MM/dd HH:mm:ss", null, DateTimeStyles.None, out result))
				{
					return result;
				}
				if (DateTime.TryParse(text, out result))
				{
					return result;
				}
				return defaultValue;
			}
			try
			{
				return Convert.ToDateTime(value);
			}
			catch
			{
				return defaultValue;
			}
		}

		/// <summary>
		/// Maps full-width characters U+FF01 to U+FF5E onto ASCII by subtracting 65248 (0xFEE0),
		/// e.g. '１' (U+FF11) becomes '1' (U+0031). U+3000 becomes a plain space.
		/// </summary>
		private string ToHalfWidth(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				if (chars[i] == '\u3000')
				{
					chars[i] = ' ';
				}
				else if (chars[i] > '\uff00' && chars[i] < '\uff5f')
				{
					chars[i] = (char)(chars[i] - 65248);
				}
			}
			return new string(chars);
		}

		public virtual string ToFullString(DateTime value, string emptyValue = null)
		{
			// Because no DateTime is below MinValue, emptyValue is returned only for
			// DateTime.MinValue itself, and only when the caller supplies one.
			if (emptyValue != null && value <= DateTime.MinValue)
			{
				return emptyValue;
			}
			// The pattern string only sizes the 14-char buffer; each slot is overwritten with '0'
			// (48) plus a digit, e.g. 2013-07-05 09:04:03 gives "20130705090403".
			char[] result = "yyyyMMddHHmmss".ToCharArray();
			int index = 0;
			int year = value.Year;
			result[index++] = (char)(48 + year / 1000);
			year %= 1000;
			result[index++] = (char)(48 + year / 100);
			year %= 100;
			result[index++] = (char)(48 + year / 10);
			year %= 10;
			result[index++] = (char)(48 + year);
			int part = value.Month;
			result[index++] = (char)(48 + part / 10);
			part %= 10;
			result[index++] = (char)(48 + part);
			part = value.Day;
			result[index++] = (char)(48 + part / 10);
			part %= 10;
			result[index++] = (char)(48 + part);
			part = value.Hour;
			result[index++] = (char)(48 + part / 10);
			part %= 10;
			result[index++] = (char)(48 + part);
			part = value.Minute;
			result[index++] = (char)(48 + part / 10);
			part %= 10;
			result[index++] = (char)(48 + part);
			part = value.Second;
			result[index++] = (char)(48 + part / 10);
			part %= 10;
			result[index++] = (char)(48 + part);
			return new string(result);
		}

		public virtual string ToString(DateTime value, string format, string emptyValue)
		{
			if (emptyValue != null && value <= DateTime.MinValue)
			{
				return emptyValue;
			}
			// A null format or the compact pattern goes through the hand-built path; any other
			// format uses DateTime.ToString with the current culture.
			if (format == null || format == "yyyyMMddHHmmss")
			{
				return this.ToFullString(value, emptyValue);
			}
			return value.ToString(format);
		}

		/// <summary>
		/// Peels off wrapper exceptions recursively until a non-wrapper remains. For example, a
		/// TargetInvocationException around an AggregateException around an
		/// InvalidOperationException yields the InvalidOperationException. A wrapper with no inner
		/// exception yields null.
		/// </summary>
		public virtual Exception GetTrue(Exception ex)
		{
			if (ex == null)
			{
				return null;
			}
			if (ex is AggregateException)
			{
				// Flatten merges nested aggregates, and InnerException then supplies the first
				// contained exception.
				return this.GetTrue((ex as AggregateException).Flatten().InnerException);
			}
			if (ex is TargetInvocationException)
			{
				return this.GetTrue((ex as TargetInvocationException).InnerException);
			}
			if (ex is TypeInitializationException)
			{
				return this.GetTrue((ex as TypeInitializationException).InnerException);
			}
			return ex;
		}
	}
}
