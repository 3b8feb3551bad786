using System;
using System.Globalization;
using System.Text;

using Lib.Engine.GameData;

namespace Lib.Core.Utils
{
	/// <summary>
	/// Text helpers for labels, notifications and the debug channel.
	/// </summary>
	public static class StringUtil
	{
		private static readonly int[] ROMAN_VALUES = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
		private static readonly string[] ROMAN_SYMBOLS = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };

		[ThreadStatic]
		private static StringBuilder sEmptyStringBuilder;

		/// <summary>
		/// One shared builder, cleared each time it is handed out: build one string with it and
		/// call ToString before anything else asks for it.
		/// </summary>
		public static StringBuilder EmptyStringBuilder
		{
			get
			{
				if (sEmptyStringBuilder == null)
				{
					sEmptyStringBuilder = new StringBuilder();
				}
				sEmptyStringBuilder.Length = 0;
				return sEmptyStringBuilder;
			}
		}

		/// <summary>
		/// A level as a Roman numeral ("4" gives "IV"); text that is not a number from 1 to 3999
		/// is returned as it is.
		/// </summary>
		public static string FormatRomanNumeralStr(string number)
		{
			int value;
			if (!int.TryParse(number, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) || value < 1 || value > 3999)
			{
				return number ?? string.Empty;
			}
			StringBuilder builder = new StringBuilder();
			for (int i = 0; i < ROMAN_VALUES.Length; ++i)
			{
				for (; value >= ROMAN_VALUES[i]; value -= ROMAN_VALUES[i])
				{
					builder.Append(ROMAN_SYMBOLS[i]);
				}
			}
			return builder.ToString();
		}

		/// <summary>
		/// A number with its thousands grouped ("1234567" gives "1,234,567"); text that is not a
		/// number is returned as it is.
		/// </summary>
		public static string FormatNumberPlacesStr(string number)
		{
			decimal value;
			if (!decimal.TryParse(number, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value))
			{
				return number ?? string.Empty;
			}
			return value.ToString("#,0.##########", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// A player-written string made safe for a label: control characters (line breaks, tabs)
		/// become spaces and the ends are trimmed; with escapeMarkup the square brackets become
		/// round ones, so the text cannot open or close the label's colour markup.
		/// </summary>
		public static string SanitiseUserStringForDisplay(string text, bool escapeMarkup)
		{
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}
			StringBuilder builder = new StringBuilder(text.Length);
			foreach (char c in text)
			{
				if (char.IsControl(c))
				{
					builder.Append(' ');
				}
				else if (escapeMarkup && c == '[')
				{
					builder.Append('(');
				}
				else if (escapeMarkup && c == ']')
				{
					builder.Append(')');
				}
				else
				{
					builder.Append(c);
				}
			}
			return builder.ToString().Trim();
		}

		/// <summary>
		/// Processes a template against the node at contextPath (Root when the path holds no
		/// node). A bare key with no brackets is read from the string table: "ok" is "[/s.ok]".
		/// </summary>
		public static string ProcessTextFormat(string key, string contextPath)
		{
			Context context = Context.Root.Exists(contextPath) as Context ?? Context.Root;
			if (key.IndexOf('[') < 0)
			{
				key = "[/s." + key + "]";
			}
			return context.Process(key);
		}
	}
}
