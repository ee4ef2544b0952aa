/*
 * Writes a number in Roman numerals into the Text on its object (for ranks and seasons).
 */
using UnityEngine;
using UnityEngine.UI;

public class RomaNumHelper : MonoBehaviour
{
    private static readonly int[] s_Values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
    private static readonly string[] s_Symbols = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };

    public static string ToRoman(int num)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        for (int i = 0; i < s_Values.Length && num > 0; ++i)
        {
            while (num >= s_Values[i])
            {
                sb.Append(s_Symbols[i]);
                num -= s_Values[i];
            }
        }
        return sb.ToString();
    }

    public void SetNum(int num)
    {
        Text text = GetComponent<Text>();
        if (text != null)
        {
            text.text = ToRoman(num);
        }
    }
}
