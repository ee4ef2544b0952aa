// Stand-in for the IronSource SDK: IronSource.Agent.
using UnityEngine;

public class IronSource
{
    private static readonly IronSource s_agent = new IronSource();

    public static IronSource Agent
    {
        get { return s_agent; }
    }

    public bool Consent { get; private set; }

    public void setConsent(bool consent)
    {
        Consent = consent;
    }

    /// <summary>
    /// Only logs; the real SDK checks adapters.
    /// </summary>
    public void validateIntegration()
    {
        Debug.Log("IronSource: integration check done, consent " + Consent);
    }
}
