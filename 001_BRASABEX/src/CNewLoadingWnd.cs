using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using BRASABEX.Engine;
using UnityEngine.EventSystems;

public class CNewLoadingWnd : MonoBehaviour
{
    [SerializeField]
    private RectTransform m_CardsRT;
    [SerializeField]
    private Transform m_CaiDanRoot;
    [SerializeField]
    private Transform m_CaiDanTemplateList;
    [SerializeField]
    private GameObject m_CaiDanTeXiaoTemplate;
    [SerializeField]
    private Camera m_MainCamera;

    private float m_TimeDelta;
    private float m_PosScale = 30;
    private float m_AngelScale = 1;
    private Vector2 m_BgBackPointMin = new Vector2(-1130, -800);
    private Vector2 m_BgBackPointMax = new Vector2(1130, 1130);
    private Vector2 m_BgBackCurrPosition;

    private float m_CardsRotationMin = -5;
    private float m_CardsRotationMax = 10;
    private Vector3 m_CardsCurrRotation;
    private ArrayList m_CardsList;
    private ArrayList m_CardsPosRangeList;
    private const float m_CardsPosRandMin = -30;
    private const float m_CardsPosRandMax = 70;
    private const float m_CardsPosRandScale = 40;
    private List<Touch> m_CurFrameTouches = new List<Touch>();
    private string m_CaiDanTemplateName = "jiazai_kapai_caidan{0}";    
    private int m_CaiDanNum = 14;
    private long m_CaiDanLifeTime = 2600;                 //陀螺仪特效播放时间
    private int m_MaxCaiDanNum = 1;
    private List<GameObject> m_CaiDanTemplate = new List<GameObject>();
    private List<DateTime> m_CaiDanCreateTimeArray = new List<DateTime>();

    public void Start()
    {
        m_CardsCurrRotation = m_CardsRT.localEulerAngles;
        m_CardsList = new ArrayList();
        m_CardsPosRangeList = new ArrayList();
        for (int i = 0; i < m_CardsRT.childCount; ++i)
        {
            Transform crtChild = m_CardsRT.GetChild(i);
            RectTransform rtChild = crtChild.GetComponent<RectTransform>();
            m_CardsList.Add(rtChild);
            Vector4 vRange = new Vector4(rtChild.anchoredPosition.x + m_CardsPosRandMin, rtChild.anchoredPosition.x + m_CardsPosRandMax,
                                         rtChild.anchoredPosition.y + m_CardsPosRandMin, rtChild.anchoredPosition.y + m_CardsPosRandMax);
            m_CardsPosRangeList.Add(vRange);
        }

        UnityEngine.Random.InitState((int)DateTime.Now.Ticks);
        if (m_CaiDanTemplateList != null)
        {
            for (int i = 1; i <= m_CaiDanNum; ++i)
            {
                Transform temp = m_CaiDanTemplateList.transform.Find(string.Format(m_CaiDanTemplateName, i));
                if (temp != null)
                {
                    m_CaiDanTemplate.Add(temp.gameObject);
                }
            }
        }
    }

    public void Update()
    {
        m_TimeDelta += Time.deltaTime * 1000;
        if (m_TimeDelta < 30)
            return;

        m_TimeDelta = 0;
        float x = Input.acceleration.x;
        float y = Input.acceleration.y + 0.4f;
        float z = Input.acceleration.z;

        ApplyAcceleration2BgBack(x, y, z);
        ApplyAcceleration2Cards(x, y, z);

        //点击菜单获取卡施法特效
        if (m_CaiDanTemplateList != null)
        {
            if (m_CaiDanCreateTimeArray.Count < m_MaxCaiDanNum)
            {
                m_CurFrameTouches = InputHelper.GetTouches();
                foreach (Touch touch in m_CurFrameTouches)
                {
                    if (touch.phase == TouchPhase.Began)
                    {
                        if (touch.fingerId == 0)
                        {
#if UNITY_EDITOR
#else
                            GameObject hitObj = CheckFirstRaycastUIObject(touch.position);
                            if(hitObj == null)
                                GenerateCaiDan(touch.position);  
#endif                            
                        }
                    }
                }
            }

            if (m_CaiDanCreateTimeArray.Count > 0)
            {
                if ((DateTime.Now - m_CaiDanCreateTimeArray[0]).TotalMilliseconds > m_CaiDanLifeTime)
                {
                    m_CaiDanCreateTimeArray.RemoveAt(0);
                    Transform trans = m_CaiDanRoot.transform.GetChild(0);
                    trans.parent = null;
                    GameObject.Destroy(trans.gameObject);
                }
            }
        }
    }

