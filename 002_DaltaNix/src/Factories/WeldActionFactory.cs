/*
 * Maps the name of a WeldActionType member to a new, default-constructed weld action object. The
 * factory is one shared instance handed out by GetInstance, and every Construct call builds a
 * fresh action, so callers never get the same action object twice from it. The name is parsed with
 * Enum.Parse, which throws for unknown names, and the switch throws a plain Exception for any
 * parsed member it does not list. The params array is accepted to fit the common factory signature
 * but ignored.
 */
using System;
using System.Collections.Generic;
using DaltaNix.Welding;
using DaltaNix.Welding.Actions;
using DaltaNix.Helpers;

namespace DaltaNix.Factories
{
    public class WeldActionFactory:BaseFactory<WeldActionType>
    {
        #region Private Fields

        private static WeldActionFactory m_Obj;
        static private Dictionary<WeldActionType, WeldAction> actionsCollection = new Dictionary<WeldActionType,WeldAction>();

        #endregion Private Fields

        #region Constructors

        private WeldActionFactory() { }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Get Instance of the front end factory class
        /// </summary>
        public static WeldActionFactory GetInstance()
        {
            if (m_Obj == null)
            {
                m_Obj = new WeldActionFactory();
            }
            return m_Obj;
        }

        public override object Construct(string szType, params object[] param)
        {
            // For example "DelayAction" parses to WeldActionType.DelayAction and produces a new
            // DelayAction, while "delayaction" throws because the match is case-sensitive.
            WeldActionType type = (WeldActionType)Enum.Parse(typeof(WeldActionType), szType);
            object action = null;

            // Each case maps one enum member to the class of the same name, so a member added to
            // WeldActionType also needs a case here or the default throws.
            switch (type)
            {
                case WeldActionType.NoAction:
                    action = new NoAction();
                    break;
                case WeldActionType.DelayAction:
                    action = new DelayAction();
                    break;
                case WeldActionType.UserAction:
                    action = new UserAction();
                    break;
                case WeldActionType.ParkAtAction:
                    action = new ParkAtAction();
                    break;
                case WeldActionType.StageMotionAction:
                    action = new StageMotionAction();
                    break;
                case WeldActionType.ScanPackAction:
                    action = new ScanPackAction();
                    break;
                case WeldActionType.InstantDataAction:
                    action = new InstantDataAction();
                    break;
                case WeldActionType.ResetTrackingAction:
                    action = new ResetTrackingAction();
                    break;
                case WeldActionType.SetCoordinationFlagsAction:
                    action = new SetCoordinationFlagsAction();
                    break;
                case WeldActionType.SetCoordinationModeAction:
                    action = new SetCoordinationModeAction();
                    break;
                // FANUC Specific Actions
                case WeldActionType.LoadRegisterAction:
                    action = new LoadRegisterAction();
                    break;
                case WeldActionType.WriteRegisterAction:
                    action = new WriteRegisterAction();
                    break;
                case WeldActionType.GoToGroupAction:
                    action = new GoToGroupAction();
                    break;
                case WeldActionType.ExitAction:
                    action = new ExitAction();
                    break;
                case WeldActionType.WaitAction:
                    action = new WaitAction();
                    break;
                case WeldActionType.LDDAction:
                    action = new LDDAction();
                    break;


                default:
                    // The exception has no message, so the type name that failed is not reported
                    // to the caller.
                    throw new Exception();
            }
            return action;
        }
    }

    #endregion Methods
}
