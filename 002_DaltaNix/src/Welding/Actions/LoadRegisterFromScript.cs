using DaltaNix.Helpers;
using DaltaNix.Helpers.UITypeEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Text.RegularExpressions;

namespace DaltaNix.Welding.Actions
{
    /// <summary>
    /// Job action that exposes every register to a JavaScript snippet as Variable1 through
    /// VariableN, runs it, and writes back only the registers whose value changed.
    /// </summary>
    [Serializable]
    public class LoadRegisterFromScript : LoadRegisterFromMethod
    {
        #region Parameters

        /// <summary>
        /// Chooses how register strings are parsed before the script sees them; with Float or
        /// Integer, a register that fails to parse reaches the script as 0.
        /// </summary>
        [TypeConverter(typeof(EnumDataConverter))]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromScriptScriptDataType")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromScriptScriptDataTypeDescription")]
        public ScriptDataTypes DataType { get; set; }

        [Editor(typeof(ScriptEditor), typeof(UITypeEditor))]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromScriptScript")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromScriptScriptDescription")]
        public string Script { get; set; }

        #endregion Parameters

        #region Initialization

        public LoadRegisterFromScript(LoadRegisterAction parent) : base(parent)
        {
            // Default script shown in the editor; it is placed inside a function body at run time,
            // so it must be statement code and may not define its own return value.
            Script =
                @"//Welcome to Script editing for LoadRegister action using JavaScript
//Here you can get/set DaltaNix Variables which are named Variable1 through Variable24
//***Be sure to set the Data Type according to your requirements***
//Here is an example...
//
{
	Variable1.Value  = Variable2.Value + Variable3.Value + Variable4.Value + Variable5.Value
}";
        }

        #endregion Initialization

        #region Execution

        /// <summary>
        /// Order matters: the initial values are recorded before the script runs, so the write-back
        /// loop can compare against them and leave untouched registers as they were.
        /// </summary>
        public override bool Execute()
        {
            //Populate Parent Execute Method Parameters
            base.Execute();

            //Create a List of Objects to Record Initial Values of the Variables
            List<object> initialValueList = new List<object>();

            //Indeterminate Boolean Variable for Try.Parse
            bool initialValueTryParse;
            // Set once any flagged register fails to parse, so a later valid one cannot clear it
            bool anyInvalidRegister = false;
            //Check ontrol Flags For Parameters with Unusual  Register Status

            List<bool> registerStatus = ProcessRegisterStatuses(this.Script);

            //Create a New JavaScript Executor
            var jValue = new FastMemoryLeakFreeJavaScriptExecutor();

            //Loop Throught Number of DaltaNix Control Variables
            string JavaScriptCode;

            for (int i = 0; i < Globals.MAX_REGISTERS; i++)
            {
                //Create a New Variable Object for DaltaNix Variables
                FastMemoryLeakFreeJavaScriptExecutor.ScriptVariable JsVar =
                    new FastMemoryLeakFreeJavaScriptExecutor.ScriptVariable();

                //Data Type Input Dependent Logic
                switch (this.DataType)
                {
                    //Case Data Type Float
                    case ScriptDataTypes.Float:
                        //Float Variable
                        float val = 0;
                        //Convert Value from DaltaNix to Float as Needed and Save Indeterminate to TryParse
                        initialValueTryParse = float.TryParse(MainForm.Variables[i].Value, out val);

                        // -- Control Flags To Check See If Register Holds A Value Other Than [-]inf
                        if (registerStatus[i])
                        {
                            // Only registers the script names outside comments and strings raise
                            // or clear the invalid-data status, so an unused register holding text
                            // never flags an error. The status stays raised once any flagged
                            // register has failed to parse.
                            anyInvalidRegister |= !initialValueTryParse;
                            ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.SetStatusState(ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusCodes.InvalidDataInDaltaNixRegister, anyInvalidRegister);
                            if (!initialValueTryParse)
                            {
                                // The log names the register with its zero-based index, so the
                                // register the script calls Variable1 is logged as Register_0.
                                LoadRegisterAction.OnLogEvent(null, new ThreeDScanning.LogEventArgs(string.Format(Resources.InvalidRegisterValue, "Register_" + i), ThreeDScanning.EventsMsgType.Error));
                            }
                        }

                        //Assign Float to Variable
                        JsVar.Value = val;

                        // Save the Initial Value To The Tester List
                        initialValueList.Add(val);

                        // A failed parse leaves val at 0, which is still handed to the script and
                        // recorded as the initial value.
                        break;
                    //Case Data Type Integer
                    case ScriptDataTypes.Integer:
                        //Integer Variable
                        int valInt = 0;
                        //Convert Value from DaltaNix to Integer as Needed and Save Indeterminate to TryParse
                        initialValueTryParse = int.TryParse(MainForm.Variables[i].Value, out valInt);

                        // -- Control Flags To Check See If Register Holds A Value Other Than [-]inf
                        if (registerStatus[i])
                        {
                            anyInvalidRegister |= !initialValueTryParse;
                            ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.SetStatusState(ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusCodes.InvalidDataInDaltaNixRegister, anyInvalidRegister);
                            if (!initialValueTryParse)
                            {
                                LoadRegisterAction.OnLogEvent(null, new ThreeDScanning.LogEventArgs(string.Format(Resources.InvalidRegisterValue, "Register_" + i), ThreeDScanning.EventsMsgType.Error));
                            }
                        }

                        //Assign Integer to Variable
                        JsVar.Value = valInt;

                        // Save the Initial Value To The Tester List
                        initialValueList.Add(valInt);

                        // With Integer, a value such as "2.5" fails int.TryParse and reaches the
                        // script as 0.
                        break;
                    //Case Data Type String
                    case ScriptDataTypes.String:
                        //Assign String to Variable
                        string valString = MainForm.Variables[i].Value;
                        // String mode passes the raw text with no status check. Inside the script,
                        // + then joins text, so "1" + "2" gives "12" rather than 3.
                        JsVar.Value = valString;
                        // Save the Initial Value To The Tester List
                        initialValueList.Add(valString);
                        break;
                }

                //Set Variable
                jValue.SetVariable("Variable" + (i + 1).ToString(), JsVar);
            }

            //Concatenate JavaScript Code
            JavaScriptCode = "function Calculate()" + "\r\n" + "{" + "\r\n" + Script + "\r\nreturn 1\r\n} Calculate();";

            //Execute Concatenated JavaScript Code
            jValue.ExecuteJavaScript(JavaScriptCode);

            //Loop Throught Number of DaltaNix Control Variables
            for (int i = 0; i < Globals.MAX_REGISTERS; i++)
            {
                //Register Name
                string regName = "Variable" + (i + 1).ToString();

                //Get Value
                string valString = jValue.GetVariable(regName).Value.ToString();

                // Check to see if the Value HAs Changed Based on Inital Value Tester List, If So, Change Value Of Variable
                if (initialValueList.ElementAt(i).ToString() != valString)
                {
                    //Assign Processed Value to Variable
                    MainForm.Variables[i].Value = valString;
                }
            }

            //Clear Our List
            initialValueList.Clear();

            //Clear Indertminate List
            registerStatus.Clear();

            //No Error
            return true;
        }

        /// <summary>
        /// Returns one flag per register, in register order, telling whether the script names it as
        /// a whole word outside comments and string literals. Because of the word boundaries,
        /// Variable1 does not match inside Variable12.
        /// </summary>
        private List<bool> ProcessRegisterStatuses(string script)
        {
            // Index i in this list lines up with register i, so the list always holds exactly
            // MAX_REGISTERS entries.
            List<bool> resultRegList = new List<bool>();

            // The comment-stripping replace does not depend on i, so each pass through the loop
            // repeats the same work on the same script.
            for (int i = 0; i < Globals.MAX_REGISTERS; i++)
            {
                // Perform a Whole Match
                Regex regex = new Regex($@"\b(Variable{i + 1})\b");

                // Rid the Script of Comments Before we Process
                string cleanedScript = Regex.Replace(script, "(@(?:\"[^\"]*\")+|\"(?:[^\"\\n\\\\]+|\\\\.)*\"|'(?:[^'\\n\\\\]+|\\\\.)*')|//.*|/\\*(?s:.*?)\\*/", "");

                // Check to See if a Match Was Found
                Match matchedRegex = regex.Match(cleanedScript);

                //Store
                resultRegList.Add(matchedRegex.Success);
            }

            //Return
            return resultRegList;
        }

        /// <summary>
        /// Sets only the abort flag; Execute has no blocking wait that would need to be released.
        /// </summary>
        public override void AbortOperation()
        {
            abortFlag = true;
        }

        #endregion Execution
    }
}
