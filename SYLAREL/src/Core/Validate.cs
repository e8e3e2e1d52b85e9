/*
 * Checks input strings against single rules and against a ControlValidateMode. Validation runs the
 * rule chosen by the mode. On failure, it fills the error message from the core resource string
 * for that mode's key, in the current UI culture. Modes without a case of their own pass
 * everything.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using SYLAREL.UI;

namespace SYLAREL.Core
{
	/// <summary>
	/// 入力値の検証
	/// </summary>
	public static class Validate
	{
		#region 個別の検証
		/// <summary>
		/// 必須入力かどうか検証する
		/// </summary>
		public static bool ValidataRequired( String value )
		{
			return !String.IsNullOrEmpty( value );
		}

		/// <summary>
		/// 整数かどうか検証する
		/// </summary>
		public static bool ValidateInteger( String value )
		{
			return ValidateInteger( value, false );
		}

		/// <summary>
		/// 整数かどうか検証する
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="allowEmpty">空の値を通すかどうか</param>
		public static bool ValidateInteger( String value, bool allowEmpty )
		{
			int buff;
			if ( String.IsNullOrEmpty( value ) )
			{
				return allowEmpty;
			}
			// With the invariant culture and NumberStyles.Integer, a sign and surrounding
			// whitespace are allowed, so " -12 " passes; 2147483648 is out of range and fails.
			return int.TryParse( value, NumberStyles.Integer, CultureInfo.InvariantCulture, out buff );
		}

		/// <summary>
		/// 真偽値かどうか検証する
		/// </summary>
		public static bool ValidateBoolean( String value )
		{
			bool buff;
			return bool.TryParse( value, out buff );
		}

		/// <summary>
		/// メールアドレスかどうか検証する
		/// </summary>
		public static bool ValidataEmail( String value )
		{
			return value != null && Regex.IsMatch( value, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$" );
		}

		/// <summary>
		/// GUIDかどうか検証する
		/// </summary>
		public static bool ValidataGuid( String value )
		{
			Guid buff;
			return Guid.TryParse( value, out buff );
		}
		#endregion

		#region モード別の検証
		/// <summary>
		/// 入力検証モードで検証する
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="mode">入力検証モード</param>
		/// <returns>検証結果</returns>
		public static ValidateResult Validation( String value, ControlValidateMode mode )
		{
			ValidateResult result = new ValidateResult();
			// V0004 stays the key for the Numerical, Integer and RequiredInteger cases, which do
			// not set one.
			CoreResourceMessageKey key = CoreResourceMessageKey.V0004;
			decimal number;
			DateTime date;
			switch ( mode )
			{
				case ControlValidateMode.Email:
					result.IsPassed = ValidataEmail( value );
					key = CoreResourceMessageKey.V0001;
					break;
				case ControlValidateMode.Alpha:
					result.IsPassed = Regex.IsMatch( value, "^[A-Za-z]+$" );
					key = CoreResourceMessageKey.V0002;
					break;
				case ControlValidateMode.Figure:
					result.IsPassed = Regex.IsMatch( value, "^[0-9]+$" );
					key = CoreResourceMessageKey.V0003;
					break;
				case ControlValidateMode.NaturialNumber:
					// The regex admits only digits before decimal.Parse runs, so "007" passes and
					// "0" or "000" fails the > 0 test.
					result.IsPassed = Regex.IsMatch( value, "^[0-9]+$" ) && decimal.Parse( value ) > 0;
					key = CoreResourceMessageKey.V0003;
					break;
				case ControlValidateMode.Numerical:
					result.IsPassed = Regex.IsMatch( value, @"^[+-]?[0-9]+(\.[0-9]+)?$" );
					break;
				case ControlValidateMode.Integer:
					result.IsPassed = ValidateInteger( value );
					break;
				case ControlValidateMode.RequiredInteger:
					result.IsPassed = ValidataRequired( value ) && ValidateInteger( value );
					break;
				case ControlValidateMode.Date:
					// Four-digit year with slash or hyphen, month and day of one or two digits:
					// 2020/1/5 and 2020-01-05 pass, 20200105 fails.
					result.IsPassed = DateTime.TryParseExact( value, new String[] { "yyyy/M/d", "yyyy-M-d" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out date );
					key = CoreResourceMessageKey.V0005;
					break;
				case ControlValidateMode.Currency:
					result.IsPassed = decimal.TryParse( value, NumberStyles.Currency, CultureInfo.CurrentCulture, out number );
					key = CoreResourceMessageKey.V0006;
					break;
				default:
					result.IsPassed = true;
					break;
			}
			if ( !result.IsPassed )
			{
				// No parameters are passed, so the resource text is returned as is, or the key
				// name if the resource is missing.
				result.ErrorMessage = CoreResouceStringManager.GetValue( key );
			}
			return result;
		}
		#endregion
	}
}
