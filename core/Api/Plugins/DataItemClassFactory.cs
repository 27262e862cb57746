namespace Taldetec.Api.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Interfaces;
    using Taldetec.Api.Logging;

    /// <summary>
    /// Creates the data items of a device plugin (heat, module, water) from their stored values. Init
    /// keeps one prototype of each item class that creates items (IDataCreator) by its item id: the
    /// classes of the core first, then those of the plugin that made this factory, which take the
    /// place of a core class with the same id.
    /// </summary>
    public class DataItemClassFactory
    {
        #region fields

        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DataItemClassFactory));

        private readonly Assembly _pluginAssembly;
        private readonly Dictionary<EDataItem, IDataCreator> _creators = new Dictionary<EDataItem, IDataCreator>();
        private readonly object _lock = new object();
        private bool _isInitialized;

        #endregion

        #region methods

        /// <summary>
        /// The plugin is the assembly whose code creates the factory (its DeviceStaticData).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataItemClassFactory()
        {
            _pluginAssembly = Assembly.GetCallingAssembly();
        }

        /// <summary>
        /// Registers the item classes once; later calls do nothing.
        /// </summary>
        public void Init()
        {
            lock (_lock)
            {
                if (_isInitialized)
                {
                    return;
                }

                Assembly coreAssembly = typeof(DataItemClassFactory).Assembly;
                Register(coreAssembly, false);
                if (_pluginAssembly != coreAssembly)
                {
                    Register(_pluginAssembly, true);
                }

                _isInitialized = true;
            }
        }

        /// <summary>
        /// The new item for the id of the parameters, built by the prototype of its class; null if
        /// no class creates that id or the class declines (DoCreateNewItem).
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters parameters_)
        {
            Init();

            IDataCreator creator;
            if (parameters_ == null || !_creators.TryGetValue((EDataItem)parameters_.Id, out creator))
            {
                return null;
            }

            if (!creator.DoCreateNewItem(parameters_))
            {
                return null;
            }

            return creator.CreateNewDataItem(parameters_);
        }

        /// <summary>
        /// Within one assembly the first class found for an id stays; the plugin's classes replace
        /// the core's.
        /// </summary>
        private void Register(Assembly assembly_, bool replace_)
        {
            Type[] types;
            try
            {
                types = assembly_.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types;
            }

            var registered = new HashSet<EDataItem>();
            foreach (Type type in types)
            {
                if (type == null || type.IsAbstract || type.IsInterface || type.ContainsGenericParameters
                    || !typeof(IDataCreator).IsAssignableFrom(type))
                {
                    continue;
                }

                ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                    null, Type.EmptyTypes, null);
                if (ctor == null)
                {
                    continue;
                }

                IDataCreator prototype;
                try
                {
                    prototype = (IDataCreator)ctor.Invoke(null);
                }
                catch (TargetInvocationException ex)
                {
                    _log.DebugFormat("No prototype of {0}: {1}", type.FullName, ex.InnerException);
                    continue;
                }

                if (registered.Contains(prototype.Id))
                {
                    continue;
                }

                if (replace_ || !_creators.ContainsKey(prototype.Id))
                {
                    _creators[prototype.Id] = prototype;
                }

                registered.Add(prototype.Id);
            }
        }

        #endregion
    }
}
