/*
 * Exception type for this module, built on SCTException, that passes a message string and
 * arguments, or serialization data, straight to the base constructors.
 */
using System;
using Lorvomex.Common.Defs;
using System.Runtime.Serialization;

namespace Forte.Modules.Administration.TALSAZO
{
    [Serializable]
    class HMForteAdminModuleException : SCTException
    {
        /// <summary>
        /// Private, so other code must supply a message when creating this exception.
        /// </summary>
        private HMForteAdminModuleException() { }
               

        public HMForteAdminModuleException(string s, params object[] p)
            :base(s, p) { }

        /// <summary>
        /// Deserialization constructor, which passes the stored data on to the base type.
        /// </summary>
        protected HMForteAdminModuleException(SerializationInfo info, StreamingContext context)
            :base(info, context) { }
            
    }
}
