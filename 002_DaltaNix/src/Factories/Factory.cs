using System;
using System.Reflection;
using System.IO;

namespace DaltaNix.Factories
{
    public interface IFactory
    {
        #region Properties

        string[] ConstructedTypes { get; }

        #endregion Properties

        #region Methods

        bool CanConstruct(String type);

        bool CanConstruct(Type type);

        object Construct(String type, params Object[] param);

        #endregion Methods
    }

    /// <summary>
    /// Placed on an enum to name the factory that builds its members; the factory is resolved once,
    /// when the attribute is created by reflection.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum, AllowMultiple = false, Inherited = true)]
    public class FactoryAttribute : Attribute
    {
        #region Private Fields

        private readonly IFactory m_Factory;

        #endregion Private Fields

        #region Constructors

        public FactoryAttribute(Type factoryType)
        {
            // The factory type must implement IFactory and expose a public static, parameterless
            // GetInstance; any other shape throws ArgumentException.
            if (factoryType.GetInterface("IFactory") == null)
            {
                throw new ArgumentException();
            }

            // Ensure a public static GetInstance method is provided on the factory
            MethodInfo getInstance = factoryType.GetMethod("GetInstance");

            // GetMethod returns null when no public GetInstance exists, and this line then throws
            // NullReferenceException instead of ArgumentException.
            if (!getInstance.IsStatic)
            {
                throw new ArgumentException();
            }

            if (getInstance.GetParameters().Length != 0)
            {
                throw new ArgumentException();
            }

            // Get the singleton instance of the factory
            m_Factory = (IFactory)getInstance.Invoke(null, null);

            // A factory whose GetInstance returns null is rejected here so that Construct never
            // calls through a null reference.
            if (m_Factory == null)
            {
                throw new ArgumentException();
            }
        }

        #endregion Constructors

        #region Methods

        public object Construct(string szItem, params Object[] parameters)
        {
            return m_Factory.Construct(szItem, parameters);
        }

        public bool CanConstruct(string item)
        {
            return m_Factory.CanConstruct(item);
        }

        #endregion Methods
    }

    public class CannotConstructException : ApplicationException
    {
        #region Constructors

        public CannotConstructException(string szType) :
            base(String.Format("Unable to construct an object of type: {0}", szType))
        { }

        #endregion Constructors
    }

    public abstract class Factory : IFactory
    {
        #region Properties

