/*
 * Checks with xUnit that eSupportedBuilders.Parse turns a builder name into the shared instance
 * held in one of its public static fields. The name may carry an "IBuilder" prefix and use any
 * letter case. Null, empty or unknown names must raise ArgumentException. A nested sample class
 * lets reflection read SchemaGenerationFlags back. The tests share no state.
 */
using System;
using System.Reflection;
using Intel.DAL.Builders.Private.LogicalBuilders;
using Xunit;

namespace LogicalBuilders.Tests
{
    public class LogicalBuildersTests
    {
        /// <summary>
        /// Serves only as a reflection target: one member passes two true flags, the other a single
        /// false, to show what the one-argument form gives for IsReadOperation.
        /// </summary>
        private class MarkedBuilder
        {
            [SchemaGenerationFlags(true, true)]
            public int Status { get; set; }

            [SchemaGenerationFlags(false)]
            public void Reset() { }
        }

        [Fact]
        public void ParseAcceptsShortAndLongNamesInAnyCase()
        {
            Assert.Same(eSupportedBuilders.Jtag, eSupportedBuilders.Parse("Jtag"));
            Assert.Same(eSupportedBuilders.Jtag, eSupportedBuilders.Parse("IBuilderJtag"));
            Assert.Same(eSupportedBuilders.Jtag, eSupportedBuilders.Parse("JTAG"));
            Assert.Same(eSupportedBuilders.I2C, eSupportedBuilders.Parse("ibuilderi2c"));
        }

        [Fact]
        public void EveryBuilderParsesBackFromItsNames()
        {
            // Reflecting over the fields tests each builder without naming it. NotEmpty keeps the
            // loop from passing with nothing checked.
            FieldInfo[] fields = typeof(eSupportedBuilders).GetFields(BindingFlags.Public | BindingFlags.Static);
            Assert.NotEmpty(fields);
            foreach (FieldInfo field in fields)
            {
                var builder = (eSupportedBuilders)field.GetValue(null);
                // Parse inputs below are built from ToString, so it must equal the field name,
                // such as Jtag.
                Assert.Equal(field.Name, builder.ToString());
                Assert.Same(builder, eSupportedBuilders.Parse(builder.ToString()));
                // Concatenation calls ToString, so for Jtag this parses "IBuilderJtag".
                Assert.Same(builder, eSupportedBuilders.Parse("IBuilder" + builder));
            }
        }

        [Fact]
        public void ParseRefusesEmptyAndUnknownNames()
        {
            Assert.Equal("name", Assert.Throws<ArgumentException>(() => eSupportedBuilders.Parse(null)).ParamName);
            Assert.Equal("name", Assert.Throws<ArgumentException>(() => eSupportedBuilders.Parse("")).ParamName);
            ArgumentException unknown = Assert.Throws<ArgumentException>(() => eSupportedBuilders.Parse("NoSuchBuilder"));
            Assert.Equal("name", unknown.ParamName);
            // The message must quote the rejected text.
            Assert.Contains("NoSuchBuilder", unknown.Message);
        }

        [Fact]
        public void SchemaFlagsReadBackFromMarkedMembers()
        {
            var property = typeof(MarkedBuilder).GetProperty("Status").GetCustomAttribute<SchemaGenerationFlags>();
            Assert.True(property.IsInSchema);
            Assert.True(property.IsReadOperation);

            var method = typeof(MarkedBuilder).GetMethod("Reset").GetCustomAttribute<SchemaGenerationFlags>();
            Assert.False(method.IsInSchema);
            Assert.False(method.IsReadOperation);
        }
    }
}
