/*
 * The pending result of a web texture request. It is settled once, with a texture or an exception;
 * Then and Catch callbacks added before or after that run with the result. An exception thrown by a
 * Then callback goes to the Catch callbacks, those added later included.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WebTexturePromise
{
    private bool m_Settled;
    private Texture m_Texture;
    private Exception m_Error;
    private readonly List<Action<Texture>> m_OnResolve = new List<Action<Texture>>();
    private readonly List<Action<Exception>> m_OnReject = new List<Action<Exception>>();

    public WebTexturePromise Then(Action<Texture> onResolve)
    {
        if (!m_Settled)
        {
            m_OnResolve.Add(onResolve);
        }
        else if (m_Error == null)
        {
            RunResolve(onResolve);
        }
        return this;
    }

    public WebTexturePromise Catch(Action<Exception> onReject)
    {
        if (!m_Settled)
        {
            m_OnReject.Add(onReject);
        }
        else if (m_Error != null)
        {
            onReject(m_Error);
        }
        return this;
    }

    public void Resolve(Texture texture)
    {
        if (m_Settled)
        {
            return;
        }
        m_Settled = true;
        m_Texture = texture;
        foreach (Action<Texture> onResolve in m_OnResolve)
        {
            if (m_Error == null)
            {
                RunResolve(onResolve);
            }
        }
        m_OnResolve.Clear();
        m_OnReject.Clear();
    }

    public void Reject(Exception error)
    {
        if (m_Settled)
        {
            return;
        }
        m_Settled = true;
        m_Error = error;
        foreach (Action<Exception> onReject in m_OnReject)
        {
            onReject(error);
        }
        m_OnResolve.Clear();
        m_OnReject.Clear();
    }

    private void RunResolve(Action<Texture> onResolve)
    {
        try
        {
            onResolve(m_Texture);
        }
        catch (Exception ex)
        {
            m_Error = ex;
            foreach (Action<Exception> onReject in m_OnReject)
            {
                onReject(ex);
            }
        }
    }
}
