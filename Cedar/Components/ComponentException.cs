using System;

namespace Cedar.Components
{
    /// <summary>
    /// Exception class for the Cedar.Components.Assembly
    /// </summary>
    internal sealed class ComponentException : CedarModuleException
    {
        /// <summary>
        /// Construct a ComponentException
        /// </summary>
        /// <param name="code">The exception error  code</param>
        /// <param name="innerException">The exception to be wrapped by this exception</param>
        /// <param name="excParams">The array of exception parameters</param>
        public ComponentException(ComponentExceptionCode code, Exception innerException, params Object[] excParams)
            : base(typeof(ComponentException), ComponentException.ExceptionModule,(int)code, innerException, code.ToString(), excParams)
        {
            // The code reaches the base as an int and as its enum name; this field keeps the typed
            // value.
            compExcCode = code;
        }

        /// <summary>
        /// Construct a ComponentException
        /// </summary>
        /// <param name="code">The exception error  code</param>
        /// <param name="excParams">The array of exception parameters</param>
        public ComponentException(ComponentExceptionCode code, params Object[] excParams)
            : this (code, null, excParams)
        {
        }

        private ComponentExceptionCode compExcCode;
        /// <summary>
        /// Passed to the base for every exception of this assembly, so changing it changes the
        /// module under which all these codes are reported.
        /// </summary>
        private const string ExceptionModule = "FWK.COMP";  // The module identifier for this assembly
    }
}
