// Stand-in for the Unity engine: UnityEngine.Rendering.CommandBuffer (records the commands; nothing is drawn).
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
    /// <summary>
    /// Each call is kept as one text line in commands instead of doing rendering work, and Release
    /// and Dispose just empty that list. GetTemporaryRT records only the name and size, ignoring
    /// depth and filter.
    /// </summary>
    public enum CameraEvent
    {
        AfterEverything = 20
    }

    public enum BuiltinRenderTextureType
    {
        None = 0,
        CurrentActive = 1
    }

    public struct RenderTargetIdentifier
    {
        readonly BuiltinRenderTextureType m_type;
        readonly int m_id;
        readonly Texture m_texture;

        public RenderTargetIdentifier(BuiltinRenderTextureType type) { m_type = type; m_id = -1; m_texture = null; }
        public RenderTargetIdentifier(int nameID) { m_type = BuiltinRenderTextureType.None; m_id = nameID; m_texture = null; }
        public RenderTargetIdentifier(Texture tex) { m_type = BuiltinRenderTextureType.None; m_id = -1; m_texture = tex; }

        public static implicit operator RenderTargetIdentifier(BuiltinRenderTextureType type) { return new RenderTargetIdentifier(type); }
        public static implicit operator RenderTargetIdentifier(int nameID) { return new RenderTargetIdentifier(nameID); }
        public static implicit operator RenderTargetIdentifier(Texture tex) { return new RenderTargetIdentifier(tex); }

        public override string ToString()
        {
            return m_texture != null ? m_texture.name : m_id >= 0 ? Shader.NameOf(m_id) : m_type.ToString();
        }
    }

    public class CommandBuffer : System.IDisposable
    {
        readonly List<string> m_commands = new List<string>();

        public string name { get; set; } = "";
        public IList<string> commands { get { return m_commands.AsReadOnly(); } }

        public void GetTemporaryRT(int nameID, int width, int height, int depthBuffer, FilterMode filter)
        {
            m_commands.Add("GetTemporaryRT " + Shader.NameOf(nameID) + " " + width + "x" + height);
        }

        public void ReleaseTemporaryRT(int nameID)
        {
            m_commands.Add("ReleaseTemporaryRT " + Shader.NameOf(nameID));
        }

        public void Blit(RenderTargetIdentifier source, RenderTargetIdentifier dest)
        {
            m_commands.Add("Blit " + source + " " + dest);
        }

        public void Blit(RenderTargetIdentifier source, RenderTargetIdentifier dest, Material mat)
        {
            m_commands.Add("Blit " + source + " " + dest + " " + (mat != null ? mat.name : "null"));
        }

        public void SetGlobalVector(string propertyName, Vector4 value)
        {
            m_commands.Add("SetGlobalVector " + propertyName + " " + value);
        }

        public void SetGlobalTexture(string propertyName, RenderTargetIdentifier value)
        {
            m_commands.Add("SetGlobalTexture " + propertyName + " " + value);
        }

        public void Release()
        {
            m_commands.Clear();
        }

        public void Dispose()
        {
            Release();
        }
    }
}
