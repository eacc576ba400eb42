///@file AccessControlComponent.cs
/// <summary>__CLASS__ DaltaNixSecurity contains properties common to a user-security instance.
/// To use this class, include the library DLL with the project, then drag a new __DaltaNixSecurity__
/// control onto each Windows Form in the application.
/// This class will set Function Properties, __CanEnable__ and __UserRole__.
/// The set of functions necessary for a control, menu item, or button to be enabled is defined in the __FunctionGroup__ property.
/// If the functions are enabled, and the the __CanEnable__ property is set to false, the control is disabled.
/// The UserRole property defines a role which will be checked against instead of the function group.
/// Setting Properties from an instance of DaltaNixSecurity control in a Windows form.</summary>
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using DaltaNix.Helpers;
using DaltaNix.Helpers.UIControls.OperationallyEnableable;


namespace DaltaNix.Security
{
    //Used to set Properties
    public class ExtendedProperties
    {
        /// <summary>
        /// When false, the component is disabled regardless of the user's role.
        /// </summary>
        public bool CanEnable;
        /// <summary>
        /// Defaults to a single Function.None entry; UpdateComponent reduces the list to its lowest
        /// configured role.
        /// </summary>
        public List<Function> FunctionGroup;
        /// <summary>
        /// When not None, this role replaces the function group's role in UpdateComponent.
        /// </summary>
        public UserRole Role;

        /// <summary>
        /// With the default configuration, Function.None maps to UserRole.None, so a component left
        /// at these defaults is enabled for any user once roles have been set.
        /// </summary>
        public ExtendedProperties()
        {
            CanEnable = true;
            FunctionGroup = new List<Function>();
            FunctionGroup.Add(Function.None);
            Role = UserRole.None;
        }
    }

    #region UserControl

    ///<summary>Enables or disables the extended components according to whether the current user
    ///is authorized for their function group, or for their user role if one is set.
    ///A component whose __CanEnable__ property is false is always disabled.</summary>
    [ProvideProperty("FunctionGroup", typeof(Component))]
    [ProvideProperty("CanEnable", typeof(Component))]
    [ProvideProperty("UserRole", typeof(Component))]
    public class DaltaNixSecurity : Component, IExtenderProvider
    {

        /// <summary>
        /// Tracks every live component so that NotifyUserChanged can refresh all of them. The list
        /// also serves as the lock for m_Config assignments.
        /// </summary>
        private static List<DaltaNixSecurity> m_Instances = new List<DaltaNixSecurity>();
        /// <summary>
        /// Shared by all instances. It is created on first registration, with every function except
        /// None mapped to Engineer.
        /// </summary>
        private static Dictionary<Function, UserRole> m_Config;
        /// <summary>Set once the component has been disposed</summary>
        private bool m_Disposed = false;

        /// <summary>
        /// Disposed in Dispose only when disposing is true.
        /// </summary>
        private IContainer components;

        public DaltaNixSecurity()
        {
            InitializeComponent();
            RegisterInstance(this);
        }

