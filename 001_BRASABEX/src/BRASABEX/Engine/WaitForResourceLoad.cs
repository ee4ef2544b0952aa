/*
 * Base for a pending resource load: Path is fixed at construction, and Resource stays null until a
 * loader sets it.
 */
using UnityEngine;

namespace BRASABEX.Engine
{
    public abstract class WaitForResourceLoad : IWaitable
    {
        public WaitForResourceLoad(string path)
        {
            this.Path = path;
        }
        public string Path
        {
            get;
            private set;
        }
        public UnityEngine.Object Resource
        {
            get; set;
        }
    }
}
