/*
 * Drives a sky mesh's material and the global fog from a RollSceneControl's roll progress. Each
 * frame, Update scrolls the material's _DeltaV by elapsed time plus an offset taken from progress.
 * DayChange then runs the progress through a separate curve for each target, turning it into two
 * blend weights. Those weights mix three colours or three fog distances for the skybox material,
 * the _GlobalEnv shader global and the RenderSettings fog. OnValidate reruns the blending in the
 * editor, so inspector edits show without entering play mode.
 */
using UnityEngine;

public class RollSceneSkyBox : MonoBehaviour
{
	public RollSceneControl m_RollControl;

	public AnimationCurve skyboxCurve = AnimationCurve.Linear(0, 0, 1, 1);
	public AnimationCurve globalEnvCurve = AnimationCurve.Linear(0, 0, 1, 1);
	public AnimationCurve fogColorCurve = AnimationCurve.Linear(0, 0, 1, 1);
	public AnimationCurve fogDistanceCurve = AnimationCurve.Linear(0, 0, 1, 1);

	//天空盒三色
	public Color day1 = Color.red;
	public Color day2 = Color.green;
	public Color day3 = Color.blue;
	//Fog三色
	public Color fog1 = Color.red;
	public Color fog2 = Color.green;
	public Color fog3 = Color.blue;

	//Fog的距离渐变
	public float[] fogSettings1 = new float[2];
	public float[] fogSettings2 = new float[2];
	public float[] fogSettings3 = new float[2];

	public float m_MoveSpeed = 1;
	public float m_OffsetFactor = 10;
	private MeshRenderer m_Render;
	private float m_ElapsedTime;
	private float m_Proccess;


	// Start is called before the first frame update
	void Start()
	{
		m_Render = GetComponent<MeshRenderer>();
	}

	// Update is called once per frame
	void Update()
	{
		m_ElapsedTime += Time.deltaTime;
		float flag = Mathf.Sign(m_MoveSpeed);
		// The sign makes the progress offset move in the same direction as m_MoveSpeed.
		float v = m_MoveSpeed * m_ElapsedTime + flag * m_RollControl.GetCurRollProgress() * m_OffsetFactor + 1;
		// Wraps into [-1, 1): v = 2.5 repeats to 0.5, giving -0.5.
		v = Mathf.Repeat(v, 2) - 1;
		if (m_Render != null)
		{
			m_Render.material.SetFloat("_DeltaV", v);
		}

		DayChange();
	}

	void OnValidate()
	{
		// DayChange reads progress from m_RollControl, which may still be unassigned while
		// editing; before Start, m_Render is null, so SkyBoxLerp skips the material.
		if (m_RollControl == null)
			return;
		DayChange();
	}

	void DayChange()
	{
		m_Proccess = m_RollControl.GetCurRollProgress();

		SkyBoxLerp();
		GlobalEnvLerp();
		FogLerp();
	}

	void SkyBoxLerp()
	{
		if (m_Render == null)
			return;
		Vector2 lerps = DayTimeConvert(m_Proccess, skyboxCurve);

		m_Render.material.SetFloat("_Lerp1", lerps.x);
		m_Render.material.SetFloat("_Lerp2", lerps.y);
	}

	void GlobalEnvLerp()
	{
		float curT = m_RollControl.GetCurRollProgress();
		Vector2 lerps = DayTimeConvert(curT, globalEnvCurve);
		Color skyBoxColor = Color.Lerp(day1, day2, lerps.x);
		skyBoxColor = Color.Lerp(skyBoxColor, day3, lerps.y);

		Shader.SetGlobalColor("_GlobalEnv", new Vector4(skyBoxColor.r, skyBoxColor.g, skyBoxColor.b, skyBoxColor.a) - Vector4.one);
	}

	void FogLerp()
	{
		Vector2 colorlerps = DayTimeConvert(m_Proccess, fogColorCurve);
		Color fogColor = Color.Lerp(fog1, fog2, colorlerps.x);
		fogColor = Color.Lerp(fogColor, fog3, colorlerps.y);

		RenderSettings.fogColor = fogColor;

		Vector2 distanceLerp = DayTimeConvert(m_Proccess, fogDistanceCurve);

		float fogStart = Mathf.Lerp(fogSettings1[0], fogSettings2[0], distanceLerp.x);
		float fogEnd = Mathf.Lerp(fogSettings1[1], fogSettings2[1], distanceLerp.x);

		fogStart = Mathf.Lerp(fogStart, fogSettings3[0], distanceLerp.y);
		fogEnd = Mathf.Lerp(fogEnd, fogSettings3[1], distanceLerp.y);
		RenderSettings.fogStartDistance = fogStart;
		RenderSettings.fogEndDistance = fogEnd;
	}

	Vector2 DayTimeConvert(float _curT, AnimationCurve curve)
	{
		_curT = curve.Evaluate(_curT);
		// The first half of the curve value fills v1 and the remainder fills v2: 0.75 gives (1,
		// 0.5), while 0.3 gives (0.6, 0), so colour 3 only blends in past 0.5.
		float v1 = Mathf.Clamp(_curT, 0, 0.5f) / 0.5f;
		float v2 = Mathf.Clamp(_curT - v1 * 0.5f, 0, 0.5f) / 0.5f;
		return new Vector2(v1, v2);
	}
}