        /// <summary>
        /// Adding itself to the container lets the form's container dispose this component, which
        /// unregisters it.
        /// </summary>
        public DaltaNixSecurity(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
            RegisterInstance(this);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        /// <summary>
        /// Maps every Function value to the given role, except Function.None, which maps to
        /// UserRole.None. For example, passing Engineer gives {None: None, Start_Process: Engineer,
        /// and so on}.
        /// </summary>
        public static Dictionary<Function, UserRole> GetDefaultedSecurityConfiguration(UserRole role)
        {
            Dictionary<Function, UserRole> defaultConfig = new Dictionary<Function, UserRole>();
            foreach (Function function in Enum.GetValues(typeof(Security.Function)))
            {
                defaultConfig.Add(function, (function == Security.Function.None) ? UserRole.None : role);
            }
            return defaultConfig;
        }

        /// <summary>
        /// Adds this component to m_Instances; the only callers are the constructors, which pass
        /// the component itself.
        /// </summary>
        private void RegisterInstance(DaltaNixSecurity instance)
        {
            lock (m_Instances)
            {
                if (m_Config == null)
                {
                    m_Config = GetDefaultedSecurityConfiguration(UserRole.Engineer);
                }
                m_Instances.Add(this);
            }
        }

        private void UnregisterInstance(DaltaNixSecurity instance)
        {
            lock (m_Instances)
            {
                foreach (DaltaNixSecurity Inst in m_Instances)
                {
                    if (Inst == instance)
                    {
                        // Returning right after Remove keeps the foreach from advancing over a
                        // list it has just changed.
                        m_Instances.Remove(instance);
                        return;
                    }
                }
            }
        }

        /// <summary>Determines whether a GUI element should be visible based on user permissions and a given function</summary>
        /// <param name="function">The desired function; passing in Function.None returns NOT(GuestPermission)</param>
        /// <returns>The logical AND of user's level of permission and the desired function</returns>
        public static bool IsFunctionAuthorized(Function function)
        {
            // Any failure, such as a function missing from Configuration or m_Config never having
            // been created, leaves the result false.
            bool function_is_authorized = false;
            try
            {
                function_is_authorized = AccessControl.HasAuthorizationLevel(Configuration[function]);
            }
            catch (Exception)
            {
            }
            return (function_is_authorized);
        }

        /// <summary>Returns the dictionary this instance of security handler uses for determining
        /// what functions go with what user, or sets the dictionary which determines what functions are assigned to each user</summary>
        public static Dictionary<Function, UserRole> Configuration
        {
            get
            {
                // Every read removes these four functions from the shared dictionary.
                // IsFunctionAuthorized therefore returns false for them, and GetLowestUserRole
                // stops when it meets one.
                m_Config.Remove(Function.Pause_Process);
                m_Config.Remove(Function.Resume_Process);
                m_Config.Remove(Function.Reset);
                m_Config.Remove(Function.Delete_Job);
                return m_Config;
            }
            set
            {
                // The new dictionary takes effect for all instances, and every registered
                // component is then re-evaluated against it.
                lock (m_Instances)
                {
                    // Update
                    m_Config = value;
                }
                NotifyUserChanged();
            }
        }

        /// <summary>
        /// Reports whether any live instance has settings for this component; GetSecurityObject
        /// does the same search but returns the owning instance.
        /// </summary>
        public static bool ContainsComponent(Component component)
        {
            lock (m_Instances)
            {
                foreach (DaltaNixSecurity instance in DaltaNixSecurity.m_Instances)
                {
                    foreach (Component comp in instance.m_Properties.Keys)
                    {
                        if (comp == component)
                        {
                            return (true);
                        }
                    }
                }
                return (false);
            }
        }

        /// <summary>
        /// Quietly does nothing when no instance holds settings for the component.
        /// </summary>
        public static void SetCanEnableEx(Component component, bool enable)
        {
            DaltaNixSecurity instance = GetSecurityObject(component);
            if (instance == null)
            {
                return;
            }
            instance.SetCanEnable(component, enable);
        }

        /// <summary>
        /// Takes the instance-list lock first and then each instance's m_Properties lock. It
        /// returns the first instance that has settings for the component.
        /// </summary>
        private static DaltaNixSecurity GetSecurityObject(Component component)
        {
            lock (m_Instances)
            {
                foreach (DaltaNixSecurity instance in DaltaNixSecurity.m_Instances)
                {
                    lock (instance.m_Properties)
                    {
                        foreach (Component comp in instance.m_Properties.Keys)
                        {
                            if (comp == component)
                            {
                                return instance;
                            }
                        }
                    }
                }
            }
            return null;
        }

        #region DaltaNix Global Functions
        /// <summary>Updates whole page</summary>
        public static void NotifyUserChanged()
        {
            List<DaltaNixSecurity> instances;
            lock (m_Instances)
            {
                // The list is copied so that UpdateComponents, which may block on Invoke to a UI
                // thread, runs without holding the instance lock.
                instances = new List<DaltaNixSecurity>(m_Instances);
            }
            foreach (DaltaNixSecurity security in instances)
            {
                security.UpdateComponents();
            }
        } // end notify-user-changed
        #endregion

        #region IEXTENDERPROVIDER IMPLEMENTATION

        /// <summary>
        /// Every non-null Component receives the FunctionGroup, CanEnable and UserRole properties.
        /// </summary>
        public Boolean CanExtend(Object extendee)
        {
            if (extendee == null)
                return false;
            else if (extendee is Component)
                return true;

            return false;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Per-component settings, filled lazily. The dictionary also serves as the lock that
        /// setters take.
        /// </summary>
        private Dictionary<Component, ExtendedProperties> m_Properties = new Dictionary<Component, ExtendedProperties>();

        /// <summary>
        /// Creates and stores default settings on first access, so even a getter adds an entry.
        /// Callers hold the m_Properties lock.
        /// </summary>
        private ExtendedProperties GetProperties(Component component)
        {
            if (!m_Properties.ContainsKey(component))
            {
                ExtendedProperties prop = new ExtendedProperties();
                m_Properties.Add(component, prop);
            }
            return (m_Properties[component]);
        }

        [Localizable(false)]
        public Function[] GetFunctionGroup(Component component)
        {
            // A null component gets a one-element array holding the enum's default value, and
            // nothing is stored.
            if (component == null)
                return new Function[1];

            lock (m_Properties)
            {
                return GetProperties(component).FunctionGroup.ToArray();
            }
        }

        public void SetFunctionGroup(Component component, Function[] funcs)
        {
            if (component == null)
                return;

            lock (m_Properties)
            {
                ExtendedProperties prop = GetProperties(component);
                // The existing list is cleared and refilled rather than replaced, then the
                // component is re-evaluated straight away.
                prop.FunctionGroup.Clear();
                foreach (Function f in funcs)
                {
                    prop.FunctionGroup.Add(f);
                }
                UpdateComponent(component);
            }
        }

        [Localizable(false)]
        public Boolean GetCanEnable(Component component)
        {
            if (component == null)
                return false;

            lock (m_Properties)
            {
                return GetProperties(component).CanEnable;
            }
        }

        public void SetCanEnable(Component component, Boolean enable)
        {
            if (component == null)
                return;

            lock (m_Properties)
            {
                GetProperties(component).CanEnable = enable;
                UpdateComponent(component);
            }
        }

        public void SetUserRole(Component component, UserRole role)
        {
            if (component == null)
                return;

            lock (m_Properties)
            {
                GetProperties(component).Role = role;
                UpdateComponent(component);
            }
        }
        /// <summary>
        /// Returns the lowest configured role among the functions, starting from Engineer, so an
        /// empty list yields Engineer. For example, [Start_Process, None] with the default
        /// configuration gives Engineer and then None. A function missing from m_Config stops the
        /// scan at the lowest role found so far.
        /// </summary>
        private UserRole GetLowestUserRole(List<Function> funcs)
        {
            UserRole lowestRole = UserRole.Engineer;
            try
            {
                // If more than one function is in group, roles are compared
                foreach (Function f in funcs)
                {
                    if (m_Config[f] < lowestRole)
                        lowestRole = m_Config[f];
                }
            }
            catch (Exception)
            {
                // Return the lowest role found so far
            }
            return (lowestRole);
        }
        #endregion

        #region Private Methods

        /// <summary>Separated from whole page update to faciliate sub-controls of controls</summary>
        /// <param name="component">Obtain properties specified by the given parameter</param>
        public void UpdateComponent(Component component, Component componentParent = null)
        {
            bool guestPermission = false;
            bool enable = false;
            lock (this)
            {
                // A null component, design mode, or a parent with no stored settings all return
                // without touching the component.
                if (component == null)
                    return;

                if (DesignMode)
                    return;

                if (componentParent == null)
                {
                    // When a parent is given, the child is enabled or disabled according to the
                    // parent's settings.
                    componentParent = component;
                }

                if (!m_Properties.ContainsKey(componentParent))
                    return;

                var funcGroup = m_Properties[componentParent].FunctionGroup;
                UserRole lowestFunctionRole = GetLowestUserRole(funcGroup);
                UserRole dialogRole = m_Properties[componentParent].Role;
                UserRole lowestPermittedRole = lowestFunctionRole;
                // A role set on the component overrides the role derived from its function group.
                // For example, a group that resolves to Engineer but has Role set to None is
                // checked against None.
                if (dialogRole != UserRole.None)
                {
                    lowestPermittedRole = dialogRole;
                }

                // The role check and the CanEnable read happen under the lock; the enabling itself
                // happens after the lock is released.
                guestPermission = AccessControl.HasAuthorizationLevel(lowestPermittedRole);
                enable = m_Properties[componentParent].CanEnable;
            }

            if (guestPermission && enable)
            {
                // Components that implement ISynchronizeInvoke and report InvokeRequired are
                // changed on their own thread through a blocking Invoke. All others are changed
                // directly on the calling thread.
                var instance = component as ISynchronizeInvoke;
                if (instance != null)
                {
                    if (instance.InvokeRequired)
                    {
                        instance.Invoke(new GenericDelegate<Component, bool>(EnableComponent), new object[] { component, true });
                        return;
                    }
                    else
                    {
                        Enable(component, true);
                        return;
                    }
                }
                else
                {
                    Enable(component, true);
                    return;
                }
            }
            else
            {
                var instance = component as ISynchronizeInvoke;
                if (instance != null)
                {
                    if (instance.InvokeRequired)
                    {
                        instance.Invoke(new GenericDelegate<Component, bool>(EnableComponent), new object[] { component, false });
                        return;
                    }
                    else
                    {
                        Enable(component, false);
                        return;
                    }
                }
                else
                {
                    Enable(component, false);
                    return;
                }
            }
        }

        /// <summary>
        /// Serves as the delegate target for the Invoke calls in UpdateComponent.
        /// </summary>
        private void EnableComponent(Component ctrl, bool enable)
        {
            Enable(ctrl, enable);
        }

        /// <summary>
        /// Types are tested in order. A component implementing IControlOperationallyEnabled gets
        /// IsOperationallyEnabled set, even if it is also a Control. A component matching none of
        /// the types is left unchanged.
        /// </summary>
        private void Enable(Component component, bool bEnable)
        {
            var opControl = component as IControlOperationallyEnabled;
            if (opControl != null)
            {
                opControl.IsOperationallyEnabled = bEnable;
                return;
            }

            var toolbarBtn = component as ToolBarButton;
            if (toolbarBtn != null)
            {
                toolbarBtn.Enabled = bEnable;
                return;
            }

            var menuItem = component as MenuItem;
            if (menuItem != null)
            {
                menuItem.Enabled = bEnable;
                return;
            }

            var toolstripItem = component as ToolStripItem;
            if (toolstripItem != null)
            {
                toolstripItem.Enabled = bEnable;
                return;
            }

            var control = component as Control;
            if(control != null)
            {
                control.Enabled = bEnable;
            }
        }
        #endregion


        /// <summary>Updates all components that need updating</summary>
        public void UpdateComponents()
        {
            // Each stored component is evaluated as its own parent, using its own settings.
            foreach (Component component in m_Properties.Keys)
            {
                UpdateComponent(component);
            }
        }

        #region DISPOSE
        protected override void Dispose(Boolean disposing)
        {
            // The flag makes repeated Dispose calls do nothing. The finally block sets it and
            // calls the base Dispose even if unregistering throws.
            if (!m_Disposed)
            {
                try
                {
                    if (disposing && (components != null))
                    {
                        components.Dispose();
                    }

                    // Unregistering happens whether or not disposing is true, so NotifyUserChanged
                    // stops reaching this instance either way.
                    UnregisterInstance(this);
                }
                finally
                {
                    m_Disposed = true;
                    base.Dispose(disposing);
                }
            }
        }

        #endregion
    } //ControlDaltaNixSecurity
    #endregion
} // end namespace
