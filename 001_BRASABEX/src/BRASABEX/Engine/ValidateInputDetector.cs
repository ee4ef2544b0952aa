/*
 * Component that sets a Unity InputField's per-character validator so that typed characters in the
 * Unicode Surrogate category, the halves of characters above U+FFFF such as most emoji, are
 * dropped.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

namespace BRASABEX.Engine {
internal class ValidateInputDetector : MonoBehaviour {

    public InputField targetInputField;

    public FilterType filterType = FilterType.EmojiFilter;

    Dictionary<FilterType, InputField.OnValidateInput> filterDic;
    public enum FilterType {
        EmojiFilter = 1   //特殊符号
    }

    public ValidateInputDetector() {
        filterDic = new Dictionary<FilterType, InputField.OnValidateInput>();
        filterDic.Add(FilterType.EmojiFilter, (string text, int charIndex, char addedChar) => EmojiFilter(text, charIndex, addedChar));
    }

    void Start() {
        if (this.targetInputField == null) {
            return;
        }

        // Indexing throws KeyNotFoundException for a filterType that was not added in the
        // constructor, and only EmojiFilter is added.
        targetInputField.onValidateInput = filterDic[this.filterType];
    }

    static char EmojiFilter(string text, int charIndex, char addedChar) {
        if (char.GetUnicodeCategory(addedChar) == UnicodeCategory.Surrogate) {
            // A '\0' result makes the InputField discard the character.
            return '\0';
        }
        return addedChar;
    }
}
}
