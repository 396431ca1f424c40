/*
 * Attribute placed at most once on a method or property. It records whether that member belongs in
 * the generated schema and whether it is a read operation. Both flags are set only through the
 * public constructors, and the private parameterless one means isInSchema must be given.
 */
using System;

namespace Intel.DAL.Builders.Private.LogicalBuilders
{
    /// <summary>
    /// Describes generator options for target model builders
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false)]
    public class SchemaGenerationFlags : Attribute
    {
        // PROPERTIES ///////////////////////////////////////
        public Boolean IsInSchema { get; private set; }
        public Boolean IsReadOperation { get; private set; }

        // CONSTRUCTORS /////////////////////////////////////
        private SchemaGenerationFlags()
        {
            //do not allow defaults
        }

        public SchemaGenerationFlags(Boolean isInSchema)
        {
            IsInSchema = isInSchema;
            IsReadOperation = false;
        }

        public SchemaGenerationFlags(Boolean isInSchema, Boolean isReadOperation)
        {
            IsInSchema = isInSchema;
            IsReadOperation = isReadOperation;
        }
    }
}
