/*
 * Plays a list of sprites on an Image frame by frame, looping or once; paused or disabled it shows
 * its default sprite.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UGUISpriteAnimation : MonoBehaviour
{
    public List<Sprite> SpriteFrames = new List<Sprite>();
    public Sprite m_DefaultSprite;
    public float FPS = 10f;
    public bool Loop = true;

    private Image m_Image;
    private int m_Frame;
    private float m_Elapsed;
    private bool m_Paused;

    void Awake()
    {
        m_Image = GetComponent<Image>();
    }

    public void Pause(bool pause)
    {
        m_Paused = pause;
        if (pause)
        {
            ShowSprite(m_DefaultSprite);
        }
    }

    public void Rewind()
    {
        m_Frame = 0;
        m_Elapsed = 0f;
        m_Paused = false;
        ShowFrame();
    }

    void OnDisable()
    {
        ShowSprite(m_DefaultSprite);
    }

    void Update()
    {
        // With no frames, or FPS at or below zero, the image is left as it is. Pausing keeps
        // m_Frame, so Pause(false) resumes where the animation stopped.
        if (m_Paused || SpriteFrames.Count == 0 || FPS <= 0f)
        {
            return;
        }
        m_Elapsed += Time.deltaTime;
        float frameTime = 1f / FPS;
        // At FPS 10 the frame time is 0.1 s, so a 0.25 s frame advances two frames and keeps 0.05
        // s.
        while (m_Elapsed >= frameTime)
        {
            m_Elapsed -= frameTime;
            // Without Loop the index stays on the last frame, which keeps showing.
            if (m_Frame + 1 < SpriteFrames.Count)
            {
                m_Frame++;
            }
            else if (Loop)
            {
                m_Frame = 0;
            }
        }
        ShowFrame();
    }

    private void ShowFrame()
    {
        if (m_Frame < SpriteFrames.Count)
        {
            ShowSprite(SpriteFrames[m_Frame]);
        }
    }

    private void ShowSprite(Sprite sprite)
    {
        // A null sprite, such as an unset default, leaves the current sprite in place.
        if (m_Image != null && sprite != null)
        {
            m_Image.sprite = sprite;
        }
    }
}
