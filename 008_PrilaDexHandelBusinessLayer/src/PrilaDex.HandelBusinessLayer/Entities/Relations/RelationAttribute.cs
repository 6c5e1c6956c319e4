/*
 * Declares relation kinds, combinable relation options and an attribute that marks properties,
 * several times on one property if needed, with a relation kind, foreign key name, options and
 * target type.
 */
using System;

namespace PrilaDex.HandelBusinessLayer.Entities.Relations
{
    public enum RelationType
    {
        OneToMany,
        OneToManyExtension
    }

    /// <summary>
    /// Flags enum, so options combine bitwise; None is 0, meaning no option.
    /// </summary>
    [Flags]
    public enum RelationOptions
    {
        None = 0,
        AutoRetrieveDependentData = 1
    }

    /// <summary>
    /// Opisuje relację właściwości z encjami zależnymi (klucz obcy, typ docelowy).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class RelationAttribute : Attribute
    {
        public RelationAttribute(RelationType relationType, string foreignKey, RelationOptions options)
        {
            RelationType = relationType;
            ForeignKey = foreignKey;
            Options = options;
        }

        public RelationType RelationType { get; private set; }

        public string ForeignKey { get; private set; }

        public RelationOptions Options { get; private set; }

        /// <summary>
        /// The only member with a public setter, so it is given as a named argument in the
        /// attribute usage rather than through the constructor.
        /// </summary>
        public Type TargetType { get; set; }
    }
}
