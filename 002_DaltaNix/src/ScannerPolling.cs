/*
 * Acts as a static hub of change notifications. Each of the nineteen public delegate fields holds
 * the handler chain for one kind of update. A matching static event with explicit add and remove
 * accessors lets subscribers attach and detach without being handed the field. No instance state
 * is involved, so all subscribers and callers share the same chains across the program. The fields
 * are public, so code can also invoke a field directly to raise its update, or assign it, which
 * replaces every handler already attached.
 */
using DaltaNix.Helpers;
using System.Collections.Generic;

#pragma warning disable 0169
#pragma warning disable 0414

namespace DaltaNix
{
    public class ScannerPolling
    {

        /// <summary>
        /// A field is null until its first handler is added and becomes null again once the last is
        /// removed, so any direct invocation needs a null check such as ?.Invoke.
        /// </summary>
        public static GenericDelegate<PortIOStatus> portFUpdateEvent;
        /// <summary>
        /// Unlike the F and A port fields, this chain's handlers also receive a uint alongside the
        /// PortIOStatus.
        /// </summary>
        public static GenericDelegate<PortIOStatus, uint> portCUpdateEvent;
        public static GenericDelegate<PortIOStatus> portAUpdateEvent;
        public static GenericDelegate<uint> fullPortBUpdateEvent;
        public static GenericDelegate<uint> portSUpdateEvent;
        public static GenericDelegate<uint> portHUpdateEvent;
        public static GenericDelegate<int, int, int> fieldbusOffsetUpdateEvent;
        public static GenericDelegate<float> temperatureUpdateEvent;
        public static GenericDelegate<float> windowAmpUpdateEvent;
        /// <summary>
        /// The three floats are passed by position only, so subscribers and the invoking code must
        /// agree on their order.
        /// </summary>
        public static GenericDelegate<float, float, float> stagePositionUpdateEvent;
        public static GenericDelegate<LaserStatus> laserStatusUpdateEvent;
        public static GenericDelegate<bool> airFlowStatusUpdateEvent;
        public static GenericDelegate<float> photoUpdateEvent;
        public static GenericDelegate<InterfaceBoards> interfaceBoardUpdateEvent;
        /// <summary>
        /// Dictionary is a reference type, so every handler in the chain receives the same
        /// dictionary instance from one invocation.
        /// </summary>
        public static GenericDelegate<Dictionary<uint, string>> updateFieldbusStatusBits;
        public static GenericDelegate<float> updateHeadVoltage;
        public static GenericDelegate<string, uint> updateHeadType;
        public static GenericDelegate<uint> updateHeadStatus;
        /// <summary>
        /// Uses the non-generic form of GenericDelegate, unlike the other eighteen fields.
        /// </summary>
        public static GenericDelegate resendHeadStatusEvents;

        /// <summary>
        /// Each accessor forwards to its field: += combines the new handler onto the chain and -=
        /// removes the last matching occurrence, so a handler added twice runs twice until it is
        /// removed twice.
        /// </summary>
        public static event GenericDelegate<PortIOStatus> PortFUpdateEvent
        {
            add => portFUpdateEvent += value;
            remove => portFUpdateEvent -= value;
        }

        public static event GenericDelegate<PortIOStatus, uint> PortCUpdateEvent
        {
            add => portCUpdateEvent += value;
            remove => portCUpdateEvent -= value;
        }

        public static event GenericDelegate<PortIOStatus> PortAUpdateEvent
        {
            add => portAUpdateEvent += value;
            remove => portAUpdateEvent -= value;
        }

        public static event GenericDelegate<uint> FullPortBUpdateEvent
        {
            add => fullPortBUpdateEvent += value;
            remove => fullPortBUpdateEvent -= value;
        }

        public static event GenericDelegate<uint> PortSUpdateEvent
        {
            add => portSUpdateEvent += value;
            remove => portSUpdateEvent -= value;
        }

        public static event GenericDelegate<uint> PortHUpdateEvent
        {
            add => portHUpdateEvent += value;
            remove => portHUpdateEvent -= value;
        }

        public static event GenericDelegate<int, int, int> FieldbusOffsetUpdateEvent
        {
            add => fieldbusOffsetUpdateEvent += value;
            remove => fieldbusOffsetUpdateEvent -= value;
        }

        public static event GenericDelegate<float> TemperatureUpdateEvent
        {
            add => temperatureUpdateEvent += value;
            remove => temperatureUpdateEvent -= value;
        }

        public static event GenericDelegate<float> WindowAmpUpdateEvent
        {
            add => windowAmpUpdateEvent += value;
            remove => windowAmpUpdateEvent -= value;
        }

        public static event GenericDelegate<float, float, float> StagePositionUpdateEvent
        {
            add => stagePositionUpdateEvent += value;
            remove => stagePositionUpdateEvent -= value;
        }

        public static event GenericDelegate<LaserStatus> LaserStatusUpdateEvent
        {
            add => laserStatusUpdateEvent += value;
            remove => laserStatusUpdateEvent -= value;
        }

        public static event GenericDelegate<bool> AirFlowStatusUpdateEvent
        {
            add => airFlowStatusUpdateEvent += value;
            remove => airFlowStatusUpdateEvent -= value;
        }

        public static event GenericDelegate<float> PhotoUpdateEvent
        {
            add => photoUpdateEvent += value;
            remove => photoUpdateEvent -= value;
        }

        public static event GenericDelegate<InterfaceBoards> InterfaceBoardUpdateEvent
        {
            add => interfaceBoardUpdateEvent += value;
            remove => interfaceBoardUpdateEvent -= value;
        }

        public static event GenericDelegate<Dictionary<uint, string>> UpdateFieldbusStatusBits
        {
            add => updateFieldbusStatusBits += value;
            remove => updateFieldbusStatusBits -= value;
        }

        public static event GenericDelegate<float> UpdateHeadVoltage
        {
            add => updateHeadVoltage += value;
            remove => updateHeadVoltage -= value;
        }

        public static event GenericDelegate<string, uint> UpdateHeadType
        {
            add => updateHeadType += value;
            remove => updateHeadType -= value;
        }

        public static event GenericDelegate<uint> UpdateHeadStatus
        {
            add => updateHeadStatus += value;
            remove => updateHeadStatus -= value;
        }

        /// <summary>
        /// Removing a handler that was never added leaves the chain unchanged rather than throwing.
        /// </summary>
        public static event GenericDelegate ResendHeadStatusEvents
        {
            add => resendHeadStatusEvents += value;
            remove => resendHeadStatusEvents -= value;
        }
    }
}
