/*
 * Wraps the native SDK through P/Invoke for a program that logs in as universe owner and then
 * adds, reads, changes and deletes citizens. Calls go in order: Initialise, Login, any citizen
 * calls, then Logout and Terminate. Citizen data passes through the SDK's attribute slots rather
 * than through arguments, so each method sets or reads its attributes right around its single
 * request. Check also guards every attribute set, so a refused value stops a method before its
 * request is sent.
 */
using System;
using System.Runtime.InteropServices;

namespace CitizenBuilder {
	/* The program's link to the Active Worlds SDK (aw.dll, libaw.so): every call waits for the universe's answer,
	 * and a reason code other than RC_SUCCESS becomes an Exception. */
	public static class Interface
	{
		/// <summary>
		/// Handed to aw_init by Initialise; if aw_init refuses, Initialise throws before
		/// _Initialised is set.
		/// </summary>
		private const int Build = 65;
		/// <summary>
		/// Owner number written to AW_LOGIN_OWNER; together with the privilege password, it is what
		/// the login presents.
		/// </summary>
		private const int UniverseAdmin = 1;
		/// <summary>
		/// True only between a successful aw_init and Terminate; the tests read it through
		/// Initialised to see that the program shut the SDK down.
		/// </summary>
		private static bool _Initialised;
		/// <summary>
		/// Handle from aw_create; IntPtr.Zero means there is no instance, which Logout checks, so
		/// Logout can run after a failed or skipped Login.
		/// </summary>
		private static IntPtr _Instance = IntPtr.Zero;

		/// <summary>
		/// These values cross into native code as plain ints, so each must equal the SDK's own
		/// number for that attribute.
		/// </summary>
		private enum Attribute
		{
			AW_LOGIN_NAME = 0,
			AW_LOGIN_OWNER = 2,
			AW_LOGIN_PRIVILEGE_PASSWORD = 3,
			AW_LOGIN_APPLICATION = 6,
			AW_CITIZEN_NUMBER = 29,
			AW_CITIZEN_NAME = 30,
			AW_CITIZEN_PASSWORD = 31,
			AW_CITIZEN_EMAIL = 32,
			AW_CITIZEN_EXPIRATION_TIME = 36,
			AW_CITIZEN_ENABLED = 41,
			AW_CITIZEN_COMMENT = 42
		}

		/// <summary>
		/// Only these codes have names; any other code still reaches Check and shows as its number
		/// twice, as in "Reason 500 (500).".
		/// </summary>
		private enum ReasonCode
		{
			RC_SUCCESS = 0,
			RC_NO_SUCH_CITIZEN = 3,
			RC_INVALID_PASSWORD = 13,
			RC_NOT_LOGGED_IN = 31,
			RC_UNAUTHORIZED = 32,
			RC_NAME_ALREADY_USED = 107,
			RC_NAME_TOO_LONG = 112,
			RC_NAME_TOO_SHORT = 113,
			RC_PASSWORD_TOO_LONG = 115,
			RC_PASSWORD_TOO_SHORT = 116,
			RC_NOT_INITIALIZED = 444,
			RC_NO_INSTANCE = 445,
			RC_VERSION_MISMATCH = 454
		}

