// Stand-in for the Android keyboard plug-in: it keeps the options it is given. Its enums are the
// game's own files in src/AndroidKeyboard/, so softInputMode holds any enum value.
public static class AndroidKeyboardManager {
	public static bool installed;

	public static void Install () {
		installed = true;
	}
}

namespace AndroidKeyboard {
	public static class AdditionalOptions {
		public static bool fullScreen;
		public static System.Enum softInputMode;
	}
}
