// Stand-in for the content-moderation SDK's Java side (class com.zenvalor.tools.EnvSDKManager): a review hands the text back unchanged.
using UnityEngine;

namespace EnvSDK
{
    public static class EnvSDKJava
    {
        const string JavaClass = "com.zenvalor.tools.EnvSDKManager";

        // Answers the Java calls the game makes, through the Android Java stand-in.
        public static void Register()
        {
            AndroidJavaObject.RegisterAnswer(JavaClass, "reviewNicknameInUnity", a => a[0]);
            AndroidJavaObject.RegisterAnswer(JavaClass, "reviewWordsInUnity", a => a[2]);
        }
    }
}
