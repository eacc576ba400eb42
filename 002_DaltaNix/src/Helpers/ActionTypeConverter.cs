/*
 * Controls how weld actions appear in a property grid. ConvertTo gives an empty summary string for
 * the listed action types, so their expandable row shows no text beside it. GetProperties builds
 * the child rows. It takes the value's descriptors and walks them once in their original order. It
 * drops entries by action type and by the action's current settings, and it keeps only browsable
 * ones. Because the filter reads live state such as UsingVariables or WriteRegisterMethodType, the
 * visible rows change as soon as the grid asks again after that state changes.
 */
namespace DaltaNix.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using DaltaNix.Welding;
    using DaltaNix.Welding.Actions;

    /// <summary>
    /// Type converter for data conversion togrid.
    /// </summary>
    public class ActionTypeConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Converts given value object to specified type.
        /// </summary>
        /// <param name="context">Optional context information.</param>
        /// <param name="culture">Culture to be used instead default culture.</param>
        /// <param name="value">Value/object to be converted.</param>
        /// <param name="destType">Destination type.</param>
        /// <returns>Converted object.</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // Each check needs both conditions. A string request for a type not named below, or
            // any non-string destination, falls through to the base ExpandableObjectConverter
            // behaviour.
            if (destType == typeof(string) && value is NoAction)
            {
                return string.Empty;
            }

            if (destType == typeof(string) && value is DelayAction)
            {
                return string.Empty;
            }

            if (destType == typeof(string) && value is UserAction)
            {
                return string.Empty;
            }

            if (destType == typeof(string) && value is SerialPortAction)
            {
                return string.Empty;
            }

            if (destType == typeof(string) && value is EthernetAction)
            {
                return string.Empty;
            }

            if (destType == typeof(string) && value is ScanPackAction)
            {
                return string.Empty;
            }

            if (destType == typeof(string) && value is InstantDataAction)
            {
                return string.Empty;
            }

            if (destType == typeof(string) && value is ResetTrackingAction)
            {
                return string.Empty;
            }

            if (destType == typeof(string) && value is SetCoordinationFlagsAction)
            {
                return string.Empty;
            }

            if (destType == typeof(string) && value is SetCoordinationModeAction)
            {
                return string.Empty;
            }

            if (destType == typeof(string) && value is DirectoryWatcherAction)
            {
                return string.Empty;
            }

            if (destType == typeof(string) && value is LoadRegisterAction)
            {
                return string.Empty;
            }

            if (destType == typeof(string) && value is WriteRegisterAction)
            {
                return string.Empty;
            }

            if (destType == typeof(string) && value is ParkAtAction)
            {
                return string.Empty;
            }

            if (destType == typeof(string) && value is StageMotionAction)
            {
                return string.Empty;
            }

            if (destType == typeof(string) && value is UpdateRegisterAction)
            {
                return string.Empty;
            }

            if (destType == typeof(string) && value is GoToGroupAction)
            {
                return string.Empty;
            }

            if (destType == typeof(string) && value is ExitAction)
            {
                return string.Empty;
            }

            if (destType == typeof(string) && value is WaitAction)
            {
                return string.Empty;
            }

            if (destType == typeof(string) && value is LDDAction)
            {
                return string.Empty;
            }

            if (destType == typeof(string) && value is ConcatenateRegisterAction)
            {
                return string.Empty;
            }

            // Reached for every other destination type or value, including action types missing
            // from the chain above.
            return base.ConvertTo(context, culture, value, destType);
        }

        /// <summary>
        /// Gets collection properties for the specific type value.
        /// </summary>
        /// <param name="context">Optional context information.</param>
        /// <param name="value">Value/object for which properties needs to be return.</param>
        /// <param name="attributes"> Attribute array used as a filter.</param>
        /// <returns>Collection of valid property descriptors.</returns>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Passing false means a custom type descriptor on the value, if it has one, is used to
            // produce the candidate list.
            PropertyDescriptorCollection collection = TypeDescriptor.GetProperties(value, false);
            List<PropertyDescriptor> list = new List<PropertyDescriptor>();
            // A direct cast, so a non-null value that is not a WeldAction throws
            // InvalidCastException rather than returning an empty collection.
            WeldAction wa = (WeldAction)value;
            for (int i = 0; i < collection.Count; i++)
            {
                // Compares against the name HelperMethods.GetVariableName yields for the
                // ActionTimeOut expression. The timeout row is hidden for this type and for the
                // three types checked next; every other action keeps it if it is browsable.
                if (collection[i].Name == HelperMethods.GetVariableName<float>(() => wa.ActionTimeOut) && wa is NoAction)
                {
                    continue;
                }

                if (collection[i].Name == HelperMethods.GetVariableName<float>(() => wa.ActionTimeOut) && wa is ExitAction)
                {
                    continue;
                }

                if (collection[i].Name == HelperMethods.GetVariableName<float>(() => wa.ActionTimeOut) && wa is GoToGroupAction)
                {
                    continue;
                }

                if (collection[i].Name == HelperMethods.GetVariableName<float>(() => wa.ActionTimeOut) && wa is DelayAction)
                {
                    continue;
                }

                if (wa is ParkAtAction)
                {
                    ParkAtAction thisWaCast = (ParkAtAction)wa;
                    // In C# the && operator binds tighter than ||, so each UsingVariables test
                    // applies only to its own name. With UsingVariables true, ParkAt is hidden and
                    // the three RegVar rows stay. With it false, ParkAt stays and the RegVar rows
                    // are hidden. The ParkAtX/Y/ZRegister rows are hidden in both cases.
                    if (collection[i].Name == HelperMethods.GetVariableName(() => thisWaCast.ParkAt) && thisWaCast.UsingVariables
                    || collection[i].Name == HelperMethods.GetVariableName(() => thisWaCast.ParkAtXRegisterRegVar) && !thisWaCast.UsingVariables
                    || collection[i].Name == HelperMethods.GetVariableName(() => thisWaCast.ParkAtYRegisterRegVar) && !thisWaCast.UsingVariables
                    || collection[i].Name == HelperMethods.GetVariableName(() => thisWaCast.ParkAtZRegisterRegVar) && !thisWaCast.UsingVariables
                    || collection[i].Name == HelperMethods.GetVariableName(() => thisWaCast.ParkAtXRegister)
                    || collection[i].Name == HelperMethods.GetVariableName(() => thisWaCast.ParkAtYRegister)
                    || collection[i].Name == HelperMethods.GetVariableName(() => thisWaCast.ParkAtZRegister))
                    {
                        continue;
                    }
                }

                if (wa is WriteRegisterAction)
                {
                    WriteRegisterAction thisWaCast = (WriteRegisterAction)wa;
                    // Delimiter is hidden only when the write method is SiemensPLC; for any other
                    // method type it stays visible.
                    if (collection[i].Name == HelperMethods.GetVariableName(() => thisWaCast.Delimiter) && thisWaCast.WriteRegisterMethodType == WriteRegisterMethodTypes.SiemensPLC)
                    {
                        continue;
                    }

                    // WriteFrom is dropped for every WriteRegisterAction, whatever its settings.
                    if (collection[i].Name == HelperMethods.GetVariableName(() => thisWaCast.WriteFrom))
                    {
                        continue;
                    }
                }

                if (wa is GoToGroupAction)
                {
                    GoToGroupAction thisWaCast = (GoToGroupAction)wa;
                    // Only a GoToGroupRegister method triggers this rule. Any other
                    // GoToGroupMethod object, or null, leaves the collection untouched here.
                    if (thisWaCast.GoToGroupMethod is GoToGroupRegister)
                    {
                        GoToGroupRegister r = (GoToGroupRegister)thisWaCast.GoToGroupMethod;
                        // The name comes from the register method's GoTo member, but it is
                        // compared with the action's own descriptor names. A property of the
                        // action that has the same name is what gets skipped.
                        if (collection[i].Name == HelperMethods.GetVariableName(() => r.GoTo))
                        {
                            continue;
                        }
                    }
                }

                if (wa is ScanPackAction)
                {
                    ScanPackAction thisWaCast = (ScanPackAction)wa;
                    // Uses the same visibility rule as ParkAtAction, but reads UsingVariables and
                    // the member names from the ParkAtParameter object instead of from the action.
                    // Other FunctionParameter types skip this block.
                    if (thisWaCast.FunctionParameter is ScanPackAction.ParkAtParameter)
                    {
                        ScanPackAction.ParkAtParameter r = (ScanPackAction.ParkAtParameter)thisWaCast.FunctionParameter;
                        if (collection[i].Name == HelperMethods.GetVariableName(() => r.ParkAt) && r.UsingVariables
                        || collection[i].Name == HelperMethods.GetVariableName(() => r.ParkAtXRegisterRegVar) && !r.UsingVariables
                        || collection[i].Name == HelperMethods.GetVariableName(() => r.ParkAtYRegisterRegVar) && !r.UsingVariables
                        || collection[i].Name == HelperMethods.GetVariableName(() => r.ParkAtZRegisterRegVar) && !r.UsingVariables
                        || collection[i].Name == HelperMethods.GetVariableName(() => r.ParkAtXRegister)
                        || collection[i].Name == HelperMethods.GetVariableName(() => r.ParkAtYRegister)
                        || collection[i].Name == HelperMethods.GetVariableName(() => r.ParkAtZRegister))
                        {
                            continue;
                        }
                    }
                }

                if (wa is DelayAction)
                {
                    // For DelayAction a non-browsable descriptor is skipped at this point, before
                    // the general browsable check below.
                    if (!collection[i].IsBrowsable)
                    {
                        continue;
                    }
                }

                // This is the final gate for every action type. A descriptor that survived the
                // type-specific rules is still left out if it is not browsable.
                if (collection[i].IsBrowsable)
                {
                    list.Add(collection[i]);
                }
            }

            // The returned collection is a new one built from the filtered list. The original
            // collection from TypeDescriptor is not changed, and the surviving descriptors keep
            // their original order.
            return new PropertyDescriptorCollection(list.ToArray());
        }
    }
}
