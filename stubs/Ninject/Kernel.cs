// Stand-in for Ninject (IKernel, StandardKernel, bindings, parameters): bindings resolved with their constructor arguments.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ninject.Activation;
using Ninject.Parameters;

namespace Ninject.Parameters
{
    public interface IParameter
    {
        string Name { get; }
        object Value { get; }
    }
}

namespace Ninject.Activation
{
    public interface IContext
    {
        IKernel Kernel { get; }
    }
}

namespace Ninject
{
    public class ActivationException : Exception
    {
        public ActivationException(string in_message) : base(in_message) { }
    }

    public interface IKernel : IDisposable
    {
        BindingBuilder<T> Bind<T>();
        BindingBuilder<T1> Bind<T1, T2>();
        T Get<T>(params IParameter[] in_parameters);
        object TryGet(Type in_service);
        IEnumerable<object> GetAll(Type in_service);
    }

    /// <summary>
    /// One binding, shared by every service type it was made for (so a singleton is one object for all of them).
    /// </summary>
    public class Binding : IContext
    {
        internal Type m_implementation;
        internal Func<IContext, object> m_method;
        internal bool m_singleton;
        internal object m_instance;
        internal readonly Dictionary<string, object> m_arguments = new Dictionary<string, object>();

        public IKernel Kernel { get; internal set; }
    }

    public class BindingBuilder<T> : Binding
    {
        internal BindingBuilder(IKernel in_kernel) { Kernel = in_kernel; }

        public BindingBuilder<T> To<TImplementation>() where TImplementation : T
        {
            m_implementation = typeof(TImplementation);
            return this;
        }

        public BindingBuilder<T> ToMethod(Func<IContext, T> in_method)
        {
            m_method = context => in_method(context);
            return this;
        }

        public BindingBuilder<T> InSingletonScope()
        {
            m_singleton = true;
            return this;
        }

        public BindingBuilder<T> WithConstructorArgument(string in_name, object in_value)
        {
            m_arguments[in_name] = in_value;
            return this;
        }
    }

    public class StandardKernel : IKernel
    {
        readonly Dictionary<Type, List<Binding>> m_bindings = new Dictionary<Type, List<Binding>>();

        public BindingBuilder<T> Bind<T>() => Add(new BindingBuilder<T>(this), typeof(T));

        public BindingBuilder<T1> Bind<T1, T2>() => Add(new BindingBuilder<T1>(this), typeof(T1), typeof(T2));

        BindingBuilder<T> Add<T>(BindingBuilder<T> in_binding, params Type[] in_services)
        {
            lock (m_bindings)
                foreach (var service in in_services)
                {
                    if (!m_bindings.ContainsKey(service)) m_bindings[service] = new List<Binding>();
                    m_bindings[service].Add(in_binding);
                }
            return in_binding;
        }

        public T Get<T>(params IParameter[] in_parameters)
        {
            object instance;
            if (!TryResolve(typeof(T), in_parameters, out instance)) throw new ActivationException("No binding for " + typeof(T) + ".");
            return (T)instance;
        }

        public object TryGet(Type in_service)
        {
            object instance;
            return TryResolve(in_service, new IParameter[0], out instance) ? instance : null;
        }

        public IEnumerable<object> GetAll(Type in_service)
        {
            List<Binding> bindings;
            lock (m_bindings) bindings = m_bindings.TryGetValue(in_service, out bindings) ? bindings.ToList() : new List<Binding>();
            return bindings.Select(binding => (object)Activate(binding, in_service, new IParameter[0])).ToList();
        }

        /// <summary>
        /// A bound service is made by its binding; an unbound concrete class is made from its constructor, as if bound to itself.
        /// </summary>
        bool TryResolve(Type in_service, IParameter[] in_parameters, out object out_instance)
        {
            List<Binding> bindings;
            lock (m_bindings) m_bindings.TryGetValue(in_service, out bindings);
            out_instance = null;
            // When a service has several bindings, this stub uses only the first one added,
            // whereas Ninject throws ActivationException when a single instance is asked for and
            // more than one binding matches. GetAll still activates every binding.
            if (bindings != null && bindings.Count > 0)
                out_instance = Activate(bindings[0], in_service, in_parameters);
            else if (in_service.IsClass && !in_service.IsAbstract && in_service != typeof(string))
                out_instance = Construct(in_service, new Dictionary<string, object>(), in_parameters);
            return out_instance != null;
        }

        object Activate(Binding in_binding, Type in_service, IParameter[] in_parameters)
        {
            lock (in_binding)
            {
                if (in_binding.m_instance != null) return in_binding.m_instance;
                object instance = in_binding.m_method != null
                    ? in_binding.m_method(in_binding)
                    : Construct(in_binding.m_implementation ?? in_service, in_binding.m_arguments, in_parameters);
                if (in_binding.m_singleton) in_binding.m_instance = instance;
                return instance;
            }
        }

        /// <summary>
        /// Takes the public constructor with the most parameters that can all be given: by name
        /// from the arguments, else resolved from this kernel.
        /// </summary>
        object Construct(Type in_type, Dictionary<string, object> in_arguments, IParameter[] in_parameters)
        {
            var arguments = new Dictionary<string, object>(in_arguments);
            foreach (var parameter in in_parameters) arguments[parameter.Name] = parameter.Value;
            foreach (var constructor in in_type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                var values = new List<object>();
                foreach (var parameter in constructor.GetParameters())
                {
                    object value;
                    if (arguments.TryGetValue(parameter.Name, out value) || TryResolve(parameter.ParameterType, new IParameter[0], out value)) values.Add(value);
                    else break;
                }
                if (values.Count == constructor.GetParameters().Length)
                {
                    try { return constructor.Invoke(values.ToArray()); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                }
            }
            return null;
        }

        public void Dispose()
        {
            lock (m_bindings)
                foreach (var binding in m_bindings.Values.SelectMany(b => b).Distinct())
                    (binding.m_instance as IDisposable)?.Dispose();
        }
    }
}
