/*
 * Loads a factory object from an external assembly once, when the class is first used, and routes
 * initialization, teardown and interface lookups through it. The static constructor creates the
 * lock and then calls LoadA4Factory, which finds the assembly through the "A4" package settings
 * and returns null on any failure after logging it. Each public method takes the same lock and
 * throws A4Exception when no factory was loaded, so a failed load shows up only at the first call.
 * The engine itself enforces no order between Initialize, GetA4Interface and Destroy.
 */
namespace PRIRETIA.ACE.CLI.Foundation.A4
{
    using System;

    using PRIRETIA.ACE.LOG.Foundation;
    using PRIRETIA.ACE.LOG.Foundation.Private;
    using System.IO;
    using System.Reflection;

    public class A4Engine
    {
        #region Class Properties and Attributes

        private static readonly string A4_PACKAGE = "A4";
        private static readonly string A4_IMPLEMENTATION = "AS4.Implementation.dll";
        private static readonly string A4_FACTORY = "AS4.Implementation.AS4Factory";

        /// <summary>
        /// Stays null for the life of the process if loading failed, because nothing in this class
        /// loads it again.
        /// </summary>
        private static IA4Factory A4Factory_ = null;
        private static object Lock_ = null;

        #endregion

        #region Constructor

        static A4Engine()
        {
            // The lock is created before the load, and the runtime finishes the static constructor
            // before any public method can reach it.
            Lock_ = new object();
            A4Factory_ = LoadA4Factory();
        }

        #endregion

        #region Exposed Methods

        public static void Initialize()
        {
            lock (Lock_)
            {
                if (A4Factory_ != null)
                {
                    A4Factory_.Initialize();
                }
                else
                {
                    throw (new A4Exception("No A4 factory"));
                }

            }
        }

        public static void Destroy()
        {
            lock (Lock_)
            {
                if (A4Factory_ != null)
                {
                    A4Factory_.Destroy();
                }
                else
                {
                    throw (new A4Exception("No A4 factory"));
                }
            }
        }

        public static T GetA4Interface<T>() 
        {
            T a4Interface = default(T);

            lock (Lock_)
            {
                if (A4Factory_ != null)
                {
                    // The lookup key is the simple type name without namespace, so
                    // GetA4Interface<IAS4Helper>() asks for "IAS4Helper". The cast throws
                    // InvalidCastException if the factory returns an object of another type.
                    a4Interface = (T)A4Factory_.GetA4Interface(typeof(T).Name);
                }
                else
                {
                    throw (new A4Exception("No A4 factory"));
                }
            }

            return a4Interface;

        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each failed check logs its own message and leaves factory null. Exceptions thrown along
        /// the way, including from GetType called with throwOnError true, are logged by the catch,
        /// so failure reaches the caller only as a null result.
        /// </summary>
        private static IA4Factory LoadA4Factory()
        {
            IA4Factory factory = null;
            try
            {
                PackageInfo package = Settings.ReadPackage(A4_PACKAGE);

                if (package.Location != null && package.Location != String.Empty)
                {
                    // The file name is joined to the package directory with the platform's
                    // separator, so a location of pkg gives pkg plus separator plus
                    // AS4.Implementation.dll.
                    String assemblyLocation = Path.Combine(package.Location, A4_IMPLEMENTATION);

                    if (File.Exists(assemblyLocation))
                    {
                        Assembly assembly = Assembly.LoadFrom(assemblyLocation);

                        if (assembly != null)
                        {
                            Type type = assembly.GetType(A4_FACTORY, true);

                            if (type != null)
                            {

                                // Activator.CreateInstance needs a public parameterless
                                // constructor on the factory type; otherwise it throws and the
                                // catch logs the exception.
                                Object obj = Activator.CreateInstance(type);
                                if (obj != null)
                                {
                                    // The as cast gives null instead of throwing when the type
                                    // does not implement IA4Factory, and that case is logged
                                    // below.
                                    factory = obj as IA4Factory;
                                    if (factory == null)
                                    {
                                        LogMessages.LogError("A4 factory - wrong type");
                                    }
                                }
                                else
                                {
                                    LogMessages.LogError("Failed to instantiate a4 factory");
                                }
                            }
                            else
                            {
                                LogMessages.LogError("Failed to find a4 factory");
                            }
                        }
                        else
                        {
                            LogMessages.LogError("Failed to load " + assemblyLocation);
                        }
                    }
                    else
                    {
                        LogMessages.LogError("No A4 implementation " + assemblyLocation);
                    }
                }
                else
                {
                    LogMessages.LogError("No A4 package");
                }
            }

            catch (Exception exception)
            {
                LogMessages.Exception(exception);
            }
            return factory;
        }
        #endregion

    }
}
