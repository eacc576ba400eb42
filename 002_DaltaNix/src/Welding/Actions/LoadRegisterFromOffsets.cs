/*
 * Reads one 32-bit unsigned word from the ScanPack port that OffsetSource selects, splits it into
 * signed fields, and writes those fields to job registers. Size picks the layout: four bytes, two
 * 16-bit halves or the whole word. ApplyMaskAndShift isolates each field and right-aligns its
 * bits. The field is then decoded as two's complement at its width and multiplied by Scale. The
 * float result is stored as text in MainForm.Variables at the index held by the matching RegVar
 * property, all in one synchronous Execute call.
 */
using HelperClasses.FunctionalClasses;
using DaltaNix.Helpers;
using DaltaNix.Helpers.UITypeEditors;
using System;
using System.ComponentModel;

namespace DaltaNix.Welding.Actions
{
    [Serializable]
    public class LoadRegisterFromOffsets : LoadRegisterFromMethod
    {
        #region Parameters

        [TypeConverter(typeof(EnumDataConverter))]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromOffsetDataSource")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromOffsetDataSourceDescription")]
        public LoadRegisterOffsetSources OffsetSource { get; set; }

        /// <summary>
        /// Multiplier applied to every decoded field before it is stored; with the constructor
        /// default 0.01, a decoded field of 250 becomes about 2.5.
        /// </summary>
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromOffsetScale")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromOffsetScaleDescription")]
        public float Scale { get; set; }

        /// <summary>
        /// Selects which branch of the Size switch in Execute runs, so only the destination pairs
        /// for that layout are written in a run.
        /// </summary>
        [TypeConverter(typeof(EnumDataConverter))]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromOffsetSize")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromOffsetSizeDescription")]
        public LoadRegisterOffsetBitSize Size { get; set; }

        /// <summary>
        /// Index into MainForm.Variables that receives byte 0. The paired nullable
        /// RegisterVariables property only decides whether the write happens, and the index always
        /// comes from here. This property must therefore be non-null whenever its pair has a value,
        /// since reading Value of an empty int? throws InvalidOperationException.
        /// </summary>
        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromOffsetInt8_0")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromOffsetInt8_0Description")]
        public int? Int8_0_DestinationRegisterRegVar { get; set; }

        /// <summary>
        /// Hidden from the property grid; Execute tests only HasValue on this property and never
        /// uses the enum value itself.
        /// </summary>
        [Browsable(false)]
        public RegisterVariables? Int8_0_DestinationRegister { get; set; }

        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromOffsetInt8_1")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromOffsetInt8_1Description")]
        public int? Int8_1_DestinationRegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables? Int8_1_DestinationRegister { get; set; }

        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromOffsetInt8_2")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromOffsetInt8_2Description")]
        public int? Int8_2_DestinationRegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables? Int8_2_DestinationRegister { get; set; }

        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromOffsetInt8_3")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromOffsetInt8_3Description")]
        public int? Int8_3_DestinationRegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables? Int8_3_DestinationRegister { get; set; }

        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromOffsetInt16_0")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromOffsetInt16_0Description")]
        public int? Int16_0_DestinationRegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables? Int16_0_DestinationRegister { get; set; }

        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromOffsetInt16_1")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromOffsetInt16_1Description")]
        public int? Int16_1_DestinationRegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables? Int16_1_DestinationRegister { get; set; }

        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromOffsetInt32_0")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromOffsetInt32_0Description")]
        public int? Int32_0_DestinationRegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables? Int32_0_DestinationRegister { get; set; }

        #endregion Parameters

        #region Initialization

        /// <summary>
        /// By default the action reads the X port as one 32-bit field, scaled by 0.01, into
        /// register index 0.
        /// </summary>
        public LoadRegisterFromOffsets(LoadRegisterAction parent) : base(parent)
        {
            OffsetSource = LoadRegisterOffsetSources.X_Offset;
            Scale = 0.01f;
            Size = LoadRegisterOffsetBitSize.INT32;
            Int8_0_DestinationRegister = RegisterVariables.Variable_1;
            Int8_1_DestinationRegister = RegisterVariables.Variable_2;
            Int8_2_DestinationRegister = RegisterVariables.Variable_3;
            Int8_3_DestinationRegister = RegisterVariables.Variable_4;
            Int16_0_DestinationRegister = RegisterVariables.Variable_1;
            Int16_1_DestinationRegister = RegisterVariables.Variable_2;
            Int32_0_DestinationRegister = RegisterVariables.Variable_1;

            // Each index default is one less than the Variable_N number of the enum set above it,
            // so Variable_1 pairs with index 0. The layouts share indexes 0 and 1 because only one
            // layout is written per run.
            Int8_0_DestinationRegisterRegVar = 0;
            Int8_1_DestinationRegisterRegVar = 1;
            Int8_2_DestinationRegisterRegVar = 2;
            Int8_3_DestinationRegisterRegVar = 3;
            Int16_0_DestinationRegisterRegVar = 0;
            Int16_1_DestinationRegisterRegVar = 1;
            Int32_0_DestinationRegisterRegVar = 0;
        }

        #endregion Initialization

        #region Execution
        /// <summary>
        /// Byte masks are built by shifting 0xFF left one byte at a time, giving 0x000000FF,
        /// 0x0000FF00, 0x00FF0000 and 0xFF000000. Static readonly fields initialize in textual
        /// order, which lets each mask use the one above it.
        /// </summary>
        static readonly uint MASK_8_BIT_0 = 0xFF;
        static readonly uint MASK_8_BIT_1 = MASK_8_BIT_0 << 8;
        static readonly uint MASK_8_BIT_2 = MASK_8_BIT_1 << 8;
        static readonly uint MASK_8_BIT_3 = MASK_8_BIT_2 << 8;
        const int OFFSET_8_BIT_SIZE = 8;
        const uint R_SHIFT_8_BIT_0 = 0;
        /// <summary>
        /// Shifts of 8, 16 and 24 bring each masked byte down to bit 0; for example, (0x12345678
        /// &amp; 0x00FF0000) &gt;&gt; 16 gives 0x34.
        /// </summary>
        static readonly uint R_SHIFT_8_BIT_1 = OFFSET_8_BIT_SIZE;
        static readonly uint R_SHIFT_8_BIT_2 = R_SHIFT_8_BIT_1 + OFFSET_8_BIT_SIZE;
        static readonly uint R_SHIFT_8_BIT_3 = R_SHIFT_8_BIT_2 + OFFSET_8_BIT_SIZE;
        /// <summary>
        /// Using MASK_16_BIT_0 before its declaration works because a const is fixed at compile
        /// time, so this mask is 0xFFFF0000.
        /// </summary>
        static readonly uint MASK_16_BIT_1 = (MASK_16_BIT_0 << 16);
        const int OFFSET_16_BIT_SIZE = 16;
        const uint MASK_16_BIT_0 = 0xFFFF;
        const uint R_SHIFT_16_BIT_0 = 0;
        static readonly uint R_SHIFT_16_BIT_1 = OFFSET_16_BIT_SIZE;
        /// <summary>
        /// An all-ones mask with a zero shift passes the whole word unchanged to decoding at width
        /// 32.
        /// </summary>
        const uint MASK_32_BIT_0 = 0xFFFFFFFF;
        const uint R_SHIFT_32_BIT_0 = 0;

        /// <summary>
        /// Reads the port, then writes the registers, and always returns true. If OffsetSource
        /// matches no case, uiOutput stays 0 and every field decodes from 0.
        /// </summary>
        public override bool Execute()
        {
            //Populate Parent Execute Method Parameters
            base.Execute();

            //Initialize a Unsigned Integer For Processing Information from Offset Outputs on ScanPack
            uint uiOutput = 0;

            //Which One Are We Choosing From ScanPack...
            switch (OffsetSource)
            {
                //X Offset 
                case LoadRegisterOffsetSources.X_Offset:
                    // Port index 0 is read, and the return value of the call is discarded; only
                    // the ref output is used.
                    this.ScanPack.GetPortX(0, ref uiOutput);
                    break;

                //Y Offset
                case LoadRegisterOffsetSources.Y_Offset:
                    this.ScanPack.GetPortY(0, ref uiOutput);
                    break;

                //Rotation Offset
                case LoadRegisterOffsetSources.Rotation_Offset:
                    this.ScanPack.GetPortR(0, ref uiOutput);
                    break;
            }

            //Which One Size Are We Selecting...
            switch (Size)
            {
                //Byte Selection
                case LoadRegisterOffsetBitSize.INT8:
                    //Byte 0

                    if (Int8_0_DestinationRegister.HasValue)
                    {
                        //Set Register Value
                        MainForm.Variables[Int8_0_DestinationRegisterRegVar.Value].Value = ProcessUintToInt(uiOutput, MASK_8_BIT_0, R_SHIFT_8_BIT_0, OFFSET_8_BIT_SIZE).ToString();
                    }
                    // Byte 1 example: for uiOutput 0x0000FF80, (0xFF80 & 0xFF00) >> 8 gives 0xFF,
                    // which is then decoded as an 8-bit field.
                    if (Int8_1_DestinationRegister.HasValue)
                    {
                        //Set Register Value
                        MainForm.Variables[Int8_1_DestinationRegisterRegVar.Value].Value = ProcessUintToInt(uiOutput, MASK_8_BIT_1, R_SHIFT_8_BIT_1, OFFSET_8_BIT_SIZE).ToString();
                    }
                    if (Int8_2_DestinationRegister.HasValue)
                    {
                        //Set Register Value
                        MainForm.Variables[Int8_2_DestinationRegisterRegVar.Value].Value = ProcessUintToInt(uiOutput, MASK_8_BIT_2, R_SHIFT_8_BIT_2, OFFSET_8_BIT_SIZE).ToString();
                    }
                    if (Int8_3_DestinationRegister.HasValue)
                    {
                        //Set Register Value
                        MainForm.Variables[Int8_3_DestinationRegisterRegVar.Value].Value = ProcessUintToInt(uiOutput, MASK_8_BIT_3, R_SHIFT_8_BIT_3, OFFSET_8_BIT_SIZE).ToString();
                    }

                    break;

                // The low half uses bits 0-15 and the high half bits 16-31; for 0xABCD1234 the
                // halves are 0x1234 and 0xABCD before decoding.
                case LoadRegisterOffsetBitSize.INT16:
                    if (Int16_0_DestinationRegister.HasValue)
                    {
                        //Set Register Value
                        MainForm.Variables[Int16_0_DestinationRegisterRegVar.Value].Value = ProcessUintToInt(uiOutput, MASK_16_BIT_0, R_SHIFT_16_BIT_0, OFFSET_16_BIT_SIZE).ToString();
                    }
                    if (Int16_1_DestinationRegister.HasValue)
                    {
                        //Set Register Value
                        MainForm.Variables[Int16_1_DestinationRegisterRegVar.Value].Value = ProcessUintToInt(uiOutput, MASK_16_BIT_1, R_SHIFT_16_BIT_1, OFFSET_16_BIT_SIZE).ToString();
                    }

                    break;

                // Unlike the other layouts, this write has no HasValue guard, so
                // Int32_0_DestinationRegisterRegVar must be non-null whenever Size is INT32.
                case LoadRegisterOffsetBitSize.INT32:

                    //Set Register Value
                    MainForm.Variables[Int32_0_DestinationRegisterRegVar.Value].Value = ProcessUintToInt(uiOutput, MASK_32_BIT_0, R_SHIFT_32_BIT_0, 32).ToString();

                    break;
            }

            //Everyting Worked
            return true;
        }

        /// <summary>
        /// Releases any waiter on the inherited waitCompleteEvent if it exists, then raises
        /// abortFlag; Execute in this class runs to completion without checking either.
        /// </summary>
        public override void AbortOperation()
        {
            waitCompleteEvent?.Set();
            abortFlag = true;
        }

        /// <summary>
        /// Returns a float because the decoded integer is multiplied by Scale. numberOfBits is the
        /// field width given to the decoder, which Execute passes as 8, 16 or 32.
        /// </summary>
        private float ProcessUintToInt(uint uiValue, uint mask, uint rightShift, byte numberOfBits)
        {
            //Mask and Shift
            uiValue = ApplyMaskAndShift(uiValue, mask, rightShift);

            //Return Value Converted Via Two's Complement
            return TwosComplementEncoding.DecodeFromTwosComplement(uiValue, numberOfBits) * Scale;
        }

        /// <summary>
        /// The mask is applied before the shift, so each mask is written at the field's original
        /// bit position. The shift count is cast to int because C# shift operators take an int
        /// count.
        /// </summary>
        private uint ApplyMaskAndShift(uint uiValue, uint mask, uint rightShift)
        {
            //And Mask
            uiValue &= mask;

            //Right Shift
            uiValue >>= (int)rightShift;

            //Return Masked and Shifted Value
            return uiValue;
        }

        private byte GetNumberOfBits(uint input)
        {
            // Bit length comes from the truncated base-2 logarithm plus one: for 255, log2 is
            // about 7.99, so 8.99 truncates to 8, and 256 gives 9. For 0, Math.Log returns
            // negative infinity, so input should be positive.
            return (byte)((int)(Math.Log(input, 2) + 1));
        }

        #endregion Execution
    }
}
