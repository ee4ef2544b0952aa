/*
 * Shows a level badge: up to two digit images for the level number and, for finished levels only,
 * three paw images scoring m_FootNum. Sprite paths are chosen by status. Start finds the child
 * images by fixed names and then calls UpdateUI once, so the fields must be set before Start runs.
 */
using UnityEngine;

public class LevelInfoUpdate : MonoBehaviour
{
    public EStatus m_Status;
    [Range(0, 3)]
    public int m_FootNum = 0;
    public int m_LevelNum = 0;

    System.Collections.Generic.List<UnityEngine.UI.Image> m_ImgNumLst = null;
    System.Collections.Generic.List<UnityEngine.UI.Image> m_ImgFootLst = null;

	void Start()
	{
        m_ImgNumLst = new System.Collections.Generic.List<UnityEngine.UI.Image>();
        m_ImgFootLst = new System.Collections.Generic.List<UnityEngine.UI.Image>();
        for (int i = 1; i <= 2; i++)
        {
            // Expects children NumLst/Number1 and NumLst/Number2; a missing one makes GetComponent
            // fail on null.
            Transform tf = transform.Find("NumLst/Number" + i);
            UnityEngine.UI.Image img = tf.GetComponent<UnityEngine.UI.Image>();
            m_ImgNumLst.Add(img);
        }
        for (int i = 1; i <= 3; i++)
        {
            Transform tf = transform.Find("FootLst/Foot" + i);
            UnityEngine.UI.Image img = tf.GetComponent<UnityEngine.UI.Image>();
            m_ImgFootLst.Add(img);
        }
        UpdateUI();
    }

    void UpdateUI()
    {
        // The prefix is "o" for current, "h" for unlock and "b" for any other status.
        var numfix = (m_Status == EStatus.eCurrent) ? "o" : ((m_Status == EStatus.eUnlock) ? "h" : "b");
        // Level 27 gives tens 2 and units 7; level 7 gives tens 0, so the first digit image is
        // hidden. Levels above 99 would put a multi-digit tens value in the path.
        var num1 = m_LevelNum / 10;
        var num2 = m_LevelNum % 10;
        m_ImgNumLst[0].gameObject.SetActive(num1 > 0);
        if (num1 > 0)
        {
            BRASABEX.UI.UIManager.Unity_UGUIImageLoadSprite(m_ImgNumLst[0], string.Format("Assets/Res/UI/UIAtlas/Atlas_StoryMode/Number/StoryMode_{0}{1}.png", numfix, num1));
        }
        BRASABEX.UI.UIManager.Unity_UGUIImageLoadSprite(m_ImgNumLst[1], string.Format("Assets/Res/UI/UIAtlas/Atlas_StoryMode/Number/StoryMode_{0}{1}.png", numfix, num2));
        for (int i = 0; i < 3; i++)
        {
            bool showFootLst = (m_Status == EStatus.eFinished);
            m_ImgFootLst[i].gameObject.SetActive(showFootLst);
            if (showFootLst)
            {
                // With m_FootNum 2, paws 0 and 1 are highlighted and paw 2 is plain.
                var pawType = (i < m_FootNum) ? "PawHighlight" : "Paw";
                // A full score of 3 overrides the per-paw choice and shows all three paws as
                // orange.
                pawType = (m_FootNum == 3) ? "PawOrange" : pawType;
                BRASABEX.UI.UIManager.Unity_UGUIImageLoadSprite(m_ImgFootLst[i], string.Format("Assets/Res/UI/UIAtlas/Atlas_StoryMode/{0}.png", pawType));
            }
        }
    }
}
