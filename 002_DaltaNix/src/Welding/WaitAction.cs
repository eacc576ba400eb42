/*
 * Defines a sequence action that blocks until a hardware condition is met, with the condition
 * chosen from a set of wait method objects. Setting WaitForMethodTypes builds the matching method,
 * and Execute passes it the scan pack and runs it on the calling thread. The port-based waits
 * start a background thread that polls scan pack port A every 100 ms and signals an AutoResetEvent
 * the caller waits on. AbortOperation clears the shared keepThreadGoing flag to end polling and
 * sets the event so that the blocked caller returns.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Drawing.Design;
using DaltaNix.Helpers;
using DaltaNix.Helpers.UITypeEditors;

namespace DaltaNix.Welding
{
    [Serializable]
    [DisplayNameLocalized(typeof(Properties.Resources), "WaitAction")]
    public class WaitAction : WeldAction
    {
        private WaitForMethodTypes waitForMethodTypes;
        [TypeConverter(typeof(EnumDataConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "WaitForMethodTypesDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "WaitForMethodTypes")]
        public WaitForMethodTypes WaitForMethodTypes
        {
            get
            {
                return waitForMethodTypes;
            }
            // Each assignment builds a new wait method and drops settings such as PortABit or
            // WaitFor held by the previous one.
            set
            {
                waitForMethodTypes = value;
                switch (waitForMethodTypes)
                {
                    case WaitForMethodTypes.WaitForDone:
                        WaitForMethod = new WaitForDone(this);
                        break;

                    case WaitForMethodTypes.PortABitAction:
                        WaitForMethod = new WaitForPortABit(this);
                        break;

                    case WaitForMethodTypes.WaitForStrobe:
                        WaitForMethod = new WaitForStrobe(this);
                        break;
                }
            }
        }

        [DescriptionLocalized(typeof(Properties.Resources), "WaitForMethodDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "WaitForMethod")]
        [TypeConverter(typeof(WaitForMethodDataConverter))]
        public WaitForMethod WaitForMethod { get; set; }

        public WaitAction()
        {
            WaitForMethodTypes = WaitForMethodTypes.WaitForDone;
        }

        /// <summary>
        /// Marks the start time indeterminate before the dry-run check; in a dry run no wait
        /// happens. Returns true whether the wait matched or was aborted.
        /// </summary>
        public override bool Execute()
        {
            base.Execute();

            Globals.SequenceData.WeldIndeterminateStartTime = true;

            if (Globals.SequenceData.LDDRecordingDryRunEnabled)
            {
                return true;
            }

            WaitForMethod.ScanPack = scanPack;
            WaitForMethod.Execute();
            return true;
        }

        public override void AbortOperation()
        {
            base.AbortOperation();
            WaitForMethod.AbortOperation();
            scanPack.AbortOperation = true;
        }
    }

    [Serializable]
    public class WaitForMethod
    {
        [NonSerialized]
        public ScanPack ScanPack;

        /// <summary>
        /// Shared between the caller and the polling thread; abort sets it false to stop the loop
        /// at its next check.
        /// </summary>
        protected bool keepThreadGoing;

        [Browsable(false)]
        public WaitAction Parent { get; set; }

        public WaitForMethod(WaitAction p)
        {
            Parent = p;
            keepThreadGoing = true;
        }

        public virtual bool Execute()
        {
            // Re-armed on every run so that an abort from an earlier run does not end this one at
            // once.
            keepThreadGoing = true;
            return true;
        }

        public virtual void AbortOperation()
        {
            keepThreadGoing = false;
        }
    }

    [Serializable]
    public class WaitForDone : WaitForMethod
    {
        public WaitForDone(WaitAction p) : base(p)
        {
        }

        public override bool Execute()
        {
            base.Execute();
            ScanPack.Wait(0);
            ScanPack.WaitForFIFOToBeEmpty(true);
            return true;
        }

        public override void AbortOperation()
        {
            base.AbortOperation();
        }
    }

    [Serializable]
    public class WaitForPortABit : WaitForMethod
    {
        private uint portABit = 0;
        [Editor(typeof(BitSelectorUITypeEditor), typeof(UITypeEditor)), DescriptionLocalized(typeof(Properties.Resources), "PortABitDescription"), DisplayNameLocalized(typeof(Properties.Resources), "PortABit")]
        public uint PortABit
        {
            get
            {
                return portABit;
            }
            // Clamps to 0–31, one bit of a 32-bit port; for example, 40 is stored as 31. Because
            // the value is unsigned, the lower bound only ever matches 0.
            set
            {
                portABit = value;
                if (portABit >= 31)
                {
                    portABit = 31;
                }
                if (portABit <= 0)
                {
                    portABit = 0;
                }
            }
        }

        /// <summary>
        /// The level the selected bit must reach: true waits for 1, false waits for 0.
        /// </summary>
        [Editor(typeof(CheckBoxInPropertyGridEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Properties.Resources), "WaitForDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "WaitFor")]
        public bool WaitFor { get; set; }

        [NonSerialized]
        private AutoResetEvent commandReceivedEvent;

        public WaitForPortABit(WaitAction p) : base(p)
        {
            portABit = 0;
        }

        public override bool Execute()
        {
            base.Execute();

            Globals.SequenceData.WeldIndeterminateStartTime = true;

            commandReceivedEvent = new AutoResetEvent(false);
            commandReceivedEvent.Reset();
            // The base has just set the flag true, so this fires only if an abort landed in
            // between; the wait below then returns at once.
            if (!keepThreadGoing)
            {
                commandReceivedEvent.Set();
            }
            Thread t = new Thread(new ParameterizedThreadStart(Poll))
            {
                IsBackground = true,
                Priority = ThreadPriority.AboveNormal
            };
            t.Start(this);
            // Blocks until Poll sees a match or AbortOperation sets the event.
            commandReceivedEvent.WaitOne();
            return true;
        }

        private void Poll(object state)
        {
            uint portA = 99;
            while (keepThreadGoing)
            {
                ScanPack.GetPortA(0, ref portA);
                // Shifting then masking isolates one bit; for example, portA 8 with PortABit 3
                // gives 1, which matches when WaitFor is true.
                if (Convert.ToBoolean((portA >> (int)PortABit & 0x1)) == WaitFor)
                {
                    commandReceivedEvent.Set();
                    break;
                }
                // Polling every 100 ms bounds how late a bit change is seen.
                Thread.Sleep(100);
            }
        }

        public override void AbortOperation()
        {
            // Clearing the flag ends Poll and setting the event releases Execute; the event is
            // null until the first Execute.
            base.AbortOperation();
            if (commandReceivedEvent != null)
            {
                commandReceivedEvent.Set();
            }
        }
    }

    [Serializable]
    public class WaitForStrobe : WaitForMethod
    {
        private uint portABit = 0;

        [NonSerialized]
        private AutoResetEvent waitForStrobeEvent;

        public WaitForStrobe(WaitAction p) : base(p)
        {
            portABit = 0;
        }

        public override bool Execute()
        {
            base.Execute();

            Globals.SequenceData.WeldIndeterminateStartTime = true;

            // Port F is set with 1 before waiting and cleared with 1 once the wait ends, whether
            // by strobe or by abort.
            ScanPack.SetPortF(1);
            ScanPack.Wait(0);
            waitForStrobeEvent = new AutoResetEvent(false);
            waitForStrobeEvent.Reset();
            if (!keepThreadGoing)
            {
                waitForStrobeEvent.Set();
            }
            Thread t = new Thread(new ParameterizedThreadStart(WaitingForStrobe))
            {
                IsBackground = true,
                Priority = ThreadPriority.AboveNormal
            };
            t.Start(this);
            waitForStrobeEvent.WaitOne();
            ScanPack.ClearPortF(1);
            ScanPack.Wait(0);
            return true;
        }

        private void WaitingForStrobe(object state)
        {
            uint portA = 99;
            while (keepThreadGoing)
            {
                ScanPack.GetPortA(0, ref portA);
                // Only bit 0 of port A counts as the strobe, so any odd portA value releases the
                // wait.
                if (Convert.ToBoolean((portA >> 0 & 0x1)))
                {
                    waitForStrobeEvent.Set();
                    break;
                }
                Thread.Sleep(100);
            }
        }

        public override void AbortOperation()
        {
            base.AbortOperation();
            // Stops the polling loop and releases Execute, which then clears port F.
            if (waitForStrobeEvent != null)
            {
                waitForStrobeEvent.Set();
            }
        }
    }
}
