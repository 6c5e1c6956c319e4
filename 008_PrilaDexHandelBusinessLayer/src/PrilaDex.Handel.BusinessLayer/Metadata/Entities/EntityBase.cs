/*
 * Empty abstract base from which several metadata entity classes derive.
 */
namespace PrilaDex.Handel.BusinessLayer.Metadata.Entities
{
    public abstract class EntityBase
    {
    }
}
