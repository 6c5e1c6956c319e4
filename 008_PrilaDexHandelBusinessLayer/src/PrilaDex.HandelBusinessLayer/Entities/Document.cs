/*
 * Declares an empty abstract base type for document classes.
 */
namespace PrilaDex.HandelBusinessLayer.Entities
{
    public abstract class Document
    {
    }
}
