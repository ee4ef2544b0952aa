/*
 * The project's static logger: every message goes through the engine's Debug log.
 */
using System;
using UnityEngine;

/// <summary>
/// Each method forwards its arguments unchanged to Debug, so the engine's own log filtering and
/// stack traces apply.
/// </summary>
public static class Debugger
{
    public static void Log(object msg, UnityEngine.Object context = null)
    {
        Debug.Log(msg, context);
    }

    public static void LogFormat(string format, params object[] args)
    {
        Debug.LogFormat(format, args);
    }

    /// <summary>
    /// Behaves the same as Log, and LogOutputFormat the same as LogFormat; both go to the plain
    /// info log.
    /// </summary>
    public static void LogOutput(object msg, UnityEngine.Object context = null)
    {
        Debug.Log(msg, context);
    }

    public static void LogOutputFormat(string format, params object[] args)
    {
        Debug.LogFormat(format, args);
    }

    public static void LogWarningFormat(string format, params object[] args)
    {
        Debug.LogWarningFormat(format, args);
    }

    public static void LogError(object msg, UnityEngine.Object context = null)
    {
        Debug.LogError(msg, context);
    }

    public static void LogErrorFormat(string format, params object[] args)
    {
        Debug.LogErrorFormat(format, args);
    }

    /// <summary>
    /// Passes the exception object itself, so the log entry carries its stack trace.
    /// </summary>
    public static void LogException(Exception e)
    {
        Debug.LogException(e);
    }
}
