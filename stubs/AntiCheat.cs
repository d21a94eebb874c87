// Stand-in for the Anti-Cheat Toolkit's obscured types: plain value wrappers, nothing is obscured.
namespace CodeStage.AntiCheat.ObscuredTypes {
	public struct ObscuredBool {
		bool value;

		ObscuredBool (bool value) {
			this.value = value;
		}

		public static implicit operator ObscuredBool (bool value) {
			return new ObscuredBool(value);
		}

		public static implicit operator bool (ObscuredBool obscured) {
			return obscured.value;
		}
	}

	public struct ObscuredFloat {
		float value;

		ObscuredFloat (float value) {
			this.value = value;
		}

		public static implicit operator ObscuredFloat (float value) {
			return new ObscuredFloat(value);
		}

		public static implicit operator float (ObscuredFloat obscured) {
			return obscured.value;
		}
	}
}
