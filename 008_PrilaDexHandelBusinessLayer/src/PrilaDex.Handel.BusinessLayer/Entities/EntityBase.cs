namespace PrilaDex.Handel.BusinessLayer.Entities
{
    /// <summary>
    /// Klasa bazowa encji cenników i typów cen: ta sama co <see cref="PrilaDex.HandelBusinessLayer.Entities.EntityBase"/>.
    /// </summary>
    public abstract class EntityBase : PrilaDex.HandelBusinessLayer.Entities.EntityBase
    {
    }
}
