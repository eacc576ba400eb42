using System.Collections.Generic;
using Jint;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// Runs a register script (JavaScript) in an engine of its own: each variable set before the
    /// run is a global object of the script whose Value it reads and writes (Variable1.Value), and
    /// GetVariable gives the variable with its value after the run. Nothing outlives the instance.
    /// </summary>
    public class FastMemoryLeakFreeJavaScriptExecutor
    {
        /// <summary>A script global: a number, a string or a boolean.</summary>
        public class ScriptVariable
        {
            public object Value { get; set; }
        }

        private readonly Dictionary<string, ScriptVariable> variables = new Dictionary<string, ScriptVariable>();

        public void SetVariable(string name, ScriptVariable variable)
        {
            variables[name] = variable;
        }

        /// <summary>
        /// The variable after the last run; null for a name never set.
        /// </summary>
        public ScriptVariable GetVariable(string name)
        {
            variables.TryGetValue(name, out ScriptVariable variable);
            return variable;
        }

        /// <summary>
        /// Runs the code with the variables as globals; a number the script stores in a Value is
        /// a double. A script error is thrown as a Jint exception.
        /// </summary>
        public void ExecuteJavaScript(string code)
        {
            Engine engine = new Engine();
            foreach (KeyValuePair<string, ScriptVariable> variable in variables)
                engine.SetValue(variable.Key, variable.Value);

            engine.Execute(code);
        }
    }
}
