/*
 * Keyboard settings as C# enums. The input-type values use Android's InputType numbers, where one
 * field's input type is one class OR-ed with at most one variation of that class and any number of
 * flag bits. InputAdjustType holds its own 0 and 1 numbering.
 */
namespace AndroidKeyboard
{
    /// <summary>
    /// Two choices for how the view reacts to the soft keyboard: pan (0) or resize (1).
    /// </summary>
    public enum InputAdjustType
    {
        SOFT_INPUT_ADJUST_PAN = 0,
        SOFT_INPUT_ADJUST_RESIZE = 1,
    }

    /// <summary>
    /// Classes take the lowest bits (1 to 4), which variations and flags leave free.
    /// </summary>
    public enum KeyboardClass
    {
        TYPE_CLASS_TEXT = 1,
        TYPE_CLASS_NUMBER = 2,
        TYPE_CLASS_PHONE = 3,
        TYPE_CLASS_DATETIME = 4,
    }

    /// <summary>
    /// Variations are multiples of 16, above the class bits; a date-only field is 4 | 16 = 20.
    /// </summary>
    public enum TYPE_DATETIME_VARIATION
    {
        TYPE_DATETIME_VARIATION_NORMAL = 0,
        TYPE_DATETIME_VARIATION_DATE = 16,
        TYPE_DATETIME_VARIATION_TIME = 32,
    }

    /// <summary>
    /// Mixes flags (4096, 8192) with variations (0, 16); None and TYPE_NUMBER_VARIATION_NORMAL both
    /// equal 0. A signed decimal field is 2 | 4096 | 8192 = 12290.
    /// </summary>
    public enum TYPE_NUMBER_FLAG
    {
        None = 0,
        TYPE_NUMBER_FLAG_SIGNED = 4096,
        TYPE_NUMBER_FLAG_DECIMAL = 8192,
        TYPE_NUMBER_VARIATION_NORMAL = 0,
        TYPE_NUMBER_VARIATION_PASSWORD = 16,
    }

    /// <summary>
    /// Each flag is its own bit, from 4096 up to 524288, so flags combine freely: multi-line text
    /// with sentence caps is 1 | 16384 | 131072 = 147457.
    /// </summary>
    public enum TYPE_TEXT_FLAG
    {
        None = 0,
        TYPE_TEXT_FLAG_CAP_CHARACTERS = 4096,
        TYPE_TEXT_FLAG_CAP_WORDS = 8192,
        TYPE_TEXT_FLAG_CAP_SENTENCES = 16384,
        TYPE_TEXT_FLAG_AUTO_CORRECT = 32768,
        TYPE_TEXT_FLAG_AUTO_COMPLETE = 65536,
        TYPE_TEXT_FLAG_MULTI_LINE = 131072,
        TYPE_TEXT_FLAG_IME_MULTI_LINE = 262144,
        TYPE_TEXT_FLAG_NO_SUGGESTIONS = 524288,
    }

    /// <summary>
    /// Steps of 16 from 0 to 224, so only one variation fits at a time; an email field is 1 | 32 =
    /// 33.
    /// </summary>
    public enum TYPE_TEXT_VARIATION
    {
        TYPE_TEXT_VARIATION_NORMAL = 0,
        TYPE_TEXT_VARIATION_URI = 16,
        TYPE_TEXT_VARIATION_EMAIL_ADDRESS = 32,
        TYPE_TEXT_VARIATION_EMAIL_SUBJECT = 48,
        TYPE_TEXT_VARIATION_SHORT_MESSAGE = 64,
        TYPE_TEXT_VARIATION_LONG_MESSAGE = 80,
        TYPE_TEXT_VARIATION_PERSON_NAME = 96,
        TYPE_TEXT_VARIATION_POSTAL_ADDRESS = 112,
        TYPE_TEXT_VARIATION_PASSWORD = 128,
        TYPE_TEXT_VARIATION_VISIBLE_PASSWORD = 144,
        TYPE_TEXT_VARIATION_WEB_EDIT_TEXT = 160,
        TYPE_TEXT_VARIATION_FILTER = 176,
        TYPE_TEXT_VARIATION_PHONETIC = 192,
        TYPE_TEXT_VARIATION_WEB_EMAIL_ADDRESS = 208,
        TYPE_TEXT_VARIATION_WEB_PASSWORD = 224,
    }
}
