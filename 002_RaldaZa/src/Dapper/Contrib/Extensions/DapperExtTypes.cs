using System;

namespace Dapper.Contrib.Extensions
{
    /// <summary>
    /// The Table attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        /// <summary>
        /// Holds the table name exactly as given; the constructor does no null or empty check.
        /// </summary>
        public string Name { get; set; }
        public TableAttribute(string tableName)
        {
            Name = tableName;
        }
    }

    /// <summary>
    /// The Key attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class KeyAttribute : Attribute
    {
    }

    /// <summary>
    /// The Writeable.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class WriteAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteAttribute"/> class.
        /// </summary>
        /// <param name="write">
        /// The write.
        /// </param>
        public WriteAttribute(bool write)
        {
            // The flag is set only here; the private setter keeps it fixed after construction.
            Write = write;
        }

        /// <summary>
        /// Gets a value indicating whether <see cref="Write"/>.
        /// </summary>
        public bool Write { get; private set; }
    }

    /// <summary>
    /// Designates a property for a computed value and excludes it from insert and update queries.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ComputedAttribute : Attribute
    {

    }
}
