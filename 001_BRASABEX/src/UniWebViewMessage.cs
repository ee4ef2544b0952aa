using System;
using System.Collections.Generic;
using UnityEngine;

public struct UniWebViewMessage
{
	public UniWebViewMessage(string rawMessage)
	{
		this = default(UniWebViewMessage);
		this.rawMessage = rawMessage;
		// Splits on "://" and rejoins every part after the first, so a later "://" (inside a query
		// value, say) survives. With fewer than two parts, an error is logged and every property
		// except rawMessage stays null.
		string[] parts = rawMessage.Split(new string[]
		{
			"://"
		}, StringSplitOptions.None);
		if (parts.Length >= 2)
		{
			this.scheme = parts[0];
			string rest = string.Empty;
			for (int i = 1; i < parts.Length; i++)
			{
				rest += (i > 1 ? "://" : string.Empty) + parts[i];
			}
			string[] pathAndQuery = rest.Split(new char[]
			{
				"?"[0]
			});
			// The path is only the text before the first '?', with trailing slashes trimmed. Text
			// after a second '?' is dropped.
			this.path = pathAndQuery[0].TrimEnd(new char[]
			{
				'/'
			});
			this.args = new Dictionary<string, string>();
			if (pathAndQuery.Length > 1)
			{
				string[] pairs = pathAndQuery[1].Split(new char[]
				{
					"&"[0]
				});
				foreach (string pair in pairs)
				{
					string[] keyValue = pair.Split(new char[]
					{
						"="[0]
					});
					if (keyValue.Length > 1)
					{
						this.args[keyValue[0]] = WWW.UnEscapeURL(keyValue[1]);
					}
				}
			}
		}
		else
		{
			Debug.LogError("Bad url scheme. Can not be parsed to UniWebViewMessage: " + rawMessage);
		}
	}

	public string rawMessage
	{
		get;
		private set;
	}

	public string scheme
	{
		get;
		private set;
	}

	public string path
	{
		get;
		private set;
	}

	public Dictionary<string, string> args
	{
		get;
		private set;
	}
}
