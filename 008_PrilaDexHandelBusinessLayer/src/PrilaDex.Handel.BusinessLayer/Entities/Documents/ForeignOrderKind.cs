using PrilaDex.Common.Interfaces;

namespace PrilaDex.Handel.BusinessLayer.Entities.Documents
{
    /// <summary>
    /// Plain ICartIndexKind data holder, shaped exactly like the other document kind classes. No
    /// property is validated: Id defaults to 0 and the string properties stay null until set.
    /// </summary>
    public class ForeignOrderKind : ICartIndexKind
    {
        #region Properties
        /// <summary>
        ///     Pobiera lub ustawia identyfikator rodzaju dokumentu
        /// </summary>
        /// <value>Identyfikator rodzaju dokumentu. </value>
        public int Id { get; set; }

        /// <summary>
        ///     Pobiera lub ustawia nazwę rodzaju dokumentu.
        /// </summary>
        /// <value>Nazwa rodzaju dokumentu.</value>
        public string CardName { get; set; }

        /// <summary>
        ///     Pobiera lub ustawia rodzaj bazowy dokumentu.
        /// </summary>
        /// <value>Rodzaj bazowy dokumentu.</value>
        public short DocumentBaseType { get; set; }

        /// <summary>
        ///     Pobiera lub ustawia typ dokumentu.
        /// </summary>
        /// <value>Typ dokumentu.</value>
        public string DocumentType { get; set; }

        /// <summary>
        ///     Pobiera lub ustawia serię dokumentu.
        /// </summary>
        /// <value>Seria dokumentu.</value>
        public string DocumentSeries { get; set; }
        #endregion
    }
}
