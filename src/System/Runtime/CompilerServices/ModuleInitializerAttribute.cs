namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Marks the method that runs when the module loads. net48 lacks the type; the compiler looks it up by name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