    void ApplyAcceleration2BgBack(float xPlus, float yPlus, float zPlus)
    {
        m_BgBackCurrPosition.x -= xPlus * m_PosScale;
        m_BgBackCurrPosition.y -= yPlus * m_PosScale;
        m_BgBackCurrPosition.x = Mathf.Max(Mathf.Min(m_BgBackCurrPosition.x, m_BgBackPointMax.x), m_BgBackPointMin.x);
        m_BgBackCurrPosition.y = Mathf.Max(Mathf.Min(m_BgBackCurrPosition.y, m_BgBackPointMax.y), m_BgBackPointMin.y);
    }

    void ApplyAcceleration2Cards(float xPlus, float yPlus, float zPlus)
    {
        m_CardsCurrRotation.z += xPlus * m_AngelScale;
        m_CardsCurrRotation.z = Mathf.Max(Mathf.Min(m_CardsCurrRotation.z, m_CardsRotationMax), m_CardsRotationMin);
        m_CardsRT.localEulerAngles = m_CardsCurrRotation;

        if (Mathf.Abs(xPlus) > 0.01 || Mathf.Abs(yPlus) > 0.01)
        {
            for (int i = 0; i < m_CardsList.Count; ++i)
            {
                float xRand = UnityEngine.Random.value - 0.3f;
                float yRand = UnityEngine.Random.value - 0.3f;
                xRand = xPlus * xRand * xRand * m_CardsPosRandScale;
                yRand = yPlus * yRand * yRand * m_CardsPosRandScale;

                RectTransform rt = (RectTransform)m_CardsList[i];
                Vector4 pos = (Vector4)m_CardsPosRangeList[i];
                Vector2 vPos = rt.anchoredPosition;
                vPos.x += xRand;
                vPos.y += yRand;
                vPos.x = Mathf.Max(Mathf.Min(vPos.x, pos.y), pos.x);
                vPos.y = Mathf.Max(Mathf.Min(vPos.y, pos.w), pos.z);
                rt.anchoredPosition = vPos;
            }
        }
    }

    //加载界面生成菜单
    void GenerateCaiDan(Vector2 screenPos)
    {
        if (m_CaiDanCreateTimeArray.Count >= m_MaxCaiDanNum)
            return;

        Vector3 vRealPos = m_MainCamera.ScreenToWorldPoint(screenPos);
        int randIdx = UnityEngine.Random.Range(0, m_CaiDanTemplate.Count);
        GameObject temp = (GameObject)GameObject.Instantiate(m_CaiDanTemplate[randIdx]);
        
        temp.transform.SetParent(m_CaiDanRoot.transform);
        temp.transform.localScale = Vector3.one;
        temp.transform.position = vRealPos;
        temp.transform.SetLocalPositionZ(-100);
        temp.transform.SetLocalRotationZ(UnityEngine.Random.Range(0f, 360f));

        GameObject teXiaoTemp = (GameObject)GameObject.Instantiate(m_CaiDanTeXiaoTemplate);
        teXiaoTemp.transform.SetParent(temp.transform);
        teXiaoTemp.transform.localScale = Vector3.one;
        teXiaoTemp.transform.localPosition = Vector3.zero;
        teXiaoTemp.SetActive(true);

        temp.SetActive(true);
        m_CaiDanCreateTimeArray.Add(DateTime.Now);
    }

    GameObject CheckFirstRaycastUIObject(Vector2 screenPos)
    {
        PointerEventData pos = new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current);
        pos.position = screenPos;
        List<RaycastResult> lstRaycastResults = new List<RaycastResult>();
        EventSystem.current.RaycastAll(pos, lstRaycastResults);
        if (lstRaycastResults.Count > 0)
        {
            lstRaycastResults.Sort((left, right) =>
            {
                if (left.distance < right.distance)
                {
                    return 1;
                }
                else if (left.distance == right.distance)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            });

            if (lstRaycastResults[0].gameObject != null)
            {
                if(lstRaycastResults[0].gameObject.layer == LayerDefine.UI ||
                   lstRaycastResults[0].gameObject.layer == LayerDefine.UIAlways ||
                   lstRaycastResults[0].gameObject.layer == LayerDefine.CustomUI)
                {
                    return lstRaycastResults[0].gameObject;
                }
            }
        }

        return null;
    }
}
