/*
 * Builds, once per process, the protobuf file descriptor for the abb.egm message types and the
 * reflection tables that tie each type's fields to its C# members. The static constructor decodes
 * an embedded base64 blob into bytes and hands them to
 * FileDescriptor.InternalBuildGeneratedFileFrom with no dependency files, and the library calls
 * back the assigner delegate with the parsed root. The delegate stores that root first, then fills
 * one pair of static fields per message type: a MessageDescriptor taken by position from
 * MessageTypes, and a FieldAccessorTable built from a list of property names. No extensions are
 * registered.
 */
using System;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using Google.ProtocolBuffers;

namespace abb.egm {
  /// <summary>
  /// DebuggerNonUserCode marks these members as non-user code, so Just My Code stepping passes over
  /// them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Egm {
    #region Static variables
    /// <summary>
    /// These descriptor and accessor pairs are set by the assigner in the static constructor;
    /// because the class has a static constructor, any read of these fields runs it first, so
    /// readers see them filled unless that constructor threw.
    /// </summary>
    internal static MessageDescriptor internal__static_abb_egm_EgmHeader__Descriptor;
    /// <summary>
    /// The generic arguments pair each message type with its nested Builder type, so the table can
    /// read fields from a built message and write them through its builder.
    /// </summary>
    internal static FieldAccessorTable<global::abb.egm.EgmHeader, EgmHeader.Builder> internal__static_abb_egm_EgmHeader__FieldAccessorTable;
    internal static MessageDescriptor internal__static_abb_egm_EgmCartesian__Descriptor;
    internal static FieldAccessorTable<global::abb.egm.EgmCartesian, EgmCartesian.Builder> internal__static_abb_egm_EgmCartesian__FieldAccessorTable;
    internal static MessageDescriptor internal__static_abb_egm_EgmQuaternion__Descriptor;
    internal static FieldAccessorTable<global::abb.egm.EgmQuaternion, EgmQuaternion.Builder> internal__static_abb_egm_EgmQuaternion__FieldAccessorTable;
    internal static MessageDescriptor internal__static_abb_egm_EgmEuler__Descriptor;
    internal static FieldAccessorTable<global::abb.egm.EgmEuler, EgmEuler.Builder> internal__static_abb_egm_EgmEuler__FieldAccessorTable;
    internal static MessageDescriptor internal__static_abb_egm_EgmClock__Descriptor;
    internal static FieldAccessorTable<global::abb.egm.EgmClock, EgmClock.Builder> internal__static_abb_egm_EgmClock__FieldAccessorTable;
    internal static MessageDescriptor internal__static_abb_egm_EgmPose__Descriptor;
    internal static FieldAccessorTable<global::abb.egm.EgmPose, EgmPose.Builder> internal__static_abb_egm_EgmPose__FieldAccessorTable;
    internal static MessageDescriptor internal__static_abb_egm_EgmCartesianSpeed__Descriptor;
    internal static FieldAccessorTable<global::abb.egm.EgmCartesianSpeed, EgmCartesianSpeed.Builder> internal__static_abb_egm_EgmCartesianSpeed__FieldAccessorTable;
    internal static MessageDescriptor internal__static_abb_egm_EgmJoints__Descriptor;
    internal static FieldAccessorTable<global::abb.egm.EgmJoints, EgmJoints.Builder> internal__static_abb_egm_EgmJoints__FieldAccessorTable;
    internal static MessageDescriptor internal__static_abb_egm_EgmExternalJoints__Descriptor;
    internal static FieldAccessorTable<global::abb.egm.EgmExternalJoints, EgmExternalJoints.Builder> internal__static_abb_egm_EgmExternalJoints__FieldAccessorTable;
    internal static MessageDescriptor internal__static_abb_egm_EgmPlanned__Descriptor;
    internal static FieldAccessorTable<global::abb.egm.EgmPlanned, EgmPlanned.Builder> internal__static_abb_egm_EgmPlanned__FieldAccessorTable;
    internal static MessageDescriptor internal__static_abb_egm_EgmSpeedRef__Descriptor;
    internal static FieldAccessorTable<global::abb.egm.EgmSpeedRef, EgmSpeedRef.Builder> internal__static_abb_egm_EgmSpeedRef__FieldAccessorTable;
    internal static MessageDescriptor internal__static_abb_egm_EgmPathCorr__Descriptor;
    internal static FieldAccessorTable<global::abb.egm.EgmPathCorr, EgmPathCorr.Builder> internal__static_abb_egm_EgmPathCorr__FieldAccessorTable;
    internal static MessageDescriptor internal__static_abb_egm_EgmFeedBack__Descriptor;
    internal static FieldAccessorTable<global::abb.egm.EgmFeedBack, EgmFeedBack.Builder> internal__static_abb_egm_EgmFeedBack__FieldAccessorTable;
    internal static MessageDescriptor internal__static_abb_egm_EgmMotorState__Descriptor;
    internal static FieldAccessorTable<global::abb.egm.EgmMotorState, EgmMotorState.Builder> internal__static_abb_egm_EgmMotorState__FieldAccessorTable;
    internal static MessageDescriptor internal__static_abb_egm_EgmMCIState__Descriptor;
    internal static FieldAccessorTable<global::abb.egm.EgmMCIState, EgmMCIState.Builder> internal__static_abb_egm_EgmMCIState__FieldAccessorTable;
    internal static MessageDescriptor internal__static_abb_egm_EgmRapidCtrlExecState__Descriptor;
    internal static FieldAccessorTable<global::abb.egm.EgmRapidCtrlExecState, EgmRapidCtrlExecState.Builder> internal__static_abb_egm_EgmRapidCtrlExecState__FieldAccessorTable;
    internal static MessageDescriptor internal__static_abb_egm_EgmTestSignals__Descriptor;
    internal static FieldAccessorTable<global::abb.egm.EgmTestSignals, EgmTestSignals.Builder> internal__static_abb_egm_EgmTestSignals__FieldAccessorTable;
    internal static MessageDescriptor internal__static_abb_egm_EgmMeasuredForce__Descriptor;
    internal static FieldAccessorTable<global::abb.egm.EgmMeasuredForce, EgmMeasuredForce.Builder> internal__static_abb_egm_EgmMeasuredForce__FieldAccessorTable;
    internal static MessageDescriptor internal__static_abb_egm_EgmRobot__Descriptor;
    internal static FieldAccessorTable<global::abb.egm.EgmRobot, EgmRobot.Builder> internal__static_abb_egm_EgmRobot__FieldAccessorTable;
    internal static MessageDescriptor internal__static_abb_egm_EgmSensor__Descriptor;
    internal static FieldAccessorTable<global::abb.egm.EgmSensor, EgmSensor.Builder> internal__static_abb_egm_EgmSensor__FieldAccessorTable;
    /// <summary>
    /// The last pair uses index 20; the 21 pairs here line up with indices 0 through 20 in the
    /// assigner, and each pair only works if its index matches the message's position in the
    /// descriptor data.
    /// </summary>
    internal static MessageDescriptor internal__static_abb_egm_EgmSensorPathCorr__Descriptor;
    internal static FieldAccessorTable<global::abb.egm.EgmSensorPathCorr, EgmSensorPathCorr.Builder> internal__static_abb_egm_EgmSensorPathCorr__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Returns the root FileDescriptor held in descriptor; reading it from outside runs the static
    /// constructor first, so callers get the parsed value, or a TypeInitializationException if
    /// building it failed.
    /// </summary>
    public static FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Backing field for Descriptor; it is set at the very start of the assigner because the rest
    /// of that delegate reads it back through Descriptor.
    /// </summary>
    private static FileDescriptor descriptor;
    #endregion
    #region Extensions
    /// <summary>
    /// The body is empty, so the registry is left unchanged; the only side effect of calling it is
    /// triggering the static constructor if it has not run yet.
    /// </summary>
    public static void RegisterAllExtensions(ExtensionRegistry registry) {
    }
    #endregion
    /// <summary>
    /// Runs once, before the first use of any static member of Egm; an exception thrown here is
    /// rethrown as TypeInitializationException and the type stays unusable afterwards.
    /// </summary>
    static Egm() {
      // Joins the string pieces and decodes them from base64 into the serialized descriptor bytes;
      // a malformed piece makes FromBase64String throw FormatException before any descriptor is
      // built.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgllZ20ucHJvdG8SB2FiYi5lZ20i6wEKCUVnbUhlYWRlchINCgVzZXFubxgB",
            "IAEoDRIKCgJ0bRgCIAEoDRJACgVtdHlwZRgDIAEoDjIeLmFiYi5lZ20uRWdt",
            "SGVhZGVyLk1lc3NhZ2VUeXBlOhFNU0dUWVBFX1VOREVGSU5FRCKAAQoLTWVz",
            "c2FnZVR5cGUSFQoRTVNHVFlQRV9VTkRFRklORUQQABITCg9NU0dUWVBFX0NP",
            "TU1BTkQQARIQCgxNU0dUWVBFX0RBVEEQAhIWChJNU0dUWVBFX0NPUlJFQ1RJ",
            "T04QAxIbChdNU0dUWVBFX1BBVEhfQ09SUkVDVElPThAEIi8KDEVnbUNhcnRl",
            "c2lhbhIJCgF4GAEgAigBEgkKAXkYAiACKAESCQoBehgDIAIoASI/Cg1FZ21R",
            "dWF0ZXJuaW9uEgoKAnUwGAEgAigBEgoKAnUxGAIgAigBEgoKAnUyGAMgAigB",
            "EgoKAnUzGAQgAigBIisKCEVnbUV1bGVyEgkKAXgYASACKAESCQoBeRgCIAIo",
            "ARIJCgF6GAMgAigBIiUKCEVnbUNsb2NrEgsKA3NlYxgBIAIoBBIMCgR1c2Vj",
            "GAIgAigEIncKB0VnbVBvc2USIgoDcG9zGAEgASgLMhUuYWJiLmVnbS5FZ21D",
            "YXJ0ZXNpYW4SJgoGb3JpZW50GAIgASgLMhYuYWJiLmVnbS5FZ21RdWF0ZXJu",
            "aW9uEiAKBWV1bGVyGAMgASgLMhEuYWJiLmVnbS5FZ21FdWxlciIiChFFZ21D",
            "YXJ0ZXNpYW5TcGVlZBINCgV2YWx1ZRgBIAMoASIbCglFZ21Kb2ludHMSDgoG",
            "am9pbnRzGAEgAygBIiMKEUVnbUV4dGVybmFsSm9pbnRzEg4KBmpvaW50cxgB",
            "IAMoASKiAQoKRWdtUGxhbm5lZBIiCgZqb2ludHMYASABKAsyEi5hYmIuZWdt",
            "LkVnbUpvaW50cxIjCgljYXJ0ZXNpYW4YAiABKAsyEC5hYmIuZWdtLkVnbVBv",
            "c2USKgoOZXh0ZXJuYWxKb2ludHMYAyABKAsyEi5hYmIuZWdtLkVnbUpvaW50",
            "cxIfCgR0aW1lGAQgASgLMhEuYWJiLmVnbS5FZ21DbG9jayKNAQoLRWdtU3Bl",
            "ZWRSZWYSIgoGam9pbnRzGAEgASgLMhIuYWJiLmVnbS5FZ21Kb2ludHMSLgoK",
            "Y2FydGVzaWFucxgCIAEoCzIaLmFiYi5lZ20uRWdtQ2FydGVzaWFuU3BlZWQS",
            "KgoOZXh0ZXJuYWxKb2ludHMYAyABKAsyEi5hYmIuZWdtLkVnbUpvaW50cyI+",
            "CgtFZ21QYXRoQ29ychIiCgNwb3MYASACKAsyFS5hYmIuZWdtLkVnbUNhcnRl",
            "c2lhbhILCgNhZ2UYAiACKA0iowEKC0VnbUZlZWRCYWNrEiIKBmpvaW50cxgB",
            "IAEoCzISLmFiYi5lZ20uRWdtSm9pbnRzEiMKCWNhcnRlc2lhbhgCIAEoCzIQ",
            "LmFiYi5lZ20uRWdtUG9zZRIqCg5leHRlcm5hbEpvaW50cxgDIAEoCzISLmFi",
            "Yi5lZ20uRWdtSm9pbnRzEh8KBHRpbWUYBCABKAsyES5hYmIuZWdtLkVnbUNs",
            "b2NrIowBCg1FZ21Nb3RvclN0YXRlEjQKBXN0YXRlGAEgAigOMiUuYWJiLmVn",
            "bS5FZ21Nb3RvclN0YXRlLk1vdG9yU3RhdGVUeXBlIkUKDk1vdG9yU3RhdGVU",
            "eXBlEhQKEE1PVE9SU19VTkRFRklORUQQABINCglNT1RPUlNfT04QARIOCgpN",
            "T1RPUlNfT0ZGEAIiogEKC0VnbU1DSVN0YXRlEj8KBXN0YXRlGAEgAigOMiEu",
            "YWJiLmVnbS5FZ21NQ0lTdGF0ZS5NQ0lTdGF0ZVR5cGU6DU1DSV9VTkRFRklO",
            "RUQiUgoMTUNJU3RhdGVUeXBlEhEKDU1DSV9VTkRFRklORUQQABINCglNQ0lf",
            "RVJST1IQARIPCgtNQ0lfU1RPUFBFRBACEg8KC01DSV9SVU5OSU5HEAMiwwEK",
            "FUVnbVJhcGlkQ3RybEV4ZWNTdGF0ZRJVCgVzdGF0ZRgBIAIoDjI1LmFiYi5l",
            "Z20uRWdtUmFwaWRDdHJsRXhlY1N0YXRlLlJhcGlkQ3RybEV4ZWNTdGF0ZVR5",
            "cGU6D1JBUElEX1VOREVGSU5FRCJTChZSYXBpZEN0cmxFeGVjU3RhdGVUeXBl",
            "EhMKD1JBUElEX1VOREVGSU5FRBAAEhEKDVJBUElEX1NUT1BQRUQQARIRCg1S",
            "QVBJRF9SVU5OSU5HEAIiIQoORWdtVGVzdFNpZ25hbHMSDwoHc2lnbmFscxgB",
            "IAMoASIhChBFZ21NZWFzdXJlZEZvcmNlEg0KBWZvcmNlGAEgAygBIoMDCghF",
            "Z21Sb2JvdBIiCgZoZWFkZXIYASABKAsyEi5hYmIuZWdtLkVnbUhlYWRlchIm",
            "CghmZWVkQmFjaxgCIAEoCzIULmFiYi5lZ20uRWdtRmVlZEJhY2sSJAoHcGxh",
            "bm5lZBgDIAEoCzITLmFiYi5lZ20uRWdtUGxhbm5lZBIqCgptb3RvclN0YXRl",
            "GAQgASgLMhYuYWJiLmVnbS5FZ21Nb3RvclN0YXRlEiYKCG1jaVN0YXRlGAUg",
            "ASgLMhQuYWJiLmVnbS5FZ21NQ0lTdGF0ZRIZChFtY2lDb252ZXJnZW5jZU1l",
            "dBgGIAEoCBIsCgt0ZXN0U2lnbmFscxgHIAEoCzIXLmFiYi5lZ20uRWdtVGVz",
            "dFNpZ25hbHMSNgoOcmFwaWRFeGVjU3RhdGUYCCABKAsyHi5hYmIuZWdtLkVn",
            "bVJhcGlkQ3RybEV4ZWNTdGF0ZRIwCg1tZWFzdXJlZEZvcmNlGAkgASgLMhku",
            "YWJiLmVnbS5FZ21NZWFzdXJlZEZvcmNlIn0KCUVnbVNlbnNvchIiCgZoZWFk",
            "ZXIYASABKAsyEi5hYmIuZWdtLkVnbUhlYWRlchIkCgdwbGFubmVkGAIgASgL",
            "MhMuYWJiLmVnbS5FZ21QbGFubmVkEiYKCHNwZWVkUmVmGAMgASgLMhQuYWJi",
            "LmVnbS5FZ21TcGVlZFJlZiJfChFFZ21TZW5zb3JQYXRoQ29ychIiCgZoZWFk",
            "ZXIYASABKAsyEi5hYmIuZWdtLkVnbUhlYWRlchImCghwYXRoQ29ychgCIAEo",
            "CzIULmFiYi5lZ20uRWdtUGF0aENvcnI="));
      // Callback the library invokes with the parsed root during InternalBuildGeneratedFileFrom,
      // so the static fields are filled before the static constructor returns.
      FileDescriptor.InternalDescriptorAssigner assigner = delegate(FileDescriptor root) {
        // Must come first: every following line reads Descriptor, which returns this field, and
        // would get null and throw on MessageTypes if this step moved later.
        descriptor = root;
        // Indices follow the order in which message types appear in the descriptor data; a wrong
        // index would bind EgmHeader's accessors to another message's descriptor. Index 0 gives
        // EgmHeader.
        internal__static_abb_egm_EgmHeader__Descriptor = Descriptor.MessageTypes[0];
        // Names are matched to the descriptor's fields by position and to members of EgmHeader and
        // its Builder by name: Seqno goes with field 0, Tm with field 1, Mtype with field 2, so
        // the array must keep the fields' count and order.
        internal__static_abb_egm_EgmHeader__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmHeader, global::abb.egm.EgmHeader.Builder>(internal__static_abb_egm_EgmHeader__Descriptor,
                new string[] { "Seqno", "Tm", "Mtype", });
        // EgmCartesian at index 1 and EgmEuler at index 3 both use the names X, Y, Z; each table
        // is bound to its own descriptor and type, so the repeated names do not clash.
        internal__static_abb_egm_EgmCartesian__Descriptor = Descriptor.MessageTypes[1];
        internal__static_abb_egm_EgmCartesian__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmCartesian, global::abb.egm.EgmCartesian.Builder>(internal__static_abb_egm_EgmCartesian__Descriptor,
                new string[] { "X", "Y", "Z", });
        // EgmQuaternion at index 2: the four names U0 to U3 map to its fields 0 to 3.
        internal__static_abb_egm_EgmQuaternion__Descriptor = Descriptor.MessageTypes[2];
        internal__static_abb_egm_EgmQuaternion__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmQuaternion, global::abb.egm.EgmQuaternion.Builder>(internal__static_abb_egm_EgmQuaternion__Descriptor,
                new string[] { "U0", "U1", "U2", "U3", });
        internal__static_abb_egm_EgmEuler__Descriptor = Descriptor.MessageTypes[3];
        internal__static_abb_egm_EgmEuler__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmEuler, global::abb.egm.EgmEuler.Builder>(internal__static_abb_egm_EgmEuler__Descriptor,
                new string[] { "X", "Y", "Z", });
        // EgmClock at index 4 has two names, Sec for field 0 and Usec for field 1.
        internal__static_abb_egm_EgmClock__Descriptor = Descriptor.MessageTypes[4];
        internal__static_abb_egm_EgmClock__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmClock, global::abb.egm.EgmClock.Builder>(internal__static_abb_egm_EgmClock__Descriptor,
                new string[] { "Sec", "Usec", });
        // EgmPose at index 5, with Pos, Orient and Euler in field order.
        internal__static_abb_egm_EgmPose__Descriptor = Descriptor.MessageTypes[5];
        internal__static_abb_egm_EgmPose__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmPose, global::abb.egm.EgmPose.Builder>(internal__static_abb_egm_EgmPose__Descriptor,
                new string[] { "Pos", "Orient", "Euler", });
        // EgmCartesianSpeed (6), EgmJoints (7) and EgmExternalJoints (8) each get a single name,
        // so each array holds one entry.
        internal__static_abb_egm_EgmCartesianSpeed__Descriptor = Descriptor.MessageTypes[6];
        internal__static_abb_egm_EgmCartesianSpeed__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmCartesianSpeed, global::abb.egm.EgmCartesianSpeed.Builder>(internal__static_abb_egm_EgmCartesianSpeed__Descriptor,
                new string[] { "Value", });
        internal__static_abb_egm_EgmJoints__Descriptor = Descriptor.MessageTypes[7];
        internal__static_abb_egm_EgmJoints__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmJoints, global::abb.egm.EgmJoints.Builder>(internal__static_abb_egm_EgmJoints__Descriptor,
                new string[] { "Joints", });
        internal__static_abb_egm_EgmExternalJoints__Descriptor = Descriptor.MessageTypes[8];
        internal__static_abb_egm_EgmExternalJoints__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmExternalJoints, global::abb.egm.EgmExternalJoints.Builder>(internal__static_abb_egm_EgmExternalJoints__Descriptor,
                new string[] { "Joints", });
        // EgmPlanned at index 9 and EgmFeedBack at index 12 use the same four names in the same
        // order; each is still a separate table bound to its own descriptor.
        internal__static_abb_egm_EgmPlanned__Descriptor = Descriptor.MessageTypes[9];
        internal__static_abb_egm_EgmPlanned__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmPlanned, global::abb.egm.EgmPlanned.Builder>(internal__static_abb_egm_EgmPlanned__Descriptor,
                new string[] { "Joints", "Cartesian", "ExternalJoints", "Time", });
        // EgmSpeedRef at index 10 uses Cartesians, plural, where EgmPlanned uses Cartesian;
        // because lookup is by name, the spelling must match the member on EgmSpeedRef.
        internal__static_abb_egm_EgmSpeedRef__Descriptor = Descriptor.MessageTypes[10];
        internal__static_abb_egm_EgmSpeedRef__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmSpeedRef, global::abb.egm.EgmSpeedRef.Builder>(internal__static_abb_egm_EgmSpeedRef__Descriptor,
                new string[] { "Joints", "Cartesians", "ExternalJoints", });
        // EgmPathCorr at index 11: Pos is field 0 and Age field 1.
        internal__static_abb_egm_EgmPathCorr__Descriptor = Descriptor.MessageTypes[11];
        internal__static_abb_egm_EgmPathCorr__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmPathCorr, global::abb.egm.EgmPathCorr.Builder>(internal__static_abb_egm_EgmPathCorr__Descriptor,
                new string[] { "Pos", "Age", });
        internal__static_abb_egm_EgmFeedBack__Descriptor = Descriptor.MessageTypes[12];
        internal__static_abb_egm_EgmFeedBack__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmFeedBack, global::abb.egm.EgmFeedBack.Builder>(internal__static_abb_egm_EgmFeedBack__Descriptor,
                new string[] { "Joints", "Cartesian", "ExternalJoints", "Time", });
        // EgmMotorState (13), EgmMCIState (14) and EgmRapidCtrlExecState (15) each have one name,
        // State.
        internal__static_abb_egm_EgmMotorState__Descriptor = Descriptor.MessageTypes[13];
        internal__static_abb_egm_EgmMotorState__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmMotorState, global::abb.egm.EgmMotorState.Builder>(internal__static_abb_egm_EgmMotorState__Descriptor,
                new string[] { "State", });
        internal__static_abb_egm_EgmMCIState__Descriptor = Descriptor.MessageTypes[14];
        internal__static_abb_egm_EgmMCIState__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmMCIState, global::abb.egm.EgmMCIState.Builder>(internal__static_abb_egm_EgmMCIState__Descriptor,
                new string[] { "State", });
        internal__static_abb_egm_EgmRapidCtrlExecState__Descriptor = Descriptor.MessageTypes[15];
        internal__static_abb_egm_EgmRapidCtrlExecState__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmRapidCtrlExecState, global::abb.egm.EgmRapidCtrlExecState.Builder>(internal__static_abb_egm_EgmRapidCtrlExecState__Descriptor,
                new string[] { "State", });
        // EgmTestSignals (16) and EgmMeasuredForce (17) each have one name, Signals and Force
        // respectively.
        internal__static_abb_egm_EgmTestSignals__Descriptor = Descriptor.MessageTypes[16];
        internal__static_abb_egm_EgmTestSignals__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmTestSignals, global::abb.egm.EgmTestSignals.Builder>(internal__static_abb_egm_EgmTestSignals__Descriptor,
                new string[] { "Signals", });
        internal__static_abb_egm_EgmMeasuredForce__Descriptor = Descriptor.MessageTypes[17];
        internal__static_abb_egm_EgmMeasuredForce__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmMeasuredForce, global::abb.egm.EgmMeasuredForce.Builder>(internal__static_abb_egm_EgmMeasuredForce__Descriptor,
                new string[] { "Force", });
        // EgmRobot at index 18 has the longest list, nine names: Header maps to field 0 and
        // MeasuredForce to field 8, so inserting or dropping a name anywhere shifts every later
        // mapping by one. MciState keeps that casing even though the type is EgmMCIState.
        internal__static_abb_egm_EgmRobot__Descriptor = Descriptor.MessageTypes[18];
        internal__static_abb_egm_EgmRobot__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmRobot, global::abb.egm.EgmRobot.Builder>(internal__static_abb_egm_EgmRobot__Descriptor,
                new string[] { "Header", "FeedBack", "Planned", "MotorState", "MciState", "MciConvergenceMet", "TestSignals", "RapidExecState", "MeasuredForce", });
        // EgmSensor at index 19: Header, Planned and SpeedRef map to fields 0, 1 and 2.
        internal__static_abb_egm_EgmSensor__Descriptor = Descriptor.MessageTypes[19];
        internal__static_abb_egm_EgmSensor__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmSensor, global::abb.egm.EgmSensor.Builder>(internal__static_abb_egm_EgmSensor__Descriptor,
                new string[] { "Header", "Planned", "SpeedRef", });
        // EgmSensorPathCorr takes the last index, 20, giving 21 message types, indices 0 through
        // 20.
        internal__static_abb_egm_EgmSensorPathCorr__Descriptor = Descriptor.MessageTypes[20];
        internal__static_abb_egm_EgmSensorPathCorr__FieldAccessorTable =
            new FieldAccessorTable<global::abb.egm.EgmSensorPathCorr, global::abb.egm.EgmSensorPathCorr.Builder>(internal__static_abb_egm_EgmSensorPathCorr__Descriptor,
                new string[] { "Header", "PathCorr", });
        // Returns null where an ExtensionRegistry is expected, consistent with
        // RegisterAllExtensions adding none.
        return null;
      };
      // Parses descriptorData as a file with an empty dependency array, so no other descriptor
      // file has to be built first, then invokes assigner with the result.
      FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new FileDescriptor[] {
          }, assigner);
    }
  }
}
