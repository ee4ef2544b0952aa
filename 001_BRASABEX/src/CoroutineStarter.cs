/*
 * The scene-wide object that hosts engine coroutines started by plain (non-component) classes.
 */
public class CoroutineStarter : SingletonBehaviour<CoroutineStarter>
{
}