        public abstract string[] ConstructedTypes { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns whether or not the factory can construct the given string type.
        /// </summary>
        /// <param name="type">The item to test if the factory can construct</param>
        /// <returns>True if construction will succeed</returns>
        public abstract bool CanConstruct(String type);


        /// <summary>
        /// Returns whether or not the factory can construct the given .NET type.
        /// </summary>
        /// <param name="type">The item to test if the factory can construct</param>
        /// <returns>True if construction will succeed</returns>
        public abstract bool CanConstruct(Type type);


        /// <summary>
        /// Returns an instance of the string enumerated item passed in
        /// </summary>
        /// <param name="type">The name of the enumerated user drawing type</param>
        /// <param name="param">Any parameters that should be passed to the constructor</param>
        /// <returns>The constructed object</returns>
        public abstract object Construct(String type, params Object[] param);

        /// <summary>
        /// Creates an object with the string type name given along with any additional
        /// parameters for the object's constructor.
        /// </summary>
        /// <typeparam name="T">The type whose attributes are to be considered to find the factory to construct the object.</typeparam>
        /// <param name="enumType">An enumeration whose name will be found in the collection of factories enumerated in <code>T</code>'s attributes.</param>
        /// <param name="parameters">Paramters to pass to the constructor.</param>
        /// <returns>An object whose name corresponds to the enumType string.</returns>
        /// <exception cref="CannotConstructException">If no appropriate factory can be found to construct the named object.</exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes", Justification = "Types are closely related")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Parameters should be allowed to be null")]
        public static object Construct<T>(T enumType, params Object[] parameters) where T : IConvertible
        {
            // The enum value's runtime type supplies the FactoryAttribute and its name is the item
            // to build, e.g. RobotType.KUKA gives the item name "KUKA".
            return Construct(enumType.GetType(), enumType.ToString(), parameters);
        }



        /// <summary>
        /// Creates an object with the string type name given along with any additional
        /// parameters for the object's constructor.
        /// </summary>
        /// <param name="enumType">A type whose attributes are to be considered to find the factory to construct the object.</param>
        /// <param name="szEnumItem">The item in the enumeration whose name will be found in the collection of factories enumerated in <code>T</code>'s attributes.</param>
        /// <param name="parameters">Paramters to pass to the constructor.</param>
        /// <returns>An object whose name corresponds to the enumType string.</returns>
        /// <exception cref="CannotConstructException">If no appropriate factory can be found to construct the named object.</exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3", Justification = "Parameters should be allowed to be null")]
        public static object Construct(Type enumType, string szEnumItem, params Object[] parameters)
        {
            // Only the first FactoryAttribute found is used; an enum without one ends in
            // CannotConstructException.
            object[] attributes = enumType.GetCustomAttributes(true);

            foreach (Attribute a in attributes)
            {
                FactoryAttribute factoryAtt = a as FactoryAttribute;

                if (factoryAtt != null)
                {
                    return factoryAtt.Construct(szEnumItem, parameters);
                }
            }

            throw new CannotConstructException(szEnumItem);
        }

        /// <summary>
             /// Creates an object from the class of passed type that has a matching list of parameters.
             /// </summary>
             /// <param name="classType">Any object to be passed in</param>
             /// <param name="parameters">Parameters of the constructor</param>
             /// <returns>An object</returns>
             /// <exception cref="CannotConstructException">If no appropriate constructor can be found.</exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Parameters should be allowed to be null")]
        public static object Construct(Type classType, params Object[] parameters)
        {
            // Only public constructors are tried, in the order reflection returns them, and the
            // first whose parameter count and types accept the arguments wins.
            ConstructorInfo[] constructors = classType.GetConstructors();

            bool parametersmatch = false;

            // Find a constructor that contains the correct parameters to create an instance
            foreach (ConstructorInfo constructor in constructors)
            {
                ParameterInfo[] constructorParam = constructor.GetParameters();

                // A null params array throws NullReferenceException here, not
                // CannotConstructException.
                if (constructorParam.GetLength(0) == parameters.GetLength(0))
                {
                    parametersmatch = true;

                    for (int i = 0; i < constructorParam.Length; i++)
                    {
                        Type parameterType = constructorParam[i].ParameterType;

                        // Types are checked for assignability only, so an int argument does not
                        // match a long parameter and no conversion is attempted.
                        if (parameters[i] == null
                            ? (!parameterType.IsValueType || Nullable.GetUnderlyingType(parameterType) != null)
                            : parameterType.IsAssignableFrom(parameters[i].GetType()))
                        {
                            parametersmatch = true;
                        }
                        else
                        {
                            parametersmatch = false;
                            break;
                        }
                    }

                    if (parametersmatch == true)
                    {
                        return constructor.Invoke(parameters);
                    }
                }
            }

            throw new CannotConstructException(classType.ToString());
        }

        /// <summary>
        /// Factory method that creates an object using reflection.
        /// </summary>
        /// <param name="szAssembly">The assembly that contains the type to create.</param>
        /// <param name="szClass">The class to create an instance of.</param>
        /// <param name="parameters">Parameters of the constructor</param>
        /// <returns></returns>
        public static object Construct(string szAssembly, string szClass, params Object[] parameters)
        {
            // If the type cannot be loaded CreateType returns null and Construct then throws
            // NullReferenceException, not CannotConstructException.
            return Construct(CreateType(szAssembly, szClass), parameters);
        }

        /// <summary>
        /// Creates an object type from an assembly.
        /// </summary>
        /// <param name="szAssembly">The assembly containing the type</param>
        /// <param name="szType">The string name of the type to create</param>
        /// <returns>A Type object for the given assembly and type</returns>
        private static Type CreateType(String szAssembly, String szType)
        {
            Type generatedType = null;

            try
            {
                // Load in the assembly and call GetType with the passed in class name
                if (!String.IsNullOrEmpty(Path.GetDirectoryName(szAssembly)))
                {
                    generatedType = Assembly.LoadFrom(szAssembly).GetType(szType);
                }
                else
                {
                    generatedType = Assembly.Load(szAssembly).GetType(szType);
                }
            }
            catch
            {
                // Catch all exceptions here, that way the caller does not have 
                // to deal with try / catch blocks.
            }

            // Null when the assembly cannot be loaded or does not contain the type.
            return generatedType;
        }

        #endregion Methods
    }

    public abstract class BaseFactory<TType> : Factory where TType : IComparable, IFormattable, IConvertible
    {
        #region Constructors

        protected BaseFactory() { }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets supported Object type names as strings based on the passed in
        /// enumeration.
        /// </summary>
        /// <value>
        /// An array of methods for the factory based on the enumeration.
        /// </value>
        public override string[] ConstructedTypes
        {
            get
            {
                // Lists every enum member name, including those that Construct rejects or, for
                // cameras, turns into null.
                return Enum.GetNames(typeof(TType));
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns a flag indicating whether or not the factory can construct a class of the given type.
        /// </summary>
        /// <param name="type">The type of class to see if the factory can construct.</param>
        /// <returns>True if the class can be constructed, false otherwise.</returns>
        public override bool CanConstruct(Type type)
        {
            // True only for the enum type itself, not for the types of the objects it produces.
            return (object.Equals(type, typeof(TType)));
        }

        /// <summary>
        /// Returns a flag indicating whether or not the factory can construct a class of the given type.
        /// </summary>
        /// <param name="type">The name of the enumerated item to see if the factory can construct.</param>
        /// <returns>True if the class can be constructed, false otherwise.</returns>
        public override bool CanConstruct(string szType)
        {
            // Compares with the full type name, namespace included, not with a member name such as
            // "KUKA".
            return (typeof(TType).ToString() == szType);
        }

        #endregion Methods
    }
}