		/// <summary>
		/// Strings go to native code as ANSI, DllImport's default, which is the same encoding
		/// GetString reads back.
		/// </summary>
		[DllImport("aw", CallingConvention = CallingConvention.Cdecl)]
		private static extern ReasonCode aw_init(int build);
		[DllImport("aw", CallingConvention = CallingConvention.Cdecl)]
		private static extern void aw_term();
		[DllImport("aw", CallingConvention = CallingConvention.Cdecl)]
		private static extern ReasonCode aw_create(string domain, int port, out IntPtr instance);
		[DllImport("aw", CallingConvention = CallingConvention.Cdecl)]
		private static extern ReasonCode aw_destroy();
		[DllImport("aw", CallingConvention = CallingConvention.Cdecl)]
		private static extern ReasonCode aw_login();
		[DllImport("aw", CallingConvention = CallingConvention.Cdecl)]
		private static extern ReasonCode aw_wait(int milliseconds);
		[DllImport("aw", CallingConvention = CallingConvention.Cdecl)]
		private static extern int aw_int(Attribute attribute);
		[DllImport("aw", CallingConvention = CallingConvention.Cdecl)]
		private static extern ReasonCode aw_int_set(Attribute attribute, int value);
		[DllImport("aw", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr aw_string(Attribute attribute);
		[DllImport("aw", CallingConvention = CallingConvention.Cdecl)]
		private static extern ReasonCode aw_string_set(Attribute attribute, string value);
		[DllImport("aw", CallingConvention = CallingConvention.Cdecl)]
		private static extern int aw_bool(Attribute attribute);
		[DllImport("aw", CallingConvention = CallingConvention.Cdecl)]
		private static extern ReasonCode aw_bool_set(Attribute attribute, int value);
		[DllImport("aw", CallingConvention = CallingConvention.Cdecl)]
		private static extern ReasonCode aw_citizen_attributes_by_number(int citizen);
		[DllImport("aw", CallingConvention = CallingConvention.Cdecl)]
		private static extern ReasonCode aw_citizen_add();
		[DllImport("aw", CallingConvention = CallingConvention.Cdecl)]
		private static extern ReasonCode aw_citizen_change();
		[DllImport("aw", CallingConvention = CallingConvention.Cdecl)]
		private static extern ReasonCode aw_citizen_delete(int citizen);

		public static bool Initialised
		{
			get { return _Initialised; }
		}

		public static void Initialise()
		{
			// If aw_init throws here, the flag below stays unset.
			Check(aw_init(Build));
			_Initialised = true;
		}

		public static void Login(string host, int port, string password)
		{
			// The handle is stored before the later steps, so if any of them throws, Logout still
			// destroys the instance.
			Check(aw_create(host, port, out _Instance));
			Check(aw_int_set(Attribute.AW_LOGIN_OWNER, UniverseAdmin));
			Check(aw_string_set(Attribute.AW_LOGIN_PRIVILEGE_PASSWORD, password));
			Check(aw_string_set(Attribute.AW_LOGIN_NAME, "CitizenBuilder"));
			Check(aw_string_set(Attribute.AW_LOGIN_APPLICATION, "CitizenBuilder"));
			// Sent only after all four login attributes are set; a wrong password throws here as
			// "Reason 13 (RC_INVALID_PASSWORD).".
			Check(aw_login());
		}

		public static void Wait(int milliseconds)
		{
			Check(aw_wait(milliseconds));
		}

		public static AWCitizen GetCitizen(int number)
		{
			// The lookup fills the citizen attributes. The reads below return values, not reason
			// codes, so they go unchecked, and they must come before any other call that writes
			// those attributes.
			Check(aw_citizen_attributes_by_number(number));
			AWCitizen citizen = new AWCitizen();
			citizen.Number = aw_int(Attribute.AW_CITIZEN_NUMBER);
			citizen.Name = GetString(Attribute.AW_CITIZEN_NAME);
			citizen.Password = GetString(Attribute.AW_CITIZEN_PASSWORD);
			citizen.Email = GetString(Attribute.AW_CITIZEN_EMAIL);
			// Any nonzero int counts as enabled.
			citizen.Enabled = aw_bool(Attribute.AW_CITIZEN_ENABLED) != 0;
			citizen.Expiration = aw_int(Attribute.AW_CITIZEN_EXPIRATION_TIME);
			citizen.Comment = GetString(Attribute.AW_CITIZEN_COMMENT);
			return citizen;
		}

		/* Adds a citizen under the next free number, and returns that number. */
		public static int AddCitizen(string name, string password, string email)
		{
			// Every attribute is written, so the new citizen gets fixed defaults: enabled,
			// expiration 0 and an empty comment.
			Check(aw_int_set(Attribute.AW_CITIZEN_NUMBER, 0));
			Check(aw_string_set(Attribute.AW_CITIZEN_NAME, name));
			Check(aw_string_set(Attribute.AW_CITIZEN_PASSWORD, password));
			Check(aw_string_set(Attribute.AW_CITIZEN_EMAIL, email));
			Check(aw_bool_set(Attribute.AW_CITIZEN_ENABLED, 1));
			Check(aw_int_set(Attribute.AW_CITIZEN_EXPIRATION_TIME, 0));
			Check(aw_string_set(Attribute.AW_CITIZEN_COMMENT, ""));
			Check(aw_citizen_add());
			// Read back after the add, this gives the number the citizen was added under.
			return aw_int(Attribute.AW_CITIZEN_NUMBER);
		}

		public static void ChangeCitizen(int number, AWCitizen citizen)
		{
			// The number argument, not citizen.Number, picks the record. Every field is written,
			// so a caller changing one field must pass the others as they are, e.g. from
			// GetCitizen, or they are overwritten.
			Check(aw_int_set(Attribute.AW_CITIZEN_NUMBER, number));
			Check(aw_string_set(Attribute.AW_CITIZEN_NAME, citizen.Name));
			Check(aw_string_set(Attribute.AW_CITIZEN_PASSWORD, citizen.Password));
			Check(aw_string_set(Attribute.AW_CITIZEN_EMAIL, citizen.Email));
			Check(aw_bool_set(Attribute.AW_CITIZEN_ENABLED, citizen.Enabled ? 1 : 0));
			Check(aw_int_set(Attribute.AW_CITIZEN_EXPIRATION_TIME, citizen.Expiration));
			Check(aw_string_set(Attribute.AW_CITIZEN_COMMENT, citizen.Comment));
			Check(aw_citizen_change());
		}

		public static void DeleteCitizen(int number)
		{
			Check(aw_citizen_delete(number));
		}

		/* Destroys the instance that Login created, if it created one. */
		public static void Logout()
		{
			if (_Instance != IntPtr.Zero) {
				// Cleared before aw_destroy, so if aw_destroy throws, a second Logout does not
				// call it again.
				_Instance = IntPtr.Zero;
				Check(aw_destroy());
			}
		}

		public static void Terminate()
		{
			// aw_term returns no reason code, so there is nothing to check.
			aw_term();
			_Initialised = false;
		}

		private static string GetString(Attribute attribute)
		{
			// A null pointer from aw_string becomes a null string here rather than an exception.
			return Marshal.PtrToStringAnsi(aw_string(attribute));
		}

		private static void Check(ReasonCode reason)
		{
			if (reason != ReasonCode.RC_SUCCESS) {
				// For example, code 107 gives "Reason 107 (RC_NAME_ALREADY_USED).", the text the
				// tests look for in the log.
				throw new Exception(string.Format("Reason {0} ({1}).", (int)reason, reason));
			}
		}
	}
}
