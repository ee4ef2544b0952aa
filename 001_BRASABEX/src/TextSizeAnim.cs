/*
 * Plays a two-phase text animation that restarts on every enable. For FirstAnimTime seconds,
 * FirstCurve drives the font size within SizeBetween and the outline distance within
 * OutlineSizeBetween. After that, the size is held at the curve's end value while SecondCurve
 * drives the uniform scale of the text's transform.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextSizeAnim : MonoBehaviour
{
    public Text CurText;
    public Outline CurOutline;

    public AnimationCurve FirstCurve;
    public AnimationCurve SecondCurve;
    /// <summary>
    /// 动画时间
    /// </summary>
    public float FirstAnimTime = 1;
    public float SecondAnimTime = 1;
    /// <summary>
    /// 变化大小取值区间
    /// </summary>
    public Vector2 SizeBetween = new Vector2(1, 100);
    public Vector2 OutlineSizeBetween = new Vector2(2, 6);


    private float elapsedTime = 0;

    /// <summary>
    /// Replaces any assigned Text and Outline with the ones on this GameObject.
    /// </summary>
    void Awake()
    {
        CurText = GetComponent<Text>();
        CurOutline = GetComponent<Outline>();
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        elapsedTime += Time.deltaTime;

        if (elapsedTime <= FirstAnimTime)
        {
            SetFontSize(FirstCurve, elapsedTime / FirstAnimTime);
        }
        else
        {
            SetFontSize(FirstCurve, 1);
            // The ratio keeps rising past 1 after SecondAnimTime, so the scale then follows
            // whatever SecondCurve gives beyond its last key.
            SetScale(SecondCurve, (elapsedTime - FirstAnimTime) / SecondAnimTime);

        }
    }

    /// <summary>
    /// 设置文本大小
    /// </summary>
    /// <param name="curve"></param>
    /// <param name="ratio">切片值 总时间/当前时间</param>
    private void SetFontSize(AnimationCurve curve, float ratio)
    {
        float value = curve.Evaluate(ratio);
        // The integer casts truncate: a value of 0.5 with SizeBetween (1,100) gives 50.5, so the
        // size is 50, and with OutlineSizeBetween (2,6) gives 4.
        int fontSize = (int)(Mathf.Lerp(SizeBetween.x, SizeBetween.y, value));
        CurText.fontSize = fontSize;
        int outlineShize = (int)(Mathf.Lerp(OutlineSizeBetween.x, OutlineSizeBetween.y, value));
        CurOutline.effectDistance = Vector2.one * outlineShize;

    }
    private void SetScale(AnimationCurve curve, float ratio)
    {
        float value = curve.Evaluate(ratio);
        // Mathf.Lerp clamps its third argument, so the scale is the curve value limited to the
        // range 0 to 1.
        float scale = Mathf.Lerp(0, 1, value);
        CurText.transform.localScale = Vector3.one * scale;
    }

    void OnEnable()
    {
        elapsedTime = 0;
    }
}
