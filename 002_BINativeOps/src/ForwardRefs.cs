/*
 * Declares int-backed enums with fixed values for process launch, window display, PIN rules and
 * crypto devices, plus two service callback delegate types.
 */
namespace BINativeOps
{
	public enum BI_PROCESS_RUN_AS : int
	{
		BI_PROCESS_RUN_AS_USER = 0,
		BI_PROCESS_RUN_AS_ADMIN = 1,
	}

	public enum BI_PROCESS_WAIT : int
	{
		BI_WAIT_NONE = 0,
		BI_WAIT_FINISHED = 1,
	}

	/// <summary>
	/// The values equal the Win32 ShowWindow constants SW_HIDE, SW_SHOWNORMAL, SW_SHOWMINIMIZED,
	/// SW_SHOWMAXIMIZED and SW_SHOW, and 4 has no name here.
	/// </summary>
	public enum BI_SHOW_CMD : int
	{
		BI_SHOW_HIDE = 0,
		BI_SHOW_NORMAL = 1,
		BI_SHOW_MINIMIZED = 2,
		BI_SHOW_MAXIMIZED = 3,
		BI_SHOW = 5,
	}

	public enum NETPINValidatorType : int
	{
		SpecialCharacters = 0,
		Numeric = 1,
		Lowercase = 2,
		Uppercase = 3,
		MinimumNumeric = 4,
		MinimumSpecialCharacters = 5,
		MinimumLowercase = 6,
		MinimumUppercase = 7,
		MinimumLength = 8,
		MaximumLength = 9,
	}

	public enum NET_CRYPTO_DEVICE : int
	{
		NET_Software = 0,
		NET_TPM = 1,
		NET_SmartCard = 2,
		NET_DraraFenService = 3,
		NET_DraraFenDev = 4,
		NET_Passport = 5,
		NET_VSC = 6,
		NET_Unknown = 7,
	}

	/// <summary>
	/// nint makes eventData and context the width of a native pointer in both 32-bit and 64-bit
	/// processes.
	/// </summary>
	public delegate uint ServiceHandlerDelegate(uint opcode, uint eventType, nint eventData, nint context);

	public delegate void ServiceMainDelegate(uint argumentCount, nint arguments);
}
