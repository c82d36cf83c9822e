// Stand-in for WebActivatorEx (not served here): its two assembly attributes, run for every assembly of the
// site, the start methods before the application starts and the shutdown methods when its domain unloads.
using System;
using System.Linq;
using System.Reflection;
using System.Web.Compilation;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), "Run")]
namespace WebActivatorEx
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class PreApplicationStartMethodAttribute : Attribute
    {
        readonly Type type;
        readonly string method;
        public PreApplicationStartMethodAttribute(Type type, string methodName) { this.type = type; method = methodName; }
        public void Invoke() { type.GetMethod(method).Invoke(null, null); }
    }

    public class ApplicationShutdownMethodAttribute : PreApplicationStartMethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }

    public static class ActivationManager
    {
        public static void Run()
        {
            Invoke<PreApplicationStartMethodAttribute>();
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Invoke<ApplicationShutdownMethodAttribute>();
        }

        static void Invoke<T>() where T : PreApplicationStartMethodAttribute
        {
            foreach (var a in BuildManager.GetReferencedAssemblies().Cast<Assembly>())
                foreach (T t in a.GetCustomAttributes(typeof(T), false).Where(t => t.GetType() == typeof(T)))
                    t.Invoke();
        }
    }
}
