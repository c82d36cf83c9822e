// Stand-in for Ninject, Ninject.Web.Common and the MVC part of Ninject.MVC5 (not served here): the members
// that NinjectWebCommon calls. The kernel builds each type through its longest constructor, resolving its
// parameters, and Bootstrapper hands it to MVC as the dependency resolver.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Ninject
{
    public interface IContext { }
    public interface IKernel : IContext, IDisposable
    {
        BindingToSyntax<T> Bind<T>();
        object TryGet(Type type);
    }

    public class StandardKernel : IKernel
    {
        readonly Dictionary<Type, Func<IContext, object>> bindings = new Dictionary<Type, Func<IContext, object>>();

        public BindingToSyntax<T> Bind<T>() { return new BindingToSyntax<T>(f => bindings[typeof(T)] = f, this); }

        public object TryGet(Type type)
        {
            Func<IContext, object> f;
            if (bindings.TryGetValue(type, out f)) return f(this);
            return type.IsAbstract || type.IsInterface ? null : Create(type);
        }

        internal object Create(Type type)
        {
            var ctor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            return ctor.Invoke(ctor.GetParameters().Select(p => TryGet(p.ParameterType)).ToArray());
        }

        public void Dispose() { bindings.Clear(); }
    }

    public class BindingToSyntax<T>
    {
        readonly Action<Func<IContext, object>> bind;
        readonly StandardKernel kernel;
        internal BindingToSyntax(Action<Func<IContext, object>> b, StandardKernel k) { bind = b; kernel = k; }
        public void To<TImplementation>() where TImplementation : T { bind(ctx => kernel.Create(typeof(TImplementation))); }
        public void ToMethod(Func<IContext, T> method) { bind(ctx => method(ctx)); }
    }
}

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        static IKernel kernel;
        public IKernel Kernel { get { return kernel; } }

        public void Initialize(Func<IKernel> createKernel)
        {
            kernel = createKernel();
            DependencyResolver.SetResolver(kernel.TryGet, t => new[] { kernel.TryGet(t) }.Where(o => o != null));
        }

        public void ShutDown() { kernel.Dispose(); }
    }

    // The per-request scope, the module that starts the bound IHttpModules, and the application's own
    // module: nothing in this site is scoped per request or binds a module with work to do.
    public class OnePerRequestHttpModule : IHttpModule { public void Init(HttpApplication app) { } public void Dispose() { } }
    public class NinjectHttpModule : OnePerRequestHttpModule { }
    public class HttpApplicationInitializationHttpModule : OnePerRequestHttpModule { }
}
