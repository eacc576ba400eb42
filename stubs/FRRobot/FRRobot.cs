// Stand-in for the FANUC robot PC SDK (FRRobot COM library): no robot controller is reachable here,
// so a connection never opens and the robot reports not connected. Only the members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace FRRobot
{
    public enum FREIOTypeConstants { frDInType = 1, frDOutType = 2 }

    public enum FRECurPositionConstants { frWorldDisplayType = 0, frUserDisplayType = 1 }

    public enum FRETypeCodeConstants { frXyzWpr = 2, frExtXyzWpr = 6 }

    public interface IRobot2
    {
        FRCScatteredAccess CreateScatteredAccess(ref object[] variables);
    }

    /// <summary>The controller: Connect finds no robot, so IsConnected stays false.</summary>
    public class FRCRobot : IRobot2
    {
        public bool IsConnected { get; private set; }

        public void Connect(string hostName)
        {
            IsConnected = false;
        }

        public void Disconnect()
        {
            IsConnected = false;
        }

        public FRCCurPosition CurPosition { get; } = new FRCCurPosition();

        public FRCVars SysVariables { get; } = new FRCVars();

        public FRCIOTypes IOTypes { get; } = new FRCIOTypes();

        public FRCScatteredAccess CreateScatteredAccess(ref object[] variables)
        {
            return new FRCScatteredAccess();
        }
    }

    public class FRCCurPosition
    {
        public FRCXyzWprTable XyzWpr { get; } = new FRCXyzWprTable();
    }

    public class FRCXyzWprTable
    {
        /// <summary>
        /// Every read gives a new position with all six values at zero, whatever frame and type are
        /// asked for, while the real object reports the robot's current position.
        /// </summary>
        public FRCXyzWpr this[FRECurPositionConstants frame, FRETypeCodeConstants type] => new FRCXyzWpr();
    }

    public class FRCXyzWpr
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double W { get; set; }
        public double P { get; set; }
        public double R { get; set; }
    }

    /// <summary>A system variable; a structured one enumerates its fields.</summary>
    public class FRCVar : IEnumerable
    {
        public string FieldName { get; set; }
        public dynamic Value { get; set; }
        public bool NoRefresh { get; set; }
        public bool NoUpdate { get; set; }
        public List<FRCVar> Fields { get; } = new List<FRCVar>();
        /// <summary>
        /// Refresh and Update do nothing here, so Value keeps only what was set locally; in the
        /// real library they read from and write to the controller.
        /// </summary>
        public void Refresh() { }
        public void Update() { }
        public IEnumerator GetEnumerator() => Fields.GetEnumerator();
    }

    public class FRCVars : IEnumerable
    {
        readonly List<FRCVar> vars = new List<FRCVar>();
        public IEnumerator GetEnumerator() => vars.GetEnumerator();
    }

    public class FRCIOSignal
    {
        public int LogicalNum { get; set; }
    }

    public class FRCDigitalIOSignal : FRCIOSignal
    {
        public bool Value { get; set; }
        public bool NoRefresh { get; set; }
    }

    public class FRCIOType
    {
        public FRCIOSignals Signals { get; } = new FRCIOSignals();
    }

    public class FRCDigitalIOType : FRCIOType { }

    public class FRCIOSignals : IEnumerable
    {
        readonly List<FRCIOSignal> signals = new List<FRCIOSignal>();
        public IEnumerator GetEnumerator() => signals.GetEnumerator();
    }

    public class FRCIOTypes
    {
        readonly Dictionary<FREIOTypeConstants, FRCIOType> types = new Dictionary<FREIOTypeConstants, FRCIOType>
        {
            { FREIOTypeConstants.frDInType, new FRCDigitalIOType() },
            { FREIOTypeConstants.frDOutType, new FRCDigitalIOType() },
        };

        public FRCIOType this[FREIOTypeConstants type] => types[type];
    }

    /// <summary>Reads a set of variables at once; with no controller there is nothing to read.</summary>
    public class FRCScatteredAccess
    {
        public void Refresh()
        {
            throw new InvalidOperationException("No FANUC controller is connected.");
        }
    }
}
