/*
 * Decodes protobuf bytes into a small tree of message classes without generated code. A Builder
 * creates a fresh message and MergeFrom walks the tags of the input. Each class's ReadField
 * override claims the field numbers it keeps, reading scalars directly and nested messages through
 * ReadMessage, which decodes the length-prefixed bytes as a new message of the field's type. Every
 * unclaimed field is skipped. The generic parameter is the message class itself, so each class
 * gets its own DefaultInstance and Builder.
 */
using Google.Protobuf;

namespace abb.egm
{
    /// <summary>
    /// The messages of egm.proto that Egm.cs describes. Each reads the protobuf wire format; the
    /// fields the robot class reads are kept with their Has flags, every other field is skipped.
    /// A sub-message that was not sent reads as an empty instance, so its Has flags are false.
    /// </summary>
    public abstract class EgmMessage<T> where T : EgmMessage<T>, new()
    {
        /// <summary>
        /// Only ever handed out as the value of an unsent sub-message. MergeFrom is called only on
        /// instances that the Builder or ReadMessage create, so the shared default is never filled.
        /// </summary>
        public static T DefaultInstance { get; } = new T();

        public static Builder CreateBuilder() => new Builder();

        public sealed class Builder
        {
            private readonly T message = new T();

            public Builder MergeFrom(byte[] data)
            {
                message.MergeFrom(new CodedInputStream(data));
                return this;
            }

            /// <summary>
            /// Build returns the same instance the Builder fills, so a MergeFrom after Build
            /// changes the message already returned, and a second MergeFrom merges more bytes into
            /// it.
            /// </summary>
            public T Build() => message;
        }

        private void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop. The field number is
            // the tag shifted right by 3, so tag 18 (field 2, length-delimited) is field 2.
            while ((tag = input.ReadTag()) != 0)
            {
                if (!ReadField(WireFormat.GetTagFieldNumber(tag), input))
                {
                    // SkipLastField uses the wire type of the tag just read, so unknown fields of
                    // any type, nested messages included, are passed over without being parsed.
                    input.SkipLastField();
                }
            }
        }

        /// <summary>Reads the field with this number if the message keeps it; false skips it.</summary>
        protected virtual bool ReadField(int number, CodedInputStream input) => false;

        protected static TField ReadMessage<TField>(CodedInputStream input) where TField : EgmMessage<TField>, new()
        {
            TField field = new TField();
            // The nested message is read in a stream of its own, so its loop stops at the end of
            // its bytes rather than running on into the parent's remaining fields.
            field.MergeFrom(new CodedInputStream(input.ReadBytes().ToByteArray()));
            return field;
        }
    }

    public sealed class EgmRobot : EgmMessage<EgmRobot>
    {
        public bool HasFeedBack { get; private set; }
        public EgmFeedBack FeedBack { get; private set; } = EgmFeedBack.DefaultInstance;

        protected override bool ReadField(int number, CodedInputStream input)
        {
            // A field that arrives twice is read twice, and the later occurrence replaces the
            // earlier one whole instead of merging into it; the same holds for every ReadField
            // below.
            if (number != 2) return false;
            FeedBack = ReadMessage<EgmFeedBack>(input);
            HasFeedBack = true;
            return true;
        }
    }

    public sealed class EgmFeedBack : EgmMessage<EgmFeedBack>
    {
        public bool HasCartesian { get; private set; }
        public EgmPose Cartesian { get; private set; } = EgmPose.DefaultInstance;
        public bool HasTime { get; private set; }
        public EgmClock Time { get; private set; } = EgmClock.DefaultInstance;

        protected override bool ReadField(int number, CodedInputStream input)
        {
            switch (number)
            {
                case 2: Cartesian = ReadMessage<EgmPose>(input); HasCartesian = true; return true;
                case 4: Time = ReadMessage<EgmClock>(input); HasTime = true; return true;
                default: return false;
            }
        }
    }

    public sealed class EgmPose : EgmMessage<EgmPose>
    {
        public bool HasPos { get; private set; }
        public EgmCartesian Pos { get; private set; } = EgmCartesian.DefaultInstance;
        public bool HasEuler { get; private set; }
        public EgmEuler Euler { get; private set; } = EgmEuler.DefaultInstance;

        protected override bool ReadField(int number, CodedInputStream input)
        {
            switch (number)
            {
                case 1: Pos = ReadMessage<EgmCartesian>(input); HasPos = true; return true;
                case 3: Euler = ReadMessage<EgmEuler>(input); HasEuler = true; return true;
                default: return false;
            }
        }
    }

    public sealed class EgmClock : EgmMessage<EgmClock>
    {
        public bool HasSec { get; private set; }
        public ulong Sec { get; private set; }
        public bool HasUsec { get; private set; }
        public ulong Usec { get; private set; }

        protected override bool ReadField(int number, CodedInputStream input)
        {
            switch (number)
            {
                // Both time fields are read as unsigned 64-bit varints; a message without them
                // keeps 0 and false flags.
                case 1: Sec = input.ReadUInt64(); HasSec = true; return true;
                case 2: Usec = input.ReadUInt64(); HasUsec = true; return true;
                default: return false;
            }
        }
    }

    /// <summary>x, y, z as doubles in fields 1 to 3: the layout of EgmCartesian and EgmEuler.</summary>
    public abstract class EgmXyz<T> : EgmMessage<T> where T : EgmXyz<T>, new()
    {
        public bool HasX { get; private set; }
        public double X { get; private set; }
        public bool HasY { get; private set; }
        public double Y { get; private set; }
        public bool HasZ { get; private set; }
        public double Z { get; private set; }

        /// <summary>
        /// Doubles are read as 64-bit fixed fields, so field 1 arrives under tag 9.
        /// </summary>
        protected override bool ReadField(int number, CodedInputStream input)
        {
            switch (number)
            {
                case 1: X = input.ReadDouble(); HasX = true; return true;
                case 2: Y = input.ReadDouble(); HasY = true; return true;
                case 3: Z = input.ReadDouble(); HasZ = true; return true;
                default: return false;
            }
        }
    }

    public sealed class EgmCartesian : EgmXyz<EgmCartesian> { }

    public sealed class EgmEuler : EgmXyz<EgmEuler> { }

    // The other messages of egm.proto; none of their fields is read by the program.
    public sealed class EgmHeader : EgmMessage<EgmHeader> { }
    public sealed class EgmQuaternion : EgmMessage<EgmQuaternion> { }
    public sealed class EgmCartesianSpeed : EgmMessage<EgmCartesianSpeed> { }
    public sealed class EgmJoints : EgmMessage<EgmJoints> { }
    public sealed class EgmExternalJoints : EgmMessage<EgmExternalJoints> { }
    public sealed class EgmPlanned : EgmMessage<EgmPlanned> { }
    public sealed class EgmSpeedRef : EgmMessage<EgmSpeedRef> { }
    public sealed class EgmPathCorr : EgmMessage<EgmPathCorr> { }
    public sealed class EgmMotorState : EgmMessage<EgmMotorState> { }
    public sealed class EgmMCIState : EgmMessage<EgmMCIState> { }
    public sealed class EgmRapidCtrlExecState : EgmMessage<EgmRapidCtrlExecState> { }
    public sealed class EgmTestSignals : EgmMessage<EgmTestSignals> { }
    public sealed class EgmMeasuredForce : EgmMessage<EgmMeasuredForce> { }
    public sealed class EgmSensor : EgmMessage<EgmSensor> { }
    public sealed class EgmSensorPathCorr : EgmMessage<EgmSensorPathCorr> { }
}
