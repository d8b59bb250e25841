using System;
using System.CodeDom.Compiler;
using System.Reflection;
using Microsoft.CSharp;
using WealthLab;

namespace NL
{
    /// <summary>
    /// Compiles a script, the body of a WealthScript's Execute, and runs it over the bars. The
    /// script fills the NeuroLab field with its input, output and filter series.
    /// </summary>
    public class ScriptExecutor
    {
        private const string CLASS_NAME = "NeuroLabScript";
        private const string HEADER =
            "using System;\r\nusing System.Collections.Generic;\r\nusing System.Linq;\r\nusing WealthLab;\r\n" +
            "public class " + CLASS_NAME + " : WealthScript\r\n{\r\n" +
            "public NL.NeuroLab NeuroLab = new NL.NeuroLab();\r\n" +
            "protected override void Execute()\r\n{\r\n#line 1\r\n";
        private const string FOOTER = "\r\n}\r\n}\r\n";

        private readonly Bars _bars;
        private readonly string _script;
        private Assembly _assembly;

        public NeuroLab NeuroLab { get; private set; }
        public CompilerErrorCollection Errors { get; private set; }
        public Exception RuntimeError { get; private set; }

        /// <summary>
        /// A compile error (warnings aside) or an exception thrown by the script.
        /// </summary>
        public bool HasErrors
        {
            get { return Errors.HasErrors || RuntimeError != null; }
        }

        public ScriptExecutor(Bars bars, string script)
        {
            _bars = bars;
            _script = script;
            Errors = new CompilerErrorCollection();
        }

        public void Compile()
        {
            CompilerParameters parameters = new CompilerParameters { GenerateInMemory = true };
            parameters.ReferencedAssemblies.Add("System.dll");
            parameters.ReferencedAssemblies.Add("System.Core.dll");
            parameters.ReferencedAssemblies.Add("System.Drawing.dll");
            parameters.ReferencedAssemblies.Add(typeof(Bars).Assembly.Location);
            parameters.ReferencedAssemblies.Add(typeof(NeuroLab).Assembly.Location);

            using (CSharpCodeProvider provider = new CSharpCodeProvider())
            {
                CompilerResults results = provider.CompileAssemblyFromSource(parameters, HEADER + _script + FOOTER);
                Errors = results.Errors;
                _assembly = results.Errors.HasErrors ? null : results.CompiledAssembly;
            }
        }

        public void CompileAndExecute()
        {
            Compile();
            if (_assembly == null)
                return;

            WealthScript script = (WealthScript)_assembly.CreateInstance(CLASS_NAME);
            NeuroLab = (NeuroLab)script.GetType().GetField("NeuroLab").GetValue(script);
            try
            {
                new TradingSystemExecutor().Execute(script, _bars);
            }
            catch (Exception ex)
            {
                RuntimeError = ex;
            }
        }
    }
}
